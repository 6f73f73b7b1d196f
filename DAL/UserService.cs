/*
 * Stores and retrieves UserInfo rows through DBHelper, with reader columns read by position as
 * UId, UName, UPwd, URole. login checks a name and password pair with a parameterized query and
 * hands back the matched row through an out parameter. The other reads and writes either pass
 * parameters or format integer ids and role values into the SQL text, and each reader is closed
 * before its method returns so the shared connection can serve the next command.
 */
using System;
using System.Collections.Generic;

namespace DAL
{
    public static class UserService
    {
        /// <summary>
        /// 增加用户
        /// </summary>
        public static int add(Models.UserInfo u)
        {
            // A null name or password is stored as an empty string; URole is passed as given.
            string sql = @"INSERT INTO [UserInfo] ( [UName] ,[UPwd] ,[URole] ) VALUES (@UName,@UPwd,@URole)";
            return DBHelper.ExecuteCommand(sql,
                new System.Data.SqlClient.SqlParameter("@UName", u.UName ?? string.Empty),
                new System.Data.SqlClient.SqlParameter("@UPwd", u.UPwd ?? string.Empty),
                new System.Data.SqlClient.SqlParameter("@URole", u.URole));
        }

        /// <summary>
        /// Returns true only when a row matches both UName and UPwd; u is always a new object,
        /// filled from the first matching row on success and left unfilled on failure.
        /// </summary>
        public static bool login(string UName, string UPwd, out Models.UserInfo u)
        {
            u = new Models.UserInfo();
            bool result = false;
            string sql = "SELECT * FROM UserInfo WHERE UName=@UName AND UPwd=@UPwd";
            using System.Data.SqlClient.SqlDataReader reader = DBHelper.GetReader(sql,
                new System.Data.SqlClient.SqlParameter("@UName", UName ?? string.Empty),
                new System.Data.SqlClient.SqlParameter("@UPwd", UPwd ?? string.Empty));
            if (reader.Read())
            {
                result = true;
                u.UId = Convert.ToInt32(reader[0]);
                u.UName = reader[1].ToString();
                u.UPwd = reader[2].ToString();
                u.URole = Convert.ToInt32(reader[3]);
            }
            reader.Close();
            return result;
        }

        public static Models.UserInfo selectById(int id)
        {
            // When no user has this id, the unfilled UserInfo is returned instead of null.
            Models.UserInfo u = new Models.UserInfo();
            string sql = string.Format("SELECT * FROM UserInfo WHERE UId={0}", id);
            using System.Data.SqlClient.SqlDataReader reader = DBHelper.GetReader(sql);
            if (reader.Read())
            {
                u.UId = Convert.ToInt32(reader[0]);
                u.UName = reader[1].ToString();
                u.UPwd = reader[2].ToString();
                u.URole = Convert.ToInt32(reader[3]);
            }
            reader.Close();
            return u;
        }

        public static List<Models.UserInfo> show()
        {
            List<Models.UserInfo> list = new List<Models.UserInfo>();
            // Highest UId first; an empty table gives an empty list.
            string sql = "SELECT * FROM UserInfo ORDER BY UId DESC";
            using System.Data.SqlClient.SqlDataReader reader = DBHelper.GetReader(sql);
            while (reader.Read())
            {
                Models.UserInfo u = new Models.UserInfo();
                u.UId = Convert.ToInt32(reader[0]);
                u.UName = reader[1].ToString();
                u.UPwd = reader[2].ToString();
                u.URole = Convert.ToInt32(reader[3]);
                list.Add(u);
            }
            reader.Close();
            return list;
        }

        public static int update(Models.UserInfo u)
        {
            // Rewrites name, password and role together, so callers must supply all three even to
            // change one; null strings become empty.
            string sql = @"update [UserInfo] set [UName] = @UName,[UPwd] = @UPwd,[URole] = @URole where UId = @UId";
            return DBHelper.ExecuteCommand(sql,
                new System.Data.SqlClient.SqlParameter("@UName", u.UName ?? string.Empty),
                new System.Data.SqlClient.SqlParameter("@UPwd", u.UPwd ?? string.Empty),
                new System.Data.SqlClient.SqlParameter("@URole", u.URole),
                new System.Data.SqlClient.SqlParameter("@UId", u.UId));
        }

        public static int updateRole(Models.UserInfo u)
        {
            // Changes only URole, leaving name and password as they are; returns 0 when the UId
            // matches no row.
            string sql = string.Format(@"update [UserInfo] set [URole] = {0} where UId = {1}", u.URole, u.UId);
            return DBHelper.ExecuteCommand(sql);
        }
    }
}
