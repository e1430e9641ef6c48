using System;

namespace Model
{
    /// <summary>
    /// 实体类LIQUAN_CUSTOMER
    /// </summary>
    [Serializable]
    public class LIQUAN_CUSTOMER
    {
        #region Model
        private string _couponcode;
        private string _customercode;
        private string _ordercode;
        private DateTime _activedate;
        private string _byzd6;
        private string _byzd7;
        private string _byzd8;
        private string _byzd9;
        private string _byzd10;
        private decimal _byzd11;
        private decimal _byzd12;
        private decimal _byzd13;
        private decimal _byzd14;
        private decimal _byzd15;
        private decimal _amount;
        private int _active;
        private int _frozen;
        private int _byzd1;
        private int _byzd2;
        private int _byzd3;
        private int _byzd4;
        private int _byzd5;
        public string CouponCode
        {
            set { _couponcode = value; }
            get { return _couponcode; }
        }
        public string CustomerCode
        {
            set { _customercode = value; }
            get { return _customercode; }
        }
        public string OrderCode
        {
            set { _ordercode = value; }
            get { return _ordercode; }
        }
        public DateTime ActiveDate
        {
            set { _activedate = value; }
            get { return _activedate; }
        }
        public string BYZD6
        {
            set { _byzd6 = value; }
            get { return _byzd6; }
        }
        public string BYZD7
        {
            set { _byzd7 = value; }
            get { return _byzd7; }
        }
        public string BYZD8
        {
            set { _byzd8 = value; }
            get { return _byzd8; }
        }
        public string BYZD9
        {
            set { _byzd9 = value; }
            get { return _byzd9; }
        }
        public string BYZD10
        {
            set { _byzd10 = value; }
            get { return _byzd10; }
        }
        public decimal BYZD11
        {
            set { _byzd11 = value; }
            get { return _byzd11; }
        }
        public decimal BYZD12
        {
            set { _byzd12 = value; }
            get { return _byzd12; }
        }
        public decimal BYZD13
        {
            set { _byzd13 = value; }
            get { return _byzd13; }
        }
        public decimal BYZD14
        {
            set { _byzd14 = value; }
            get { return _byzd14; }
        }
        public decimal BYZD15
        {
            set { _byzd15 = value; }
            get { return _byzd15; }
        }
        public decimal Amount
        {
            set { _amount = value; }
            get { return _amount; }
        }
        public int Active
        {
            set { _active = value; }
            get { return _active; }
        }
        public int Frozen
        {
            set { _frozen = value; }
            get { return _frozen; }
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
        public int BYZD3
        {
            set { _byzd3 = value; }
            get { return _byzd3; }
        }
        public int BYZD4
        {
            set { _byzd4 = value; }
            get { return _byzd4; }
        }
        public int BYZD5
        {
            set { _byzd5 = value; }
            get { return _byzd5; }
        }
        #endregion Model
    }
}
