/*
 * Stores and reads phone call records, always through MySqlHelper. Add sends the record fields
 * plus an output id to the add procedure. GetPagingRecordList joins PhoneRecord with RECORDTYPE,
 * builds a filter from callPhone and maps each row into a model that carries the type name.
 * UpdateStatus sends an id and a time string to the status procedure. Each method hands back the
 * helper's result string unchanged, so callers must test that string themselves.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using SiteCommon;
using System.Data;
using static SQLServerDAL.SqlManager;

namespace SQLServerDAL.CustomerServiceDA
{
    public class PhoneRecordDA
    {
        /// <summary>
        /// recordId starts at 0 and is set only when the helper returns "000000". Any other result
        /// leaves it at 0.
        /// </summary>
        public string Add(Model.PhoneRecord record,out int recordId)
        {
            recordId = 0;

            // The twenty input values take indexes 0 to 19, which puts @RD_ID at index 20. Adding
            // a parameter before it would shift that index, and both uses of Paras[20] would then
            // read the wrong parameter.
            SqlParameter[] Paras ={ 
                new SqlParameter("@RD_Type", record.RD_TYPE),
                new SqlParameter("@RD_UserCode", record.RD_USERCODE),
                new SqlParameter("@RD_Name", record.RD_NAME),
                new SqlParameter("@Email", record.Email),
                new SqlParameter("@CallPhone", record.CallPhone),
                new SqlParameter("@CallPositionNo", record.CallPositionNo),
                new SqlParameter("@CallOrderId",record.CallOrderId),
                new SqlParameter("@Tel", record.Tel),
                new SqlParameter("@MobilePhone", record.MobilePhone),
                new SqlParameter("@Address",record.Address),
                new SqlParameter("@RD_Operate",record.RD_OPERATE),
                new SqlParameter("@BYZD1",record.BYZD1),
                new SqlParameter("@BYZD2",record.BYZD2),
                new SqlParameter("@BYZD3",record.BYZD3),
                new SqlParameter("@BYZD4",record.BYZD4),
                new SqlParameter("@BYZD5",record.BYZD5),
                new SqlParameter("@BYZD6",record.BYZD6),
                new SqlParameter("@BYZD7",record.BYZD7),
                new SqlParameter("@BYZD8",record.BYZD8),
                new SqlParameter("@BYZD9",record.BYZD9),
                
                new SqlParameter("@RD_ID",SqlDbType.Int),
            };
            Paras[20].Direction=ParameterDirection.Output;
            int totalCount = 0;
            string returnInfo = MySqlHelper.ExecNonSP(CustomerSP.PhoneRecordAdd, Paras, out totalCount);
            if (returnInfo == "000000")
            { recordId = Common.GetInt(Paras[20].Value); }
            return returnInfo;
        }
        /// <summary>
        /// 通话记录查询
        /// </summary>
        /// <param name="flag">是否拨入号码</param>
        public string GetPagingRecordList(int pageIndex, int pageSize, string callPhone, bool flag, out List<Model.PhoneRecord> recordList, out int recordCount)
        {
            // recordList stays null and recordCount stays 0 unless the paging helper returns
            // "000000", so check the returned string before using the list.
            DataTable dt = null;
            recordList = null;
            recordCount = 0;
            string tableName = @"PhoneRecord R inner join RECORDTYPE T on R.RD_TYPE = T.RT_ID";
            string fieldsToSelect = "R.*, T.RT_Name";
            string orderString = "R.RD_ID";
            string orderType = "DESC";
            string whereStr = "";
            // When flag is set, an empty callPhone adds no condition. Otherwise single quotes are
            // doubled, so O'Neil becomes O''Neil. A null callPhone passes the empty check and
            // produces R.CallPhone = ''.
            if (flag)
            {
                //附加拨入号码条件，呼叫中心话机号码必须不为空
                if (callPhone != "")
                {
                    whereStr = " and R.CallPhone = '" + (callPhone == null ? null : callPhone.Replace("'", "''")) + "'";
                }
            }
            else
            {
                // When flag is cleared, callPhone is used unchanged as the whole where fragment.
                whereStr = callPhone;
            }
            string str = MySqlHelper.GetPagingRecordIndex(pageIndex, pageSize, tableName, fieldsToSelect, whereStr, orderString, orderType, out recordCount, out dt);
            if (str == "000000")
            {
                recordList = new List<Model.PhoneRecord>(dt.Rows.Count);
                foreach (DataRow dr in dt.Rows)
                {
                    Model.PhoneRecord phoneRecord = new Model.PhoneRecord();

                    phoneRecord.Load(dr);
                    // Load fills the record from the row. The record type gets only RT_Name, which
                    // comes from the joined RECORDTYPE column.
                    phoneRecord.MyRecordType = new Model.RECORDTYPE();
                    phoneRecord.MyRecordType.RT_Name = Common.GetString(dr["RT_Name"]);

                    recordList.Add(phoneRecord);
                }

            }
            return str;
        }

		/// <summary>
		/// 修改通话记录的成功接通状态
		/// </summary>
		/// <param name="id"></param>
		/// <param name="time"></param>
		public string UpdateStatus(int id, string time)
		{
			// The row count the helper reports is discarded, so only its result string reaches the
			// caller.
			SqlParameter[] parameters = new SqlParameter[] 
			{ 
				new SqlParameter("@ID",SqlDbType.Int,4),
				new SqlParameter("@Time",SqlDbType.VarChar,50),
			};
			parameters[0].Value = id;
			parameters[1].Value = time;
			int count = 0;
			string str = MySqlHelper.ExecNonSP(CustomerSP.sp_PhoneRecord_Status , parameters, out count);
			return str;
		}

    }
}
