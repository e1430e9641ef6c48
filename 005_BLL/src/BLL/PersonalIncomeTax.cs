/*
 * Business layer for tax bracket records. Each write goes to the data-access object from
 * DALFactory. When Caches.EnableCache is on and the write reports success, the write also evicts
 * the related count, max, list, model or exists entries through the RemoveCaches helpers. Reads
 * look in HttpRuntime.Cache under a key built from basicKey plus the Id or the query arguments; on
 * a miss they return the data-access result without storing it. CalculatePersonalIncomeTax reads
 * every bracket through GetAllList and applies the one that matches an income, and two helpers use
 * SQLServerDAL directly to read brackets as a DataTable and to append a bracket row.
 */
using System.Data;
using System.Collections.Generic;
using IDAL;
using DALFactory;
using System.Web;
using System.Web.Caching;

namespace BLL
{
    /// <summary>
    /// PersonalIncomeTax
    /// </summary>
    public class PersonalIncomeTax:RemoveCaches
    {              
        /// <summary>
        /// Data-access object supplied by DALFactory; every basic method goes through it, while
        /// GetAllTax does not.
        /// </summary>
        private readonly IDAL.IPersonalIncomeTax dal=DALFactory.DataAccess.CreatePersonalIncomeTax();
        public PersonalIncomeTax():base("PersonalIncomeTax_"){}
		
		#region  BasicMethod

        /// <summary>
        /// 增加一条新记录,返回主键Id.
        /// </summary>
	    public int  Add(Model.PersonalIncomeTax model)
	    {
	       // A non-zero result is taken as the Id of the stored row, and zero means nothing was
	       // added, so the caches are left alone. A new row makes the count, max and list entries
	       // stale. Model and exists entries are keyed by Id and are not touched.
	       var r =dal.Add(model);
            if(Caches.EnableCache && r!=0) 
            {
                RemoveCountCache();
                RemoveMaxCache();                  
                RemoveListCache();
            }

	           return r;
	    }
		
