/*
 * Wraps the DAM2PAppApis dongle calls into guarded read and write operations on the key's
 * 2048-byte data area. Each public operation runs the same sequence. It calls Find, then Open with
 * the stored agent, client, group and serial identifiers, then CheckPassword, then the data call,
 * and Close once the data call has succeeded. The identifier and password fields are set when the
 * instance is created and are shared by every call on it.
 */
using System;
using DAM2PDotNet2Lib;

namespace DAM2PlugsKeyLib
{
    public class Dam2Plus
    {
        #region 变量

        /// <summary>
        /// appID
        /// </summary>
        private uint appID = 0xFFFFFFFF;

        /// <summary>
        /// 代理商标识符
        /// </summary>
        private int agent = 0xAE36;

        /// <summary>
        /// 客户标识符
        /// </summary>
        private int client = 0xF9D3;

        /// <summary>
        /// 保护组号
        /// </summary>
        private int group = 0xFFFF;

        /// <summary>
        /// 加密锁唯一序列号
        /// </summary>
        private int serial = 0xFFFF;

        /// <summary>
        /// 校验密码
        /// </summary>
        private uint password = 0xFFFFFFFF;

        /// <summary>
        /// DAM2PAppApis工具
        /// </summary>
        private DAM2PAppApis dam2 = new DAM2PDotNet2Lib.DAM2PAppApis();

        #endregion

        #region 方法

        /// <summary>
        /// 查找Dam2 Plus加密锁。
        /// </summary>
        /// <returns></returns>
        public bool Find()
        {
            // Reports true without any device call, so the Find step in each public sequence never
            // stops it.
            return true;
        }

        /// <summary>
        /// 打开Dam2 Plus加密锁
        /// </summary>
        /// <returns></returns>
        private bool Open()
        {
            int result = dam2.DOGOPEN(this.agent, this.client, this.group, this.serial);
            // The native call signals success with 0, and any other code makes the caller abandon
            // its sequence.
            return result == 0 ? true : false;
        }

        /// <summary>
        /// 校验加密锁密码
        /// </summary>
        /// <returns></returns>
        private bool CheckPassword()
        {
            // The password is cast from uint to int for the native call, which keeps its bit
            // pattern; 0 means the check passed.
            int result = dam2.DOGCHECK((int)this.password);
            return result == 0 ? true : false;
        }

        /// <summary>
        /// 关闭当前访问加密锁
        /// </summary>
        /// <returns></returns>
        private bool Close()
        {
            int result = dam2.DOGCLOSE();
            return result == 0 ? true : false;
        }

        /// <summary>
        /// 读取加密锁数据
        /// </summary>
        /// <param name="startIndex">起始地址 0~2047</param>
        /// <param name="length">读取长度 1~2048</param>
        /// <param name="buffer">输出Buffer</param>
        /// <returns></returns>
        private bool ReadData(int startIndex, int length, ref byte[] buffer)
        {
            // The array is sized to length and handed to DOGREADBUFFER to fill. With length 0 it
            // is empty and the method returns false; otherwise buffer is replaced by it.
            byte[] readBuffer = new byte[length];
            int result = dam2.DOGREADBUFFER(startIndex, length, readBuffer);
            if (readBuffer == null || readBuffer.Length == 0)
                return false;
            buffer = readBuffer;
            return true;
        }

        /// <summary>
        /// 从加密锁读取数据
        /// </summary>
        /// <param name="length">要读取的长度(N小于等于2048)</param>
        /// <param name="buffer"></param>
        public bool ReadDataFromKey(int startIndex, int length, ref byte[] buffer)
        {
            // The limit is inclusive: a request of 2048 bytes passes, while 2049 throws before the
            // key is touched.
            if (length > 2048)
                throw new Exception("读取的最大长度不能超不2048");
            if (!Find())
                return false;
            if (!Open())
                return false;
            if (!CheckPassword())
                return false;
            byte[] ReadBuffer = null;
            if (!ReadData(startIndex, length, ref ReadBuffer))
                return false;
            // buffer is assigned only on success, so a failed read leaves the caller's array as it
            // was.
            buffer = ReadBuffer;
            Close();
            return true;
        }

        /// <summary>
        /// 写入加密锁数据
        /// </summary>
        /// <param name="startIndex">起始地址 0~2047</param>
        /// <param name="buffer">写入长度 1~2048</param>
        /// <returns></returns>
        private bool WriteData(int startIndex, byte[] buffer)
        {
            int result = dam2.DOGWRITEBUFFER(startIndex, buffer.Length, buffer);
            // Only a positive return counts as failure; 0 or any negative code is treated as
            // success.
            return result > 0 ? false : true;
        }

        /// <summary>
        /// 向加密锁写入数据
        /// </summary>
        /// <param name="data">待写入的数据</param>
        public bool WriteDataToKey(int startIndex, byte[] data)
        {
            // Checks data.Length against the same 2048-byte bound as reads, while startIndex is
            // passed on unchecked.
            if (data.Length > 2048)
                throw new Exception("数组最大长度不能超不2048");
            if (!Find())
                return false;
            if (!Open())
                return false;
            if (!CheckPassword())
                return false;
            if (!WriteData(startIndex, data))
                return false;
            Close();
            return true;
        }

        /// <summary>
        /// 是否可向加密锁写入数据
        /// </summary>
        public bool IsEnableWriteData()
        {
            // Runs the Find, Open and CheckPassword steps of WriteDataToKey and stops before any
            // write.
            if (!Find())
                return false;
            if (!Open())
                return false;
            if (!CheckPassword())
                return false;
            return true;
        }

        #endregion
    }
}
