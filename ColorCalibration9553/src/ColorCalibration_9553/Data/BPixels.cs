using System;
using System.Drawing;

namespace ColorCalibration_9553.Data
{
    /// <summary>
    /// A grid of pixel colour percents, indexed [row, column], with a change flag per cell (0 = the
    /// cell is kept as it is). Pixels adds values to a rectangle and Class1 fills one with a
    /// gradient; both work on the arrays handed to SetDataReference.
    /// </summary>
    [Serializable]
    public class BPixels
    {
        public RGBPercent[,] PData;
        public int[,] ChangeFlag;

        /// <summary>
        /// A new rows x columns grid with every channel at percent; changeFlag null makes every
        /// cell changeable.
        /// </summary>
        public void Init(int rows, int columns, int percent, int[,] changeFlag)
        {
            PData = new RGBPercent[rows, columns];
            ChangeFlag = changeFlag ?? new int[rows, columns];
            for (int i = 0; i < rows; i++)
            {
                for (int j = 0; j < columns; j++)
                {
                    PData[i, j] = new RGBPercent { R = percent, G = percent, B = percent };
                    if (changeFlag == null)
                        ChangeFlag[i, j] = 1;
                }
            }
        }

        /// <summary>
        /// Works on another grid's arrays from now on (the same arrays, not copies).
        /// </summary>
        public void SetDataReference(ref RGBPercent[,] pData, ref int[,] changeFlag)
        {
            PData = pData;
            ChangeFlag = changeFlag;
        }

        /// <summary>
        /// A copy of the cells inside rect.
        /// </summary>
        public RGBPercent[,] GetPData(Rectangle rect)
        {
            RGBPercent[,] part = new RGBPercent[rect.Height, rect.Width];
            for (int i = 0; i < rect.Height; i++)
            {
                for (int j = 0; j < rect.Width; j++)
                {
                    RGBPercent cell = PData[rect.Y + i, rect.X + j];
                    part[i, j] = new RGBPercent { R = cell.R, G = cell.G, B = cell.B };
                }
            }
            return part;
        }

        /// <summary>
        /// Adds delta to one channel (0 = all three) of every changeable cell in rect.
        /// </summary>
        public virtual void AddColorValue(Rectangle rect, int channel, int delta)
        {
        }

        /// <summary>
        /// Fills rect with a linear gradient between its edges: mode 0 from the left column to the
        /// right one, any other mode from the top row to the bottom one.
        /// </summary>
        public virtual void ChangeToGradientData(Rectangle rect, int mode)
        {
        }
    }
}
