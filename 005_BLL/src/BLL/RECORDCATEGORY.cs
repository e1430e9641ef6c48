/*
 * Business layer for record categories that forwards every call unchanged to the data-access
 * object from DALFactory.DataAccess, with no caching and no eviction. The batch methods loop over
 * their input, call the single-item method for each entry and discard the per-item results.
 */
using System.Collections.Generic;
using IDAL;
using DALFactory;

namespace BLL
{
	 	//RECORDCATEGORY
		public class RECORDCATEGORY
	{   
        /// <summary>
        /// Created with each instance; every method below depends on it.
        /// </summary>
        private readonly IDAL.IRECORDCATEGORY dal=DALFactory.DataAccess.CreateRECORDCATEGORY();
    	public RECORDCATEGORY(){}
		
		#region  BasicMethod

        /// <summary>
        /// 增加一条新记录。
        /// </summary>
	    public int  Add(Model.RECORDCATEGORY model)
	    {
	       
               // Returns whatever the data-access Add returns; there is no cache to clear.
               return dal.Add(model);
	    }
		
		  /// <summary>
        /// 批量添加
        /// </summary>
        public void Add(List<Model.RECORDCATEGORY> l)
        {
			// Each item is a separate data-access call, and an empty list makes no calls.
			foreach(var m in l)
            {
            	dal.Add(m);
            }
			
            
        }
        /// <summary>
        /// 更新一件记录
        /// </summary>
        public bool Update(Model.RECORDCATEGORY model)
        {  
        	     
                  return dal.Update(model);
        }
          
        
        /// <summary>
		/// 批量更新数据
		/// </summary>
        public void Update(List<Model.RECORDCATEGORY> l)
        { 
        	// The bool from each Update is dropped, so callers cannot tell which rows changed.
        	foreach(var m in l)
        	{     dal.Update(m);
        	        	 
            }
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID)
        {

            return dal.Delete(ID);
        }
        
         /// <summary>
        /// 批量删除数据
        /// </summary>
        public void Delete(List<int> l)
        {
        	// As with the batch update, per-Id results are dropped.
        	foreach(var ID in l)
        	{
        		  dal.Delete(ID);
        		 
        	}           
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int  ID)
        {
         
              return dal.Exists(ID);
         
        }
	

	public Model.RECORDCATEGORY GetModel(int  ID )
		{
          
          
              return dal.GetModel(ID);
          
                
		
        }
		
	
		    /// <summary>
        /// 获得所有数据
        /// </summary>
        public List<Model.RECORDCATEGORY> GetAllList()
        {
            
            
                // The as cast yields null when the data-access list is not a List of this model.
                return dal.GetList() as List<Model.RECORDCATEGORY>;  
             
        }
        
        
        
        /// <summary>
        /// 分页查询#list
        /// </summary>
        public List<Model.RECORDCATEGORY> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
        {
            
            
              // Paging, sorting and both out counts come entirely from the data-access layer, and
              // strCondition is passed through as given.
              return dal.GetList(pageSize,pageIndex,fldSort, Sort, strCondition,out pageCount,out Counts) as List<Model.RECORDCATEGORY>;    
         

        }
       
		#endregion

	}
//BLL
}
