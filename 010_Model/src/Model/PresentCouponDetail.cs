using System;

namespace Model
{
    /// <summary>
    /// 实体类PresentCouponDetail
    /// </summary>
    [Serializable]
    public class PresentCouponDetail
    {
        #region Model
        private string _pc_mainid;
        private string _pc_detailid;
        private string _pc_detailcustomercode;
        private string _pc_detailcouponcode;
        private string _pc_detailcouponamount;
        private string _pc_detailnote;
        private int _pc_detailfield1;
        private decimal _pc_detailfield2;
        private string _pc_detailfield3;
        public string PC_MainId
        {
            set { _pc_mainid = value; }
            get { return _pc_mainid; }
        }
        public string PC_DetailId
        {
            set { _pc_detailid = value; }
            get { return _pc_detailid; }
        }
        public string PC_DetailCustomerCode
        {
            set { _pc_detailcustomercode = value; }
            get { return _pc_detailcustomercode; }
        }
        public string PC_DetailCouponCode
        {
            set { _pc_detailcouponcode = value; }
            get { return _pc_detailcouponcode; }
        }
        public string PC_DetailCouponAmount
        {
            set { _pc_detailcouponamount = value; }
            get { return _pc_detailcouponamount; }
        }
        public string PC_DetailNote
        {
            set { _pc_detailnote = value; }
            get { return _pc_detailnote; }
        }
        public int PC_DetailField1
        {
            set { _pc_detailfield1 = value; }
            get { return _pc_detailfield1; }
        }
        public decimal PC_DetailField2
        {
            set { _pc_detailfield2 = value; }
            get { return _pc_detailfield2; }
        }
        public string PC_DetailField3
        {
            set { _pc_detailfield3 = value; }
            get { return _pc_detailfield3; }
        }
        #endregion Model
    }
}
