using System.Data;
using System.Data.SQLite;

namespace 智能任务管理_阉割版_.DAL
{
    /// <summary>
    /// Opens a connection to the database file for each call. Callers pass null for no parameters.
    /// </summary>
    class SQLiteDBHelper
    {
        readonly string connectionString;

        public SQLiteDBHelper(string dbPath)
        {
            connectionString = "Data Source=" + dbPath;
        }

        public int ExecuteNonQuery(string sql, SQLiteParameter[] parameters)
        {
            using (var conn = new SQLiteConnection(connectionString))
            using (var cmd = new SQLiteCommand(sql, conn))
            {
                if (parameters != null) cmd.Parameters.AddRange(parameters);
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        public DataTable ExecuteDataTable(string sql, SQLiteParameter[] parameters)
        {
            using (var conn = new SQLiteConnection(connectionString))
            using (var cmd = new SQLiteCommand(sql, conn))
            using (var adapter = new SQLiteDataAdapter(cmd))
            {
                if (parameters != null) cmd.Parameters.AddRange(parameters);
                var dt = new DataTable();
                adapter.Fill(dt);
                return dt;
            }
        }

        /// <summary>
        /// The named column's value in the first row the query gives.
        /// </summary>
        public object ExecuteScalar(string sql, string column)
        {
            return ExecuteDataTable(sql, null).Rows[0][column];
        }
    }
}
