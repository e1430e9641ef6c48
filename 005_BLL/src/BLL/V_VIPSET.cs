/*
 * Passes V_VIPSET reads and writes straight to the data-access object chosen by DALFactory, with
 * no caching and no base class. GetBaseBS turns a member's JFJE value into a rate, GetTypeIntPoint
 * takes the integer part of a decimal, and BuildUpdateVipSetSqlString builds an increment UPDATE
 * statement as text. VipSet_Up_ByZD13 and GetVipInfoByGKDM bypass the factory and call
 * SQLServerDAL.V_VIPSET directly.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Model;
using DALFactory;
using System.Web.Caching;
using CacheDependencyFactory;
using System.Text; 

namespace BLL
{
	/// <summary>
	/// V_VIPSET
	/// </summary>
	public class V_VIPSET
	{
		private readonly IDAL.IV_VIPSET dal=DALFactory.DataAccess.CreateV_VIPSET();
		public V_VIPSET()
		{}								
		#region  BasicMethod

        public string Add(Model.V_VIPSET model)
        {
            string result = dal.Add(model);
            return result;

        }

        public void Add(List<Model.V_VIPSET> l)
        {
            foreach (Model.V_VIPSET model in l)
            {
                dal.Add(model);
            }
        }

        public bool Update(Model.V_VIPSET model)
        {
            bool result = dal.Update(model);
            return result;
        }

        public void Update(List<Model.V_VIPSET> l)
        {
            foreach (Model.V_VIPSET model in l)
            {
                dal.Update(model);
            }
        }

        public bool Delete(string DM)
        {
            bool result = dal.Delete(DM);
            return result;
        }


        public void Delete(List<string> l)
        {
            foreach (string DM in l)
            {
                dal.Delete(DM);
            }

        }


		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string DM)
		{			
			bool value= dal.Exists(DM);
            return value;
		}
		/// <summary>
		/// 获得数据实体
		/// </summary>
		public Model.V_VIPSET GetModel(string GKDM)
		{
			// Looks the record up by GKDM, exactly as GetModelByGKDM does.
			Model.V_VIPSET value= dal.GetModelByGKDM(GKDM);
            return value;
		}
        public Model.V_VIPSET GetModelByGKDM(string GKDM)
        {
            Model.V_VIPSET value = dal.GetModelByGKDM(GKDM);
            return value;
        }

        public List<Model.V_VIPSET> GetAllList()
        {
            return dal.GetList() as List<Model.V_VIPSET>;
        }
        public List<Model.V_VIPSET> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
        {
            return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.V_VIPSET>;
            
        }

        /// <summary>
        /// 获取基础折扣
        /// </summary>
        /// <returns></returns>
        public decimal GetBaseBS(string userCode)
        {
            // No record, or a JFJE of zero or less, gives 0. Example: a JFJE of 20 returns 1 / 20
            // = 0.05.
            Model.V_VIPSET model = GetModelByGKDM(userCode);
            if (model == null)
            {
                return 0.00M;
            }
            if (model.JFJE > 0)
            {
                return (1 / model.JFJE);
            }
            return 0.00M;
        }


        /// <summary>
        /// 获取小数点左边的数字 如果不存在返回0
        /// </summary>
        /// <param name="typeDecimalPoint"></param>
        /// <returns></returns>
        public int GetTypeIntPoint(decimal typeDecimalPoint)
        {
            try
            {
                // Example: 12.75 formats as "12.75" and splits into "12" and "75", giving 12. A
                // whole value such as 8 has no '.', so the full string parses to 8.
                string[] ds = typeDecimalPoint.ToString().Split('.');

                return Convert.ToInt32(ds[0]);

            }
            catch (Exception)
            {
                // Any formatting or parsing failure returns 0 instead of throwing.
                return 0;
            }
        }

        /// <summary>
        /// 动态生成 V_VipSet 更新sql语句
        /// </summary>
        /// <returns></returns>
        public string BuildUpdateVipSetSqlString(decimal amountAddedToBYZD13, decimal amountAddedToBYZD12, decimal amountAddedToDQJF, string userCode)
        {
            StringBuilder strSql = new StringBuilder();
            // Each amount is added to the current column value rather than replacing it. The
            // columns appear in the order BYZD13, DQJF, BYZD12, which differs from the parameter
            // order.
            strSql.Append("update V_VIPSET set BYZD13=BYZD13+");
            strSql.Append(amountAddedToBYZD13);
            strSql.Append(",DQJF=DQJF+");
            strSql.Append(amountAddedToDQJF);
            strSql.Append(",BYZD12=BYZD12+");
            strSql.Append(amountAddedToBYZD12);
            strSql.Append(" where GKDM='");
            // Single quotes in userCode are doubled so the value stays inside the quoted literal,
            // and a null appends nothing, giving GKDM=''. Example: amounts 5, 2 and 10 with "A'B"
            // give update V_VIPSET set BYZD13=BYZD13+5,DQJF=DQJF+10,BYZD12=BYZD12+2 where
            // GKDM='A''B'|.
            strSql.Append(userCode == null ? null : userCode.Replace("'", "''"));
            strSql.Append("'|");

            return strSql.ToString();
        }


        /// <summary>
        /// 按客户代码更新V_VIPSET表BYZD13值
        /// </summary>
        /// <param name="GKDM"></param>
        /// <param name="money"></param>
        /// <returns></returns>
        public bool VipSet_Up_ByZD13(string GKDM, decimal money)
        {
            // Runs on a new SQLServerDAL.V_VIPSET rather than the factory-chosen provider.
            return new SQLServerDAL.V_VIPSET().VipSet_Up_ByZD13(GKDM, money);
        }

        /// <summary>
        /// 根据客户代码查询客户VIP会员信息
        /// </summary>
        /// <param name="customerId"></param>
        /// <returns></returns>
        public DataSet GetVipInfoByGKDM(string customerId)
        {
            // This also uses a new SQLServerDAL.V_VIPSET and returns its DataSet unchanged.
            return new SQLServerDAL.V_VIPSET().GetVipInfoByGKDM(customerId);
        }
		#endregion  BasicMethod
	}
}
