using System;

namespace Model
{
    /// <summary>
    /// 实体类V_COLLECT
    /// </summary>
    [Serializable]
    public class V_COLLECT
    {
        #region Model
        private string _userid;
        private string _productid;
        private DateTime _addtime;
        private int _id;
        private string _isdel;
        public string UserId
        {
            set { _userid = value; }
            get { return _userid; }
        }
        public string ProductID
        {
            set { _productid = value; }
            get { return _productid; }
        }
        public DateTime AddTime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }
        public string IsDel
        {
            set { _isdel = value; }
            get { return _isdel; }
        }
        #endregion Model
    }
}