		  /// <summary>
        /// 批量添加
        /// </summary>
        public void Add(List<Model.PersonalIncomeTax> l)
        {
			// Each item is a separate data-access call and its result is not checked.
			foreach(var m in l)
            {
            	dal.Add(m);
            }
            // Eviction runs once after the loop, not once per row, and it runs even if every add
            // returned zero.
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
        public bool Update(Model.PersonalIncomeTax model)
        {  
        	      // An update does not add or remove Ids, so only the model entry for this Id and
        	      // the shared list and count entries are evicted; max and exists entries stay.
        	      var r=dal.Update(model);
                  if(Caches.EnableCache && r)
                  { 
                      RemoveModelCache(model.ID);                     
                      RemoveListCache();
                      RemoveCountCache();
                  }
                  return r;
        }
        
        /// <summary>
		/// 批量更新数据
		/// </summary>
        public void Update(List<Model.PersonalIncomeTax> l)
        { 
        	foreach(var m in l)
        	{   
        			// A model entry is evicted only for a row whose update succeeded, while the
        			// list and count entries are cleared once after the loop whatever the
        			// outcomes.
        			bool r=dal.Update(m);
        			if(Caches.EnableCache && r )
                	  RemoveModelCache(m.ID);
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
        public bool Delete(int ID)
        {
            var r=dal.Delete(ID);
            // A successful delete makes every cached view of the row stale: its exists flag, its
            // model, the lists, the max and the count.
            if(Caches.EnableCache && r)
            {
                RemoveExistsCache(ID);
                RemoveModelCache(ID);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return r;
        }
        
         /// <summary>
        /// 批量删除数据
        /// </summary>
        public void Delete(List<int> l)
        {
        	// Per-Id entries are evicted only for Ids that were actually deleted; the shared
        	// entries are cleared once at the end, even when nothing was deleted.
        	foreach(var ID in l)
        	{
        		bool r=dal.Delete(ID);
        		if(Caches.EnableCache && r)
        		{
        			RemoveExistsCache(ID);
                	RemoveModelCache(ID);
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
        public bool Exists(int ID)
        {
          // With caching off, every call goes straight to the data-access object.
          if(!Caches.EnableCache)
              return dal.Exists(ID);
          // The key is basicKey + "Exists_" + Id, so Id 7 gives basicKey + "Exists_7". A hit is
          // unboxed to bool.
          string key=basicKey+"Exists_"+ID.ToString() ;
          if(HttpRuntime.Cache[key]!=null)
              return (bool)HttpRuntime.Cache[key];
          // On a miss the database answer is returned as it is; this key is read here but not
          // written.
          bool r=dal.Exists(ID);
          return r;
        }
		

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.PersonalIncomeTax GetModel(int ID)
		{
          
          if(!Caches.EnableCache)
              return dal.GetModel(ID);
          // Same key scheme as Exists with "Model_", so the Update and Delete eviction by ID
          // reaches this entry.
          string key=basicKey+"Model_"+ID.ToString();
          
          if(HttpRuntime.Cache[key]!=null)
              return (Model.PersonalIncomeTax)HttpRuntime.Cache[key];
          
          Model.PersonalIncomeTax r=dal.GetModel(ID);
          return r;
          
                
		}
		
	
		    /// <summary>
        /// 获得所有数据
        /// </summary>
        public List<Model.PersonalIncomeTax> GetAllList()
        {
            
            // The as cast yields null when the data-access result is not a List of this model.
            if(!Caches.EnableCache)
                return dal.GetList() as List<Model.PersonalIncomeTax>;  
            string key=basicKey+"List_All";
          
            if(HttpRuntime.Cache[key]!=null)
              return (List<Model.PersonalIncomeTax>)HttpRuntime.Cache[key];
            var r=dal.GetList() as List<Model.PersonalIncomeTax>;
            return r;   
        }
        
        
        /// <summary>
        /// 分页查询#list
        /// </summary>
        public List<Model.PersonalIncomeTax> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            
            
            if(!Caches.EnableCache)
              return dal.GetList(pageSize,pageIndex,fldSort, sort, strCondition,out pageCount,out count) as List<Model.PersonalIncomeTax>;    
         	 // The key joins sort field, direction, condition, page size and page index with
         	 // underscores. For example fldSort "ID", sort true, an empty condition, size 10 and
         	 // page 2 give basicKey + "List_ID_True__10_2", and any change in these arguments
         	 // means a different entry.
         	 string key=basicKey+"List_"+fldSort+"_"+sort.ToString()+"_"+strCondition+"_"+pageSize.ToString()+"_"+
                         pageIndex.ToString() ;
            if(HttpRuntime.Cache[key]!=null)
            {
            		  // A hit holds a Model.PageData, so both out parameters are restored from it
            		  // before returning. Data is cast through object to reach the typed list.
            		  var m=(Model.PageData)HttpRuntime.Cache[key];
            		  pageCount=m.PageCount;
                      count=m.Count;
                      return (List<Model.PersonalIncomeTax>)(object)m.Data;
            }
              
            // On a miss both out values come straight from the data-access call.
            var r=dal.GetList(pageSize,pageIndex,fldSort, sort, strCondition,out pageCount,out count) as List<Model.PersonalIncomeTax>;
            
            
            return r;

        }
        #endregion

        #region 自定义方法

        /// <summary>
        /// 根据收入计算个税
        /// </summary>
        public decimal CalculatePersonalIncomeTax(decimal personalIncome)
        {
            // Stays 0 when the income is within the deduction or falls in no bracket.
            decimal result = 0.00M;

            // Brackets come from GetAllList, so the cache is used when present. The first row's
            // StandardDeduction applies to every bracket, which means the list must hold at least
            // one row.
            List<Model.PersonalIncomeTax> personalIncomeTaxModels = GetAllList();
            Model.PersonalIncomeTax firstPersonalIncomeTaxModel = personalIncomeTaxModels[0];
            if (personalIncome <= firstPersonalIncomeTaxModel.StandardDeduction)
            {
                return result;
            }

            foreach (Model.PersonalIncomeTax personalIncomeTaxModel in personalIncomeTaxModels)
            {
                // Brackets are matched on the gross income, with the lower bound included and the
                // upper bound excluded. If several rows match, the last one in list order wins.
                if (personalIncome >= personalIncomeTaxModel.LowerLimit && personalIncome < personalIncomeTaxModel.UpperLimit)
                {
                    // Tax = (income − deduction) × Rate − DeductibleAmount. For example, income
                    // 10000, deduction 5000 and a bracket 8000–17000 with Rate 0.1 and
                    // DeductibleAmount 210 give (10000 − 5000) × 0.1 − 210 = 290.
                    result = (personalIncome - firstPersonalIncomeTaxModel.StandardDeduction) * personalIncomeTaxModel.Rate - personalIncomeTaxModel.DeductibleAmount;
                }
            }
            return result;
        }
        #endregion

        #region 自定义方法
        public DataTable GetAllTax()
        {
            // Creates SQLServerDAL directly, so this read skips both the DALFactory object and the
            // cache.
            return new SQLServerDAL.PersonalIncomeTax().GetAllTax();
        }
        /// <summary>
        /// Appends one row holding the five given bracket values and returns the same table
        /// instance. The table must already have columns with these names, or the DataRow indexer
        /// throws.
        /// </summary>
        public DataTable AddNewColumn(DataTable table, decimal standardDeduction, decimal lowerLimit, decimal upperLimit, decimal rate, decimal deductibleAmount)
        {
            DataRow row = table.NewRow();
            row["standardDeduction"] = standardDeduction;
            row["lowerLimit"] = lowerLimit;
            row["upperLimit"] = upperLimit;
            row["rate"] = rate;
            row["deductibleAmount"] = deductibleAmount;
            table.Rows.Add(row);
            return table;
        }
        #endregion
    }
}
