using System;

namespace Model
{
    /// <summary>
    /// 实体类LEVELCHANGECOND
    /// </summary>
    [Serializable]
    public class LEVELCHANGECOND
    {
        #region Model
        private string _lcc_addtime;
        private string _lcc_type;
        private decimal _lcc_begin;
        private decimal _lcc_end;
        private string _lcc_level;
        private decimal _lcc_geginadd;
        private decimal _lcc_endadd;
        private string _lcc_field1;
        private string _lcc_field2;
        private int _lcc_id;
        public string LCC_ADDTIME
        {
            set { _lcc_addtime = value; }
            get { return _lcc_addtime; }
        }
        public string LCC_TYPE
        {
            set { _lcc_type = value; }
            get { return _lcc_type; }
        }
        public decimal LCC_BEGIN
        {
            set { _lcc_begin = value; }
            get { return _lcc_begin; }
        }
        public decimal LCC_END
        {
            set { _lcc_end = value; }
            get { return _lcc_end; }
        }
        public string LCC_LEVEL
        {
            set { _lcc_level = value; }
            get { return _lcc_level; }
        }
        public decimal LCC_GEGINADD
        {
            set { _lcc_geginadd = value; }
            get { return _lcc_geginadd; }
        }
        public decimal LCC_ENDADD
        {
            set { _lcc_endadd = value; }
            get { return _lcc_endadd; }
        }
        public string LCC_FIELD1
        {
            set { _lcc_field1 = value; }
            get { return _lcc_field1; }
        }
        public string LCC_FIELD2
        {
            set { _lcc_field2 = value; }
            get { return _lcc_field2; }
        }
        public int LCC_ID
        {
            set { _lcc_id = value; }
            get { return _lcc_id; }
        }
        #endregion Model
    }
}
