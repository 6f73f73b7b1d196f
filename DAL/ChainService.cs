/*
 * Reads and writes ChainInfo rows, each pairing an RId with an MId, by formatting integer values
 * into SQL text run over DBHelper's shared connection.
 */
using System;
using System.Collections.Generic;

namespace DAL
{
    public static class ChainService
    {
        public static int add(Models.ChainInfo chain)
        {
            // No column list is given, so the two values must match the table's insertable columns
            // in order; returns rows affected.
            string sql = string.Format("INSERT INTO ChainInfo VALUES ({0},{1})", chain.RId, chain.MId);
            return DBHelper.ExecuteCommand(sql);
        }

        public static int update(Models.ChainInfo chain)
        {
            string sql = string.Format("UPDATE ChainInfo SET RId={0},MId={1} WHERE CId={2}", chain.RId, chain.MId,chain.CId);
            return DBHelper.ExecuteCommand(sql);
        }

        public static List<Models.ChainInfo> selectByRId(int RId)
        {
            List<Models.ChainInfo> list = new List<Models.ChainInfo>();
            // Columns are read by position as CId, RId, MId; when no row has this RId the list
            // comes back empty.
            string sql = string.Format("SELECT * FROM ChainInfo WHERE RId={0}", RId);
            using System.Data.SqlClient.SqlDataReader reader = DBHelper.GetReader(sql);
            while (reader.Read())
            {
                Models.ChainInfo chain = new Models.ChainInfo();
                chain.CId = Convert.ToInt32(reader[0]);
                chain.RId = Convert.ToInt32(reader[1]);
                chain.MId = Convert.ToInt32(reader[2]);
                list.Add(chain);
            }
            reader.Close();
            return list;
        }

        public static int IFCheck(int RId, int MId)
        {
            // Counts rows holding this exact RId and MId pair; 0 means the pair is absent.
            string sql = string.Format("SELECT COUNT(*) FROM ChainInfo WHERE RId={0} AND MId={1}", RId, MId);
            return DBHelper.GetScalar(sql);
        }

        public static int UpdateChainInfo(int RId)
        {
            // Deletes every row with this RId and returns the count removed, e.g. 3 when three
            // rows carry it.
            string sql = string.Format("DELETE ChainInfo WHERE RId={0}", RId);
            return DBHelper.ExecuteCommand(sql);
        }
    }
}
