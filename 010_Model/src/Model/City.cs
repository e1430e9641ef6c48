/*
 * Keeps four string values for one record behind get/set properties without checks. IsDel is a
 * string, so any marker it holds is text, not a number.
 */
namespace Model
{
    public class City
    {
        private string _cityid;
        private string _cityname;
        private string _proid;
        private string _isdel;

        /// <summary>
        /// Empty constructor, so every field stays null until it is set.
        /// </summary>
        public City()
        { }
        #region Model
        public string CityId
        {
            set { _cityid = value; }
            get { return _cityid; }
        }

        public string CityName
        {
            set { _cityname = value; }
            get { return _cityname; }
        }

        public string ProId
        {
            set { _proid = value; }
            get { return _proid; }
        }

        public string IsDel
        {
            set { _isdel = value; }
            get { return _isdel; }
        }
        #endregion Model
    }
}
