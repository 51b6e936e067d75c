/*
 * Models one Cabinate as a grid of Module objects keyed by "row_column" strings, each Module
 * carrying its own nine-part Area of gray Sections. The constructor builds the Cabinate's Area and
 * the whole module grid from one pair of gray values, so every Section starts with identical
 * values. GetModule and GetOtherModule build a key in that same format and return null instead of
 * throwing when it is missing.
 */
using System.Collections.Generic;
using System.Drawing;

namespace TWishEdgModel_9553
{
    public class Cabinate
    {
        //列箱体行序号
        public int RowIndex { get; set; }
        //列箱体列序号
        public int ColumnIndex { get; set; }
        //箱体模组行数
        public int ModuleRowCount { get; set; }
        //箱体模组列数
        public int ModuleColumnCount { get; set; }

        public string SN { get; set; }

        private IDictionary<string, Module> modules = null;

        /// <summary>
        /// Starts empty here; GetOtherModule finds only entries added through OtherModules.
        /// </summary>
        private IDictionary<string, Module> othermodules = null;

        public IDictionary<string, Module> Modules
        {
            get { return modules; }
        }

        public IDictionary<string, Module> OtherModules
        {
            get { return othermodules; }
        }
        //对象
        public Output Output { get; set; }
        //显示区域
        public Rectangle Region { get; set; }
        public Point Left1 { get; set; }
        public Point Left2 { get; set; }
        public Point Top1 { get; set; }
        public Point Top2 { get; set; }
        public Point Right1 { get; set; }
        public Point Right2 { get; set; }
        public Point Bottom1 { get; set; }
        public Point Bottom2 { get; set; }
        public Area Area { get; set; }
        public byte StartGray { get; set; }
        public Cabinate(int row,int column,int moduleRowCount,int moduleColumnCount,double lGray,double hGray)
        {
            RowIndex = row;
            ColumnIndex = column;
            ModuleRowCount = moduleRowCount;
            ModuleColumnCount = moduleColumnCount;
            // Each of the nine Sections is a separate object, so changing one leaves the others
            // untouched.
            this.Area = new Area();
            this.Area.AreaLT = new Section(lGray, hGray);
            this.Area.AreaTC = new Section(lGray, hGray);
            this.Area.AreaRT = new Section(lGray, hGray);
            this.Area.AreaL = new Section(lGray, hGray);
            this.Area.AreaC = new Section(lGray, hGray);
            this.Area.AreaR = new Section(lGray, hGray);
            this.Area.AreaBL = new Section(lGray, hGray);
            this.Area.AreaBC = new Section(lGray, hGray);
            this.Area.AreaBR = new Section(lGray, hGray);

            modules = new Dictionary<string, Module>();
            othermodules = new Dictionary<string, Module>();
            //扩宽多一行,上面多一行用来检查第一模组行的上边
            for (int i = -1; i < moduleRowCount + 1; i++)
            {
                for (int j = -1; j < moduleColumnCount + 1; j++)
                {
                    // Rows and columns both run from -1 to the count, so a 2x3 module layout holds
                    // 4x5 = 20 entries, from key "-1_-1" to "2_3", with one extra ring outside the
                    // real modules on every side.
                    modules.Add(i + "_" + j, new Module(i, j, lGray, hGray));
                }
            }
        }

        public Module GetModule(int row, int column)
        {
            // Matches the constructor's key format; negative indices give keys such as "-1_0".
            string key = row + "_" + column;
            if (modules.ContainsKey(key))
            {
                return modules[key];
            }
            else
            {
                return null;
            }
        }

        public Module GetOtherModule(int row, int column)
        {
            string key = row + "_" + column;
            if (othermodules.ContainsKey(key))
            {
                return othermodules[key];
            }
            else
            {
                return null;
            }
        }

    }
}
