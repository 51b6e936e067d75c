/*
 * Callback type that reports a device number, an integer percent, and an info string.
 */
namespace DorreDor
{
    public delegate void ProgressCallBackByDevice(int device, int percent, string info);
}
