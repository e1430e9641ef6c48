using System;

namespace Model
{
    /// <summary>
    /// 实体类Province
    /// </summary>
    [Serializable]
    public class Province
    {
        #region Model
        private string _proid;
        private string _proname;
        private string _countryid;
        private string _isdel;
        public string ProId
        {
            set { _proid = value; }
            get { return _proid; }
        }
        public string ProName
        {
            set { _proname = value; }
            get { return _proname; }
        }
        public string CountryId
        {
            set { _countryid = value; }
            get { return _countryid; }
        }
        public string IsDel
        {
            set { _isdel = value; }
            get { return _isdel; }
        }
        #endregion Model
    }
}
