/*
 * Holds one customer record as a flat property bag. It covers identity and contact details;
 * region, channel and warehouse codes; record dates; spending totals and points; address parts;
 * profile answers; extra attributes; spare fields; age; and a version string. Each property only
 * stores and returns its value, with no validation, formatting or link between members. A new
 * instance has null strings, zero numbers and DateTime.MinValue dates, so an object given only
 * some values shows these defaults for the rest.
 */
using System;

namespace Model
{
    /// <summary>
    /// V_CUSTOMER
    /// </summary>
    public class V_CUSTOMER
    {
        public V_CUSTOMER()
        { }


        #region"属性定义"

        /// <summary>
        /// DM is a plain string with no uniqueness or format rule here. The class does not override
        /// Equals, so two instances with the same DM are still different objects.
        /// </summary>
        private string _dm;
        /// <summary>
        /// 客户代码 
        /// </summary>
        public string DM
        {
            set { _dm = value; }
            get { return _dm; }
        }
        /// <summary>
        /// GKMC and KITHMC are separate names. KITHMC is not filled from GKMC when left empty.
        /// </summary>
        private string _gkmc;
        /// <summary>
        /// 姓名
        /// </summary>
        public string GKMC
        {
            set { _gkmc = value; }
            get { return _gkmc; }
        }
        /// <summary>
        /// SEX and KITHSEX are free strings, so the values they hold (codes or words) are chosen by
        /// whoever fills them, not by this class.
        /// </summary>
        private string _sex;
        /// <summary>
        /// 性别  
        /// </summary>
        public string SEX
        {
            set { _sex = value; }
            get { return _sex; }
        }
        /// <summary>
        /// SR is not nullable, so a customer without a birthday reads DateTime.MinValue. AGE is a
        /// separate int and is never computed from SR, so changing SR leaves AGE as it was.
        /// </summary>
        private DateTime _sr;
        /// <summary>
        /// 生日
        /// </summary>
        public DateTime SR
        {
            set { _sr = value; }
            get { return _sr; }
        }
        /// <summary>
        /// BM is a plain string with no lookup against any department list.
        /// </summary>
        private string _bm;
        /// <summary>
        /// 部门
        /// </summary>
        public string BM
        {
            set { _bm = value; }
            get { return _bm; }
        }
        private string _kithmc;
        /// <summary>
        /// 联系人姓名
        /// </summary>
        public string KITHMC
        {
            set { _kithmc = value; }
            get { return _kithmc; }
        }
        private string _kithsex;
        /// <summary>
        /// 联系人性别  
        /// </summary>
        public string KITHSEX
        {
            set { _kithsex = value; }
            get { return _kithsex; }
        }
        /// <summary>
        /// QYDM, QDDM and CKDM hold codes as plain strings. No check ties them to any region,
        /// channel or warehouse list.
        /// </summary>
        private string _qydm;
        /// <summary>
        /// 区域代码
        /// </summary>
        public string QYDM
        {
            set { _qydm = value; }
            get { return _qydm; }
        }
        private string _qddm;
        /// <summary>
        /// 渠道代码
        /// </summary>
        public string QDDM
        {
            set { _qddm = value; }
            get { return _qddm; }
        }
        private string _ckdm;
        /// <summary>
        /// 仓库代码
        /// </summary>
        public string CKDM
        {
            set { _ckdm = value; }
            get { return _ckdm; }
        }
        /// <summary>
        /// JDRQ and XGRQ are not stamped automatically. A caller that edits the object sets XGRQ
        /// itself, and both read DateTime.MinValue until assigned.
        /// </summary>
        private DateTime _jdrq;
        /// <summary>
        /// 建档日期
        /// </summary>
        public DateTime JDRQ
        {
            set { _jdrq = value; }
            get { return _jdrq; }
        }
        private DateTime _xgrq;
        /// <summary>
        /// 修改日期
        /// </summary>
        public DateTime XGRQ
        {
            set { _xgrq = value; }
            get { return _xgrq; }
        }
        private string _fkbj;
        public string FKBJ
        {
            set { _fkbj = value; }
            get { return _fkbj; }
        }
        /// <summary>
        /// TKBJ is a string, unlike int flags such as OF_STOP in ORDERFROM, so callers compare it
        /// as text. A new object reads null here, not 0.
        /// </summary>
        private string _tkbj;
        /// <summary>
        /// 停开标记 
        /// </summary>
        public string TKBJ
        {
            set { _tkbj = value; }
            get { return _tkbj; }
        }
        /// <summary>
        /// XFJE is a decimal, while XFSL and DQJF are ints, so quantity and points are whole
        /// numbers here. None updates the others: setting XFJE to 250.50 leaves XFSL and DQJF at 0.
        /// </summary>
        private decimal _xfje;
        /// <summary>
        /// 消费金额
        /// </summary>
        public decimal XFJE
        {
            set { _xfje = value; }
            get { return _xfje; }
        }
        private int _xfsl;
        /// <summary>
        /// 消费数量
        /// </summary>
        public int XFSL
        {
            set { _xfsl = value; }
            get { return _xfsl; }
        }
        private int _dqjf;
        /// <summary>
        /// 当前积分
        /// </summary>
        public int DQJF
        {
            set { _dqjf = value; }
            get { return _dqjf; }
        }
        /// <summary>
        /// DZ and YB are plain text. The split address parts further down are separate members and
        /// are not combined into DZ.
        /// </summary>
        private string _dz;
        /// <summary>
        /// 地址
        /// </summary>
        public string DZ
        {
            set { _dz = value; }
            get { return _dz; }
        }
        private string _yb;
        /// <summary>
        /// 邮编   
        /// </summary>
        public string YB
        {
            set { _yb = value; }
            get { return _yb; }
        }
        /// <summary>
        /// SJ, DH, CZ and EMAIL are stored unformatted and unvalidated, so each can hold null or an
        /// empty string, and the two are distinct.
        /// </summary>
        private string _sj;
        /// <summary>
        /// 手机
        /// </summary>
        public string SJ
        {
            set { _sj = value; }
            get { return _sj; }
        }
        private string _dh;
        /// <summary>
        /// 电话      
        /// </summary>
        public string DH
        {
            set { _dh = value; }
            get { return _dh; }
        }
        private string _cz;
        /// <summary>
        /// 传真
        /// </summary>
        public string CZ
        {
            set { _cz = value; }
            get { return _cz; }
        }
        private string _email;
        /// <summary>
        /// E-MAIL 
        /// </summary>
        public string EMAIL
        {
            set { _email = value; }
            get { return _email; }
        }
        private string _bz;
        /// <summary>
        /// 备注
        /// </summary>
        public string BZ
        {
            set { _bz = value; }
            get { return _bz; }
        }
        /// <summary>
        /// SZGG, XZGG, COUNTRY, DISTRICT and CITY are independent strings. Setting CITY does not
        /// fill or check the others.
        /// </summary>
        private string _szgg;
        /// <summary>
        /// 省市港澳
        /// </summary>
        public string SZGG
        {
            set { _szgg = value; }
            get { return _szgg; }
        }
        private string _xzgg;
        /// <summary>
        /// 县镇港澳
        /// </summary>
        public string XZGG
        {
            set { _xzgg = value; }
            get { return _xzgg; }
        }
        private string _country;
        /// <summary>
        /// 国家
        /// </summary>
        public string COUNTRY
        {
            set { _country = value; }
            get { return _country; }
        }
        private string _district;
        /// <summary>
        /// 区
        /// </summary>
        public string DISTRICT
        {
            set { _district = value; }
            get { return _district; }
        }
        private string _city;
        /// <summary>
        /// 市
        /// </summary>
        public string CITY
        {
            set { _city = value; }
            get { return _city; }
        }
        /// <summary>
        /// The profile members through KNOWS are strings even where the answer is a yes/no or an
        /// income band. Their accepted values are set by the code that fills them.
        /// </summary>
        private string _education;
        /// <summary>
        /// 文化程度
        /// </summary>
        public string EDUCATION
        {
            set { _education = value; }
            get { return _education; }
        }
        private string _occupation;
        /// <summary>
        /// 职业
        /// </summary>
        public string OCCUPATION
        {
            set { _occupation = value; }
            get { return _occupation; }
        }
        private string _marry;
        /// <summary>
        /// 婚姻状况
        /// </summary>
        public string MARRY
        {
            set { _marry = value; }
            get { return _marry; }
        }
        private string _earning;
        /// <summary>
        /// 个人收入
        /// </summary>
        public string EARNING
        {
            set { _earning = value; }
            get { return _earning; }
        }
        private string _worth;
        /// <summary>
        /// 家庭年收入
        /// </summary>
        public string WORTH
        {
            set { _worth = value; }
            get { return _worth; }
        }
        private string _duds;
        /// <summary>
        /// 是否有宠物
        /// </summary>
        public string DUDS
        {
            set { _duds = value; }
            get { return _duds; }
        }
        private string _knows;
        /// <summary>
        /// 是否了解公司
        /// </summary>
        public string KNOWS
        {
            set { _knows = value; }
            get { return _knows; }
        }
        /// <summary>
        /// FJSX1 to FJSX6 are fixed slots stored as strings. There is no indexer or collection, so
        /// each one is read and written by name.
        /// </summary>
        private string _fjsx1;
        /// <summary>
        /// 附加属性1
        /// </summary>
        public string FJSX1
        {
            set { _fjsx1 = value; }
            get { return _fjsx1; }
        }
        private string _fjsx2;
        /// <summary>
        /// 附加属性2
        /// </summary>
        public string FJSX2
        {
            set { _fjsx2 = value; }
            get { return _fjsx2; }
        }
        private string _fjsx3;
        /// <summary>
        /// 附加属性3
        /// </summary>
        public string FJSX3
        {
            set { _fjsx3 = value; }
            get { return _fjsx3; }
        }
        private string _fjsx4;
        /// <summary>
        /// 附加属性4
        /// </summary>
        public string FJSX4
        {
            set { _fjsx4 = value; }
            get { return _fjsx4; }
        }
        private string _fjsx5;
        /// <summary>
        /// 附加属性5
        /// </summary>
        public string FJSX5
        {
            set { _fjsx5 = value; }
            get { return _fjsx5; }
        }
        private string _fjsx6;
        /// <summary>
        /// 附加属性6
        /// </summary>
        public string FJSX6
        {
            set { _fjsx6 = value; }
            get { return _fjsx6; }
        }
        /// <summary>
        /// The spare fields change type by number. BYZD1 to BYZD7 are string (start null), BYZD8 to
        /// BYZD10 are int (start at 0), BYZD11 to BYZD13 are decimal (start at 0), and BYZD14 and
        /// BYZD15 are DateTime (start at MinValue).
        /// </summary>
        private string _byzd1;
        /// <summary>
        /// 备用字段1
        /// </summary>
        public string BYZD1
        {
            set { _byzd1 = value; }
            get { return _byzd1; }
        }
        private string _byzd2;
        /// <summary>
        /// 备用字段2
        /// </summary>
        public string BYZD2
        {
            set { _byzd2 = value; }
            get { return _byzd2; }
        }
        private string _byzd3;
        /// <summary>
        /// 备用字段3
        /// </summary>
        public string BYZD3
        {
            set { _byzd3 = value; }
            get { return _byzd3; }
        }
        private string _byzd4;
        /// <summary>
        /// 备用字段4
        /// </summary>
        public string BYZD4
        {
            set { _byzd4 = value; }
            get { return _byzd4; }
        }
        private string _byzd5;
        /// <summary>
        /// 备用字段5
        /// </summary>
        public string BYZD5
        {
            set { _byzd5 = value; }
            get { return _byzd5; }
        }
        private string _byzd6;
        /// <summary>
        /// 备用字段6
        /// </summary>
        public string BYZD6
        {
            set { _byzd6 = value; }
            get { return _byzd6; }
        }
        private string _byzd7;
        /// <summary>
        /// 备用字段7
        /// </summary>
        public string BYZD7
        {
            set { _byzd7 = value; }
            get { return _byzd7; }
        }
        private int _byzd8;
        /// <summary>
        /// 备用字段8
        /// </summary>
        public int BYZD8
        {
            set { _byzd8 = value; }
            get { return _byzd8; }
        }
        private int _byzd9;
        /// <summary>
        /// 备用字段9
        /// </summary>
        public int BYZD9
        {
            set { _byzd9 = value; }
            get { return _byzd9; }
        }
        private int _byzd10;
        /// <summary>
        /// 备用字段10
        /// </summary>
        public int BYZD10
        {
            set { _byzd10 = value; }
            get { return _byzd10; }
        }
        private decimal _byzd11;
        /// <summary>
        /// 备用字段11
        /// </summary>
        public decimal BYZD11
        {
            set { _byzd11 = value; }
            get { return _byzd11; }
        }
        private decimal _byzd12;
        /// <summary>
        /// 备用字段12
        /// </summary>
        public decimal BYZD12
        {
            set { _byzd12 = value; }
            get { return _byzd12; }
        }
        private decimal _byzd13;
        /// <summary>
        /// 备用字段13
        /// </summary>
        public decimal BYZD13
        {
            set { _byzd13 = value; }
            get { return _byzd13; }
        }
        private DateTime _byzd14;
        /// <summary>
        /// 备用字段14
        /// </summary>
        public DateTime BYZD14
        {
            set { _byzd14 = value; }
            get { return _byzd14; }
        }
        private DateTime _byzd15;
        /// <summary>
        /// 备用字段15
        /// </summary>
        public DateTime BYZD15
        {
            set { _byzd15 = value; }
            get { return _byzd15; }
        }
        /// <summary>
        /// AGE starts at 0, which cannot be told apart from a stored age of zero.
        /// </summary>
        private int _age;
        /// <summary>
        /// 年龄
        /// </summary>
        public int AGE
        {
            set { _age = value; }
            get { return _age; }
        }
        /// <summary>
        /// VERSION is a plain string. This class does not compare it or change it when other
        /// properties change.
        /// </summary>
        private string _version;
        /// <summary>
        /// 版本号
        /// </summary>
        public string VERSION
        {
            set { _version = value; }
            get { return _version; }
        }
        #endregion

    }
}
