/*
 * Passes record-type queries straight to a RecordTypeDA that it builds itself. Each method returns
 * the DA's string result and hands the records back through an out parameter.
 */
using System.Collections.Generic;
using SQLServerDAL.CustomerServiceDA;
using Model;

namespace BLL
{
    public class RecordTypeBL
    {
        /// <summary>
        /// One RecordTypeDA per instance, shared by all five methods.
        /// </summary>
        RecordTypeDA _mDAInter = new RecordTypeDA();

        public string GetRecordTypeById(int typeId, out Model.RECORDTYPE type)
        {
            return _mDAInter.GetRecordTypeById(typeId,out type);
        }

        public string GetTypeList(int isDel, out List<Model.RECORDTYPE> typeList)
        {
            // Always sends an empty string as the third argument.
            return _mDAInter.GetTypeList(isDel, out typeList, "");
        }

        public string GetAllTypeList(out List<Model.RECORDTYPE> typeList)
        {
            return _mDAInter.GetAllTypeList(out typeList);
        }

        public string GetUsingTypeList(out List<Model.RECORDTYPE> typeList,string where)
        {
            return _mDAInter.GetUsingTypeList(out typeList,where);
        }

        public string GetDeletedTypeList(out List<Model.RECORDTYPE> typeList)
        {
            return _mDAInter.GetDeletedTypeList(out typeList);
        }
    }
}
