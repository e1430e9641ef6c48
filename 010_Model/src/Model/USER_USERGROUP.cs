using System;

namespace Model
{
    /// <summary>
    /// 实体类USER_USERGROUP
    /// </summary>
    [Serializable]
    public class USER_USERGROUP
    {
        #region Model
        private string _uug_usercode;
        private string _uug_ugcode;
        public string UUG_USERCODE
        {
            set { _uug_usercode = value; }
            get { return _uug_usercode; }
        }
        public string UUG_UGCODE
        {
            set { _uug_ugcode = value; }
            get { return _uug_ugcode; }
        }
        #endregion Model
    }
}
