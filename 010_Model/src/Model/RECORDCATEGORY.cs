using System;
using System.Data;

namespace Model
{
    /// <summary>
    /// 实体类RECORDCATEGORY
    /// </summary>
    [Serializable]
    public class RECORDCATEGORY
    {
        #region Model
        private string _categoryname;
        private int _rdid;
        private int _sptype;
        private int _id;
        public string CategoryName
        {
            set { _categoryname = value; }
            get { return _categoryname; }
        }
        public int RDID
        {
            set { _rdid = value; }
            get { return _rdid; }
        }
        public int SPTYPE
        {
            set { _sptype = value; }
            get { return _sptype; }
        }
        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }

        public void Load(DataRow dr)
        {
            DataColumnCollection table = dr.Table.Columns;

            if (table.Contains("categoryname"))
            {
                _categoryname = SiteCommon.Common.GetString(dr["categoryname"]);
            }
            if (table.Contains("rdid"))
            {
                _rdid = SiteCommon.Common.GetInt(dr["rdid"]);
            }
            if (table.Contains("sptype"))
            {
                _sptype = SiteCommon.Common.GetInt(dr["sptype"]);
            }
            if (table.Contains("id"))
            {
                _id = SiteCommon.Common.GetInt(dr["id"]);
            }
        }
        #endregion Model
    }
}
