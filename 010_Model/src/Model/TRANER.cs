using System;

namespace Model
{
    /// <summary>
    /// 实体类TRANER
    /// </summary>
    [Serializable]
    public class TRANER
    {
        #region Model
        private string _traner_code;
        private string _traner_name;
        private string _traner_contacter;
        private string _traner_phone1;
        private string _traner_phone2;
        private string _traner_note;
        private string _traner_field1;
        private string _traner_field2;
        private decimal _img_width;
        private decimal _img_heigth;
        private string _image;
        private int _traner_after;
        private int _traner_stop;
        public string TRANER_CODE
        {
            set { _traner_code = value; }
            get { return _traner_code; }
        }
        public string TRANER_NAME
        {
            set { _traner_name = value; }
            get { return _traner_name; }
        }
        public string TRANER_CONTACTER
        {
            set { _traner_contacter = value; }
            get { return _traner_contacter; }
        }
        public string TRANER_PHONE1
        {
            set { _traner_phone1 = value; }
            get { return _traner_phone1; }
        }
        public string TRANER_PHONE2
        {
            set { _traner_phone2 = value; }
            get { return _traner_phone2; }
        }
        public string TRANER_NOTE
        {
            set { _traner_note = value; }
            get { return _traner_note; }
        }
        public string TRANER_FIELD1
        {
            set { _traner_field1 = value; }
            get { return _traner_field1; }
        }
        public string TRANER_FIELD2
        {
            set { _traner_field2 = value; }
            get { return _traner_field2; }
        }
        public decimal Img_Width
        {
            set { _img_width = value; }
            get { return _img_width; }
        }
        public decimal Img_Heigth
        {
            set { _img_heigth = value; }
            get { return _img_heigth; }
        }
        public string Image
        {
            set { _image = value; }
            get { return _image; }
        }
        public int TRANER_AFTER
        {
            set { _traner_after = value; }
            get { return _traner_after; }
        }
        public int TRANER_STOP
        {
            set { _traner_stop = value; }
            get { return _traner_stop; }
        }
        #endregion Model
    }
}
