using System;
using System.Data;
using System.Windows.Forms;
using FullScrOper_54_V3.Util;

namespace FullScrOper_54_V3
{
    public partial class UnitMonitorLog : Form
    {
        string dataSource = "";
        public UnitMonitorLog()
        {
            InitializeComponent();
        }
        public UnitMonitorLog(string dataSource)
        {
            InitializeComponent();
            this.dataSource = dataSource;
            buttonX1.Click += UnitMonitorLog_Load;
        }

        /// <summary>
        /// Runs on load (and on refresh) and shows all recorded temperatures, read through the
        /// data source given to the constructor.
        /// </summary>
        private void UnitMonitorLog_Load(object sender, EventArgs e)
        {
            UnitBll unitBll = new UnitBll(dataSource);
            DataTable data = unitBll.SelectAllTemperature();
            dataGridView1.DataSource = data;
        }
    }
}
