/*
 * Business layer for payment-detail records. The basic add, update, delete, lookup and paging
 * calls, plus the eight-argument Add, go through a data object chosen by DALFactory. The
 * order-specific queries, updates, statistics and repeat check each build a fresh
 * SQLServerDAL.PAYDETAIL per call and mostly return raw DataSets. A separate group builds an
 * in-memory DataTable with the PD_ column names, appends placeholder rows to it and removes rows
 * by index; these touch no database.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace BLL
{
#region 目前已经没有使用
	/// <summary>
	/// 业务逻辑类PAYDETAIL 的摘要说明。
	/// </summary>
	public class PAYDETAIL
	{
		/// <summary>
		/// The concrete implementation is picked by the factory; only the BasicMethod group and the
		/// eight-argument Add use this field.
		/// </summary>
		private readonly IDAL.IPAYDETAIL dal=DALFactory.DataAccess.CreatePAYDETAIL();
		public PAYDETAIL()
		{}
		#region  BasicMethod

		public string Add(Model.PAYDETAIL model)
		{
			return dal.Add(model);
		}

        /// <summary>
        /// Per-item results are dropped; items are written in list order, and an exception from one
        /// item stops the remaining ones while earlier writes stay.
        /// </summary>
        public void Add(List<Model.PAYDETAIL> l)
        {
            foreach (Model.PAYDETAIL model in l)
                dal.Add(model);
        }

		public bool Update(Model.PAYDETAIL model)
		{
			return dal.Update(model);
		}

        public void Update(List<Model.PAYDETAIL> l)
        {
            foreach (Model.PAYDETAIL model in l)
                dal.Update(model);
        }

		public bool Delete(string PD_ID)
		{
			return dal.Delete(PD_ID);
		}

        public void Delete(List<string> l)
        {
            foreach (string id in l)
                dal.Delete(id);
        }

		public bool Exists(string PD_ID)
		{
			return dal.Exists(PD_ID);
		}

        /// <summary>
        /// Needs both PD_ID and a detail ID, whereas Exists and Delete take PD_ID alone.
        /// </summary>
        public Model.PAYDETAIL GetModel(string PD_ID, string detailid)
        {
            return dal.GetModel(PD_ID, detailid);
        }
        
		public List<Model.PAYDETAIL> GetAllList()
		{
            // The as cast returns null instead of throwing if the data layer hands back a
            // different collection type.
            return dal.GetList() as List<Model.PAYDETAIL>;
		}

        public List<Model.PAYDETAIL> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
		{
            return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.PAYDETAIL>;    
		}
		#endregion

        /// <summary>
        /// 订单修改时添加PAYDETAIL
        /// </summary>
        public string Add(string orderid, string zfdm, decimal zfje, string zfrq, string jyh, DateTime jyrq, string zhanghao, string bz)
        {
            // Uses the factory field, unlike the order methods below; zfrq is passed as a string
            // here but as a DateTime to P_Order_UpdateProductZFMX.
            return dal.Add(orderid, zfdm, zfje, zfrq, jyh, jyrq, zhanghao, bz);
        }

        public DataSet P_Order_GetProductZFMX(string orderid)
        {
            // The local variable shadows the dal field, so this and every later order method
            // always use the SQL Server implementation, whatever the factory would choose.
            SQLServerDAL.PAYDETAIL dal = new SQLServerDAL.PAYDETAIL();
            return dal.P_Order_GetProductZFMX(orderid);
        }

        public bool P_Order_UpdateProductZFMX(string orderid, string od_detailid, string zfdm, decimal zfje, DateTime zfrq, string jyh, DateTime jyrq, string zhanghao, string bz)
        {
            SQLServerDAL.PAYDETAIL dal = new SQLServerDAL.PAYDETAIL();
            return dal.P_Order_UpdateProductZFMX(orderid, od_detailid, zfdm, zfje, zfrq, jyh, jyrq, zhanghao, bz);
        }

        public bool P_Order_DeleteProductZFMX(string orderid, string od_detailid)
        {
            SQLServerDAL.PAYDETAIL dal = new SQLServerDAL.PAYDETAIL();
            return dal.P_Order_DeleteProductZFMX(orderid, od_detailid);
        }

        /// <summary>
        /// 根据订单编号及支付类型查询支付明细
        /// </summary>
        /// <param name="code"></param>
        /// <param name="type"></param>
        public DataSet GetPayDetailByDetailIdAndDtType(string code, string type)
        {
            SQLServerDAL.PAYDETAIL dal = new SQLServerDAL.PAYDETAIL();
            return dal.GetPayDetailByDetailIdAndDtType(code, type);
        }

        /// <summary>
        /// 根据交易号查询支付明细
        /// </summary>
        /// <param name="dealId"></param>
        public DataSet GetPayDetailByDealId(string dealId)
        {
            SQLServerDAL.PAYDETAIL dal = new SQLServerDAL.PAYDETAIL();
            return dal.GetPayDetailByDealId(dealId);
        }

        /// <summary>
        /// 根据订单编号获取未使用的支付明细记录数
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int GetNotGetPayDetailsCountByOrderId(string id)
        {
            SQLServerDAL.PAYDETAIL dal = new SQLServerDAL.PAYDETAIL();
            // Runs the same query as GetNotGetPayDetailByOrderId and counts the rows of its first
            // table. An empty table gives 0, and a DataSet with no tables throws
            // IndexOutOfRangeException.
            return dal.GetNotGetPayDetailByOrderId(id).Tables[0].Rows.Count;
        }

        
        /// <summary>
        /// 根据订单编号获取未使用支付明细记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataSet GetNotGetPayDetailByOrderId(string id)
        {
            SQLServerDAL.PAYDETAIL dal = new SQLServerDAL.PAYDETAIL();
            return dal.GetNotGetPayDetailByOrderId(id);
        }

        /// <summary>
        /// 获取支付明细表中num_order的值
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataSet GetRecordCount(string id)
        {
            SQLServerDAL.PAYDETAIL dal = new SQLServerDAL.PAYDETAIL();
            // Returns the DataSet itself; the caller must read the value out of its tables.
            return dal.GetRecordCount(id);
        }

        /// <summary>
        /// 获取支付明细表订单的最大编号
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataSet GetMaxDetailId(string id)
        {
            SQLServerDAL.PAYDETAIL dal = new SQLServerDAL.PAYDETAIL();
            return dal.GetMaxDetailId(id);
        }

        /// <summary>
        /// 根据交易流水号及支付类型查询
        /// </summary>
        /// <param name="type"></param>
        /// <param name="dealId"></param>
        /// <returns></returns>
        public DataSet GetPayDetailByPayTypeAndDealId(string type, string dealId)
        {
            SQLServerDAL.PAYDETAIL dal = new SQLServerDAL.PAYDETAIL();
            return dal.GetPayDetailByPayTypeAndDealId(type, dealId);
        }

        /// <summary>
        /// 根据订单编号查询支付清单
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public DataSet GetOrderPayDetailByOrderId(string orderId)
        {
            SQLServerDAL.PAYDETAIL dal = new SQLServerDAL.PAYDETAIL();
            return dal.GetOrderPayDetailByOrderId(orderId);
        }

        #region temp method

        //创建临时表
        public System.Data.DataTable CreateTempDataTable()
        {
            // Builds 14 typed columns. PD_PAYDATE is declared String, while PD_DEALDATE and
            // PD_GETDATE are DateTime. The three amount columns are Decimal and PD_GET is Int32.
            DataTable tbl = new DataTable();
            DataColumn dtc = new DataColumn();
            dtc.DataType = System.Type.GetType("System.String");
            dtc.ColumnName = "PD_ID";
            tbl.Columns.Add(dtc);

            dtc = new DataColumn();
            dtc.DataType = System.Type.GetType("System.String");
            dtc.ColumnName = "PD_DETAILID";
            tbl.Columns.Add(dtc);

            dtc = new DataColumn();
            dtc.DataType = System.Type.GetType("System.String");
            dtc.ColumnName = "PD_PAYTYPE";
            tbl.Columns.Add(dtc);

            dtc = new DataColumn();
            dtc.DataType = System.Type.GetType("System.Decimal");
            dtc.ColumnName = "PD_PAYAMT";
            tbl.Columns.Add(dtc);

            dtc = new DataColumn();
            dtc.DataType = System.Type.GetType("System.String");
            dtc.ColumnName = "PD_PAYDATE";
            tbl.Columns.Add(dtc);

            dtc = new DataColumn();
            dtc.DataType = System.Type.GetType("System.String");
            dtc.ColumnName = "PD_DEALID";
            tbl.Columns.Add(dtc);

            dtc = new DataColumn();
            dtc.DataType = System.Type.GetType("System.DateTime");
            dtc.ColumnName = "PD_DEALDATE";
            tbl.Columns.Add(dtc);

            dtc = new DataColumn();
            dtc.DataType = System.Type.GetType("System.String");
            dtc.ColumnName = "PD_ACCOUNT";
            tbl.Columns.Add(dtc);

            dtc = new DataColumn();
            dtc.DataType = System.Type.GetType("System.String");
            dtc.ColumnName = "PD_NOTE";
            tbl.Columns.Add(dtc);

            dtc = new DataColumn();
            dtc.DataType = System.Type.GetType("System.String");
            dtc.ColumnName = "PD_DTCODE";
            tbl.Columns.Add(dtc);

            dtc = new DataColumn();
            dtc.DataType = System.Type.GetType("System.Int32");
            dtc.ColumnName = "PD_GET";
            tbl.Columns.Add(dtc);

            dtc = new DataColumn();
            dtc.DataType = System.Type.GetType("System.Decimal");
            dtc.ColumnName = "PD_GETAMT";
            tbl.Columns.Add(dtc);

            dtc = new DataColumn();
            dtc.DataType = System.Type.GetType("System.DateTime");
            dtc.ColumnName = "PD_GETDATE";
            tbl.Columns.Add(dtc);

            dtc = new DataColumn();
            dtc.DataType = System.Type.GetType("System.Decimal");
            dtc.ColumnName = "PD_HRAMT";
            tbl.Columns.Add(dtc);

            return tbl;
        }

        public System.Data.DataTable AddDataRowToDataTable(DataTable tbl)
        {
            // Fills 13 of the 14 columns; PD_GETDATE is never set, so it stays DBNull. The integer
            // zeros are converted to the Decimal and Int32 column types. The current time given to
            // the string column PD_PAYDATE is stored as text. The same table instance is modified
            // and returned.
            DataRow newRow = tbl.NewRow();
            newRow["PD_ID"] = "";
            newRow["PD_DETAILID"] = "";
            newRow["PD_PAYTYPE"] = "";
            newRow["PD_PAYAMT"] = 0;
            newRow["PD_PAYDATE"] = System.DateTime.Now;
            newRow["PD_DEALID"] = "";
            newRow["PD_DEALDATE"] = System.DateTime.Now;
            newRow["PD_ACCOUNT"] = "";
            newRow["PD_NOTE"] = "";
            newRow["PD_DTCODE"] = "";
            newRow["PD_GET"] = 0;
            newRow["PD_GETAMT"] = 0;
            newRow["PD_HRAMT"] = 0;
            tbl.Rows.Add(newRow);
            return tbl;
        }

        public DataTable SubDataRowFromDataTable(DataTable tbl, int rowIndex)
        {
            // Removes the row in place, and later rows move up. For example, removing index 1 from
            // three rows puts the old row 2 at index 1. An index outside 0 to Count-1 throws
            // IndexOutOfRangeException.
            tbl.Rows.RemoveAt(rowIndex);
            return tbl;
        }
        #endregion

        /// <summary>
        /// 财务报表
        /// 获取支付明细的统计
        /// </summary>
        public DataSet GetPayDetailsStatistics(string type, string orderDocWhere, string returnDocWhere, string remittanceWhere)
        {
            SQLServerDAL.PAYDETAIL dal = new SQLServerDAL.PAYDETAIL();
            // The type and the three where-fragments are handed over unchanged, so callers must
            // build them in whatever form the data layer expects.
            return dal.GetPayDetailsStatistics(type, orderDocWhere, returnDocWhere, remittanceWhere);
        }

        #region 支付明细管理

        /// <summary>
        /// 通过订单编号和支付类型获取订单支付明细
        /// </summary>
        public DataSet GetPayDetailsByOrderIdAndPayType(string orderId, string payType)
        {
            SQLServerDAL.PAYDETAIL dal = new SQLServerDAL.PAYDETAIL();
            return dal.GetPayDetailsByOrderIdAndPayType(orderId, payType);
        }

        public DataSet GetPayDetailsByOrderId(string orderId)
        {
            SQLServerDAL.PAYDETAIL dal = new SQLServerDAL.PAYDETAIL();
            // Same fresh-instance pattern; unlike the method above, no pay type narrows the rows
            // returned.
            return dal.GetPayDetailsByOrderId(orderId);
        }
        #endregion

        public bool CheckRepeat(string dealNo, string payType, string orderId)
        {
            SQLServerDAL.PAYDETAIL dal = new SQLServerDAL.PAYDETAIL();
            // The check on the deal number, pay type and order ID triple is done entirely by the
            // data layer; nothing here changes or caches anything.
            return dal.CheckRepeat(dealNo, payType, orderId);
        }
    }
#endregion
}
