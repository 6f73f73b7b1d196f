/*
 * Runs SQL Server commands for the DAL services over one static connection that every helper
 * obtains through the Connection property. Each helper builds a new SqlCommand on that connection,
 * optionally adds parameters, and returns rows affected, a scalar, an open reader or a filled
 * table. Because the connection is shared, a reader handed out by GetReader has to be closed
 * before another command runs on it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;

namespace DAL
{
    public static class DBHelper
    {
        /// <summary>
        /// Single connection shared by all callers, created on first use by the Connection getter.
        /// </summary>
        private static SqlConnection connection;
        public static SqlConnection Connection
        {
            // Opens the connection on first access, reopens it when Closed, and closes then
            // reopens it when Broken; in any other state it is returned as is.
            get
            {
                string constr = @"Data Source=.;Initial Catalog=RoleData;User ID=sa;Pwd=YOUR_PASSWORD";
                if (connection == null)
                {
                    connection = new SqlConnection(constr);
                    connection.Open();
                }
                else if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                else if (connection.State == ConnectionState.Broken)
                {
                    connection.Close();
                    connection.Open();
                }
                return connection;
            }
        }
        /// <summary>
        /// 增删改
        /// </summary>
        public static int ExecuteCommand(string sql)
        {
            SqlCommand cmd = new SqlCommand(sql, Connection);
            return cmd.ExecuteNonQuery();
        }

        public static int ExecuteCommand(string sql, params SqlParameter[] values)
        {
            SqlCommand cmd = new SqlCommand(sql, Connection);
            cmd.Parameters.AddRange(values);
            return cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// 获取单个数据
        /// </summary>
        public static int GetScalar(string sql)
        {
            SqlCommand cmd = new SqlCommand(sql, Connection);
            // Convert.ToInt32 turns a null result, which ExecuteScalar gives when no row comes
            // back, into 0 instead of throwing.
            return Convert.ToInt32(cmd.ExecuteScalar());
        }

        public static int GetScalar(string sql, params SqlParameter[] values)
        {
            SqlCommand cmd = new SqlCommand(sql, Connection);
            cmd.Parameters.AddRange(values);
            return Convert.ToInt32(cmd.ExecuteScalar());

        }
        /// <summary>
        /// 获取数据读取器
        /// </summary>
        public static SqlDataReader GetReader(string sql)
        {
            SqlCommand cmd = new SqlCommand(sql, Connection);
            // The caller owns the returned reader and must close it to free the shared connection
            // for the next command.
            return cmd.ExecuteReader();
        }

        public static SqlDataReader GetReader(string sql, params SqlParameter[] values)
        {
            SqlCommand cmd = new SqlCommand(sql, Connection);
            cmd.Parameters.AddRange(values);
            return cmd.ExecuteReader();
        }
        /// <summary>
        /// 获取数据集
        /// </summary>
        public static DataTable GetDataSet(string safeSql)
        {
            DataSet ds = new DataSet();
            SqlCommand cmd = new SqlCommand(safeSql, Connection);
            SqlDataAdapter adapter = new SqlDataAdapter(cmd);
            adapter.Fill(ds);
            // Only the first result table is returned; any further tables filled by a
            // multi-statement query are dropped.
            return ds.Tables[0];
        }

        public static DataTable GetDataSet(string sql, params SqlParameter[] values)
        {
            DataSet ds = new DataSet();
            SqlCommand cmd = new SqlCommand(sql, Connection);
            cmd.Parameters.AddRange(values);
            SqlDataAdapter adapter = new SqlDataAdapter(cmd);
            adapter.Fill(ds);
            return ds.Tables[0];
        }
        /// <summary>
        /// 获取单个数据
        /// </summary>
        public static object WelberelGetScalar(string sql)
        {
            SqlCommand cmd = new SqlCommand(sql, Connection);
            // Returns the raw value: null when no row comes back, DBNull when the first column is
            // NULL, otherwise the value itself.
            return cmd.ExecuteScalar();
        }

    }
}
