/*
 * Grants or refuses access to pages from permission bytes held on the key. An XML file maps each
 * page Guid to a byte index, and the byte at that index in a cached copy of the key's 2048-byte
 * data area decides. The cache and the key wrapper are static, so every instance and static call
 * shares them. RefreshKeyData, which each constructor also runs, reloads the cache.
 */
using System;
using PluginLib;
using System.Xml;

namespace DAM2PlugsKeyLib
{
    public class KeyManger
    {
        #region 属性

        static readonly string DataPath = Plugin.Path + @"\Plugin\Customer\KeyManger\Data.xml";

        static readonly Dam2Plus dam2 = new Dam2Plus();
        /// <summary>
        /// Keeps its previous contents when a refresh fails, since ReadDataFromKey only replaces it
        /// on success.
        /// </summary>
        static byte[] readBuffer = new byte[2048]; 

        #endregion


        #region 方法

        public KeyManger()
        {
            RefreshKeyData();
        }

        /// <summary>
        /// 刷新读取数据
        /// </summary>
        public static void RefreshKeyData()
        {
            //读取加密
            dam2.ReadDataFromKey(0, 2048, ref readBuffer);
        }

        /// <summary>
        /// 是否有权限
        /// </summary>
        /// <returns></returns>
        public static bool IsPower(Guid pageId)
        {
            try
            {
                int keyIndex = -1;//表示权限
                if (FindIndexOfKey(pageId, out keyIndex))
                {
                    if (GetKeyValue(keyIndex))
                        return true;
                }
            }
            catch
            {
                // A missing file, a page Guid with no matching item, or a non-numeric or negative
                // index throws and ends here as no permission.
                return false;
            }
            return false;
        }

        /// <summary>
        /// 查找引用在加密锁中数据区域的索引
        /// </summary>
        /// <param name="pageId"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        private static bool FindIndexOfKey(Guid pageId, out int index)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(DataPath);
            // The Guid is written in braced form with upper-case hex digits, so the pageId
            // attributes must use exactly that text.
            if (Int32.TryParse(doc.SelectSingleNode("//Ribbons/item[@pageId='" + pageId.ToString("B").ToUpper() + "']").Attributes["id"].Value, out index))
                return true;
            return false;
        }

        /// <summary>
        /// 获取加密锁指定索引下的权限值
        /// </summary>
        /// <param name="index"></param>
        /// <returns>0表示无权限、1表示有权限</returns>
        private static bool GetKeyValue(int index)
        {
            if (readBuffer != null && readBuffer.Length > index)
            {
                // Only the byte value 1 grants access; any other value, or an index at or past the
                // buffer length, refuses.
                if (readBuffer[index].Equals((byte)0x01))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 是否找到
        /// </summary>
        /// <returns></returns>
        public static bool Find()
        {
            return dam2.Find();
        }

        #endregion

    }
}
