using System;

namespace Model
{
    /// <summary>
    /// 实体类DISCADJUSTDETAIL
    /// </summary>
    [Serializable]
    public class DISCADJUSTDETAIL
    {
        #region Model
        private string _dad_id;
        private string _dad_detailcode;
        private string _dad_customercode;
        private string _dad_customerlevel;
        private string _dad_alevel;
        private string _dad_note;
        private string _dad_field1;
        private string _dad_field2;
        private decimal _dad_customerdisc;
        private decimal _dad_adisc;
        public string DAD_ID
        {
            set { _dad_id = value; }
            get { return _dad_id; }
        }
        public string DAD_DETAILCODE
        {
            set { _dad_detailcode = value; }
            get { return _dad_detailcode; }
        }
        public string DAD_CUSTOMERCODE
        {
            set { _dad_customercode = value; }
            get { return _dad_customercode; }
        }
        public string DAD_CUSTOMERLEVEL
        {
            set { _dad_customerlevel = value; }
            get { return _dad_customerlevel; }
        }
        public string DAD_ALEVEL
        {
            set { _dad_alevel = value; }
            get { return _dad_alevel; }
        }
        public string DAD_NOTE
        {
            set { _dad_note = value; }
            get { return _dad_note; }
        }
        public string DAD_FIELD1
        {
            set { _dad_field1 = value; }
            get { return _dad_field1; }
        }
        public string DAD_FIELD2
        {
            set { _dad_field2 = value; }
            get { return _dad_field2; }
        }
        public decimal DAD_CUSTOMERDISC
        {
            set { _dad_customerdisc = value; }
            get { return _dad_customerdisc; }
        }
        public decimal DAD_ADISC
        {
            set { _dad_adisc = value; }
            get { return _dad_adisc; }
        }
        #endregion Model
    }
}
