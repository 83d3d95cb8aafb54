/*
 * Holds the database path and the process-wide static fields, and creates and edits the data.db
 * SQLite file. When the file is missing, EstablishDb creates it, and AddTable then creates the
 * renwu task table and a single-row config table. An existing file is left as it is, even if its
 * tables are absent. SelectCount and DELETE each open their own connection for one statement.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;

namespace 智能任务管理_阉割版_.DAL
{
    /// <summary>
    /// Static fields are process-wide state shared with the scheduler; minute and second feed its
    /// minute-interval check.
    /// </summary>
    class Operation
    {
        public static int Id;
        public static bool Sf;
        /// <summary>
        /// Set by Danshuangxiu: true when this week's config flag is 单.
        /// </summary>
        public static bool Ds;
        /// <summary>
        /// Compared with N in an N分 count by Implement, which zeroes second whenever such a count
        /// runs.
        /// </summary>
        public static int minute;
        public static int second;

        public static string path = AppDomain.CurrentDomain.BaseDirectory + "data.db";

        public void EstablishDb()
        {
            if (!File.Exists(path))
            {
                // Opening a connection to a missing file makes SQLite create an empty database
                // there.
                var conn = new SQLiteConnection("data source=" + path);
                conn.Open();
                conn.Close();
                conn.Dispose();
                AddTable();
            }
        }

        void AddTable()
        {
            using (var conn = new SQLiteConnection("data source=" + path))
            {
                // A freshly built connection is closed, so this branch always runs.
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                    var creat = new SQLiteCommand { Connection = conn };
                    creat.CommandText = "CREATE TABLE renwu(ID INTEGER PRIMARY KEY AUTOINCREMENT,任务名称 nvarchar(100),生效日期 nvarchar(100),任务状态 nvarchar(100),执行时间 nvarchar(100),执行次数 nvarchar(100),执行类型 nvarchar(100),执行命令 nvarchar(255))";
                    creat.ExecuteNonQuery();
                    creat.CommandText = "CREATE TABLE config(ID INTEGER PRIMARY KEY AUTOINCREMENT,写入日期 nvarchar(100),单双休 nvarchar(100))";
                    creat.ExecuteNonQuery();
                    // Seeds config row ID 1, which LogicaJudgment reads. A 写入日期 that differs from
                    // the current week key makes the first Danshuangxiu call flip 双 to 单.
                    creat.CommandText = "insert into config values(NULL,'170730','双')";
                    creat.ExecuteNonQuery();
                }

                conn.Close();
                conn.Dispose();
            }
        }

        public int SelectCount()
        {
            using (var conn = new SQLiteConnection("Data Source=" + path))
            {
                // The builder replaces the constructor's connection string with one naming the
                // same path.
                var connstr = new SQLiteConnectionStringBuilder { DataSource = path };
                conn.ConnectionString = connstr.ToString();
                conn.Open();
                using (var cmd = new SQLiteCommand())
                {
                    cmd.CommandText = "SELECT count(*) FROM renwu";
                    cmd.Connection = conn;
                    var reader = cmd.ExecuteReader();
                    reader.Read();
                    // count(*) always yields one row, which is 0 for an empty table.
                    var count = reader.GetInt32(0);
                    reader.Close();
                    conn.Close();
                    conn.Dispose();
                    return count;
                }
            }
        }

        public void DELETE(int id)
        {
            using (var conn = new SQLiteConnection("data source=" + path))
            {
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                    using (var comm = new SQLiteCommand())
                    {
                        comm.Connection = conn;
                        // An ID with no matching row deletes nothing and raises no error.
                        comm.CommandText = "DELETE FROM renwu WHERE ID=" + id;
                        comm.ExecuteNonQuery();
                    }
                }

                conn.Close();
            }
        }
    }
}
