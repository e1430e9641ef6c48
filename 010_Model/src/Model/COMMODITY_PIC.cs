/*
 * Holds one product-picture record: four ints and six strings behind plain get/set properties with
 * no checks. The int fields default to 0 and the strings to null on a fresh object, so a caller
 * cannot tell an unset CP_DEFAULT or CP_STOP from an explicit 0.
 */
namespace Model
{
    public class COMMODITY_PIC
    {
        private int _cp_id;
        private string _cp_code;
        private string _cp_color;
        private string _cp_picpath;
        private int _cp_part;
        private int _cp_default;
        private int _cp_stop;
        private string _cp_note3;
        /// <summary>
        /// The last two fields carry a CA_ prefix rather than CP_, and the public names CA_FIELD1
        /// and CA_FIELD2 follow that prefix, so name-based mapping must use it.
        /// </summary>
        private string _ca_field1;
        private string _ca_field2;
        /// <summary>
        /// The empty constructor sets nothing; fields keep their defaults.
        /// </summary>
        public COMMODITY_PIC() 
        {}
        public int CP_ID
        {
            set{ _cp_id=value;}
            get{return _cp_id;}
        }
        public string CP_CODE
        {
            set{ _cp_code=value;}
            get{return _cp_code;}
        }
        public string CP_COLOR
        {
            set{ _cp_color=value;}
            get{return _cp_color;}
        }
        public string CP_PICPATH
        {
            set{ _cp_picpath=value;}
            get{return _cp_picpath;}
        }
        public int CP_PART
        {
            set{ _cp_part=value;}
            get{return _cp_part;}
        }
        public int CP_DEFAULT
        {
            set{ _cp_default=value;}
            get{return _cp_default;}
        }
        public int CP_STOP
        {
            set{ _cp_stop=value;}
            get{return _cp_stop;}
        }
        public string CP_NOTE3
        {
            set{ _cp_note3=value;}
            get{return _cp_note3;}
        }
        public string CA_FIELD1
        {
            set{ _ca_field1=value;}
            get{return _ca_field1;}
        }
        public string CA_FIELD2
        {
            set{ _ca_field2=value;}
            get{return _ca_field2;}
        }
   }
}
