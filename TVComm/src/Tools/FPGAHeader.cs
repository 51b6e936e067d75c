using System;

namespace TVComm.Tools
{
    /// <summary>
    /// Header describing an FPGA program image; every field except CreateTime is free text.
    /// </summary>
    public class FPGAHeader
    {

        /// <summary>
        /// 构造函数
        /// </summary>
        public FPGAHeader()
        {
            // Every new header is stamped with the local time of creation, so a caller must
            // overwrite CreateTime to keep a date read from a file.
            CreateTime = System.DateTime.Now;
        }

        /// <summary>
        /// 程序日期
        /// </summary>
        public System.DateTime CreateTime { get; set; }

        /// <summary>
        /// 面板类型
        /// </summary>
        public string ProductType { get; set; }

        /// <summary>
        /// 面板间距 
        /// </summary>
        public string Spacing { get; set; }

        /// <summary>
        /// 背板硬件版
        /// </summary>
        public string LampboardHardwareVersion { get; set; }

        /// <summary>
        /// LED灯珠类型
        /// </summary>
        public string LEDLampType { get; set; }

        /// <summary>
        /// 前端FPGA程序版本
        /// </summary>
        public string FrontFPGAProgramVersion { get; set; }

        /// <summary>
        /// 其它
        /// </summary>
        public string Other { get; set; }

        /// <summary>
        /// 程序版本
        /// </summary>
        public string ProgramVersion { get; set; }


    }
}
