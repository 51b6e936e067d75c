/*
 * Maps a type string to a fixed list of unsupported function numbers and looks up lists by exact
 * key.
 */
using System.Collections.Generic;

namespace CommonLib
{
    public class twFuncOper
    {
        /// <summary>
        /// Filled once in the constructor and not changed afterwards. Keys match through the
        /// default case-sensitive string comparer.
        /// </summary>
        private Dictionary<string, int[]> m_dict_func = null;

        public twFuncOper() 
        {
            m_dict_func = new Dictionary<string, int[]> ();
            m_dict_func["0.9"] = new int[] { 11, 24, 25, 26, 27, 28, 29, 30, 31, 32, 33, 34, 35, 36, 37, 38, 39, 40, 41, 42, 43, 44, 45, 46, 47, 48, 49, 50, 51, 52, 53 };
            m_dict_func["1.25"] = new int[] { 23, 38, 40 };
            m_dict_func["1.45"] = new int[] { 23, 24, 25, 33, 34, 38, 39, 40,41 };
            m_dict_func["1.49"] = new int[] { 23, 24, 25, 33, 34, 39, 41 };
            m_dict_func["1.67"] = new int[] { 23, 24, 25, 33, 34, 39, 41 };
            m_dict_func["1.875"] = new int[] { 23, 24, 25, 39, 41};
            m_dict_func["2.5"] = new int[] { 23, 24, 25, 33, 34, 39, 41 };
            m_dict_func["TWA0.9"] = new int[] { 11, 24, 25, 26, 27, 28, 29, 30, 31, 32, 33, 34, 35, 36, 37, 38, 39, 40, 41, 42, 43, 44, 45, 46, 47, 48, 49, 50, 51, 52, 53 };
            m_dict_func["TWA1.2"] = new int[] { 23, 33, 34, 39, 41 };
            m_dict_func["TWA1.4"] = new int[] { 23, 24, 25, 33, 34, 39, 41 };
            m_dict_func["TWA1.6"] = new int[] { 23, 24, 25, 33, 34, 39, 41 };
            m_dict_func["TWA1.8"] = new int[] { 23, 24, 25, 34, 39, 41 };
            m_dict_func["TWA2.5"] = new int[] { 23, 24, 25, 33, 34, 39, 41 };
        }
        
        /// <summary>
        /// Returns null for "" or for an unknown key. It returns the stored array itself, so a
        /// caller that edits it changes later results for this instance. szType must not be null,
        /// because ContainsKey throws ArgumentNullException for a null key.
        /// </summary>
        public int[] findUnsupportFunc(string szType)
        {
            if (szType == "")
                return null;

            if (m_dict_func.Count == 0)
                return null;

            if (!m_dict_func.ContainsKey(szType))
                return null;

            return m_dict_func[szType];
        }
    }

}
