/*
 * Wraps one SQLite database file that holds the Unit table. The constructor creates the file and
 * the table only when the file is missing; an existing file is used as it is, with no check that
 * the table exists. Each write builds a fresh connection from the stored path, opens it, runs one
 * statement and closes it, so no connection is kept between calls. Delete and both Insert
 * overloads run the given SQL as a non-query in the same way.
 */
using System.Data;
using System.Data.SQLite;
using System.IO;

namespace FullScrOper_54_V3.Util
{
    class DBUtil
    {
        private string dataSource;
        private string DataSource
        {
            get
            {
                return dataSource;
            }
            set
            {
                dataSource = value;
            }
        }
        SQLiteConnection sqliteConnection = new SQLiteConnection();

        public DBUtil(string dataSource)
        {
            this.DataSource = dataSource;
            // The empty file is created first, and the table is then added through a normal
            // connection to that path.
            if (!File.Exists(DataSource))
            {
                CreateDB();
                CreateUnitTable();
            }
        }
        /// <summary>
        /// 创建数据库
        /// </summary>
        private void CreateDB()
        {
            SQLiteConnection.CreateFile(DataSource);
        }

        /// <summary>
        /// 获取数据库连接
        /// </summary>
        /// <returns></returns>
        private SQLiteConnection GetConnection()
        {
            SQLiteConnection conn = new SQLiteConnection();
            SQLiteConnectionStringBuilder connStringBuilder = new SQLiteConnectionStringBuilder();
            connStringBuilder.DataSource = DataSource;
            // The connection is returned unopened, so each caller opens and closes it.
            conn.ConnectionString = connStringBuilder.ToString();
            return conn;
        }


        /// <summary>
        /// 创建单元表
        /// </summary>
        private void CreateUnitTable()
        {
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = GetConnection();
            cmd.Connection.Open();

            // Because id is an integer primary key, SQLite assigns it when an insert leaves it
            // out, as UnitBll's insert does.
            string str = "CREATE TABLE Unit(id integer primary key,ip varchar(55),pRow integer,pColumn integer,uRow integer,uColumn integer,temperature varchar(20),createdate datetime)";
            cmd.CommandText = str;
            cmd.ExecuteNonQuery();

            cmd.Connection.Close();
        }

        /// <summary>
        /// 数据插入
        /// </summary>
        /// <param name="sql"></param>
        public void Insert(string sql)
        {
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = GetConnection();
            cmd.Connection.Open();
            cmd.CommandText = sql;
            cmd.ExecuteNonQuery();
            cmd.Connection.Close();
        }

        /// <summary>
        /// 带参数的数据插入
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="parameters"></param>
        public void Insert(string sql, params SQLiteParameter[] parameters)
        {
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = GetConnection();
            cmd.Connection.Open();
            cmd.CommandText = sql;
            // Each parameter is matched by its @name to a placeholder in the SQL text.
            cmd.Parameters.AddRange(parameters);
            cmd.ExecuteNonQuery();
            cmd.Connection.Close();
        }
        /// <summary>
        /// 数据的查询
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataTable Select(string sql)
        {
            DataTable dt = new DataTable();
            // Fill opens the closed connection itself and closes it again after reading, so no
            // Open call is needed here.
            SQLiteDataAdapter adapter = new SQLiteDataAdapter(sql, this.GetConnection());
            adapter.Fill(dt);
            return dt;
        }

        public void Delete(string sql)
        {
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = GetConnection();
            cmd.Connection.Open();
            cmd.CommandText = sql;
            cmd.ExecuteNonQuery();
            cmd.Connection.Close();
        }
    }
}
