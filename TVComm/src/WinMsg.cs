namespace TVComm
{
    /// <summary>
    /// Window-message ids under which the native library posts the data it sends and receives to
    /// a monitor window (tv_MonitorOn). They lie below ProgressMsg's ids.
    /// </summary>
    public enum WinMsg
    {
        PacketDelay = 16385,
        SetUnitBrightness
    }
}
