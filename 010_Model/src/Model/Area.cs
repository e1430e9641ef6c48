using System;

namespace Model
{
    /// <summary>
    /// 实体类Area
    /// </summary>
    [Serializable]
    public class Area
    {
        #region Model
        private string _cityid;
        private string _areaid;
        private string _areaname;
        private string _isdel;
        public string CityId
        {
            set { _cityid = value; }
            get { return _cityid; }
        }
        public string AreaId
        {
            set { _areaid = value; }
            get { return _areaid; }
        }
        public string AreaName
        {
            set { _areaname = value; }
            get { return _areaname; }
        }
        public string IsDel
        {
            set { _isdel = value; }
            get { return _isdel; }
        }
        #endregion Model
    }
}
