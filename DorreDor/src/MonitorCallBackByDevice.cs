/*
 * Callback type that delivers a device number, a mode, and an unmanaged data pointer with its
 * length.
 */
using System;

namespace DorreDor
{
    public delegate void MonitorCallBackByDevice(int device, int mode, IntPtr data, int len);
}
