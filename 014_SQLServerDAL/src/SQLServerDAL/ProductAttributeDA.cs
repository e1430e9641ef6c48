/*
 * Reads the attribute codes and names stored for one product code. Each method builds its SQL text
 * with the code embedded as a quoted literal and hands it to MySqlHelper.ExecDatasetSql, which
 * fills the out DataSet. The helper's string result is returned unchanged. GetProductAttrValue
 * pairs the six FJSX and six AUTOPROP codes of the product with their looked-up names, while
 * GetProductAttrName lists attribute names and tables reached through the TYLX link tables.
 */
using System;
using System.Data;
using static SQLServerDAL.SqlManager;
namespace SQLServerDAL
{
    /// <summary>
    /// 属性数据类
    /// </summary>
    public class ProductAttributeDA
    {
        public string GetProductAttrValue(string productCode, out DataSet ds)
        {
            ds = null;
            // Every join is a left join, so a product with no COMMODITY_AUTO row still yields one
            // row whose WEBCode and AUTOPROP columns are null. A code equal to '000' is left out
            // of its join condition, so its name column comes back null even when a lookup row
            // with that code exists.
            string strSql = "select P.fjsx1 as ERPCode1,P.fjsx2 as ERPCode2,P.fjsx3 as ERPCode3,P.fjsx4 as ERPCode4,P.fjsx5 as ERPCode5,P.fjsx6 as ERPCode6,"
                + "PE.CA_AutoProp1 as WEBCode1,PE.CA_AutoProp2 as WEBCode2,PE.CA_AutoProp3 as WEBCode3,PE.CA_AutoProp4 as WEBCode4,PE.CA_AutoProp5 as WEBCode5,PE.CA_AutoProp6 as WEBCode6,"
                + "A1.SXMC as FJSX1,A2.SXMC as FJSX2,A3.SXMC as FJSX3,A4.SXMC as FJSX4,A5.SXMC as FJSX5,A6.SXMC as FJSX6,"
                + "P1.AP1_Name as AUTOPROP1,P2.AP2_Name as AUTOPROP2,P3.AP3_Name as AUTOPROP3,P4.AP4_Name as AUTOPROP4,P5.AP5_Name as AUTOPROP5,P6.AP6_Name as AUTOPROP6 "
                + "from shangpin P "
                + "left join COMMODITY_AUTO PE on P.SPDM = PE.CA_CODE "
                + "left join FJSX1 A1 on P.FJSX1 = A1.SXDM and P.FJSX1 <> '000' "
                + "left join FJSX2 A2 on P.FJSX2 = A2.SXDM and P.FJSX2 <> '000' "
                + "left join FJSX3 A3 on P.FJSX3 = A3.SXDM and P.FJSX3 <> '000' "
                + "left join FJSX4 A4 on P.FJSX4 = A4.SXDM and P.FJSX4 <> '000' "
                + "left join FJSX5 A5 on P.FJSX5 = A5.SXDM and P.FJSX5 <> '000' "
                + "left join FJSX6 A6 on P.FJSX6 = A6.SXDM and P.FJSX6 <> '000' "
                + "left join AUTOPROP1 P1 on PE.CA_AUTOPROP1 = P1.AP1_CODE AND PE.CA_AUTOPROP1 <> '000' "
                + "left join AUTOPROP2 P2 on PE.CA_AUTOPROP2 = P2.AP2_CODE AND PE.CA_AUTOPROP2 <> '000' "
                + "left join AUTOPROP3 P3 on PE.CA_AUTOPROP3 = P3.AP3_CODE AND PE.CA_AUTOPROP3 <> '000' "
                + "left join AUTOPROP4 P4 on PE.CA_AUTOPROP4 = P4.AP4_CODE AND PE.CA_AUTOPROP4 <> '000' "
                + "left join AUTOPROP5 P5 on PE.CA_AUTOPROP5 = P5.AP5_CODE AND PE.CA_AUTOPROP5 <> '000' "
                + "left join AUTOPROP6 P6 on PE.CA_AUTOPROP6 = P6.AP6_CODE AND PE.CA_AUTOPROP6 <> '000' ";
            // A null code becomes an empty literal, and each single quote is doubled so the value
            // stays inside one literal: A'B becomes 'A''B'.
            strSql += " WHERE P.SPDM = '" + (productCode ?? "").Replace("'", "''") + "'";
            return MySqlHelper.ExecDatasetSql(strSql, out ds);
        }

        public string GetProductAttrName(string productCode,out DataSet ds)
        {
            ds = null;
            // Inner joins are used here, so a product with no type link, or a type with no
            // attributes, returns an empty table rather than a row of nulls.
            string strSql = "select A.SX_MC as AttrName,A.SX_TABLE as AttrTable from TYLX_SHANGPIN PT inner join TYLX_SHUXING TA on TA.LXID = PT.LXID "
                + "inner join SHUXING A on TA.SXID = A.SX_ID"
                + " where PT.SPDM = '" + (productCode ?? "").Replace("'", "''") + "'";
            return MySqlHelper.ExecDatasetSql(strSql, out ds);
        }
    }
}
