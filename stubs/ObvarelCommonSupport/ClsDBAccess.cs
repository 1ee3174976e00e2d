// Stand-in for the maker's database access (ObvarelCommonSupport.ClsDBAccess, IDBAgent, DBType):
// the product's Oracle session, run here on MariaDB in sql_mode=ORACLE through MySqlConnector.
// Only the members the plug-in calls.
using System;
using System.Configuration;
using System.Data;
using MySqlConnector;

namespace ObvarelCommonSupport
{
    public enum DBType
    {
        ORACLE,
        MYSQL
    }

    public interface IDBAgent
    {
        DataTable ExeQuery(string sql);
        int ExeNonQuery(string sql);
        void BeginTransaction();
        void CommitTransaction();
        void RollBackTransaction();
        object ExeProcedure(string procName, string[] paramNames, string[] paramValues);
    }

    public static class ClsDBAccess
    {
        public static DBType DefaultDbType
        {
            get { return DBType.ORACLE; }
        }

        public static IDBAgent CreateDBAgent()
        {
            return NewAgent();
        }

        private static MySqlAgent NewAgent()
        {
            return new MySqlAgent(ConfigurationManager.AppSettings["DBConnection"]);
        }

        /// <summary>A query with its values as parameters @p0, @p1, … for the stand-ins' own SQL.</summary>
        internal static DataTable Query(string sql, params object[] values)
        {
            return NewAgent().Query(sql, values);
        }

        internal static int Execute(string sql, params object[] values)
        {
            return NewAgent().Execute(sql, values);
        }

        /// <summary>
        /// Opens a pooled connection per call; only an open transaction keeps one on the agent.
        /// </summary>
        private class MySqlAgent : IDBAgent
        {
            private readonly string connectionString;
            private MySqlConnection transConnection;
            private MySqlTransaction transaction;

            public MySqlAgent(string connectionString)
            {
                this.connectionString = connectionString;
            }

            private MySqlConnection Open()
            {
                MySqlConnection conn = new MySqlConnection(connectionString);
                conn.Open();
                using (MySqlCommand cmd = new MySqlCommand("SET SESSION sql_mode=ORACLE", conn))
                {
                    cmd.ExecuteNonQuery();
                }
                return conn;
            }

            private T Run<T>(string sql, Func<MySqlCommand, T> work)
            {
                if (transConnection != null)
                {
                    using (MySqlCommand cmd = new MySqlCommand(sql, transConnection, transaction))
                    {
                        return work(cmd);
                    }
                }
                using (MySqlConnection conn = Open())
                using (MySqlCommand cmd = new MySqlCommand(sql, conn))
                {
                    return work(cmd);
                }
            }

            private static void Bind(MySqlCommand cmd, object[] values)
            {
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
            }

            public DataTable ExeQuery(string sql)
            {
                return Query(sql, new object[0]);
            }

            public int Execute(string sql, object[] values)
            {
                return Run(sql, cmd => { Bind(cmd, values); return cmd.ExecuteNonQuery(); });
            }

            public DataTable Query(string sql, object[] values)
            {
                return Run(sql, cmd =>
                {
                    Bind(cmd, values);
                    DataTable dt = new DataTable();
                    using (MySqlDataReader reader = cmd.ExecuteReader())
                    {
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            string name = reader.GetName(i).ToUpperInvariant();
                            while (dt.Columns.Contains(name))
                                name += "1";
                            dt.Columns.Add(name, reader.GetFieldType(i));
                        }
                        object[] cells = new object[reader.FieldCount];
                        while (reader.Read())
                        {
                            reader.GetValues(cells);
                            dt.Rows.Add(cells);
                        }
                    }
                    return dt;
                });
            }

            public int ExeNonQuery(string sql)
            {
                return Run(sql, cmd => cmd.ExecuteNonQuery());
            }

            public void BeginTransaction()
            {
                transConnection = Open();
                transaction = transConnection.BeginTransaction();
            }

            public void CommitTransaction()
            {
                transaction.Commit();
                Close();
            }

            public void RollBackTransaction()
            {
                if (transaction == null)
                    return;
                transaction.Rollback();
                Close();
            }

            private void Close()
            {
                transaction = null;
                transConnection.Dispose();
                transConnection = null;
            }

            public object ExeProcedure(string procName, string[] paramNames, string[] paramValues)
            {
                return Run(procName, cmd =>
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    for (int i = 0; i < paramNames.Length; i++)
                    {
                        cmd.Parameters.AddWithValue(paramNames[i], paramValues[i]);
                    }
                    return cmd.ExecuteNonQuery();
                });
            }
        }
    }
}
