/*
 * Adds and reads menu rows in the MenuInfo table through DBHelper, mapping reader columns by
 * position as MId, MName, MUrl. Inserts pass values as parameters, while lookups format the
 * integer id straight into the SQL text.
 */
using System;
using System.Collections.Generic;

namespace DAL
{
    public static class MenuService
    {
        /// <summary>
        /// 增加菜单
        /// </summary>
        public static int add(Models.MenuInfo m)
        {
            // A null name or URL is stored as an empty string; returns the number of rows
            // inserted.
            string sql = @"INSERT INTO [MenuInfo] ( [MName] ,[MUrl] ) VALUES (@MName,@MUrl)";
            return DBHelper.ExecuteCommand(sql,
                new System.Data.SqlClient.SqlParameter("@MName", m.MName ?? string.Empty),
                new System.Data.SqlClient.SqlParameter("@MUrl", m.MUrl ?? string.Empty));
        }

        /// <summary>
        /// 展示菜单
        /// </summary>
        public static List<Models.MenuInfo> show()
        {
            List<Models.MenuInfo> list = new List<Models.MenuInfo>();
            // Rows come back with the highest MId first, and the reader is closed before returning
            // so the shared connection is free again.
            string sql = "SELECT * FROM MenuInfo ORDER BY MId DESC";
            using System.Data.SqlClient.SqlDataReader reader = DBHelper.GetReader(sql);
            while (reader.Read())
            {
                Models.MenuInfo m = new Models.MenuInfo();

                m.MId = Convert.ToInt32(reader[0]);
                m.MName = reader[1].ToString();
                m.MUrl = reader[2].ToString();

                list.Add(m);
            }
            reader.Close();
            return list;
        }

        public static Models.MenuInfo selectByMId(int MId)
        {
            // If no row matches, this freshly constructed MenuInfo is returned unfilled rather
            // than null.
            Models.MenuInfo m = new Models.MenuInfo();
            string sql = string.Format("SELECT * FROM MenuInfo WHERE MId={0}", MId);
            using System.Data.SqlClient.SqlDataReader reader = DBHelper.GetReader(sql);
            if (reader.Read())
            {
                m.MId = Convert.ToInt32(reader[0]);
                m.MName = reader[1].ToString();
                m.MUrl = reader[2].ToString();
            }
            reader.Close();
            return m;
        }

        public static string selectById(int MId)
        {
            string sql = string.Format("SELECT MName FROM MenuInfo WHERE MId={0}", MId);
            // Yields null when no menu has this MId, and an empty string when the stored MName is
            // NULL, since DBNull prints as empty.
            return DBHelper.WelberelGetScalar(sql)?.ToString();
        }
    }
}
