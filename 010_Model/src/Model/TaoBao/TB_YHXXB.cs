/*
 * Holds one TB_YHXXB record of an int YHID, nine strings and one DateTime, each a plain get/set.
 * It declares no constructor. The compiler-supplied one leaves YHID at 0, the strings null and
 * ZGYHRQ at DateTime.MinValue. The class is [Serializable].
 */
using System;

namespace Model.TaoBao
{
    /// <summary>
	/// TB_YHXXB实体类
	/// </summary>
	[Serializable]
    public class TB_YHXXB
    {
	    #region Model
		
		private int _yhid;
        /// <summary>
        /// YHRQ is text while ZGYHRQ is a DateTime, so the two sort differently. As strings, "10"
        /// sorts before "9" unless the text is zero-padded.
        /// </summary>
        private string _yhrq;
        private string _yhmc;
        /// <summary>
        /// YHHM is a string, so any amount kept here is not checked as a number and has to be
        /// parsed before arithmetic.
        /// </summary>
        private string _yhhm;
        private string _zffs;
        private string _yh;
        private string _zjbm;
        private string _zgyh;
        /// <summary>
        /// ZGYHRQ is not refreshed when other properties change.
        /// </summary>
        private DateTime _zgyhrq;
        private string _zgyhhm;
        private string _xgz;
	    /// <summary>
        /// 收支ID
        /// </summary>
        public int YHID
        {
            get { return _yhid; }
            set { _yhid = value; }
        }

        /// <summary>
        /// 收支日期
        /// </summary>
        public string YHRQ
        {
            get { return _yhrq; }
            set { _yhrq = value; }
        }

        /// <summary>
        /// 收支类别
        /// </summary>
        public string YHMC
        {
            get { return _yhmc; }
            set { _yhmc = value; }
        }

        /// <summary>
        /// 总金额
        /// </summary>
        public string YHHM
        {
            get { return _yhhm; }
            set { _yhhm = value; }
        }

        /// <summary>
        /// 支付方式
        /// </summary>
        public string ZFFS
        {
            get { return _zffs; }
            set { _zffs = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string YH
        {
            get { return _yh; }
            set { _yh = value; }
        }

        /// <summary>
        /// 用户
        /// </summary>
        public string ZJBM
        {
            get { return _zjbm; }
            set { _zjbm = value; }
        }

        /// <summary>
        /// 帐目编码
        /// </summary>
        public string ZGYH
        {
            get { return _zgyh; }
            set { _zgyh = value; }
        }

        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime ZGYHRQ
        {
            get { return _zgyhrq; }
            set { _zgyhrq = value; }
        }

        /// <summary>
        /// 修改人
        /// </summary>
        public string ZGYHHM
        {
            get { return _zgyhhm; }
            set { _zgyhhm = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string XGZ
        {
            get { return _xgz; }
            set { _xgz = value; }
        }		
		#endregion Model

    }
}
