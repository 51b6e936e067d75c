/*
 * Shared delegate types for setting or cancelling a value, plus four side positions.
 */
namespace CyveLio
{
    public delegate void CancelSetValueDelgate();

    public enum WordLocation
    {
        Top,
        Bottom,
        Left,
        Right
    }

    public delegate void SetValueDelegate(double value);
}
