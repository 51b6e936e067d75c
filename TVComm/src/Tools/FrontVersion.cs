/*
 * Plain version holders: FrontVersionBase stores FPGA and MCU hardware and program versions as
 * ints. FrontVersion adds a type and a description int for each.
 */
namespace TVComm.Tools
{
    /// <summary>
    /// 基础版本
    /// </summary>
    public class FrontVersionBase
    {
        public int FPGAHardwareVersion { get; set; }

        public int FPGAProgramVersion { get; set; }

        public int MCUHardwareVersion { get; set; }

        public int MCUProgramVersion { get; set; }
    }

    /// <summary>
    ///  前端版本信息
    /// </summary>
    public class FrontVersion : FrontVersionBase
    {
        public int FPGAHardwareType { get; set; }
        public int FPGAProgramDescription { get; set; }

        public int MCUHardwareType { get; set; }
        public int MCUProgramDescription { get; set; }
    }

}
