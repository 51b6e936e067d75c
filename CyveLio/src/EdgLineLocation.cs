/*
 * Holds a line's start and end points, a WordLocation and three Section values, and defines value
 * equality over the coordinates, the WordLocation and each Section's HGray.
 */
using System.Drawing;
using TWishEdgModel_9553;

namespace CyveLio
{
    /// <summary>
    /// 获取line，point1，point2的具体地址
    /// </summary>
    public class EdgLineLocation
    {
        public Point Start { get; set; }

        public Point End { get; set; }

        public WordLocation WordLocation { get; set; }

        public Section Line { get; set; }

        public Section Point1 { get; set; }

        public Section Point2 { get; set; }

        /// <summary>
        /// Equal only when obj is an EdgLineLocation whose X and Y coordinates match, whose
        /// WordLocation compares equal with ==, and whose Line, Point1 and Point2 have the same
        /// HGray; any other Section data is ignored. Both objects need Line, Point1 and Point2 set.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool result = false;
            if (obj is EdgLineLocation)
            {
                EdgLineLocation edgLineLocation = obj as EdgLineLocation;
                if (edgLineLocation.Start.X == Start.X && 
                    edgLineLocation.Start.Y == Start.Y &&
                    edgLineLocation.End.X == End.X && 
                    edgLineLocation.End.Y == End.Y &&
                    edgLineLocation.WordLocation == WordLocation &&
                    edgLineLocation.Line.HGray == Line.HGray &&
                    edgLineLocation.Point1.HGray == Point1.HGray &&
                    edgLineLocation.Point2.HGray == Point2.HGray)
                {
                    result = true;
                }
            }
            else
            {
                result = false;
            }
            return result;
        }
    }
}
