/*
 * Holds one record's settings: a string key, an int level, two decimal values and eight general
 * attribute slots of four strings, two ints and two decimals. The slot layout matches the
 * extension slots in InergalExtend, but the two classes share no base type or code, so a change to
 * one does not carry over to the other. Every property is a direct field pass-through with no
 * checks.
 */
using System.Data.SqlClient;
using Model;
namespace Model
{
    public class RecommendLevelSet
    {
        #region Model
        private string _recommendid;
        /// <summary>
        /// Any int is accepted, including 0 and negatives. A new object reads 0.
        /// </summary>
        private int _recommendmanlevel;
        /// <summary>
        /// Stored as decimal with no range check. Values such as 0.05 and 5 are both kept as given,
        /// so the scale must be agreed by whatever code reads them.
        /// </summary>
        private decimal _recommendinergalseparate;
        private decimal _recommendcostseparate;
        private string _attribute1;
        private string _attribute2;
        private string _attribute3;
        private string _attribute4;
        private int _attribute5;
        private int _attribute6;
        private decimal _attribute7;
        private decimal _attribute8;
        /// <summary>
        /// Empty constructor. Strings keep null and numbers keep 0.
        /// </summary>
        public RecommendLevelSet()
        { }
        public string RecommendId
        {
            set { _recommendid = value; }
            get { return _recommendid; }
        }
        public int RecommendManLevel
        {
            set { _recommendmanlevel = value; }
            get { return _recommendmanlevel; }
        }
        public decimal RecommendInergalSeparate
        {
            set { _recommendinergalseparate = value; }
            get { return _recommendinergalseparate; }
        }
        public decimal RecommendCostSeparate
        {
            set { _recommendcostseparate = value; }
            get { return _recommendcostseparate; }
        }
        public string Attribute1
        {
            set { _attribute1 = value; }
            get { return _attribute1; }
        }
        public string Attribute2
        {
            set { _attribute2 = value; }
            get { return _attribute2; }
        }
        public string Attribute3
        {
            set { _attribute3 = value; }
            get { return _attribute3; }
        }
        public string Attribute4
        {
            set { _attribute4 = value; }
            get { return _attribute4; }
        }
        public int Attribute5
        {
            set { _attribute5 = value; }
            get { return _attribute5; }
        }
        public int Attribute6
        {
            set { _attribute6 = value; }
            get { return _attribute6; }
        }
        public decimal Attribute7
        {
            set { _attribute7 = value; }
            get { return _attribute7; }
        }
        public decimal Attribute8
        {
            set { _attribute8 = value; }
            get { return _attribute8; }
        }
        #endregion Model
    }
}
