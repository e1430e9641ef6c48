using System;

namespace Model
{
    /// <summary>
    /// 实体类TRANERCOST
    /// </summary>
    [Serializable]
    public class TRANERCOST
    {
        #region Model
        private string _tc_tranercode;
        private string _tc_detailcode;
        private decimal _tc_fweight;
        private decimal _tc_fweightprice;
        private decimal _tc_nweight;
        private decimal _tc_nweightprice;
        private string _tc_note;
        private string _tc_field1;
        private string _tc_field2;
        public string TC_TRANERCODE
        {
            set { _tc_tranercode = value; }
            get { return _tc_tranercode; }
        }
        public string TC_DETAILCODE
        {
            set { _tc_detailcode = value; }
            get { return _tc_detailcode; }
        }
        public decimal TC_FWEIGHT
        {
            set { _tc_fweight = value; }
            get { return _tc_fweight; }
        }
        public decimal TC_FWEIGHTPRICE
        {
            set { _tc_fweightprice = value; }
            get { return _tc_fweightprice; }
        }
        public decimal TC_NWEIGHT
        {
            set { _tc_nweight = value; }
            get { return _tc_nweight; }
        }
        public decimal TC_NWEIGHTPRICE
        {
            set { _tc_nweightprice = value; }
            get { return _tc_nweightprice; }
        }
        public string TC_NOTE
        {
            set { _tc_note = value; }
            get { return _tc_note; }
        }
        public string TC_FIELD1
        {
            set { _tc_field1 = value; }
            get { return _tc_field1; }
        }
        public string TC_FIELD2
        {
            set { _tc_field2 = value; }
            get { return _tc_field2; }
        }
        #endregion Model
    }
}
