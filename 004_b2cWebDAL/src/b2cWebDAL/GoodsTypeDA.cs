/*
 * Reads goods types from the GoodsType table. It returns either the full list ordered by TypeId,
 * filled through GoodsType.Load, or a single type name looked up by id with inline SQL through
 * MySqlHelper.
 */
using System;
using System.Collections.Generic;
using b2cModel;
using b2cCommon;
using System.Data;
using SiteCommon;
using static b2cWebDAL.SqlManager;

namespace b2cWebDAL
{
    public class GoodsTypeDA
    {
        public String GetTypeList(out List<GoodsType> typeList)
        {
            DataSet ds = null;
            typeList = null;
            string strSql = "select * from GoodsType order by TypeId ASC";
            string resultFlag = MySqlHelper.ExecDatasetSql(strSql, out ds);
            if (resultFlag.Equals(def.SUCCESS))
            {
                // Null when the query fails, and empty when the table has no rows.
                typeList = new List<GoodsType>(ds.Tables[0].Rows.Count);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {                    
                    GoodsType info = new GoodsType();
                    info.Load(dr);
                    typeList.Add(info);
                }
            }
            return resultFlag;
        }

        public String GetTypeNameById(int typeId)
        {
            string typeName = null;
            string strSql = "select TypeName from GoodsType where TypeId = " + typeId;
            // The flag from ExecScalarSql is not checked. The caller gets whatever the helper
            // assigns to typeName and cannot tell a failed query from an unknown id by the flag.
            MySqlHelper.ExecScalarSql(strSql,out typeName);
            return typeName;
        }
    }
}
