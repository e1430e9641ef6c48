using System;

namespace Model
{
    /// <summary>
    /// 实体类CZKZCD
    /// </summary>
    [Serializable]
    public class CZKZCD
    {
        #region Model
        private string _djbh;
        public string DJBH
        {
            set { _djbh = value; }
            get { return _djbh; }
        }
        #endregion Model
    }
}
