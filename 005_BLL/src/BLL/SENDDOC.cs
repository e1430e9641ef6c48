/*
 * Business layer for delivery documents keyed by a string SD_ID. Writes go to the DALFactory
 * data-access object, and with Caches.EnableCache on, successful writes evict cached entries via
 * RemoveCaches. Reads check HttpRuntime.Cache under basicKey-based keys and otherwise return the
 * database result without storing it. On top of that, the class compares a document's quantity
 * with its order's quantity through ORDERDOC. It also returns the shortfall between ordered and
 * shipped detail lines to stock by loading SENDDOCDETAIL, ORDERDETAIL and SPKCB lists and updating
 * the SPKCB rows, with every string placed in those query conditions passed through
 * EscapeSqlValue.
 */
using System;
using System.Data;
using System.Collections.Generic;
using IDAL;
using DALFactory;
using System.Web;
using System.Web.Caching;

namespace BLL
{
      
    /// <summary>
    /// 发货单
    /// </summary>
    public class SENDDOC:RemoveCaches
    {  
        /// <summary>
        /// Data-access object from the factory, used by all basic methods and by GetInvoice.
        /// </summary>
        private readonly IDAL.ISENDDOC dal=DALFactory.DataAccess.CreateSENDDOC();
    	public SENDDOC():base("SENDDOC_"){}
		
		#region  BasicMethod
        /// <summary>
        /// 增加一条新记录。
        /// </summary>
	    public string  Add(Model.SENDDOC model)
	    {
	       string key=dal.Add(model);
	       // A null key means the add failed, so nothing is evicted; a real add makes the count,
	       // max and list entries stale.
	       if(Caches.EnableCache && key!=null) 
	       {
	           RemoveCountCache();
               RemoveMaxCache();                  
               RemoveListCache();
           }
               return key;
	    }
		
		  /// <summary>
        /// 批量添加
        /// </summary>
        public void Add(List<Model.SENDDOC> l)
        {
			foreach(var m in l)
            {
            	dal.Add(m);
            }
            // Cleared once after the loop, even if no add succeeded.
            if(Caches.EnableCache)
            {
                 RemoveCountCache();
                 RemoveMaxCache();                  
                 RemoveListCache();
            } 
            
        }
        /// <summary>
        /// 更新一件记录
        /// </summary>
        public bool Update(Model.SENDDOC model)
        {  
        	      var r=dal.Update(model);
                  if(Caches.EnableCache && r)
                  { 
                      // The model entry is found by SD_ID, so the model must carry its Id. Exists
                      // and max entries are left as they are.
                      RemoveModelCache(model.SD_ID);                     
                      RemoveListCache();
                      RemoveCountCache();
                  }
                  return r;
        }
        
