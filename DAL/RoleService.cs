/*
 * Creates, lists, reads and updates RoleInfo rows through DBHelper, reading reader columns by
 * position as RId, RName, RDesc. Insert and update pass values as parameters; the single-row
 * lookups format the integer id into the SQL text.
 */
using System;
using System.Collections.Generic;

namespace DAL
{
    public static class RoleService
    {
        public static int add(Models.RoleInfo role)
        {
            // RName and RDesc fall back to empty strings when null, so neither parameter is given
            // a null value.
            string sql = @"INSERT INTO [RoleInfo] ( [RName] ,[RDesc] ) VALUES (@RName,@RDesc)";
            return DBHelper.ExecuteCommand(sql,
                new System.Data.SqlClient.SqlParameter("@RName", role.RName ?? string.Empty),
                new System.Data.SqlClient.SqlParameter("@RDesc", role.RDesc ?? string.Empty));
        }

        public static Models.RoleInfo selectById(int id)
        {
            string sql = string.Format("SELECT * FROM RoleInfo WHERE RId={0}", id);
            // Returned unfilled when no row has the id, so callers always get an object and never
            // null.
            Models.RoleInfo role = new Models.RoleInfo();
            using System.Data.SqlClient.SqlDataReader reader = DBHelper.GetReader(sql);
            if (reader.Read())
            {
                role.RId = Convert.ToInt32(reader[0]);
                role.RName = reader[1].ToString();
                role.RDesc = reader[2].ToString();

            }
            reader.Close();
            return role;
        }

        public static List<Models.RoleInfo> show()
        {
            List<Models.RoleInfo> list = new List<Models.RoleInfo>();
            // Highest RId first; the reader is closed before returning to free the shared
            // connection.
            string sql = "SELECT * FROM RoleInfo ORDER BY RId DESC";
            using System.Data.SqlClient.SqlDataReader reader = DBHelper.GetReader(sql);
            while (reader.Read())
            {
                Models.RoleInfo role = new Models.RoleInfo();

                role.RId = Convert.ToInt32(reader[0]);
                role.RName = reader[1].ToString();
                role.RDesc = reader[2].ToString();

                list.Add(role);
            }
            reader.Close();
            return list;
        }

        public static int update(Models.RoleInfo role)
        {
            // Overwrites both name and description for the matching RId; returns 0 when no role
            // has that id.
            string sql = @"update [RoleInfo] set [RName] = @RName,[RDesc] = @RDesc where RId=@RId";
            return DBHelper.ExecuteCommand(sql,
                new System.Data.SqlClient.SqlParameter("@RName", role.RName ?? string.Empty),
                new System.Data.SqlClient.SqlParameter("@RDesc", role.RDesc ?? string.Empty),
                new System.Data.SqlClient.SqlParameter("@RId", role.RId));
        }

        public static object ReadNameById(int id)
        {
            string sql = string.Format(@"SELECT RName FROM RoleInfo WHERE RId={0}", id);
            // Raw scalar: null when no row matches, DBNull when RName is NULL, otherwise the name.
            return DBHelper.WelberelGetScalar(sql);
        }
    }
}
