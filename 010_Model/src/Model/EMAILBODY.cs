/*
 * Carries a set of email texts, each with its own int switch, in one object identified by ID. The
 * seven body properties and the seven switch properties pair up by their shared name prefix, such
 * as OrderBody with OrderSwitch. Nothing in the class links a body to its switch beyond that
 * naming, so reading one tells you nothing about the other.
 */
namespace Model
{
    public class EMAILBODY
    {
        /// <summary>
        /// The key is an int that reads 0 on a new instance, so an unassigned ID cannot be told
        /// apart from a stored 0.
        /// </summary>
        private int _id;
        /// <summary>
        /// The seven template strings start as null. The class does not substitute placeholders or
        /// inspect content; it stores and returns each text exactly as given.
        /// </summary>
        private string _activitybody;
        private string _findpasswordbody;
        private string _recommendmailbody;
        private string _registerbody;
        private string _orderbody;
        private string _paybody;
        private string _deliverybody;
        /// <summary>
        /// There are seven switches, declared in the same order as the bodies above. They are plain
        /// ints that start at 0 and have no range check, so any int round-trips unchanged.
        /// </summary>
        private int _activityswitch;
        private int _findpasswordswitch;
        private int _recommendmailswitch;
        private int _registerswitch;
        private int _orderswitch;
        private int _payswitch;
        private int _deliveryswitch;
        /// <summary>
        /// The spare slots are split by type: BYZD1 to BYZD4 are strings, and BYZD5 to BYZD8 are
        /// ints. Like every other field here, they are stored and returned unchanged.
        /// </summary>
        private string _byzd1;
        private string _byzd2;
        private string _byzd3;
        private string _byzd4;
        private int _byzd5;
        private int _byzd6;
        private int _byzd7;
        private int _byzd8;

        /// <summary>
        /// The empty constructor leaves every field at its type default, so a fresh EMAILBODY has
        /// null texts and every switch at 0.
        /// </summary>
        public EMAILBODY()
        { }

        #region Model
        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }
        public string ActivityBody
        {
            set { _activitybody = value; }
            get { return _activitybody; }
        }
        public string FindPasswordBody
        {
            set { _findpasswordbody = value; }
            get { return _findpasswordbody; }
        }
        public string RecommendMailBody
        {
            set { _recommendmailbody = value; }
            get { return _recommendmailbody; }
        }
        public string RegisterBody
        {
            set { _registerbody = value; }
            get { return _registerbody; }
        }
        public string OrderBody
        {
            set { _orderbody = value; }
            get { return _orderbody; }
        }
        public string PayBody
        {
            set { _paybody = value; }
            get { return _paybody; }
        }
        public string DeliveryBody
        {
            set { _deliverybody = value; }
            get { return _deliverybody; }
        }
        public int ActivitySwitch
        {
            set { _activityswitch = value; }
            get { return _activityswitch; }
        }
        public int FindPasswordSwitch
        {
            set { _findpasswordswitch = value; }
            get { return _findpasswordswitch; }
        }
        public int RecommendMailSwitch
        {
            set { _recommendmailswitch = value; }
            get { return _recommendmailswitch; }
        }
        public int RegisterSwitch
        {
            set { _registerswitch = value; }
            get { return _registerswitch; }
        }
        public int OrderSwitch
        {
            set { _orderswitch = value; }
            get { return _orderswitch; }
        }
        public int PaySwitch
        {
            set { _payswitch = value; }
            get { return _payswitch; }
        }
        public int DeliverySwitch
        {
            set { _deliveryswitch = value; }
            get { return _deliveryswitch; }
        }
        public string BYZD1
        {
            set { _byzd1 = value; }
            get { return _byzd1; }
        }
        public string BYZD2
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
        public int BYZD5
        {
            set { _byzd5 = value; }
            get { return _byzd5; }
        }
        public int BYZD6
        {
            set { _byzd6 = value; }
            get { return _byzd6; }
        }
        public int BYZD7
        {
            set { _byzd7 = value; }
            get { return _byzd7; }
        }
        public int BYZD8
        {
            set { _byzd8 = value; }
            get { return _byzd8; }
        }
        #endregion Model

    }
}