        /// <summary>
		/// 批量更新数据
		/// </summary>
        public void Update(List<Model.SENDDOC> l)
        { 
        	foreach(var m in l)
        	{   
        			// Model entries are evicted only for successful updates, and the shared list
        			// and count entries once at the end.
        			bool r=dal.Update(m);
        			if(Caches.EnableCache && r )
                	  RemoveModelCache(m.SD_ID);
            }
            if(Caches.EnableCache )
            {
                      RemoveListCache();
                      RemoveCountCache();
            }
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string SD_ID)
        {
            var r=dal.Delete(SD_ID);
            // Every cached view of the deleted document is dropped: exists, model, lists, max and
            // count.
            if(Caches.EnableCache && r)
            {
                RemoveExistsCache(SD_ID);
                RemoveModelCache(SD_ID);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return r;
        }
        
         /// <summary>
        /// 批量删除数据
        /// </summary>
        public void Delete(List<string> l)
        {
        	// Per-Id eviction happens only for Ids actually deleted, and the shared entries are
        	// cleared afterwards in any case.
        	foreach(var SD_ID in l)
        	{
        		bool r=dal.Delete(SD_ID);
        		if(Caches.EnableCache && r)
        		{
        			RemoveExistsCache(SD_ID);
                	RemoveModelCache(SD_ID);
        		}
        	}           
            if(Caches.EnableCache)
            {
                RemoveListCache();
                RemoveMaxCache();                
                RemoveCountCache();
            }
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string SD_ID)
        {
          if(!Caches.EnableCache)
              return dal.Exists(SD_ID);
          // SD_ID must not be null, since ToString on it would throw. A hit is unboxed to bool.
          string key=basicKey+"Exists_"+SD_ID.ToString() ;
          if(HttpRuntime.Cache[key]!=null)
              return (bool)HttpRuntime.Cache[key];
          // On a miss the database answer is returned as it is; the entry is read here but not
          // written.
          bool r=dal.Exists(SD_ID);
          return r;
        }
		

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.SENDDOC GetModel(string SD_ID)
		{
          
          if(!Caches.EnableCache)
              return dal.GetModel(SD_ID);
          // The "Model_" key is the one Update and Delete evict by SD_ID.
          string key=basicKey+"Model_"+SD_ID.ToString();
          
          if(HttpRuntime.Cache[key]!=null)
              return (Model.SENDDOC)HttpRuntime.Cache[key];
          
          Model.SENDDOC r=dal.GetModel(SD_ID);
          return r;
          
                
		}
		
	
		    /// <summary>
        /// 获得所有数据
        /// </summary>
        public List<Model.SENDDOC> GetAllList()
        {
            
            if(!Caches.EnableCache)
                return dal.GetList() as List<Model.SENDDOC>;  
            string key=basicKey+"List_All";
          
            if(HttpRuntime.Cache[key]!=null)
              return (List<Model.SENDDOC>)HttpRuntime.Cache[key];
            // The as cast yields null when the data-access list is not a List of SENDDOC.
            var r=dal.GetList() as List<Model.SENDDOC>;
            return r;   
        }
        
        
        /// <summary>
        /// 分页查询#list
        /// </summary>
        public List<Model.SENDDOC> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            
            
            if(!Caches.EnableCache)
              return dal.GetList(pageSize,pageIndex,fldSort, sort, strCondition,out pageCount,out count) as List<Model.SENDDOC>;    
         	 // The key is built from sort field, direction, condition, page size and page index,
         	 // so each distinct query has its own entry.
         	 string key=basicKey+"List_"+fldSort+"_"+sort.ToString()+"_"+strCondition+"_"+pageSize.ToString()+"_"+
                         pageIndex.ToString() ;
            if(HttpRuntime.Cache[key]!=null)
            {
            		  // A hit restores pageCount and count from the stored PageData before
            		  // returning its list.
            		  var m=(Model.PageData)HttpRuntime.Cache[key];
            		  pageCount=m.PageCount;
                      count=m.Count;
                      return (List<Model.SENDDOC>)(object)m.Data;
            }
              
            var r=dal.GetList(pageSize,pageIndex,fldSort, sort, strCondition,out pageCount,out count) as List<Model.SENDDOC>;
            
            
            return r;

        }
        #endregion
	  /// <summary>
        /// 获得发货单数据列表
        /// </summary>
        public DataSet GetInvoice(string where)
        {
            
            // The where string goes to the data layer unchanged, so the caller must build it.
            return dal.GetInvoice(where);
        }
        /// <summary>
        /// 判断指定的发货单是否完成下单数量
        /// </summary>
        /// <returns>
        /// 0：发货单数量未完成下单数量
        /// 1：发货单数量完成下单数量
        /// 2：发货单数量超过了下单数量
        /// 3：出现错误
        /// </returns>
        public int IsInvoiceQtyEqualToOrderQty(string invoiceId)
        {
            // A fresh SENDDOC instance is used, so the read goes through the same cache-aware
            // GetModel path.
            SENDDOC sendDocBLL = new SENDDOC();
            Model.SENDDOC sendDocModel = sendDocBLL.GetModel(invoiceId);
            if (sendDocModel != null)
            { 
                 ORDERDOC orderDocBLL = new ORDERDOC();
                 // The order is looked up through the document's SD_ORDERID.
                 Model.ORDERDOC orderDocModel = orderDocBLL.GetModel(sendDocModel.SD_ORDERID);
                 if (orderDocModel != null)
                 {
                     // For example, SD_QTY 8 against ORDER_QTY 10 gives 0, 10 gives 1 and 12 gives
                     // 2. The value 3 comes back only when the document or its order cannot be
                     // loaded.
                     if(sendDocModel.SD_QTY < orderDocModel.ORDER_QTY)
                     {
                         //发货单数量未完成下单数量
                         return 0;
                     }

                     if(sendDocModel.SD_QTY == orderDocModel.ORDER_QTY)
                     {
                         //发货单数量完成下单数量
                         return 1;
                     }

                     //发货单数量超过了下单数量
                     return 2;
                 }
                 else
                 {
                     return 3;
                 }
            }
            else
            {
                 return 3;
            }
        }

