/*
 * Stores and reads temperature readings in the Unit table through DBUtil, keyed by an ip and four
 * row and column numbers; DBUtil creates the database file on first use.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SQLite;

namespace FullScrOper_54_V3.Util
{
    class UnitBll
    {
        private DBUtil dbUtil = null;
        public UnitBll(string dataSource)
        {
            dbUtil = new DBUtil(dataSource);
        }

        public void InsertTemperatureData(string ip,int pRow,int pColumn,int uRow,int uColumn,string temperature)
        {
            // Values are bound as parameters instead of being placed in the SQL text. createdate
            // is the local time formatted to whole seconds and stored as text.
            string sql = "insert into Unit(ip,pRow,pColumn,uRow,uColumn,temperature,createdate) values (@ip,@pRow,@pColumn,@uRow,@uColumn,@temperature,@createdate)";
            dbUtil.Insert(sql,
                new SQLiteParameter("@ip", ip),
                new SQLiteParameter("@pRow", pRow),
                new SQLiteParameter("@pColumn", pColumn),
                new SQLiteParameter("@uRow", uRow),
                new SQLiteParameter("@uColumn", uColumn),
                new SQLiteParameter("@temperature", temperature),
                new SQLiteParameter("@createdate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
        }

        public DataTable SelectAllTemperature()
        {
            DataTable dt = new DataTable();
            // Returns every row and column of Unit, replacing the empty table created above.
            dt = dbUtil.Select("select * from Unit");
            return dt;
        }
    }
}
