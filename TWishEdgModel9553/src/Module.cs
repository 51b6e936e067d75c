/*
 * Holds one module's grid position and a nine-part Area of gray Sections, and is created by
 * Cabinate for every position of its grid, border ring included.
 */
using System.Drawing;

namespace TWishEdgModel_9553
{
    public class Module
    {
        public Area Area { get; set; }
        /// <summary>
        /// Not assigned by this constructor, nor by Cabinate when it builds modules, so it stays
        /// null until set elsewhere.
        /// </summary>
        public Cabinate Cabinate { get; set; }
        public Rectangle Region { get; set; }
        public Point Left1 { get; set; }
        public Point Left2 { get; set; }
        public Point Top1 { get; set; }
        public Point Top2 { get; set; }
        public Point Right1 { get; set; }
        public Point Right2 { get; set; }
        public Point Bottom1 { get; set; }
        public Point Bottom2 { get; set; }
        /// <summary>
        /// Set by the constructor; border modules carry -1 or the row or column count.
        /// </summary>
        public int rowIndex = 0;
        public int columnIndex = 0;

        public Module(int rowIndex,int columnIndex,double lGray,double hGray)
        {
            this.rowIndex = rowIndex;
            this.columnIndex = columnIndex;
            this.Area = new Area();
            this.Area.AreaLT = new Section(lGray,hGray);
            this.Area.AreaTC = new Section(lGray, hGray);
            this.Area.AreaRT = new Section(lGray, hGray);
            this.Area.AreaL = new Section(lGray, hGray);
            this.Area.AreaC = new Section(lGray, hGray);
            this.Area.AreaR = new Section(lGray, hGray);
            this.Area.AreaBL = new Section(lGray, hGray);
            this.Area.AreaBC = new Section(lGray, hGray);
            this.Area.AreaBR = new Section(lGray, hGray);
        }
    }
}
