/*
 * Rounds a float to bit decimals by formatting with "f" and parsing the result back.
 */
namespace CustomizeExtention
{
    public static class SingleExtention
    {
        public static float ToFixFloat(this float source, int bit)
        {
            string str = source.ToString("f" + bit.ToString());
            return float.Parse(str);
        }
    }
}
