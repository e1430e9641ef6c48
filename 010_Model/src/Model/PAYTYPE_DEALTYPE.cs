using System;

namespace Model
{
    /// <summary>
    /// 实体类PAYTYPE_DEALTYPE
    /// </summary>
    [Serializable]
    public class PAYTYPE_DEALTYPE
    {
        #region Model
        private string _pd_paytypecode;
        private string _pd_dealtypecode;
        public string PD_PAYTYPECODE
        {
            set { _pd_paytypecode = value; }
            get { return _pd_paytypecode; }
        }
        public string PD_DEALTYPECODE
        {
            set { _pd_dealtypecode = value; }
            get { return _pd_dealtypecode; }
        }
        #endregion Model
    }
}
