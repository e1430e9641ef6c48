/*
 * Carries one COMMODITY_AUTO row as 35 properties: text codes and notes, int counters and flags, a
 * decimal weight, six text slots CA_AUTOPROP1 to CA_AUTOPROP6, two DateTime stamps and spare BYZD
 * fields. Each property is a bare get/set over a matching private field. Nothing validates,
 * derives or links values, so an instance only mirrors what its caller assigns. Unlike several
 * neighbouring models it is not marked [Serializable], so runtime binary serialization of an
 * instance throws SerializationException.
 */
using System;

namespace Model
{
    /// <summary>
	/// COMMODITY_AUTO实体类
	/// </summary>
	public class COMMODITY_AUTO
    {
	    #region Model
		
		private string _ca_code;
        private string _ca_name;
        private string _ca_note;
        /// <summary>
        /// CA_CLICKCOUNT through CA_GIFT are plain ints that start at 0. The setters accept
        /// negatives, and nothing in this class increments them, so any counting happens wherever
        /// callers assign them.
        /// </summary>
        private int _ca_clickcount;
        private int _ca_evalcount;
        private int _ca_haveeval;
        private int _ca_up;
        private int _ca_return;
        private int _ca_new;
        private int _ca_rcmd;
        private int _ca_offer;
        private int _ca_gift;
        /// <summary>
        /// Decimal keeps exact base-10 values, so a weight of 0.1 reads back as exactly 0.1 rather
        /// than a binary approximation. It starts at 0.
        /// </summary>
        private decimal _ca_weight;
        private string _ca_field1;
        private string _ca_field2;
        /// <summary>
        /// The six CA_AUTOPROP slots are plain strings. Nothing here checks them against a lookup,
        /// so null, empty or unknown codes are kept exactly as given.
        /// </summary>
        private string _ca_autoprop1;
        private string _ca_autoprop2;
        private string _ca_autoprop3;
        private string _ca_autoprop4;
        private string _ca_autoprop5;
        private string _ca_autoprop6;
        /// <summary>
        /// CA_PREPUP and CA_AGAIN, like the other int members, cannot hold null. An absent source
        /// value has to be turned into some int before it is assigned, and 0 then looks the same as
        /// "not set".
        /// </summary>
        private int _ca_prepup;
        private int _ca_again;
        /// <summary>
        /// CA_UPDATE and CA_DOWNDATE are non-nullable and read DateTime.MinValue until assigned.
        /// That value lies outside the range of a SQL Server datetime column, and the class cannot
        /// express a missing stamp.
        /// </summary>
        private DateTime _ca_update;
        private DateTime _ca_downdate;
        /// <summary>
        /// BYZD3 to BYZD7 are strings, BYZD8 and BYZD9 ints, BYZD10 and BYZD11 DateTimes and BYZD12
        /// a decimal. Their defaults differ by type (null, 0, DateTime.MinValue and 0), which
        /// matters when testing whether a spare field was ever set.
        /// </summary>
        private string _byzd3;
        private string _byzd4;
        private string _byzd5;
        private string _byzd6;
        private string _byzd7;
        private int _byzd8;
        private int _byzd9;
        private DateTime _byzd10;
        private DateTime _byzd11;
        private decimal _byzd12;
        /// <summary>
        /// Leaves every field at its type default. This is the only constructor, so an instance is
        /// filled by setting properties one by one or with an object initializer.
        /// </summary>
        public COMMODITY_AUTO()
        { }
	    /// <summary>
        /// 获取或设置 CA_CODE
        /// </summary>
        public string CA_CODE
        {
            // Returns null until assigned. No trimming or case change is applied, so "A1" and "a1
            // " stay distinct codes.
            get { return _ca_code; }
            set { _ca_code = value; }
        }

        /// <summary>
        /// 获取或设置 CA_NAME
        /// </summary>
        public string CA_NAME
        {
            get { return _ca_name; }
            set { _ca_name = value; }
        }

        /// <summary>
        /// 获取或设置 CA_NOTE
        /// </summary>
        public string CA_NOTE
        {
            get { return _ca_note; }
            set { _ca_note = value; }
        }

        /// <summary>
        /// 获取或设置 CA_CLICKCOUNT
        /// </summary>
        public int CA_CLICKCOUNT
        {
            get { return _ca_clickcount; }
            set { _ca_clickcount = value; }
        }

        /// <summary>
        /// 获取或设置 CA_EVALCOUNT
        /// </summary>
        public int CA_EVALCOUNT
        {
            get { return _ca_evalcount; }
            set { _ca_evalcount = value; }
        }

        /// <summary>
        /// 获取或设置 CA_HAVEEVAL
        /// </summary>
        public int CA_HAVEEVAL
        {
            get { return _ca_haveeval; }
            set { _ca_haveeval = value; }
        }

        /// <summary>
        /// 获取或设置 CA_UP
        /// </summary>
        public int CA_UP
        {
            get { return _ca_up; }
            set { _ca_up = value; }
        }

        /// <summary>
        /// 获取或设置 CA_RETURN
        /// </summary>
        public int CA_RETURN
        {
            get { return _ca_return; }
            set { _ca_return = value; }
        }

        /// <summary>
        /// 获取或设置 CA_NEW
        /// </summary>
        public int CA_NEW
        {
            get { return _ca_new; }
            set { _ca_new = value; }
        }

