/*
 * Business-layer wrapper for the BalanceCyc table that mostly forwards calls to the data-access
 * object from DALFactory, and adds the day-end settlement run. DayEnd ties the pieces together: it
 * reads the orders from GetDayEndOrderList, asks InergalManage.CashShare for the SQL each order
 * needs, adds an ORDERDOC update per order and the BalanceCyc header insert, and hands the whole
 * list to InsertListWithTran in one call. The day-end and raw DataSet helpers build a
 * SQLServerDAL.BalanceCyc directly instead of using the factory-created field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using DALFactory;
using Model;
using IDAL;
using System.Security.Cryptography;
using SQLServerDAL;

namespace BLL
{
    public class BalanceCyc
    {
        /// <summary>
        /// Created once per instance from the factory; every basic method below goes through it.
        /// </summary>
        private readonly IBalanceCyc dal = DALFactory.DataAccess.CreateBalanceCyc();
        public BalanceCyc()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.BalanceCyc model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 增加一批数据
        /// </summary>
        public void Add(List<Model.BalanceCyc> l)
        {
            // Items are added one at a time in list order, and each result is discarded; a null
            // list throws when the foreach starts.
            foreach (var item in l)
            {
                dal.Add(item);
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.BalanceCyc model)
        {
            return dal.Update(model);
        }
        /// <summary>
        /// 更新一批数据
        /// </summary>
        public void Update(List<Model.BalanceCyc> l)
        {
            foreach (var item in l)
            {
                dal.Update(item);
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string BC_ID)
        {

            return dal.Delete(BC_ID);
        }
        /// <summary>
        /// 删除一批数据
        /// </summary>
        public void Delete(List<string> l)
        {
            foreach (var item in l)
            {
                dal.Delete(item);
            }
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string BC_ID)
        {
            return dal.Exists(BC_ID);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.BalanceCyc GetModel(string BC_ID)
        {
            return dal.GetModel(BC_ID);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public int GetCount()
        {
            // Passing count(*) as the select expression with no where or order clause leaves a
            // single cell, the row count, read from table 0, row 0, column 0.
            DataSet dataSet = dal.GetDataSet("count(*)", null,null);         
            return Convert.ToInt32(dataSet.Tables[0].Rows[0][0]);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.BalanceCyc> GetList(string strWhat, string strWhere, string strOrderby)
        {
            return dal.GetList(strWhat, strWhere, strOrderby) as List<Model.BalanceCyc>;
        }
        /// <summary>
        /// 分页获得数据列表
        /// </summary>
        public List<Model.BalanceCyc> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
        {
            return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.BalanceCyc>;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.BalanceCyc> GetAllList()
        {
            // All three arguments null leave column choice, filter and order to the data-access
            // layer.
            return GetList(null,null,null);
        }
        /// <summary>
        /// 获得可日结日期
        /// </summary>
        /// <returns></returns>
        public DataSet GetDayEndList()
        {
           // Built on SQLServerDAL directly, so this path does not follow the DALFactory choice
           // used by the dal field.
           return new  SQLServerDAL.BalanceCyc().GetDayEndList();
        }
        /// <summary>
        /// 获得可日结的订单
        /// </summary>
        /// <param name="DayEndDate"></param>
        /// <returns></returns>
        public DataSet GetDayEndOrderList(string DayEndDate)
        {
            
            return new SQLServerDAL.BalanceCyc().GetDayEndOrderList(DayEndDate);
        }
        /// <summary>
        /// 日结
        /// </summary>
        /// <param name="Date">日结日期</param>
        /// <param name="operate">操作人code</param>
        /// <returns></returns>
        public string DayEnd(string Date,string operate,Model.SYSPARAM sysparam)
        {

            // Stays empty on success; any non-empty value is the message returned to the caller.
            string retval = "";
            List<string> ret = new List<string>();
            List<string> retInMemberDtl = null;
            // The new cycle ID is also passed to CashShare for every order, linking each generated
            // record to this run.
            string BC_ID = Guid.NewGuid().ToString();
            DateTime currenttime = DateTime.Now;
            // Single quotes in Date and operate are doubled, so O'Neil becomes O''Neil inside the
            // literal; BYZD1 gets the run time. The statement is only built here and is appended
            // after all order statements.
            string s = "INSERT INTO BalanceCyc(BC_ID, BC_AddDate, BC_Creator,BYZD1) VALUES('" 
                + BC_ID + "','" + (Date ?? "").Replace("'", "''") + "','" + (operate ?? "").Replace("'", "''") + "','"+currenttime.ToString()+"')";
            DataSet ds = GetDayEndOrderList(Date);
            Model.IntergalTypeSet intergalSet = IntergalTypeSet.GetSysInterTypeSet();
            if (intergalSet == null)
                retval = "积分/现金分摊数据未设置";
            else if (intergalSet.IntergalSetExtendAttribute6 < 1)
                retval = "未设置分摊级次";
            else
            {
                RecommendLevelSet bll = new RecommendLevelSet();
                List<Model.RecommendLevelSet> list = null;
                // With IntergalSetExtendAttribute6 equal to 3 this reads RecommendManLevel<=3, so
                // only level settings up to that depth reach CashShare.
                string s1="RecommendManLevel<="+intergalSet.IntergalSetExtendAttribute6.ToString();
              
                list = bll.GetList(null, s1, null);
                if (list == null)
                    retval = "积分/现金分摊数据未设置";
                else
                {
                    if (ds != null)
                    {
                        foreach (DataRow row in ds.Tables[0].Rows)
                        {
                            
                            // CashShare gets the buyer code, the amount parsed as decimal, the
                            // order ID, the level list, the settings, the system parameters, the
                            // cycle ID and both dates, and returns SQL statements; decimal.Parse
                            // and DateTime.Parse throw on values they cannot read.
                            retInMemberDtl = new InergalManage().CashShare(row["ORDER_CUSTOMERCODE"].ToString(), decimal.Parse(row["ORDER_AAMT"].ToString()), row["ORDER_ID"].ToString(), list, intergalSet, sysparam, BC_ID,DateTime.Parse(Date), DateTime.Parse(row["ORDER_CREATEDATE"].ToString()));
                            // Marks the order with ORDER_SendAmt=1 and the same run time that goes
                            // into the cycle row.
                            string s27 = "UPDATE [ORDERDOC] SET ORDER_SendAmt=1 ,ORDER_AmtSendTime='" + currenttime.ToString() + "' WHERE [ORDER_ID]='" + row["ORDER_ID"].ToString().Replace("'", "''") + "'";
                            retInMemberDtl.Add(s27);
                            if (retInMemberDtl != null)
                            {
                                if(retInMemberDtl.Count>0)
                                { 
                                    foreach(string ss in retInMemberDtl)
                                     ret.Add(ss);
                                }
                            }
                           
                        }
                    }

                    else
                        retval = "无日结分摊数据";

                    // Nothing is written when no statements were collected: with a null or empty
                    // order set no BalanceCyc row is inserted, and with zero rows the method
                    // returns an empty string.
                    if (ret != null)
                    {
                        if (ret.Count > 0)
                        {
                            // The cycle insert goes last, so header and order statements reach
                            // InsertListWithTran in one call and a failure is reported as one
                            // message.
                            ret.Add(s);
                            bool isSucess = new SQLServerDAL.BalanceCyc().InsertListWithTran(ret);
                            if (!isSucess)
                            {
                                retval = "分摊数据写入失败";
                            }
                        }
                    }
                }
            }
            return retval;

        }
        /// <summary>
        /// 获得记录，自定义脚本
        /// </summary>
        public DataSet GetDataSet(string strWhat, string strWhere, string strOrderby)
        {
            // strWhat, strWhere and strOrderby pass through unchanged to the SQL Server DAL.
            return new SQLServerDAL.BalanceCyc().GetDataSet(strWhat, strWhere, strOrderby);
        }

        /// <summary>
        /// 获得记录，自定义脚本
        /// </summary>
        public DataSet GetDataSet(string strsql)
        {
            return new SQLServerDAL.BalanceCyc().GetDataSet(strsql);
        }
        #endregion  BasicMethod
    }

}
