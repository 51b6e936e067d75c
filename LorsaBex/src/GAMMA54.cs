/*
 * Holds three 256-entry lookup tables, one per color channel, that map 8-bit levels to 16-bit
 * output by a power curve. Tables are filled either from a gamma exponent through SetGAMMA, which
 * computes the curve with GetGAMMA, or from a supplied table through SetGAMMAEx; both copy into
 * the existing arrays, so references taken from R, G or B see later changes. IsReady turns true
 * only once each channel has been set, by a per-channel call or by a color 0 call that sets all
 * three.
 */
using System;

namespace LorsaBex
{
    public class GAMMA54
    {
        private UInt16[] m_arrR;
        private UInt16[] m_arrG;
        private UInt16[] m_arrB;

        /// <summary>
        /// One flag per channel in R, G, B order; flags are only ever set, never cleared.
        /// </summary>
        private bool[] m_bIsSetGAMMA;

        public bool IsReady
        {
            get
            {
                if (m_bIsSetGAMMA[0] && m_bIsSetGAMMA[1] && m_bIsSetGAMMA[2])
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Returns the live table, not a copy, so writes through it change this object.
        /// </summary>
        public ushort[] R
            { get { return m_arrR; } }

        public UInt16[] G
            { get { return m_arrG; } }

        public UInt16[] B
            { get { return m_arrB; } }

        public GAMMA54()
        {
            m_arrR = new UInt16[256];
            m_arrG = new UInt16[256];
            m_arrB = new UInt16[256];

            m_bIsSetGAMMA = new bool[3];
        }

        /// <summary>
        /// src must hold at least 256 entries. Scales x^gamma so input 255 maps to 65535: with
        /// gamma 2.2, x = 128 gives 65535 × (128/255)^2.2 + 0.5 ≈ 14386, and x = 0 gives 0.
        /// </summary>
        public void GetGAMMA(UInt16[] src, double gamma)
        {
            int inputBitDepth = 8;
            int outputBitDepth = 16;

            int inBit = inputBitDepth;
            int outBit = outputBitDepth;

            long inMax = (1 << inBit) - 1;
            long outMax = (1 << outBit) - 1;

            double inMaxGamma = outMax / Math.Pow((double)inMax, gamma);

            for (long x = 0; x <= inMax; ++x)
            {
                src[x] = (UInt16)(inMaxGamma * Math.Pow((double)x, gamma) + 0.5);
            }
        }

        /// <summary>
        /// color 0 writes the same curve to all three channels; 1, 2 and 3 select R, G and B, and
        /// flag index color − 1 marks that channel ready.
        /// </summary>
        public bool SetGAMMA(int color, double gamma)
        {
            UInt16[] arr = new UInt16[256];
            GetGAMMA(arr, gamma);

            if (color == 0)
            {
                for (int i = 0; i < 256; ++i)
                {
                    m_arrR[i] = arr[i];
                    m_arrG[i] = arr[i];
                    m_arrB[i] = arr[i];
                }

                m_bIsSetGAMMA[0] = m_bIsSetGAMMA[1] = m_bIsSetGAMMA[2] = true;
            }
            else
            {
                if (color == 1)
                {
                    for (int i = 0; i < 256; ++i)
                    {
                        m_arrR[i] = arr[i];
                    }
                }
                else if (color == 2)
                {
                    for (int i = 0; i < 256; ++i)
                    {
                        m_arrG[i] = arr[i];
                    }
                }
                else if (color == 3)
                {
                    for (int i = 0; i < 256; ++i)
                    {
                        m_arrB[i] = arr[i];
                    }
                }

                m_bIsSetGAMMA[color - 1] = true;
            }

            return true;
        }

        /// <summary>
        /// Copies the 256 values instead of keeping arrGAMMA, so later changes to the caller's
        /// array have no effect; any other length returns false with nothing changed.
        /// </summary>
        public bool SetGAMMAEx(int color, UInt16[] arrGAMMA)
        {
            if (arrGAMMA.Length != 256) return false;

            UInt16[] p = null;

            if (color == 0)
            {
                for (int i = 0; i < 256; ++i)
                {
                    m_arrR[i] = arrGAMMA[i];
                    m_arrG[i] = arrGAMMA[i];
                    m_arrB[i] = arrGAMMA[i];
                }

                m_bIsSetGAMMA[0] = m_bIsSetGAMMA[1] = m_bIsSetGAMMA[2] = true;
            }
            else
            {
                switch (color)
                {
                    case 1: 
                        p = m_arrR; 
                        m_bIsSetGAMMA[0] = true;
                        break;
                    case 2:
                        p = m_arrG;
                        m_bIsSetGAMMA[1] = true; 
                        break;
                    case 3:
                        p = m_arrB;
                        m_bIsSetGAMMA[2] = true;
                        break;
                }

                for (int i = 0; i < 256; ++i)
                {
                    p[i] = arrGAMMA[i];
                }
            }

            return true;
        }
    }
}