        /// <summary>
        /// 获取或设置 CA_RCMD
        /// </summary>
        public int CA_RCMD
        {
            get { return _ca_rcmd; }
            set { _ca_rcmd = value; }
        }

        /// <summary>
        /// 获取或设置 CA_OFFER
        /// </summary>
        public int CA_OFFER
        {
            get { return _ca_offer; }
            set { _ca_offer = value; }
        }

        /// <summary>
        /// 获取或设置 CA_GIFT
        /// </summary>
        public int CA_GIFT
        {
            get { return _ca_gift; }
            set { _ca_gift = value; }
        }

        /// <summary>
        /// 获取或设置 CA_WEIGHT
        /// </summary>
        public decimal CA_WEIGHT
        {
            // Zero and negative weights are stored unchanged; nothing ties this value to any unit.
            get { return _ca_weight; }
            set { _ca_weight = value; }
        }

        /// <summary>
        /// 获取或设置 CA_FIELD1
        /// </summary>
        public string CA_FIELD1
        {
            get { return _ca_field1; }
            set { _ca_field1 = value; }
        }

        /// <summary>
        /// 获取或设置 CA_FIELD2
        /// </summary>
        public string CA_FIELD2
        {
            get { return _ca_field2; }
            set { _ca_field2 = value; }
        }

        /// <summary>
        /// 获取或设置 CA_AUTOPROP1
        /// </summary>
        public string CA_AUTOPROP1
        {
            get { return _ca_autoprop1; }
            set { _ca_autoprop1 = value; }
        }

        /// <summary>
        /// 获取或设置 CA_AUTOPROP2
        /// </summary>
        public string CA_AUTOPROP2
        {
            get { return _ca_autoprop2; }
            set { _ca_autoprop2 = value; }
        }

        /// <summary>
        /// 获取或设置 CA_AUTOPROP3
        /// </summary>
        public string CA_AUTOPROP3
        {
            get { return _ca_autoprop3; }
            set { _ca_autoprop3 = value; }
        }

        /// <summary>
        /// 获取或设置 CA_AUTOPROP4
        /// </summary>
        public string CA_AUTOPROP4
        {
            get { return _ca_autoprop4; }
            set { _ca_autoprop4 = value; }
        }

        /// <summary>
        /// 获取或设置 CA_AUTOPROP5
        /// </summary>
        public string CA_AUTOPROP5
        {
            get { return _ca_autoprop5; }
            set { _ca_autoprop5 = value; }
        }

        /// <summary>
        /// 获取或设置 CA_AUTOPROP6
        /// </summary>
        public string CA_AUTOPROP6
        {
            get { return _ca_autoprop6; }
            set { _ca_autoprop6 = value; }
        }

        /// <summary>
        /// 获取或设置 CA_PREPUP
        /// </summary>
        public int CA_PREPUP
        {
            get { return _ca_prepup; }
            set { _ca_prepup = value; }
        }

        /// <summary>
        /// 获取或设置 CA_AGAIN
        /// </summary>
        public int CA_AGAIN
        {
            get { return _ca_again; }
            set { _ca_again = value; }
        }

        /// <summary>
        /// 获取或设置 CA_UPDATE
        /// </summary>
        public DateTime CA_UPDATE
        {
            get { return _ca_update; }
            set { _ca_update = value; }
        }

        /// <summary>
        /// 获取或设置 CA_DOWNDATE
        /// </summary>
        public DateTime CA_DOWNDATE
        {
            get { return _ca_downdate; }
            set { _ca_downdate = value; }
        }

        /// <summary>
        /// 获取或设置 BYZD3
        /// </summary>
        public string BYZD3
        {
            get { return _byzd3; }
            set { _byzd3 = value; }
        }

        /// <summary>
        /// 获取或设置 BYZD4
        /// </summary>
        public string BYZD4
        {
            get { return _byzd4; }
            set { _byzd4 = value; }
        }

        /// <summary>
        /// 获取或设置 BYZD5
        /// </summary>
        public string BYZD5
        {
            get { return _byzd5; }
            set { _byzd5 = value; }
        }

        /// <summary>
        /// 获取或设置 BYZD6
        /// </summary>
        public string BYZD6
        {
            get { return _byzd6; }
            set { _byzd6 = value; }
        }

        /// <summary>
        /// 获取或设置 BYZD7
        /// </summary>
        public string BYZD7
        {
            get { return _byzd7; }
            set { _byzd7 = value; }
        }

        /// <summary>
        /// 获取或设置 BYZD8
        /// </summary>
        public int BYZD8
        {
            get { return _byzd8; }
            set { _byzd8 = value; }
        }

        /// <summary>
        /// 获取或设置 BYZD9
        /// </summary>
        public int BYZD9
        {
            get { return _byzd9; }
            set { _byzd9 = value; }
        }

        /// <summary>
        /// 获取或设置 BYZD10
        /// </summary>
        public DateTime BYZD10
        {
            get { return _byzd10; }
            set { _byzd10 = value; }
        }

        /// <summary>
        /// 获取或设置 BYZD11
        /// </summary>
        public DateTime BYZD11
        {
            get { return _byzd11; }
            set { _byzd11 = value; }
        }

        /// <summary>
        /// 获取或设置 BYZD12
        /// </summary>
        public decimal BYZD12
        {
            get { return _byzd12; }
            set { _byzd12 = value; }
        }
				
		
		#endregion Model

    }
}
