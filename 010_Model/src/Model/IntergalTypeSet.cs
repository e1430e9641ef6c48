using System;

namespace Model
{
    /// <summary>
    /// 实体类IntergalTypeSet
    /// </summary>
    [Serializable]
    public class IntergalTypeSet
    {
        #region Model
        private int _intergalsetextendattribute6;
        private DateTime _intergalseteffact;
        private string _inergaltypeid;
        private string _inergaltypename;
        private decimal _inergalradio;
        private decimal _inergaltypeenddatetime;
        private string _intergalsetextendattribute1;
        private string _intergalsetextendattribute2;
        private string _intergalsetextendattribute3;
        private string _intergalsetextendattribute4;
        private int _intergalsetextendattribute5;
        private decimal _intergalsetextendattribute7;
        private decimal _intergalsetextendattribute8;
        private string _inergaltypeunit;
        public int IntergalSetExtendAttribute6
        {
            set { _intergalsetextendattribute6 = value; }
            get { return _intergalsetextendattribute6; }
        }
        public DateTime IntergalSetEffact
        {
            set { _intergalseteffact = value; }
            get { return _intergalseteffact; }
        }
        public string InergalTypeId
        {
            set { _inergaltypeid = value; }
            get { return _inergaltypeid; }
        }
        public string InergalTypeName
        {
            set { _inergaltypename = value; }
            get { return _inergaltypename; }
        }
        public decimal InergalRadio
        {
            set { _inergalradio = value; }
            get { return _inergalradio; }
        }
        public decimal InergalTypeEndDateTime
        {
            set { _inergaltypeenddatetime = value; }
            get { return _inergaltypeenddatetime; }
        }
        public string IntergalSetExtendAttribute1
        {
            set { _intergalsetextendattribute1 = value; }
            get { return _intergalsetextendattribute1; }
        }
        public string IntergalSetExtendAttribute2
        {
            set { _intergalsetextendattribute2 = value; }
            get { return _intergalsetextendattribute2; }
        }
        public string IntergalSetExtendAttribute3
        {
            set { _intergalsetextendattribute3 = value; }
            get { return _intergalsetextendattribute3; }
        }
        public string IntergalSetExtendAttribute4
        {
            set { _intergalsetextendattribute4 = value; }
            get { return _intergalsetextendattribute4; }
        }
        public int IntergalSetExtendAttribute5
        {
            set { _intergalsetextendattribute5 = value; }
            get { return _intergalsetextendattribute5; }
        }
        public decimal IntergalSetExtendAttribute7
        {
            set { _intergalsetextendattribute7 = value; }
            get { return _intergalsetextendattribute7; }
        }
        public decimal IntergalSetExtendAttribute8
        {
            set { _intergalsetextendattribute8 = value; }
            get { return _intergalsetextendattribute8; }
        }
        public string InergalTypeUnit
        {
            set { _inergaltypeunit = value; }
            get { return _inergaltypeunit; }
        }
        #endregion Model
    }
}
