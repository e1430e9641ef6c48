using System;

namespace Model
{
    /// <summary>
    /// 实体类CashWithdrawDocDetails
    /// </summary>
    [Serializable]
    public class CashWithdrawDocDetails
    {
        #region Model
        private string _doc_id;
        private string _dd_id;
        private string _dd_customerid;
        private string _dd_type;
        private string _dd_cashwithdrawtype;
        private string _dd_receivingaccount;
        private DateTime _dd_transferdate;
        private string _dd_description;
        private int _byzd1;
        private int _byzd2;
        private string _byzd3;
        private string _byzd4;
        private string _byzd5;
        private string _byzd6;
        private DateTime _byzd7;
        private DateTime _byzd8;
        private decimal _byzd9;
        private decimal _byzd10;
        private decimal _dd_expectedwithdrawamount;
        private decimal _dd_actualwithdrawamount;
        private decimal _dd_commissioncharge;
        public string Doc_ID
        {
            set { _doc_id = value; }
            get { return _doc_id; }
        }
        public string DD_ID
        {
            set { _dd_id = value; }
            get { return _dd_id; }
        }
        public string DD_CustomerID
        {
            set { _dd_customerid = value; }
            get { return _dd_customerid; }
        }
        public string DD_Type
        {
            set { _dd_type = value; }
            get { return _dd_type; }
        }
        public string DD_CashWithdrawType
        {
            set { _dd_cashwithdrawtype = value; }
            get { return _dd_cashwithdrawtype; }
        }
        public string DD_ReceivingAccount
        {
            set { _dd_receivingaccount = value; }
            get { return _dd_receivingaccount; }
        }
        public DateTime DD_TransferDate
        {
            set { _dd_transferdate = value; }
            get { return _dd_transferdate; }
        }
        public string DD_Description
        {
            set { _dd_description = value; }
            get { return _dd_description; }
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
        public string BYZD5
        {
            set { _byzd5 = value; }
            get { return _byzd5; }
        }
        public string BYZD6
        {
            set { _byzd6 = value; }
            get { return _byzd6; }
        }
        public DateTime BYZD7
        {
            set { _byzd7 = value; }
            get { return _byzd7; }
        }
        public DateTime BYZD8
        {
            set { _byzd8 = value; }
            get { return _byzd8; }
        }
        public decimal BYZD9
        {
            set { _byzd9 = value; }
            get { return _byzd9; }
        }
        public decimal BYZD10
        {
            set { _byzd10 = value; }
            get { return _byzd10; }
        }
        public decimal DD_ExpectedWithdrawAmount
        {
            set { _dd_expectedwithdrawamount = value; }
            get { return _dd_expectedwithdrawamount; }
        }
        public decimal DD_ActualWithdrawAmount
        {
            set { _dd_actualwithdrawamount = value; }
            get { return _dd_actualwithdrawamount; }
        }
        public decimal DD_CommissionCharge
        {
            set { _dd_commissioncharge = value; }
            get { return _dd_commissioncharge; }
        }
        #endregion Model
    }
}