        /// <summary>
        /// 更新可用库存
        /// </summary>
        /// <param name="invoiceId">交货单的ID</param>
        public int UpdateUsableStock(string invoiceId)
        {
            int pageCount;
            int count;
            // Loads at most 10000 detail rows of this document, first page, sorted by
            // SDD_DETAILID; rows beyond that are not processed. The condition starts with " and ",
            // the form these GetList conditions take.
            List<Model.SENDDOCDETAIL> sendDocDetailModels = new SENDDOCDETAIL().GetList(10000, 1, "SDD_DETAILID", false, " and SDD_ID='"+EscapeSqlValue(invoiceId)+"'", out pageCount, out count);
            if (sendDocDetailModels != null && sendDocDetailModels.Count > 0)
            {
                // The order is taken from the first detail's SDD_ORDERID, so all detail lines are
                // expected to belong to that one order.
                List<Model.ORDERDETAIL> orderDetailModels = new ORDERDETAIL().GetList(10000, 1, "OD_DETAILID", false, " and OD_ID='" + EscapeSqlValue(sendDocDetailModels[0].SDD_ORDERID) + "'", out pageCount, out count);
                if (orderDetailModels != null && orderDetailModels.Count > 0)
                {
                    List<Model.SPKCB> spkcbDetailModels = new List<Model.SPKCB>();
                    foreach (Model.SENDDOCDETAIL sendDocDetailModel in sendDocDetailModels)
                    {
                        foreach (Model.ORDERDETAIL orderDetailModel in orderDetailModels)
                        {
                            // A shipped line pairs with an order line only when SDD_CMDCODE,
                            // colour code and size code all equal the order line's.
                            if (sendDocDetailModel.SDD_CMDCODE == orderDetailModel.OD_CMDCODE &&
                                sendDocDetailModel.SDD_COLORCODE == orderDetailModel.OD_COLORCODE &&
                                sendDocDetailModel.SDD_SIZECODE == orderDetailModel.OD_SIZECODE)
                            {
                                // Only short-shipped lines change stock; lines shipped in full or
                                // over the order are skipped.
                                if (sendDocDetailModel.SDD_QTY < orderDetailModel.OD_QTY)
                                {
                                    // The stock row is found by SPDM, GG1DM and GG2DM set to the
                                    // shipped line's three codes.
                                    List<Model.SPKCB> spkcbModels = new SPKCB().GetList(10000, 1, "SPDM", false, " and SPDM='" +
                                        EscapeSqlValue(sendDocDetailModel.SDD_CMDCODE) + "' and GG1DM='" + EscapeSqlValue(sendDocDetailModel.SDD_COLORCODE) + "' and GG2DM='" + 
                                        EscapeSqlValue(sendDocDetailModel.SDD_SIZECODE) + "'", out pageCount, out count);
                                    if (spkcbModels != null && spkcbModels.Count > 0)
                                    {
                                        // SL3 grows by ordered minus shipped, so OD_QTY 10 and
                                        // SDD_QTY 7 add 3 to SL3. Only the first stock row
                                        // returned is changed.
                                        spkcbModels[0].SL3 = spkcbModels[0].SL3 + (orderDetailModel.OD_QTY - sendDocDetailModel.SDD_QTY);
                                        spkcbDetailModels.Add(spkcbModels[0]);
                                        // Leaves the order-line loop once a stock row is adjusted,
                                        // so one shipped line changes stock at most once. If no
                                        // stock row is found, matching goes on with later order
                                        // lines.
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // All collected stock rows are saved in one batch call, and the call is made
                    // even when nothing was collected.
                    if (new SPKCB().Update(spkcbDetailModels))
                    {
                        //操作成功
                        return 1;
                    }
                    else
                    {
                        //操作失败
                        return 0;
                    }
                }
                else
                {
                    // 2 means the document has no detail rows or its order has none, and no stock
                    // is touched in either case.
                    return 2;
                }
            }
            else
            {
                return 2;
            }
        }

        /// <summary>
        /// 转义查询条件中的单引号
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            // Doubling each single quote keeps a value inside its quoted SQL literal, so a'b
            // becomes a''b. A null passes through as null, which the string concatenation in the
            // callers turns into an empty string.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
