/*
 * Declares a bool-returning callback taking a flag, position, byte buffer and length.
 */
namespace LorneVan
{
    public delegate bool ColorTempProgressCallBack(bool write, int pos, byte[] data, int nLen);
}
