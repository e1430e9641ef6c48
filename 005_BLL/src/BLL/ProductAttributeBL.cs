/*
 * Reads a product's attribute values and attribute names from the data layer and turns them into a
 * name-to-value dictionary or an HTML string. Both data-layer calls return a status string, and
 * only "000000" with a non-empty first table counts as usable. Anything else yields an empty
 * dictionary or an empty string.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Model;

namespace BLL
{
    public class ProductAttributeBL
    {
        SQLServerDAL.ProductAttributeDA _mDAInter = new SQLServerDAL.ProductAttributeDA();

        public string GetProductAttrValue(string productCode, out DataSet ds)
        {
            return _mDAInter.GetProductAttrValue(productCode, out ds);
        }

        public string GetProductAttrName(string productCode, out DataSet ds)
        {
            return _mDAInter.GetProductAttrName(productCode, out ds);
        }

        public Dictionary<string,string> GetProductAttrDictionary(string productCode)
        {
            Dictionary<string,string> d=new Dictionary<string,string>();
            DataSet dsValue;
            string s= GetProductAttrValue(productCode,out dsValue);

            // Values come only from the first row of the value table; each name row says which
            // column of that row holds its attribute.
            if (s != "000000" || dsValue==null || dsValue.Tables[0].Rows.Count==0)
                return d;

            DataSet dsName;
            s = GetProductAttrName(productCode, out dsName);
            if (s != "000000" || dsName == null || dsName.Tables[0].Rows.Count == 0)
                return d;

            foreach(DataRow dr in dsName.Tables[0].Rows)
            {
                string attrName=SiteCommon.Common.GetString(dr["AttrName"]);
                if (attrName == "")
                    continue;
                string attrTable = SiteCommon.Common.GetString(dr["AttrTable"]);
                // A name is skipped when its AttrTable is empty or is not a column of the value
                // table; an empty value is skipped as well.
                if (((attrTable=="") || (!dsValue.Tables[0].Columns.Contains(attrTable))))
                    continue;

                string attrValue = SiteCommon.Common.GetString(dsValue.Tables[0].Rows[0][attrTable]);
                if (attrValue == "")
                    continue;

                // Dictionary.Add throws ArgumentException if two name rows share the same
                // AttrName.
                d.Add(attrName, attrValue);
            }
            return d;
        }

        public string GetProductAttrStr(string productCode)
        {
            Dictionary<string, string> d = GetProductAttrDictionary(productCode);
            // Example: {Color: Red, Size: L} gives "Color：Red<br>Size：L", with a full-width colon
            // between name and value; an empty dictionary gives "".
            string str = "";
            if (d.Count <= 0)
                return str;
            foreach(string key in d.Keys)
            {
                if (str == "")
                {
                    str = key + "：" + d[key];
                }
                else
                    str = str + "<br>" + key + "：" + d[key];
            }
            return str;
        }
    }
}
