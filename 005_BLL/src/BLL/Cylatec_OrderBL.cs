/*
 * Passes both calls straight through: each method creates a new SQLServerDAL.Cylatec_OrderDA and
 * returns its result for the given username and time unchanged, with no cache or checks.
 */
using System;

namespace BLL
{
    public class Cylatec_OrderBL
    {
        public bool JudgyJFfengcheng(string username,DateTime time)
        {
            SQLServerDAL.Cylatec_OrderDA RD = new SQLServerDAL.Cylatec_OrderDA();
            return RD.JudgyJFfengcheng(username,time);
        }
        public System.Data.DataSet GetOrderForSendJF(string username,DateTime time)
        {
            SQLServerDAL.Cylatec_OrderDA RD = new SQLServerDAL.Cylatec_OrderDA();
            return RD.GetOrderForSendJF(username, time);
        }
    }
}
