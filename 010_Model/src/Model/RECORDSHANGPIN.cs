using System;
using System.Data;

namespace Model
{
    /// <summary>
    /// 实体类RECORDSHANGPIN
    /// </summary>
    [Serializable]
    public class RECORDSHANGPIN
    {
        #region Model
        private int _rdid;
        private string _productname;
        private string _spdm;
        private string _gg1;
        private string _gg2;
        private string _ggdes;
        private int _byzd1;
        private int _byzd2;
        private string _byzd3;
        private string _byzd4;
        private int _id;
        public int RDID
        {
            set { _rdid = value; }
            get { return _rdid; }
        }
        public string ProductName
        {
            set { _productname = value; }
            get { return _productname; }
        }
        public string SPDM
        {
            set { _spdm = value; }
            get { return _spdm; }
        }
        public string GG1
        {
            set { _gg1 = value; }
            get { return _gg1; }
        }
        public string GG2
        {
            set { _gg2 = value; }
            get { return _gg2; }
        }
        public string GGDes
        {
            set { _ggdes = value; }
            get { return _ggdes; }
        }
        public int BYZD1
        {
            set { _byzd1 = value; }
            get { return _byzd1; }
        }
        public int BYZD2
        {
            set { _byzd2 = value; }
            get { return _byzd2; }
        }
        public string BYZD3
        {
            set { _byzd3 = value; }
            get { return _byzd3; }
        }
        public string BYZD4
        {
            set { _byzd4 = value; }
            get { return _byzd4; }
        }
        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }

        public void Load(DataRow dr)
        {
            DataColumnCollection table = dr.Table.Columns;

            if (table.Contains("rdid"))
            {
                _rdid = SiteCommon.Common.GetInt(dr["rdid"]);
            }
            if (table.Contains("productname"))
            {
                _productname = SiteCommon.Common.GetString(dr["productname"]);
            }
            if (table.Contains("spdm"))
            {
                _spdm = SiteCommon.Common.GetString(dr["spdm"]);
            }
            if (table.Contains("gg1"))
            {
                _gg1 = SiteCommon.Common.GetString(dr["gg1"]);
            }
            if (table.Contains("gg2"))
            {
                _gg2 = SiteCommon.Common.GetString(dr["gg2"]);
            }
            if (table.Contains("ggdes"))
            {
                _ggdes = SiteCommon.Common.GetString(dr["ggdes"]);
            }
            if (table.Contains("byzd1"))
            {
                _byzd1 = SiteCommon.Common.GetInt(dr["byzd1"]);
            }
            if (table.Contains("byzd2"))
            {
                _byzd2 = SiteCommon.Common.GetInt(dr["byzd2"]);
            }
            if (table.Contains("byzd3"))
            {
                _byzd3 = SiteCommon.Common.GetString(dr["byzd3"]);
            }
            if (table.Contains("byzd4"))
            {
                _byzd4 = SiteCommon.Common.GetString(dr["byzd4"]);
            }
            if (table.Contains("id"))
            {
                _id = SiteCommon.Common.GetInt(dr["id"]);
            }
        }
        #endregion Model
    }
}
