/*
 * Ties cached data to database tables so that ASP.NET drops a cache entry when one of its source
 * tables changes. The base TableDependency can only be built by subclasses. It takes a database
 * entry name and a comma-separated list of table names, makes one SqlCacheDependency per name and
 * collects them all in one AggregateCacheDependency, which callers get through GetDependency. Each
 * other class only fixes those two arguments in its parameterless constructor. Most read the entry
 * name from the shopdb app setting, and the rest pass a literal entry name. An entry bound to an
 * aggregate is evicted as soon as any one of its listed tables reports a change.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Caching;
using ICacheDependency;
namespace TableCacheDependency
{
    /// <summary>
    /// 数据表缓存依赖项
    /// </summary>
    public class TableDependency : ISymelinCacheDependency
    {
        /// <summary>
        /// Holds every per-table dependency the constructor creates, and signals a change when any
        /// one of them does, so a single changed table is enough to evict the cached item. The
        /// field initializer runs before the constructor body, so the collection already exists
        /// when the loop adds to it. Because it is protected, a subclass could add more
        /// dependencies after the base constructor has run. ASP.NET lets one cache dependency back
        /// only one cache entry, so each instance should be attached to a single cached item.
        /// </summary>
        protected AggregateCacheDependency dependency = new AggregateCacheDependency();

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="dbName">数据库名称</param>
        /// <param name="tables">数据表,使用','隔开多个表名</param>
        protected TableDependency(string dbName, string tables)
        {
            // The list is split on commas only, with no trimming and no removal of empty parts.
            // "SHANGPIN,COMMODITY_AUTO" yields two names, but "A, B" would ask for a table called
            // " B", and a trailing comma adds an empty name that SqlCacheDependency rejects. A
            // null list throws NullReferenceException here before anything is added. Repeated
            // names are not filtered, so they produce two dependencies on the same table.
            foreach (string table in tables.Split(','))
            {
                // Each SqlCacheDependency is identified by the database entry name and one table
                // name, and both must be set up for SQL cache change notification. If either is
                // not set up, this constructor throws, and the whole object fails to build, so a
                // half-filled aggregate is never handed out. When dbName came from a missing app
                // setting it is null and is passed on unchanged.
                dependency.Add(new SqlCacheDependency(dbName, table));
            }
        }
        /// <summary>
        /// 获取AggregateCacheDependency
        /// </summary>
        public AggregateCacheDependency GetDependency()
        {
            // Returns the same aggregate on every call rather than building a new one, so repeated
            // calls on one object yield one shared dependency. A caller that needs dependencies
            // for several cache entries should create one subclass instance per entry. No further
            // setup call is needed first, because the constructor already added every table.
            return dependency;
        }
    }

    /// <summary>
    /// V_FJSX2视图缓存依赖项
    /// </summary>
    public class V_FJSX2 : TableDependency
    {
        /// <summary>
        /// Reads the entry name from the shopdb app setting each time an instance is built, and
        /// watches the single name V_FJSX2. AppSettings gives null for an absent key, and that null
        /// goes straight to the base constructor.
        /// </summary>
        public V_FJSX2()
            : base(ConfigurationManager.AppSettings["shopdb"], "V_FJSX2")
        {
        }
    }
    /// <summary>
    /// //用户和自定义分组关系表缓存依赖项
    /// </summary>
    public class USER_USERGROUP : TableDependency
    {
        /// <summary>
        /// Watches USER_USERGROUP alone. The same table is also one of the four watched by
        /// ModuleList, so an update to it invalidates entries bound to either class.
        /// </summary>
        public USER_USERGROUP()
            : base(ConfigurationManager.AppSettings["shopdb"], "USER_USERGROUP")
        {
        }
    }
    /// <summary>
    /// //自定义分组缓存依赖项
    /// </summary>
    public class USERGROUP : TableDependency
    {
        /// <summary>
        /// Watches USERGROUP alone. Like USER_USERGROUP, this table is also part of the ModuleList
        /// aggregate, whose instances build their own separate dependency objects.
        /// </summary>
        public USERGROUP()
            : base(ConfigurationManager.AppSettings["shopdb"], "USERGROUP")
        {
        }
    }
    /// <summary>
    /// 送货单缓存依赖项
    /// </summary>
    public class SENDDOC : TableDependency
    {
        /// <summary>
        /// Covers SENDDOC only. Changes to SENDDOCDETAIL do not evict entries bound to this class,
        /// because that table is watched by its own SENDDOCDETAIL class.
        /// </summary>
        public SENDDOC()
            : base(ConfigurationManager.AppSettings["shopdb"], "SENDDOC")
        {
        }
    }
    /// <summary>
    /// //退款单付款明细表缓存依赖项
    /// </summary>
    public class RETURNDOCPAYDETAIL : TableDependency
    {
        /// <summary>
        /// Unlike the shopdb-based classes, this one passes the literal entry name shop_test. It
        /// therefore does not follow a change of the shopdb setting, and that literal must exist as
        /// a configured cache-dependency database entry.
        /// </summary>
        public RETURNDOCPAYDETAIL()
            : base("shop_test", "RETURNDOCPAYDETAIL")
        {
        }
    }
    /// <summary>
    /// //老客户推荐出资比例设置表缓存依赖项
    /// </summary>
    public class RecommendLevelSet : TableDependency
    {
        /// <summary>
        /// Watches RecommendLevelSet through the shopdb entry. The table name is passed verbatim,
        /// so it must match the name registered for change notification.
        /// </summary>
        public RecommendLevelSet()
            : base(ConfigurationManager.AppSettings["shopdb"], "RecommendLevelSet")
        {
        }
    }
    /// <summary>
    /// V_FJSX1视图缓存依赖项
    /// </summary>
    public class V_FJSX1 : TableDependency
    {
        /// <summary>
        /// Single-name dependency on V_FJSX1 through the shopdb entry. It is independent of FJSX1,
        /// so a change to that table does not reach entries bound here.
        /// </summary>
        public V_FJSX1()
            : base(ConfigurationManager.AppSettings["shopdb"], "V_FJSX1")
        {
        }
    }
}
namespace TableCacheDependency.TaoBao
{
    /// <summary>
    /// TB_MOBANProps表缓存依赖项
    /// </summary>
    public class TB_MOBANProps : TableDependency
    {
        /// <summary>
        /// Every class in this nested namespace passes the same fixed literal entry name instead of
        /// the shopdb setting. Code outside the namespace must qualify them with it. This one
        /// watches TB_MOBANProps, which is a separate name from the TB_MUBANProps watched further
        /// down.
        /// </summary>
        public TB_MOBANProps()
            : base("Rallavio_Shop", "TB_MOBANProps")
        {
        }
    }
    /// <summary>
    /// TB_LEIMU表缓存依赖项
    /// </summary>
    public class TB_LEIMU : TableDependency
    {
        /// <summary>
        /// Watches TB_LEIMU through the same literal entry as the rest of this namespace.
        /// </summary>
        public TB_LEIMU()
            : base("Rallavio_Shop", "TB_LEIMU")
        {
        }
    }
}
namespace TableCacheDependency
{
    /// <summary>
    /// //出贷方式表缓存依赖项
    /// </summary>
    public class ORDERFROM : TableDependency
    {
        /// <summary>
        /// Watches ORDERFROM through the shopdb entry, as most root-namespace classes do.
        /// </summary>
        public ORDERFROM()
            : base(ConfigurationManager.AppSettings["shopdb"], "ORDERFROM")
        {
        }
    }
    /// <summary>
    /// 快递单打印模板缓存依赖项
    /// </summary>
    public class ExpressBillTemplate : TableDependency
    {
        /// <summary>
        /// Sits in the root namespace but uses the same literal entry name as the nested namespace
        /// rather than the shopdb setting.
        /// </summary>
        public ExpressBillTemplate()
            : base("Rallavio_Shop", "ExpressBillTemplate")
        {
        }
    }
    /// <summary>
    /// //提现单缓存依赖项
    /// </summary>
    public class CashWithdrawDoc : TableDependency
    {
        /// <summary>
        /// Watches CashWithdrawDoc only. Its detail table CashWithdrawDocDetails and the type table
        /// CashWithdrawType each have their own class, so an entry built from all three needs all
        /// three dependencies.
        /// </summary>
        public CashWithdrawDoc()
            : base("Rallavio_Shop", "CashWithdrawDoc")
        {
        }
    }
    /// <summary>
    /// //自动属性表6缓存依赖项
    /// </summary>
    public class AUTOPROP6 : TableDependency
    {
        /// <summary>
        /// AUTOPROP1 through AUTOPROP6 each have one single-table class, and none of them includes
        /// another. A cached item drawn from several of these tables must combine the matching
        /// dependencies itself.
        /// </summary>
        public AUTOPROP6()
            : base(ConfigurationManager.AppSettings["shopdb"], "AUTOPROP6")
        {
        }
    }
    /// <summary>
    /// 赠卷凭证单缓存依赖项
    /// </summary>
    public class PresentCouponMain : TableDependency
    {
        /// <summary>
        /// Watches PresentCouponMain through the literal entry. PresentCouponDetail is watched
        /// separately, further down.
        /// </summary>
        public PresentCouponMain()
            : base("Rallavio_Shop", "PresentCouponMain")
        {
        }
    }
    /// <summary>
    /// 现付转月结(订单)缓存依赖项
    /// </summary>
    public class CXFAD8 : TableDependency
    {
        /// <summary>
        /// CXFAD8, CXFAD8MX1 and CXFAD8MX2 are watched by three separate classes through the shopdb
        /// entry, so a change to one detail table leaves entries bound here untouched.
        /// </summary>
        public CXFAD8()
            : base(ConfigurationManager.AppSettings["shopdb"], "CXFAD8")
        {
        }
    }
    /// <summary>
    /// 毛利率调账单明细缓存依赖项
    /// </summary>
    public class MarginAdjustDetail : TableDependency
    {
        /// <summary>
        /// Watches MarginAdjustDetail through the literal entry. The MarginAdjust class covers the
        /// other table with the same entry name.
        /// </summary>
        public MarginAdjustDetail()
            : base("Rallavio_Shop", "MarginAdjustDetail")
        {
        }
    }
    /// <summary>
    /// 储值卡转赠卡缓存依赖项
    /// </summary>
    public class CZKZCD : TableDependency
    {
        /// <summary>
        /// Watches CZKZCD only. CZKZCDMX has its own class with the same literal entry.
        /// </summary>
        public CZKZCD()
            : base("Rallavio_Shop", "CZKZCD")
        {
        }
    }
    /// <summary>
    /// //调信用额调账单缓存依赖项
    /// </summary>
    public class CREDITADJUST : TableDependency
    {
        /// <summary>
        /// Passes the literal shop_test, as CREDITADJUSTDETAIL does. Both stay on that entry even
        /// when shopdb names another one.
        /// </summary>
        public CREDITADJUST()
            : base("shop_test", "CREDITADJUST")
        {
        }
    }
    /// <summary>
    /// 积分扩展(订单)缓存依赖项
    /// </summary>
    public class InergalExtend : TableDependency
    {
        /// <summary>
        /// Watches InergalExtend through the shopdb entry. The name is passed exactly as written,
        /// with no mapping or normalisation.
        /// </summary>
        public InergalExtend()
            : base(ConfigurationManager.AppSettings["shopdb"], "InergalExtend")
        {
        }
    }
    /// <summary>
    /// //自动属性表5缓存依赖项
    /// </summary>
    public class AUTOPROP5 : TableDependency
    {
        /// <summary>
        /// Single-table dependency on AUTOPROP5 through the shopdb entry.
        /// </summary>
        public AUTOPROP5()
            : base(ConfigurationManager.AppSettings["shopdb"], "AUTOPROP5")
        {
        }
    }
    /// <summary>
    /// //便捷联系人表缓存依赖项
    /// </summary>
    public class TRANER : TableDependency
    {
        /// <summary>
        /// Watches TRANER alone. TRANERCOST is a separate class, so changes there do not evict
        /// entries bound here.
        /// </summary>
        public TRANER()
            : base(ConfigurationManager.AppSettings["shopdb"], "TRANER")
        {
        }
    }
}
namespace TableCacheDependency.TaoBao
{
    /// <summary>
    /// TB_XSJRD_PS表缓存
    /// </summary>
    public class TB_XSJRD_PS : TableDependency
    {
        /// <summary>
        /// This is one of five classes over TB_XSJRD, TB_XSJRD_PS, TB_XSJRD_JY, TB_XSJRD_SP and
        /// TB_XSJRD_MJ. Each watches only its own table, so they do not cover one another.
        /// </summary>
        public TB_XSJRD_PS()
            : base("Rallavio_Shop", "TB_XSJRD_PS")
        { }
    }
    /// <summary>
    /// TB_XSJRD表缓存
    /// </summary>
    public class TB_XSJRD : TableDependency
    {
        /// <summary>
        /// Watches the base TB_XSJRD table alone. Its four suffixed relatives are not included.
        /// </summary>
        public TB_XSJRD()
            : base("Rallavio_Shop", "TB_XSJRD")
        { }
    }
    /// <summary>
    /// TB_MUBAN表缓存
    /// </summary>
    public class TB_MUBAN : TableDependency
    {
        /// <summary>
        /// Watches TB_MUBAN through the literal entry of this namespace.
        /// </summary>
        public TB_MUBAN()
            : base("Rallavio_Shop", "TB_MUBAN")
        { }
    }
}
namespace TableCacheDependency
{
    /// <summary>
    /// //退款方式表
    /// </summary>
    public class RETURNTYPE : TableDependency
    {
        /// <summary>
        /// Watches RETURNTYPE through the shopdb entry.
        /// </summary>
        public RETURNTYPE()
            : base(ConfigurationManager.AppSettings["shopdb"], "RETURNTYPE")
        {
        }
    }
    /// <summary>
    /// //分类属性表6缓存
    /// </summary>
    public class FJSX6 : TableDependency
    {
        /// <summary>
        /// FJSX1 to FJSX6 and V_FJSX1 to V_FJSX6 are twelve independent single-name classes. A
        /// table and its V_ counterpart never share a dependency.
        /// </summary>
        public FJSX6()
            : base(ConfigurationManager.AppSettings["shopdb"], "FJSX6")
        {
        }
    }
    /// <summary>
    /// discAdjustDetail（折扣调账单明细）表缓存依赖项
    /// </summary>
    public class DISCADJUSTDETAIL : TableDependency
    {
        /// <summary>
        /// Uses the literal shop_test entry, as DISCADJUST does. Both therefore point at the same
        /// configured entry, whatever the shopdb setting holds.
        /// </summary>
        public DISCADJUSTDETAIL()
            : base("shop_test", "DISCADJUSTDETAIL")
        {
        }
    }
    /// <summary>
    /// //自动属性表4缓存依赖项
    /// </summary>
    public class AUTOPROP4 : TableDependency
    {
        /// <summary>
        /// Single-table dependency on AUTOPROP4 through the shopdb entry.
        /// </summary>
        public AUTOPROP4()
            : base(ConfigurationManager.AppSettings["shopdb"], "AUTOPROP4")
        {
        }
    }
}
namespace TableCacheDependency.TaoBao
{
    /// <summary>
    /// 宝贝SKU属性表缓存依赖项
    /// </summary>
    public class TB_BaobeiProps : TableDependency
    {
        /// <summary>
        /// Watches TB_BaobeiProps only, and is separate from TB_BAOBEI further down.
        /// </summary>
        public TB_BaobeiProps()
            : base("Rallavio_Shop", "TB_BaobeiProps")
        {
        }
    }
}
namespace TableCacheDependency
{
    /// <summary>
    /// //支付方式表缓存
    /// </summary>
    public class PAYTYPE : TableDependency
    {
        /// <summary>
        /// Watches PAYTYPE through the shopdb entry.
        /// </summary>
        public PAYTYPE()
            : base(ConfigurationManager.AppSettings["shopdb"], "PAYTYPE")
        {
        }
    }
    /// <summary>
    /// //订单明细表缓存
    /// </summary>
    public class ORDERDETAIL : TableDependency
    {
        /// <summary>
        /// Watches ORDERDETAIL alone. The ORDERNOTE table is covered by its own class.
        /// </summary>
        public ORDERDETAIL()
            : base(ConfigurationManager.AppSettings["shopdb"], "ORDERDETAIL")
        {
        }
    }
    /// <summary>
    /// //分类属性表5缓存
    /// </summary>
    public class FJSX5 : TableDependency
    {
        public FJSX5()
            : base(ConfigurationManager.AppSettings["shopdb"], "FJSX5")
        {
        }
    }
    /// <summary>
    /// //自动属性表3缓存依赖项
    /// </summary>
    public class AUTOPROP3 : TableDependency
    {
        public AUTOPROP3()
            : base(ConfigurationManager.AppSettings["shopdb"], "AUTOPROP3")
        {
        }
    }
    /// <summary>
    /// V_KNOWS视图缓存依赖项
    /// </summary>
    public class V_KNOWS : TableDependency
    {
        /// <summary>
        /// The V_KNOWS name goes to SqlCacheDependency like any table name, so it needs the same
        /// notification setup as the other names.
        /// </summary>
        public V_KNOWS()
            : base(ConfigurationManager.AppSettings["shopdb"], "V_KNOWS")
        {
        }
    }
}
namespace TableCacheDependency.TaoBao
{
    /// <summary>
    /// TB_LMSX_NR缓存依赖项
    /// </summary>
    public class TB_LMSX_NR : TableDependency
    {
        /// <summary>
        /// Watches TB_LMSX_NR. TB_LMSX is watched by a separate class.
        /// </summary>
        public TB_LMSX_NR()
            : base("Rallavio_Shop", "TB_LMSX_NR")
        {
        }
    }
}
namespace TableCacheDependency
{
    /// <summary>
    /// Substance表缓存依赖项
    /// </summary>
    public class SubStance : TableDependency
    {
        /// <summary>
        /// Passes the literal shop_test entry with the name SubStance, exactly as written.
        /// </summary>
        public SubStance()
            : base("shop_test", "SubStance")
        {
        }
    }
    /// <summary>
    /// 操作权限表缓存依赖项
    /// </summary>
    public class FUNCTION_OPERATION : TableDependency
    {
        /// <summary>
        /// Watches FUNCTION_OPERATION through the shopdb entry. It is not part of the ModuleList
        /// aggregate.
        /// </summary>
        public FUNCTION_OPERATION()
            : base(ConfigurationManager.AppSettings["shopdb"], "FUNCTION_OPERATION")
        {
        }
    }
    /// <summary>
    /// //分类属性表4缓存
    /// </summary>
    public class FJSX4 : TableDependency
    {
        public FJSX4()
            : base(ConfigurationManager.AppSettings["shopdb"], "FJSX4")
        {
        }
    }
    /// <summary>
    /// 客户类型缓存依赖项
    /// </summary>
    public class CustomerType : TableDependency
    {
        /// <summary>
        /// Watches CustomerType through the literal entry. The two CustomerTypeChangeDoc tables are
        /// covered by other classes.
        /// </summary>
        public CustomerType()
            : base("Rallavio_Shop", "CustomerType")
        {
        }
    }
    /// <summary>
    /// //参加活动方式表缓存依赖项
    /// </summary>
    public class BATYPE : TableDependency
    {
        /// <summary>
        /// Watches BATYPE through the shopdb entry. BADETAIL is a separate class.
        /// </summary>
        public BATYPE()
            : base(ConfigurationManager.AppSettings["shopdb"], "BATYPE")
        {
        }
    }
    /// <summary>
    /// //自动属性表2缓存依赖项
    /// </summary>
    public class AUTOPROP2 : TableDependency
    {
        public AUTOPROP2()
            : base(ConfigurationManager.AppSettings["shopdb"], "AUTOPROP2")
        {
        }
    }
    /// <summary>
    /// //V_VIP_ACCOUNT缓存依赖项
    /// </summary>
    public class V_VIP_ACCOUNT : TableDependency
    {
        /// <summary>
        /// Watches V_VIP_ACCOUNT by that exact name through the shopdb entry.
        /// </summary>
        public V_VIP_ACCOUNT()
            : base(ConfigurationManager.AppSettings["shopdb"], "V_VIP_ACCOUNT")
        {
        }
    }
    /// <summary>
    /// //用户参数表缓存依赖项
    /// </summary>
    public class USERPARAM : TableDependency
    {
        /// <summary>
        /// Single-table dependency on USERPARAM. SYSPARAM is watched separately.
        /// </summary>
        public USERPARAM()
            : base(ConfigurationManager.AppSettings["shopdb"], "USERPARAM")
        {
        }
    }
}
namespace TableCacheDependency.TaoBao
{
    /// <summary>
    /// TB_BBGUID缓存依赖项
    /// </summary>
    public class TB_BBGUID : TableDependency
    {
        /// <summary>
        /// Watches TB_BBGUID through the literal entry of this namespace.
        /// </summary>
        public TB_BBGUID()
            : base("Rallavio_Shop", "TB_BBGUID")
        {
        }
    }
}
namespace TableCacheDependency
{
    /// <summary>
    /// //退款单单据表缓存依赖项
    /// </summary>
    public class RETURNDOC : TableDependency
    {
        /// <summary>
        /// RETURNDOC goes through the shopdb entry, while RETURNDOCPAYDETAIL uses the literal
        /// shop_test entry. Entries bound to these two classes can therefore follow different
        /// configured databases.
        /// </summary>
        public RETURNDOC()
        : base(ConfigurationManager.AppSettings["shopdb"], "RETURNDOC")
        {
        }
    }
    /// <summary>
    /// 个人所得税表缓存依赖项
    /// </summary>
    public class PersonalIncomeTax : TableDependency
    {
        /// <summary>
        /// Watches PersonalIncomeTax through the literal entry name.
        /// </summary>
        public PersonalIncomeTax()
            : base("Rallavio_Shop", "PersonalIncomeTax")
        {
        }
    }
    /// <summary>
    /// //出贷单付款明细表缓存依赖项
    /// </summary>
    public class PAYDOCPAYDETAIL : TableDependency
    {
        /// <summary>
        /// Watches PAYDOCPAYDETAIL through the shopdb entry, independently of PAYDOC and
        /// PAYDOCDETAIL.
        /// </summary>
        public PAYDOCPAYDETAIL()
            : base(ConfigurationManager.AppSettings["shopdb"], "PAYDOCPAYDETAIL")
        {
        }
    }
    /// <summary>
    /// 订单备注表表缓存依赖项
    /// </summary>
    public class ORDERNOTE : TableDependency
    {
        /// <summary>
        /// Watches ORDERNOTE through the shopdb entry.
        /// </summary>
        public ORDERNOTE()
            : base(ConfigurationManager.AppSettings["shopdb"], "ORDERNOTE")
        {
        }
    }
    /// <summary>
    /// //操作表缓存依赖项
    /// </summary>
    public class OPERATION : TableDependency
    {
        /// <summary>
        /// Watches OPERATION alone. FUNCTION_OPERATION and USER_FUNCOPERATE have their own classes.
        /// </summary>
        public OPERATION()
            : base(ConfigurationManager.AppSettings["shopdb"], "OPERATION")
        {
        }
    }
    /// <summary>
    /// //分类属性表3缓存
    /// </summary>
    public class FJSX3 : TableDependency
    {
        public FJSX3()
            : base(ConfigurationManager.AppSettings["shopdb"], "FJSX3")
        {
        }
    }
    /// <summary>
    /// //大类
    /// </summary>
    public class DALEI : TableDependency
    {
        /// <summary>
        /// Single-table dependency on DALEI through the shopdb entry.
        /// </summary>
        public DALEI()
            : base(ConfigurationManager.AppSettings["shopdb"], "DALEI")
        {
        }
    }
    /// <summary>
    /// 客户偏好关系表缓存依赖项
    /// </summary>
    public class CustomerPreferenceRelation : TableDependency
    {
        /// <summary>
        /// CustomerPreferenceMain, CustomerPreferenceRelation and CustomerPreferenceDetail are
        /// three separate literal-entry classes with no shared aggregate.
        /// </summary>
        public CustomerPreferenceRelation()
            : base("Rallavio_Shop", "CustomerPreferenceRelation")
        {
        }
    }
    /// <summary>
    /// 客户偏好明细缓存依赖项
    /// </summary>
    public class CustomerPreferenceDetail : TableDependency
    {
        public CustomerPreferenceDetail()
            : base("Rallavio_Shop", "CustomerPreferenceDetail")
        {
        }
    }
    /// <summary>
    /// 本地费用模板缓存依赖项
    /// </summary>
    public class COSTCITY : TableDependency
    {
        /// <summary>
        /// Watches COSTCITY through the shopdb entry. TRANERCOST is a separate class.
        /// </summary>
        public COSTCITY()
            : base(ConfigurationManager.AppSettings["shopdb"], "COSTCITY")
        {
        }
    }
    /// <summary>
    /// //自动属性表1缓存依赖项
    /// </summary>
    public class AUTOPROP1 : TableDependency
    {
        /// <summary>
        /// Single-table dependency on AUTOPROP1 through the shopdb entry.
        /// </summary>
        public AUTOPROP1()
            : base(ConfigurationManager.AppSettings["shopdb"], "AUTOPROP1")
        {
        }
    }
    /// <summary>
    /// //V_CARSET视图缓存依赖项
    /// </summary>
    public class V_CARSET : TableDependency
    {
        public V_CARSET()
            : base(ConfigurationManager.AppSettings["shopdb"], "V_CARSET")
        {
        }
    }
    /// <summary>
    /// //用户功能操作关系表缓存依赖项
    /// </summary>
    public class USER_FUNCOPERATE : TableDependency
    {    
        /// <summary>
        /// Watches USER_FUNCOPERATE alone. The table is also one of the four in ModuleList, so each
        /// update evicts entries bound to either class.
        /// </summary>
        public USER_FUNCOPERATE()
            : base(ConfigurationManager.AppSettings["shopdb"], "USER_FUNCOPERATE")
        {
        }
    }
}
namespace TableCacheDependency.TaoBao
{
    /// <summary>
    /// TB_SHANGDIAN表缓存
    /// </summary>
    public class TB_SHANGDIAN : TableDependency
    {
        /// <summary>
        /// Watches TB_SHANGDIAN through the literal entry of this namespace.
        /// </summary>
        public TB_SHANGDIAN()
            : base("Rallavio_Shop", "TB_SHANGDIAN")
        {}
    }
}
namespace TableCacheDependency
{
    /// <summary>
    /// SHANGPIN表缓存依赖项
    /// </summary>
    public class SHANGPIN : TableDependency
    {
        /// <summary>
        /// The string splits into SHANGPIN and COMMODITY_AUTO, so this aggregate holds two
        /// dependencies and a change to either table evicts the entry. No spaces may appear around
        /// the comma, because the parts are not trimmed.
        /// </summary>
        public SHANGPIN()
            : base(ConfigurationManager.AppSettings["shopdb"], "SHANGPIN,COMMODITY_AUTO")
        {
        }
    }
    /// <summary>
    /// //季节表缓存
    /// </summary>
    public class JIJIE : TableDependency
    {
        public JIJIE()
            : base(ConfigurationManager.AppSettings["shopdb"], "JIJIE")
        {
        }
    }
    /// <summary>
    /// //规格表2缓存
    /// </summary>
    public class GUIGE2 : TableDependency
    {
        public GUIGE2()
            : base(ConfigurationManager.AppSettings["shopdb"], "GUIGE2")
        {
        }
    }
    /// <summary>
    /// //二级大区表缓存依赖项
    /// </summary>
    public class GROUP2 : TableDependency
    {
        /// <summary>
        /// Watches GROUP2 alone. GROUP1 has its own class.
        /// </summary>
        public GROUP2()
            : base(ConfigurationManager.AppSettings["shopdb"], "GROUP2")
        {
        }
    }
    /// <summary>
    /// //分类属性表2缓存
    /// </summary>
    public class FJSX2 : TableDependency
    {
        public FJSX2()
            : base(ConfigurationManager.AppSettings["shopdb"], "FJSX2")
        {
        }
    }
    /// <summary>
    /// 客户类型调整单缓存依赖项
    /// </summary>
    public class CustomerTypeChangeDocMain : TableDependency
    {
        /// <summary>
        /// Watches CustomerTypeChangeDocMain through the literal entry. Its detail table is covered
        /// by CustomerTypeChangeDocDetail.
        /// </summary>
        public CustomerTypeChangeDocMain()
            : base("Rallavio_Shop", "CustomerTypeChangeDocMain")
        {
        }
    }
    /// <summary>
    /// //具体区
    /// </summary>
    public class Area : TableDependency
    {
        /// <summary>
        /// Area, City and Province are watched by three separate classes through the shopdb entry.
        /// </summary>
        public Area()
            : base(ConfigurationManager.AppSettings["shopdb"], "Area")
        {
        }
    }
    /// <summary>
    /// V_EARNING视图缓存
    /// </summary>
    public class V_EARNING : TableDependency
    {
        /// <summary>
        /// Watches V_EARNING by that exact name through the shopdb entry.
        /// </summary>
        public V_EARNING()
            : base(ConfigurationManager.AppSettings["shopdb"], "V_EARNING")
        {
        }
    }
}
namespace TableCacheDependency.TaoBao
{
    /// <summary>
    /// TB_XSJRD_JY表缓存
    /// </summary>
    public class TB_XSJRD_JY : TableDependency
    {
        public TB_XSJRD_JY()
            : base("Rallavio_Shop", "TB_XSJRD_JY")
        { }
    }
    /// <summary>
    /// TB_BBLINKSD表缓存依赖项
    /// </summary>
    public class TB_BBLINKSD : TableDependency
    {
        /// <summary>
        /// Watches TB_BBLINKSD through the literal entry of this namespace.
        /// </summary>
        public TB_BBLINKSD()
            : base("Rallavio_Shop", "TB_BBLINKSD")
        {
        }
    }
}
namespace TableCacheDependency
{
    /// <summary>
    /// ServiceSites表缓存依赖项
    /// </summary>
    public class ServiceSites : TableDependency
    {
        public ServiceSites()
            : base("Rallavio_Shop", "ServiceSites")
        {
        }
    }
    /// <summary>
    /// //经销商品单调价
    /// </summary>
    public class ProductsDP : TableDependency
    {
        /// <summary>
        /// Watches ProductsDP only. ProductsDPMX is a separate class with the same literal entry.
        /// </summary>
        public ProductsDP()
            : base("Rallavio_Shop", "ProductsDP")
        {
        }
    }
    /// <summary>
    /// //品牌表
    /// </summary>
    public class PINPAI : TableDependency
    {
        public PINPAI()
            : base(ConfigurationManager.AppSettings["shopdb"], "PINPAI")
        {
        }
    }
    /// <summary>
    /// 功能菜单缓存依赖项
    /// </summary>
    public class ModuleList : TableDependency
    {
        /// <summary>
        /// Four names give four SqlCacheDependency objects, so an update to USER_USERGROUP,
        /// USERGROUP, FUNCTIONS or USER_FUNCOPERATE evicts the entry. Each of these tables also has
        /// a single-table class. Every instance builds its own dependency objects, so nothing is
        /// shared with those classes.
        /// </summary>
        public ModuleList()
            : base(ConfigurationManager.AppSettings["shopdb"], "USER_USERGROUP,USERGROUP,FUNCTIONS,USER_FUNCOPERATE")
        {
        }
    }
    /// <summary>
    /// //规格表1缓存
    /// </summary>
    public class GUIGE1 : TableDependency
    {
        public GUIGE1()
            : base(ConfigurationManager.AppSettings["shopdb"], "GUIGE1")
        {
        }
    }
    /// <summary>
    /// //一级大区表
    /// </summary>
    public class GROUP1 : TableDependency
    {
        public GROUP1()
            : base(ConfigurationManager.AppSettings["shopdb"], "GROUP1")
        {
        }
    }
    /// <summary>
    /// //功能菜单表
    /// </summary>
    public class FUNCTIONS : TableDependency
    {
        /// <summary>
        /// Watches FUNCTIONS alone, and the same table is also covered inside ModuleList.
        /// </summary>
        public FUNCTIONS()
            : base(ConfigurationManager.AppSettings["shopdb"], "FUNCTIONS")
        {
        }
    }
    /// <summary>
    /// 分类属性表1缓存
    /// </summary>
    public class FJSX1 : TableDependency
    {
        public FJSX1()
            : base(ConfigurationManager.AppSettings["shopdb"], "FJSX1")
        {
        }
    }
    /// <summary>
    /// 毛利率调账单缓存依赖项
    /// </summary>
    public class MarginAdjust : TableDependency
    {
        /// <summary>
        /// Watches MarginAdjust through the literal entry. MarginAdjustDetail is a separate class.
        /// </summary>
        public MarginAdjust()
            : base("Rallavio_Shop", "MarginAdjust")
        {
        }
    }
    /// <summary>
    /// //城市省市
    /// </summary>
    public class City : TableDependency
    {
        public City()
            : base(ConfigurationManager.AppSettings["shopdb"], "City")
        {
        }
    }
}
namespace TableCacheDependency.TaoBao
{
    /// <summary>
    /// TB_XSJRD_SP表缓存
    /// </summary>
    public class TB_XSJRD_SP : TableDependency
    {
        /// <summary>
        /// One of the five TB_XSJRD-family classes, and it watches only TB_XSJRD_SP.
        /// </summary>
        public TB_XSJRD_SP()
            : base("Rallavio_Shop", "TB_XSJRD_SP")
        { }
    }
    /// <summary>
    /// TB_XSJRD_MJ表缓存
    /// </summary>
    public class TB_XSJRD_MJ : TableDependency
    {
        public TB_XSJRD_MJ()
            : base("Rallavio_Shop", "TB_XSJRD_MJ")
        { }
    }
}
namespace TableCacheDependency
{
    /// <summary>
    /// //积分表缓存依赖项
    /// </summary>
    public class POSJS : TableDependency
    {
        /// <summary>
        /// Watches POSJS through the shopdb entry.
        /// </summary>
        public POSJS()
            : base(ConfigurationManager.AppSettings["shopdb"], "POSJS")
        {
        }
    }
    /// <summary>
    /// 现付转月结(明细-赠品)缓存依赖项
    /// </summary>
    public class CXFAD8MX2 : TableDependency
    {
        public CXFAD8MX2()
            : base(ConfigurationManager.AppSettings["shopdb"], "CXFAD8MX2")
        {
        }
    }
    /// <summary>
    /// 储值卡转赠卡明细缓存依赖项
    /// </summary>
    public class CZKZCDMX : TableDependency
    {
        /// <summary>
        /// Watches CZKZCDMX only, so changes to CZKZCD do not reach entries bound here.
        /// </summary>
        public CZKZCDMX()
            : base("Rallavio_Shop", "CZKZCDMX")
        {
        }
    }
    /// <summary>
    /// //V_DUDS视图缓存依赖项
    /// </summary>
    public class V_DUDS : TableDependency
    {
        public V_DUDS()
            : base(ConfigurationManager.AppSettings["shopdb"], "V_DUDS")
        {
        }
    }
}
namespace TableCacheDependency.TaoBao
{
    /// <summary>
    /// TB_SXLINK表缓存依赖项
    /// </summary>
    public class TB_SXLINK : TableDependency
    {
        /// <summary>
        /// Watches TB_SXLINK through the literal entry of this namespace.
        /// </summary>
        public TB_SXLINK()
            : base("Rallavio_Shop", "TB_SXLINK")
        {
        }
    }
}
namespace TableCacheDependency
{
    /// <summary>
    /// //支付宝账单导入明细缓存依赖项
    /// </summary>
    public class IMPORTBILL_ALIPAYDETAIL : TableDependency
    {
        /// <summary>
        /// Uses the literal shop_test entry, the same as IMPORTBILL. Both are unaffected by the
        /// shopdb setting.
        /// </summary>
        public IMPORTBILL_ALIPAYDETAIL()
            : base("shop_test", "IMPORTBILL_ALIPAYDETAIL")
        {
        }
    }
    /// <summary>
    /// //订单处理方式表
    /// </summary>
    public class DEALTYPE : TableDependency
    {
        public DEALTYPE()
            : base(ConfigurationManager.AppSettings["shopdb"], "DEALTYPE")
        {
        }
    }
    /// <summary>
    /// 现付转月结(明细)缓存依赖项
    /// </summary>
    public class CXFAD8MX1 : TableDependency
    {
        public CXFAD8MX1()
            : base(ConfigurationManager.AppSettings["shopdb"], "CXFAD8MX1")
        {
        }
    }
    /// <summary>
    /// 客户类型调整单明细缓存依赖项
    /// </summary>
    public class CustomerTypeChangeDocDetail : TableDependency
    {
        /// <summary>
        /// Watches CustomerTypeChangeDocDetail through the literal entry.
        /// </summary>
        public CustomerTypeChangeDocDetail()
            : base("Rallavio_Shop", "CustomerTypeChangeDocDetail")
        {
        }
    }
    /// <summary>
    /// 离圈客户明细缓存依赖项
    /// </summary>
    public class LIQUAN_CUSTOMER : TableDependency
    {
        public LIQUAN_CUSTOMER()
            : base("Rallavio_Shop", "LIQUAN_CUSTOMER")
        {
        }
    }
    /// <summary>
    /// //商品关联表
    /// </summary>
    public class COMMODITY_LINK : TableDependency
    {
        public COMMODITY_LINK()
            : base(ConfigurationManager.AppSettings["shopdb"], "COMMODITY_LINK")
        {
        }
    }
    /// <summary>
    /// //货号换货调账单明细
    /// </summary>
    public class BADETAIL : TableDependency
    {
        public BADETAIL()
            : base(ConfigurationManager.AppSettings["shopdb"], "BADETAIL")
        {
        }
    }
}
namespace TableCacheDependency.TaoBao
{
    /// <summary>
    /// TB_URL表缓存依赖项
    /// </summary>
    public class TB_URL : TableDependency
    {
        public TB_URL()
            : base("Rallavio_Shop", "TB_URL")
        {
        }
    }
    /// <summary>
    /// TB_LMSX表缓存依赖项
    /// </summary>
    public class TB_LMSX : TableDependency
    {
        /// <summary>
        /// Watches TB_LMSX alone. TB_LMSX_NR is a separate class.
        /// </summary>
        public TB_LMSX()
            : base("Rallavio_Shop", "TB_LMSX")
        {
        }
    }
    /// <summary>
    /// TB_DIQU表缓存依赖项
    /// </summary>
    public class TB_DIQU : TableDependency
    {
        public TB_DIQU()
            : base("Rallavio_Shop", "TB_DIQU")
        {
        }
    }
}
namespace TableCacheDependency
{
    /// <summary>
    /// //系统参数表缓存依赖项
    /// </summary>
    public class SYSPARAM : TableDependency
    {
        /// <summary>
        /// Watches SYSPARAM through the shopdb entry.
        /// </summary>
        public SYSPARAM()
            : base(ConfigurationManager.AppSettings["shopdb"], "SYSPARAM")
        {
        }
    }
    /// <summary>
    /// //状态类型表
    /// </summary>
    public class STATETYPE : TableDependency
    {
        public STATETYPE()
            : base(ConfigurationManager.AppSettings["shopdb"], "STATETYPE")
        {
        }
    }
    /// <summary>
    /// 送货单明细
    /// </summary>
    public class SENDDOCDETAIL : TableDependency
    {
        /// <summary>
        /// Watches SENDDOCDETAIL through the shopdb entry. SENDDOC has its own class.
        /// </summary>
        public SENDDOCDETAIL()
            : base(ConfigurationManager.AppSettings["shopdb"], "SENDDOCDETAIL")
        {
        }
    }
    /// <summary>
    /// //支付宝账单导入单据表缓存依赖项
    /// </summary>
    public class IMPORTBILL : TableDependency
    {
        /// <summary>
        /// Passes the literal shop_test entry for IMPORTBILL.
        /// </summary>
        public IMPORTBILL()
            : base("shop_test", "IMPORTBILL")
        {
        }
    }
    /// <summary>
    /// //折扣调账单缓存依赖项
    /// </summary>
    public class DISCADJUST : TableDependency
    {
        /// <summary>
        /// Passes the literal shop_test entry for DISCADJUST.
        /// </summary>
        public DISCADJUST()
            : base("shop_test", "DISCADJUST")
        {
        }
    }
    /// <summary>
    /// 积分流水表
    /// </summary>
    public class IntegralWasteBook : TableDependency
    {
        public IntegralWasteBook()
            : base(ConfigurationManager.AppSettings["shopdb"], "IntegralWasteBook")
        {
        }
    }
    /// <summary>
    /// //提现方式缓存依赖项
    /// </summary>
    public class CashWithdrawType : TableDependency
    {
        /// <summary>
        /// Watches CashWithdrawType through the literal entry.
        /// </summary>
        public CashWithdrawType()
            : base("Rallavio_Shop", "CashWithdrawType")
        {
        }
    }
    /// <summary>
    /// 配送站自采(子表)表缓存
    /// </summary>
    public class TMDZB : TableDependency
    {
        public TMDZB()
            : base(ConfigurationManager.AppSettings["shopdb"], "TMDZB")
        {
        }
    }
    /// <summary>
    /// 商品库存流水账
    /// </summary>
    public class SPKCB : TableDependency
    {
        /// <summary>
        /// Single-table dependency on SPKCB through the shopdb entry.
        /// </summary>
        public SPKCB()
            : base(ConfigurationManager.AppSettings["shopdb"], "SPKCB")
        {
        }
    }
    /// <summary>
    /// //经销商品单调价__商品明细表
    /// </summary>
    public class ProductsDPMX : TableDependency
    {
        public ProductsDPMX()
            : base("Rallavio_Shop", "ProductsDPMX")
        {
        }
    }
    /// <summary>
    /// //省份
    /// </summary>
    public class Province : TableDependency
    {
        public Province()
            : base(ConfigurationManager.AppSettings["shopdb"], "Province")
        {
        }
    }
    /// <summary>
    /// //出贷单明细表
    /// </summary>
    public class PAYDOCDETAIL : TableDependency
    {
        /// <summary>
        /// Watches PAYDOCDETAIL through the shopdb entry. PAYDOC and PAYDOCPAYDETAIL have their own
        /// classes.
        /// </summary>
        public PAYDOCDETAIL()
            : base(ConfigurationManager.AppSettings["shopdb"], "PAYDOCDETAIL")
        {
        }
    }
    /// <summary>
    /// //新闻资讯表
    /// </summary>
    public class NEWS : TableDependency
    {
        public NEWS()
            : base(ConfigurationManager.AppSettings["shopdb"], "NEWS")
        {
        }
    }
    /// <summary>
    /// EVALLEVEL缓存依赖项
    /// </summary>
    public class EVALLEVEL : TableDependency
    {
        public EVALLEVEL()
            : base(ConfigurationManager.AppSettings["shopdb"], "EVALLEVEL")
        {
        }
    }
    /// <summary>
    /// COMMODITY_EVAL缓存依赖项
    /// </summary>
    public class COMMODITY_EVAL : TableDependency
    {
        /// <summary>
        /// Watches COMMODITY_EVAL only. EVALLEVEL and EVAL_LEVEL are two separate classes with
        /// different table names.
        /// </summary>
        public COMMODITY_EVAL()
            : base(ConfigurationManager.AppSettings["shopdb"], "COMMODITY_EVAL")
        {
        }
    }
    /// <summary>
    /// //平台资金账户调整缓存依赖项
    /// </summary>
    public class BALANCEADJUST : TableDependency
    {
        public BALANCEADJUST()
            : base(ConfigurationManager.AppSettings["shopdb"], "BALANCEADJUST")
        {
        }
    }
        /// <summary>
        /// //分类属性表6缓存
        /// </summary>
        public class V_FJSX6 : TableDependency
    {
        /// <summary>
        /// Watches the name V_FJSX6, not FJSX6, through the shopdb entry. The two names are
        /// independent dependencies.
        /// </summary>
        public V_FJSX6()
            : base(ConfigurationManager.AppSettings["shopdb"], "V_FJSX6")
        {
        }
    }
    /// <summary>
    /// USERS表缓存依赖项
    /// </summary>
    public class USERS : TableDependency
    {
        /// <summary>
        /// Watches USERS alone. It is not one of the four tables in ModuleList.
        /// </summary>
        public USERS()
            : base(ConfigurationManager.AppSettings["shopdb"], "USERS")
        {
        }
    }
}
namespace TableCacheDependency.TaoBao
{
    /// <summary>
    /// TB_MUBANProps表缓存依赖项
    /// </summary>
    public class TB_MUBANProps : TableDependency
    {
        /// <summary>
        /// Watches TB_MUBANProps. This is a different table name from TB_MOBANProps, and each must
        /// exist and be enabled on its own.
        /// </summary>
        public TB_MUBANProps()
            : base("Rallavio_Shop", "TB_MUBANProps")
        {
        }
    }
    /// <summary>
    /// TB_GUIGE2表缓存依赖项
    /// </summary>
    public class TB_GUIGE2 : TableDependency
    {
        /// <summary>
        /// Watches TB_GUIGE2 through the literal entry. GUIGE2 in the root namespace uses shopdb
        /// instead.
        /// </summary>
        public TB_GUIGE2()
            : base("Rallavio_Shop", "TB_GUIGE2")
        {
        }
    }
}
namespace TableCacheDependency
{
    /// <summary>
    /// 搭配文章缓存依赖项
    /// </summary>
    public class CollocationArticle : TableDependency
    {
        public CollocationArticle()
            : base("Rallavio_Shop", "CollocationArticle")
        {
        }
    }
    /// <summary>
    /// //信用额调账单明细缓存依赖项
    /// </summary>
    public class CREDITADJUSTDETAIL : TableDependency
    {
        /// <summary>
        /// Uses the literal shop_test entry, the same as CREDITADJUST.
        /// </summary>
        public CREDITADJUSTDETAIL()
            : base("shop_test", "CREDITADJUSTDETAIL")
        {
        }
    }
    /// <summary>
    /// //分类属性表5缓存
    /// </summary>
    public class V_FJSX5 : TableDependency
    {
        public V_FJSX5()
            : base(ConfigurationManager.AppSettings["shopdb"], "V_FJSX5")
        {
        }
    }
}
namespace TableCacheDependency.TaoBao
{
    /// <summary>
    /// TB_GUIGE1表缓存依赖项
    /// </summary>
    public class TB_GUIGE1 : TableDependency
    {
        public TB_GUIGE1()
            : base("Rallavio_Shop", "TB_GUIGE1")
        {
        }
    }
}
namespace TableCacheDependency
{
    /// <summary>
    /// 商卡和分类的关系表缓存依赖项
    /// </summary>
    public class DPCategory : TableDependency
    {
        /// <summary>
        /// Watches DPCategory through the literal entry name.
        /// </summary>
        public DPCategory()
            : base("Rallavio_Shop", "DPCategory")
        {
        }
    }
    /// <summary>
    /// //会员评级表缓存依赖项
    /// </summary>
    public class EVAL_LEVEL : TableDependency
    {
        public EVAL_LEVEL()
            : base(ConfigurationManager.AppSettings["shopdb"], "EVAL_LEVEL")
        {
        }
    }
    /// <summary>
    /// 提现单明细缓存依赖项
    /// </summary>
    public class CashWithdrawDocDetails : TableDependency
    {
        public CashWithdrawDocDetails()
            : base("Rallavio_Shop", "CashWithdrawDocDetails")
        {
        }
    }
    /// <summary>
    /// //分类属性表4缓存
    /// </summary>
    public class V_FJSX4 : TableDependency
    {
        public V_FJSX4()
            : base(ConfigurationManager.AppSettings["shopdb"], "V_FJSX4")
        {
        }
    }
    /// <summary>
    /// //联系人费用表缓存依赖项
    /// </summary>
    public class TRANERCOST : TableDependency
    {
        /// <summary>
        /// Watches TRANERCOST through the shopdb entry.
        /// </summary>
        public TRANERCOST()
            : base(ConfigurationManager.AppSettings["shopdb"], "TRANERCOST")
        {
        }
    }
    /// <summary>
    /// //单位表
    /// </summary>
    public class DANWEI : TableDependency
    {
       
        /// <summary>
        /// Single-table dependency on DANWEI through the shopdb entry.
        /// </summary>
        public DANWEI()
            : base(ConfigurationManager.AppSettings["shopdb"], "DANWEI")
        {
        }
    }
    /// <summary>
    /// 客户偏好关系表,类别主表
    /// </summary>
    public class CustomerPreferenceMain : TableDependency
    {
        public CustomerPreferenceMain()
            : base("Rallavio_Shop", "CustomerPreferenceMain")
        {
        }
    }
    /// <summary>
    /// //V_WORTH视图缓存依赖项
    /// </summary>
    public class V_WORTH : TableDependency
    {
        public V_WORTH()
            : base(ConfigurationManager.AppSettings["shopdb"], "V_WORTH")
        {
        }
    }
    /// <summary>
    /// //分类属性表3缓存
    /// </summary>
    public class V_FJSX3 : TableDependency
    {
        public V_FJSX3()
            : base(ConfigurationManager.AppSettings["shopdb"], "V_FJSX3")
        {
        }
    }
}
namespace TableCacheDependency.TaoBao
{
    /// <summary>
    /// TB_BAOBEI表缓存依赖项
    /// </summary>
    public class TB_BAOBEI : TableDependency
    {
        /// <summary>
        /// Watches TB_BAOBEI through the literal entry of this namespace.
        /// </summary>
        public TB_BAOBEI()
            : base("Rallavio_Shop", "TB_BAOBEI")
        {
        }
    }
}
namespace TableCacheDependency
{
    /// <summary>
    /// 代金券详情缓存依赖项
    /// </summary>
    public class PresentCouponDetail : TableDependency
    {
        /// <summary>
        /// Watches PresentCouponDetail only. PresentCouponMain is covered separately.
        /// </summary>
        public PresentCouponDetail()
            : base("Rallavio_Shop", "PresentCouponDetail")
        {
        }
    }
    /// <summary>
    /// Builds a dependency on PAYDOC through the shopdb entry. Its two detail tables are watched by
    /// PAYDOCDETAIL and PAYDOCPAYDETAIL.
    /// </summary>
    public class PAYDOC : TableDependency
    {
        public PAYDOC()
            : base(ConfigurationManager.AppSettings["shopdb"], "PAYDOC")
        {
        }
    }
    /// <summary>
    /// Ad表缓存依赖项(广告)
    /// </summary>
    public class Ad : TableDependency
    {
        /// <summary>
        /// Watches Ad through the shopdb entry.
        /// </summary>
        public Ad()
            : base(ConfigurationManager.AppSettings["shopdb"], "Ad")
        {
        }
    }
    /// <summary>
    /// CMDDOWNDETAIL表缓存依赖项(商品下架单明细)
    /// </summary>
    public class CMDDOWNDETAIL : TableDependency
    {
        /// <summary>
        /// Watches CMDDOWNDETAIL through the shopdb entry. ProductUpDown is a separate class.
        /// </summary>
        public CMDDOWNDETAIL()
            : base(ConfigurationManager.AppSettings["shopdb"], "CMDDOWNDETAIL")
        {
        }
    }
    /// <summary>
    /// IntergalTypeSet表缓存依赖项(积分类型设置)
    /// </summary>
    public class IntergalTypeSet : TableDependency
    {
        /// <summary>
        /// Watches IntergalTypeSet by that exact name, which differs from InergalExtend and
        /// IntegralWasteBook. All three are independent dependencies.
        /// </summary>
        public IntergalTypeSet()
            : base(ConfigurationManager.AppSettings["shopdb"], "IntergalTypeSet")
        {
        }
    }
    /// <summary>
    /// ProductUpDown表缓存依赖项(商品上下架)
    /// </summary>
    public class ProductUpDown : TableDependency
    {
        /// <summary>
        /// Watches ProductUpDown alone through the shopdb entry, in the same way as the other
        /// single-table classes.
        /// </summary>
        public ProductUpDown()
            : base(ConfigurationManager.AppSettings["shopdb"], "ProductUpDown")
        {
        }
    }
}
