/*
 * Creates data-access objects by reflection, so the configured implementation assembly is chosen
 * by configuration instead of a compile-time type reference. The WebDAL app setting is read once
 * into a static field. Every factory method uses that one string twice: as the name of the
 * assembly to load and as the namespace prefix of the class to create. Each method adds a fixed
 * class name, builds the object with its public parameterless constructor and casts it to the
 * matching interface from IDAL. The methods keep no state between calls and can be called in any
 * order, and each successful call gives a new object.
 */
using System.Reflection;
using System.Configuration;

namespace DALFactory
{
    /// <summary>
    /// Holds no instance state. Every member is static and the only shared data is the configured
    /// name in path, so creating an instance of this class gives callers nothing to use.
    /// </summary>
    public class DataAccess
    {
        /// <summary>
        /// Read once, when the type is first initialized, from the appSettings section of the
        /// application's configuration file. Later changes to the setting are not picked up while
        /// this type stays loaded. A missing key gives null, and then Assembly.Load throws
        /// ArgumentNullException in every factory. The value must be both a loadable assembly name
        /// and the namespace of the implementation classes. For example, a value of "Sql" needs an
        /// assembly named Sql that contains a class Sql.BATYPE.
        /// </summary>
        private static readonly string path = ConfigurationManager.AppSettings["WebDAL"];

       /// <summary>
       /// Pattern followed by every factory below: join path to a fixed class name, load the
       /// assembly named by path, create that class, and cast the object to its IDAL interface.
       /// With WebDAL set to "Sql", this call asks assembly Sql for class Sql.BATYPE and returns it
       /// as IDAL.IBATYPE.
       /// </summary>
       public static IDAL.IBATYPE CreateBATYPE()
       {
           // CreateInstance needs the full, case-sensitive type name including its namespace. A
           // null path still gives the string ".BATYPE", but the load on the next line throws
           // before that string is used.
           string ClassNamespace = path + ".BATYPE";
           // Assembly.Load finds the assembly by display name through normal probing and throws
           // FileNotFoundException if none matches. Loading the same assembly again returns the
           // one already loaded, so calling it on every request does not read the file again.
           // CreateInstance returns null when no type has exactly this name. It throws
           // MissingMethodException when the type has no public parameterless constructor.
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           // A null from CreateInstance passes through this cast as null, so callers only notice a
           // missing class when they first use the result. A class that exists but does not
           // implement IBATYPE raises InvalidCastException here.
           return (IDAL.IBATYPE)objType;
       }
       /// <summary>
       /// Same as CreateBATYPE except for the suffix: it looks up path + ".BADETAIL" and casts the
       /// result to IBADETAIL.
       /// </summary>
       public static IDAL.IBADETAIL CreateBADETAIL()
       {
           string ClassNamespace = path + ".BADETAIL";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.IBADETAIL)objType;
       }
       /// <summary>
       /// Each call builds a new BALANCEADJUST object. Nothing is cached here, so two calls never
       /// share an instance, and neither do two threads.
       /// </summary>
       public static IDAL.IBALANCEADJUST CreateBALANCEADJUST()
       {
           string ClassNamespace = path + ".BALANCEADJUST";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.IBALANCEADJUST)objType;
       }
       /// <summary>
       /// The underscore is part of the type name, so the implementation class must be named
       /// USER_FUNCOPERATE exactly, in the namespace given by path.
       /// </summary>
       public static IDAL.IUSER_FUNCOPERATE CreateUSER_FUNCOPERATE()
       {
           string ClassNamespace = path + ".USER_FUNCOPERATE";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.IUSER_FUNCOPERATE)objType;
       }
       /// <summary>
       /// USER_USERGROUP and the USERGROUP class created below are looked up as separate classes.
       /// The suffix must match the whole name and is never matched as a prefix.
       /// </summary>
       public static IDAL.IUSER_USERGROUP CreateUSER_USERGROUP()
       {
           string ClassNamespace = path + ".USER_USERGROUP";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.IUSER_USERGROUP)objType;
       }
       /// <summary>
       /// Returns null, not an exception, when the configured assembly loads but contains no class
       /// named path + ".ORDERNOTE".
       /// </summary>
       public static IDAL.IORDERNOTE CreateORDERNOTE()
       {
           string ClassNamespace = path + ".ORDERNOTE";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.IORDERNOTE)objType;
       }
       /// <summary>
       /// Casts to IUSERGROUP. A class with this name that implements some other interface fails
       /// here with InvalidCastException.
       /// </summary>
       public static IDAL.IUSERGROUP CreateUSERGROUP()
       {
           string ClassNamespace = path + ".USERGROUP";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.IUSERGROUP)objType;
       }
       /// <summary>
       /// Looks up the CREDITADJUST class. CREDITADJUSTDETAIL further down is a separate lookup
       /// with its own interface.
       /// </summary>
       public static IDAL.ICREDITADJUST CreateCREDITADJUST()
       {
           string ClassNamespace = path + ".CREDITADJUST";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.ICREDITADJUST)objType;
       }
       /// <summary>
       /// Assembly.Load runs again on every call. After the first load the runtime returns the
       /// assembly it already has, so each call mainly costs the type lookup and the constructor.
       /// </summary>
       public static IDAL.IUSERPARAM CreateUSERPARAM()
       {
           string ClassNamespace = path + ".USERPARAM";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.IUSERPARAM)objType;
       }
       /// <summary>
       /// With WebDAL set to "Sql", the requested type is Sql.USERS. Sql.Users or Sql.users would
       /// not match, because the lookup is case-sensitive.
       /// </summary>
       public static IDAL.IUSERS CreateUSERS()
       {
           string ClassNamespace = path + ".USERS";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.IUSERS)objType;
       }
       /// <summary>
       /// The mixed case in SubStance must match the implementation class name letter for letter.
       /// </summary>
       public static IDAL.ISubStance CreateSubStance()
       {
           string ClassNamespace = path + ".SubStance";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.ISubStance)objType;
       }
       /// <summary>
       /// Looks up path + ".DISCADJUSTDETAIL". The DISCADJUST factory further down is a separate
       /// call, and neither factory calls the other.
       /// </summary>
       public static IDAL.IDISCADJUSTDETAIL CreateDISCADJUSTDETAIL()
       {
           string ClassNamespace = path + ".DISCADJUSTDETAIL";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.IDISCADJUSTDETAIL)objType;
       }
       /// <summary>
       /// An exception thrown by the implementation's parameterless constructor reaches the caller
       /// wrapped in a TargetInvocationException raised by CreateInstance.
       /// </summary>
       public static IDAL.IFUNCTION_OPERATION CreateFUNCTION_OPERATION()
       {
           string ClassNamespace = path + ".FUNCTION_OPERATION";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.IFUNCTION_OPERATION)objType;
       }
       /// <summary>
       /// FUNCTIONS and FUNCTION_OPERATION are independent lookups. Creating one neither creates
       /// nor needs the other.
       /// </summary>
       public static IDAL.IFUNCTIONS CreateFUNCTIONS()
       {
           string ClassNamespace = path + ".FUNCTIONS";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.IFUNCTIONS)objType;
       }
       /// <summary>
       /// Creates the OPERATION class under path without passing any constructor arguments, then
       /// casts it to IOPERATION.
       /// </summary>
       public static IDAL.IOPERATION CreateOPERATION()
       {
           string ClassNamespace = path + ".OPERATION";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.IOPERATION)objType;
       }
       /// <summary>
       /// The ORDERDETAIL object is built on its own. This method makes no link to any ORDERDOC or
       /// ORDERNOTE instance.
       /// </summary>
       public static IDAL.IORDERDETAIL CreateORDERDETAIL()
       {
           string ClassNamespace = path + ".ORDERDETAIL";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.IORDERDETAIL)objType;
       }
       /// <summary>
       /// Looks up the ORDERFROM class under the configured namespace, spelled exactly as written
       /// here.
       /// </summary>
       public static IDAL.IORDERFROM CreateORDERFROM()
       {
           string ClassNamespace = path + ".ORDERFROM";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.IORDERFROM)objType;
       }
       /// <summary>
       /// None of these factories catches exceptions, so a failure to load the assembly or create
       /// SYSLOG reaches the caller unchanged.
       /// </summary>
       public static IDAL.ISYSLOG CreateSYSLOG()
       {
           string ClassNamespace = path + ".SYSLOG";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.ISYSLOG)objType;
       }
       /// <summary>
       /// GUIGE1 and GUIGE2 are separate classes with separate interfaces, each created by its own
       /// call.
       /// </summary>
       public static IDAL.IGUIGE1 CreateGUIGE1()
       {
           string ClassNamespace = path + ".GUIGE1";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.IGUIGE1)objType;
       }
       /// <summary>
       /// The digit is part of the class name, so GROUP1 and GROUP2 are two unrelated lookups.
       /// </summary>
       public static IDAL.IGROUP1 CreateGROUP1()
       {
           string ClassNamespace = path + ".GROUP1";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.IGROUP1)objType;
       }
       /// <summary>
       /// Second of the numbered GUIGE pair. It behaves like CreateGUIGE1 but uses the suffix
       /// ".GUIGE2".
       /// </summary>
       public static IDAL.IGUIGE2 CreateGUIGE2()
       {
           string ClassNamespace = path + ".GUIGE2";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.IGUIGE2)objType;
       }
       /// <summary>
       /// Counterpart to CreateGROUP1 for class GROUP2 and interface IGROUP2.
       /// </summary>
       public static IDAL.IGROUP2 CreateGROUP2()
       {
           string ClassNamespace = path + ".GROUP2";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.IGROUP2)objType;
       }
       /// <summary>
       /// The result is typed only as IDANWEI, so callers can reach members specific to the
       /// implementation only by casting again.
       /// </summary>
       public static IDAL.IDANWEI CreateDANWEI()
       {
           string ClassNamespace = path + ".DANWEI";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.IDANWEI)objType;
       }
       /// <summary>
       /// With WebDAL set to "Sql", creates Sql.PINPAI and returns it as IPINPAI, or returns null
       /// if that class does not exist.
       /// </summary>
       public static IDAL.IPINPAI CreatePINPAI()
       {
           string ClassNamespace = path + ".PINPAI";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.IPINPAI)objType;
       }
       /// <summary>
       /// The assembly name and the namespace both come from the one setting, so the class for
       /// JIJIE must live in a namespace spelled exactly like its assembly.
       /// </summary>
       public static IDAL.IJIJIE CreateJIJIE()
       {
           string ClassNamespace = path + ".JIJIE";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.IJIJIE)objType;
       }
       /// <summary>
       /// Like every factory here it reads path, never the configuration itself, so the setting is
       /// read only once for the type's lifetime.
       /// </summary>
       public static IDAL.IDALEI CreateDALEI()
       {
           string ClassNamespace = path + ".DALEI";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.IDALEI)objType;
       }
       /// <summary>
       /// First of six numbered FJSX factories. They differ only in the digit added to the type
       /// name and to the interface.
       /// </summary>
       public static IDAL.IFJSX1 CreateFJSX1()
       {
           string ClassNamespace = path + ".FJSX1";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.IFJSX1)objType;
       }
       /// <summary>
       /// Uses the suffix ".FJSX2" and casts to IFJSX2, with no link to the FJSX1 object.
       /// </summary>
       public static IDAL.IFJSX2 CreateFJSX2()
       {
           string ClassNamespace = path + ".FJSX2";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.IFJSX2)objType;
       }
       /// <summary>
       /// Uses the suffix ".FJSX3" and casts to IFJSX3. It shares no state with the other FJSX
       /// objects.
       /// </summary>
       public static IDAL.IFJSX3 CreateFJSX3()
       {
           string ClassNamespace = path + ".FJSX3";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.IFJSX3)objType;
       }
       /// <summary>
       /// Uses the suffix ".FJSX4". If the assembly has only some of the FJSX classes, this call
       /// returns null for a missing one and raises no error.
       /// </summary>
       public static IDAL.IFJSX4 CreateFJSX4()
       {
           string ClassNamespace = path + ".FJSX4";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.IFJSX4)objType;
       }
       /// <summary>
       /// Uses the suffix ".FJSX5" and casts to IFJSX5. It creates one new object per call.
       /// </summary>
       public static IDAL.IFJSX5 CreateFJSX5()
       {
           string ClassNamespace = path + ".FJSX5";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.IFJSX5)objType;
       }
       /// <summary>
       /// Last of the FJSX series, with the suffix ".FJSX6". The V_FJSX series further down looks
       /// up different classes.
       /// </summary>
       public static IDAL.IFJSX6 CreateFJSX6()
       {
           string ClassNamespace = path + ".FJSX6";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.IFJSX6)objType;
       }
       /// <summary>
       /// The type name Jet is mixed case and must match the implementation class exactly.
       /// </summary>
       public static IDAL.IJet CreateJet()
       {
           string ClassNamespace = path + ".Jet";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.IJet)objType;
       }
       /// <summary>
       /// Looks up SHANGPIN. TYLX_SHANGPIN and RECODESHANGPIN below are separate classes even
       /// though part of their names is the same.
       /// </summary>
       public static IDAL.ISHANGPIN CreateSHANGPIN()
       {
           string ClassNamespace = path + ".SHANGPIN";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.ISHANGPIN)objType;
       }
       /// <summary>
       /// Looks up path + ".TMDZB", so with WebDAL set to "Sql" it asks for Sql.TMDZB.
       /// </summary>
       public static IDAL.ITMDZB CreateTMDZB()
       {
           string ClassNamespace = path + ".TMDZB";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.ITMDZB)objType;
       }
       /// <summary>
       /// EVAL_LEVEL and the EVALLEVEL class below differ only by the underscore and are looked up
       /// as two different classes.
       /// </summary>
       public static IDAL.IEVAL_LEVEL CreateEVAL_LEVEL()
       {
           string ClassNamespace = path + ".EVAL_LEVEL";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.IEVAL_LEVEL)objType;
       }
       /// <summary>
       /// Looks up DEALTYPE and casts it to IDEALTYPE. It returns null if the class does not exist.
       /// </summary>
       public static IDAL.IDEALTYPE CreateDEALTYPE()
       {
           string ClassNamespace = path + ".DEALTYPE";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.IDEALTYPE)objType;
       }
       /// <summary>
       /// Looks up TRANER. TRANERCOST further down is a separate class with its own interface.
       /// </summary>
       public static IDAL.ITRANER CreateTRANER()
       {
           string ClassNamespace = path + ".TRANER";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.ITRANER)objType;
       }
       /// <summary>
       /// Looks up STATETYPE. A class of that name that does not implement ISTATETYPE throws on the
       /// cast.
       /// </summary>
       public static IDAL.ISTATETYPE CreateSTATETYPE()
       {
           string ClassNamespace = path + ".STATETYPE";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.ISTATETYPE)objType;
       }
       /// <summary>
       /// Looks up SYSPARAM. The USERPARAM class above is a separate class and interface.
       /// </summary>
       public static IDAL.ISYSPARAM CreateSYSPARAM()
       {
           string ClassNamespace = path + ".SYSPARAM";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.ISYSPARAM)objType;
       }
       /// <summary>
       /// First of six numbered AUTOPROP factories. Each pairs class AUTOPROPn with interface
       /// IAUTOPROPn, for n from 1 to 6.
       /// </summary>
       public static IDAL.IAUTOPROP1 CreateAUTOPROP1()
       {
           string ClassNamespace = path + ".AUTOPROP1";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.IAUTOPROP1)objType;
       }
       /// <summary>
       /// Uses the suffix ".AUTOPROP2" and returns a new IAUTOPROP2 on each call.
       /// </summary>
       public static IDAL.IAUTOPROP2 CreateAUTOPROP2()
       {
           string ClassNamespace = path + ".AUTOPROP2";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.IAUTOPROP2)objType;
       }
       /// <summary>
       /// Uses the suffix ".AUTOPROP3" and returns a new IAUTOPROP3 on each call.
       /// </summary>
       public static IDAL.IAUTOPROP3 CreateAUTOPROP3()
       {
           string ClassNamespace = path + ".AUTOPROP3";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.IAUTOPROP3)objType;
       }
       /// <summary>
       /// Uses the suffix ".AUTOPROP4" and returns a new IAUTOPROP4 on each call.
       /// </summary>
       public static IDAL.IAUTOPROP4 CreateAUTOPROP4()
       {
           string ClassNamespace = path + ".AUTOPROP4";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.IAUTOPROP4)objType;
       }
       /// <summary>
       /// Uses the suffix ".AUTOPROP5" and returns a new IAUTOPROP5 on each call.
       /// </summary>
       public static IDAL.IAUTOPROP5 CreateAUTOPROP5()
       {
           string ClassNamespace = path + ".AUTOPROP5";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.IAUTOPROP5)objType;
       }
       /// <summary>
       /// Uses the suffix ".AUTOPROP6", the last of the AUTOPROP series.
       /// </summary>
       public static IDAL.IAUTOPROP6 CreateAUTOPROP6()
       {
           string ClassNamespace = path + ".AUTOPROP6";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.IAUTOPROP6)objType;
       }
       /// <summary>
       /// Looks up COMMODITY_EVAL. COMMODITY_LINK further down starts with the same text but is a
       /// different class.
       /// </summary>
       public static IDAL.ICOMMODITY_EVAL CreateCOMMODITY_EVAL()
       {
           string ClassNamespace = path + ".COMMODITY_EVAL";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.ICOMMODITY_EVAL)objType;
       }
       /// <summary>
       /// Looks up EVALLEVEL, without the underscore, which is not the class that CreateEVAL_LEVEL
       /// returns.
       /// </summary>
       public static IDAL.IEVALLEVEL CreateEVALLEVEL()
       {
           string ClassNamespace = path + ".EVALLEVEL";
           object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
           return (IDAL.IEVALLEVEL)objType;
       }
       /// <summary>
       /// With WebDAL set to "Sql", the full name requested is Sql.BUYPOCKETDETAIL.
       /// </summary>
       public static IDAL.IBUYPOCKETDETAIL CreateBUYPOCKETDETAIL()
       {
            string ClassNamespace = path + ".BUYPOCKETDETAIL";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IBUYPOCKETDETAIL)objType;
       }
       /// <summary>
       /// The V_ prefix is part of the class name. V_CUSTOMER_ADDRESS, V_CUSTOMER and
       /// V_CUSTOMER_AUTO are three separate lookups.
       /// </summary>
       public static IDAL.IV_CUSTOMER_ADDRESS CreateV_CUSTOMER_ADDRESS()
       {
            string ClassNamespace = path + ".V_CUSTOMER_ADDRESS";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IV_CUSTOMER_ADDRESS)objType;
       }
       /// <summary>
       /// City is mixed case and must match the implementation class exactly.
       /// </summary>
       public static IDAL.ICity CreateCity()
       {
            string ClassNamespace = path + ".City";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.ICity)objType;
       }
       /// <summary>
       /// Looks up Area. Province and City have their own factories, and this method does not link
       /// them to this object.
       /// </summary>
       public static IDAL.IArea CreateArea()
       {
            string ClassNamespace = path + ".Area";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IArea)objType;
       }
       /// <summary>
       /// Looks up ORDERDOC and returns a new IORDERDOC, unrelated to any ORDERDETAIL object
       /// created elsewhere.
       /// </summary>
       public static IDAL.IORDERDOC CreateORDERDOC()
       {
            string ClassNamespace = path + ".ORDERDOC";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IORDERDOC)objType;
       }
       /// <summary>
       /// Looks up PAYDETAIL. PAYDOCPAYDETAIL and RETURNDOCPAYDETAIL are different classes with
       /// their own factories.
       /// </summary>
       public static IDAL.IPAYDETAIL CreatePAYDETAIL()
       {
            string ClassNamespace = path + ".PAYDETAIL";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IPAYDETAIL)objType;
       }
       /// <summary>
       /// Looks up CMDDOWNDETAIL under path and casts it to ICMDDOWNDETAIL.
       /// </summary>
       public static IDAL.ICMDDOWNDETAIL CreateCMDDOWNDETAIL()
       {
            string ClassNamespace = path + ".CMDDOWNDETAIL";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.ICMDDOWNDETAIL)objType;
       }
       /// <summary>
       /// The name must match as a whole, so a class named V_CUSTOMER_ADDRESS never satisfies this
       /// lookup for V_CUSTOMER.
       /// </summary>
       public static IDAL.IV_CUSTOMER CreateV_CUSTOMER()
       {
            string ClassNamespace = path + ".V_CUSTOMER";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IV_CUSTOMER)objType;
       }
       /// <summary>
       /// Looks up SENDDOC. The SENDDOCDETAIL class below is created by a separate call.
       /// </summary>
       public static IDAL.ISENDDOC CreateSENDDOC()
       {
            string ClassNamespace = path + ".SENDDOC";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.ISENDDOC)objType;
       }
       /// <summary>
       /// Looks up SENDDOCDETAIL and returns null if only SENDDOC exists in the assembly.
       /// </summary>
       public static IDAL.ISENDDOCDETAIL CreateSENDDOCDETAIL()
       {
            string ClassNamespace = path + ".SENDDOCDETAIL";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.ISENDDOCDETAIL)objType;
       }
       /// <summary>
       /// Looks up V_CARSET under path and casts it to IV_CARSET.
       /// </summary>
       public static IDAL.IV_CARSET CreateV_CARSET()
       {
            string ClassNamespace = path + ".V_CARSET";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IV_CARSET)objType;
       }
       /// <summary>
       /// Looks up SPKCB. With WebDAL set to "Sql" the requested type is Sql.SPKCB.
       /// </summary>
       public static IDAL.ISPKCB CreateSPKCB()
       {
            string ClassNamespace = path + ".SPKCB";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.ISPKCB)objType;
       }
       /// <summary>
       /// Looks up POSJS and casts it to IPOSJS. The constructor is called with no arguments.
       /// </summary>
       public static IDAL.IPOSJS CreatePOSJS()
       {
            string ClassNamespace = path + ".POSJS";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IPOSJS)objType;
       }
       /// <summary>
       /// Looks up V_VIPSET. V_VIP_ACCOUNT below is a different class.
       /// </summary>
       public static IDAL.IV_VIPSET CreateV_VIPSET()
       {
            string ClassNamespace = path + ".V_VIPSET";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IV_VIPSET)objType;
       }
       /// <summary>
       /// Looks up PAYDOC. PAYDOCDETAIL and PAYDOCPAYDETAIL are created by their own factories.
       /// </summary>
       public static IDAL.IPAYDOC CreatePAYDOC()
       {
            string ClassNamespace = path + ".PAYDOC";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IPAYDOC)objType;
       }
       /// <summary>
       /// Start of a run of V_ factories, V_EDUCATION through V_KNOWS. They follow the same pattern
       /// and differ only in their suffixes.
       /// </summary>
       public static IDAL.IV_EDUCATION CreateV_EDUCATION()
       {
            string ClassNamespace = path + ".V_EDUCATION";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IV_EDUCATION)objType;
       }
       /// <summary>
       /// Uses the suffix ".V_OCCUPATION" and casts to IV_OCCUPATION.
       /// </summary>
       public static IDAL.IV_OCCUPATION CreateV_OCCUPATION()
       {
            string ClassNamespace = path + ".V_OCCUPATION";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IV_OCCUPATION)objType;
       }
       /// <summary>
       /// Uses the suffix ".V_MARRY" and casts to IV_MARRY.
       /// </summary>
       public static IDAL.IV_MARRY CreateV_MARRY()
       {
            string ClassNamespace = path + ".V_MARRY";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IV_MARRY)objType;
       }
       /// <summary>
       /// Uses the suffix ".V_EARNING" and casts to IV_EARNING.
       /// </summary>
       public static IDAL.IV_EARNING CreateV_EARNING()
       {
            string ClassNamespace = path + ".V_EARNING";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IV_EARNING)objType;
       }
       /// <summary>
       /// Uses the suffix ".V_WORTH" and casts to IV_WORTH.
       /// </summary>
       public static IDAL.IV_WORTH CreateV_WORTH()
       {
            string ClassNamespace = path + ".V_WORTH";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IV_WORTH)objType;
       }
       /// <summary>
       /// Uses the suffix ".V_DUDS" and casts to IV_DUDS.
       /// </summary>
       public static IDAL.IV_DUDS CreateV_DUDS()
       {
            string ClassNamespace = path + ".V_DUDS";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IV_DUDS)objType;
       }
       /// <summary>
       /// Uses the suffix ".V_KNOWS", the last of this V_ run.
       /// </summary>
       public static IDAL.IV_KNOWS CreateV_KNOWS()
       {
            string ClassNamespace = path + ".V_KNOWS";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IV_KNOWS)objType;
       }
       /// <summary>
       /// V_FJSX1 through V_FJSX6 pair with the interfaces IV_FJSX1 through IV_FJSX6. None of them
       /// returns the FJSX objects built above.
       /// </summary>
       public static IDAL.IV_FJSX1 CreateV_FJSX1()
       {
            string ClassNamespace = path + ".V_FJSX1";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IV_FJSX1)objType;
       }
       /// <summary>
       /// Uses the suffix ".V_FJSX2" and casts to IV_FJSX2.
       /// </summary>
       public static IDAL.IV_FJSX2 CreateV_FJSX2()
       {
            string ClassNamespace = path + ".V_FJSX2";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IV_FJSX2)objType;
       }
       /// <summary>
       /// Uses the suffix ".V_FJSX3" and casts to IV_FJSX3.
       /// </summary>
       public static IDAL.IV_FJSX3 CreateV_FJSX3()
       {
            string ClassNamespace = path + ".V_FJSX3";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IV_FJSX3)objType;
       }
       /// <summary>
       /// Uses the suffix ".V_FJSX4" and casts to IV_FJSX4.
       /// </summary>
       public static IDAL.IV_FJSX4 CreateV_FJSX4()
       {
            string ClassNamespace = path + ".V_FJSX4";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IV_FJSX4)objType;
       }
       /// <summary>
       /// Uses the suffix ".V_FJSX5" and casts to IV_FJSX5.
       /// </summary>
       public static IDAL.IV_FJSX5 CreateV_FJSX5()
       {
            string ClassNamespace = path + ".V_FJSX5";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IV_FJSX5)objType;
       }
       /// <summary>
       /// Uses the suffix ".V_FJSX6", the last of the V_FJSX series.
       /// </summary>
       public static IDAL.IV_FJSX6 CreateV_FJSX6()
       {
            string ClassNamespace = path + ".V_FJSX6";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IV_FJSX6)objType;
       }
       /// <summary>
       /// Province is mixed case. With WebDAL set to "Sql" the requested type is Sql.Province.
       /// </summary>
       public static IDAL.IProvince CreateProvince()
       {
            string ClassNamespace = path + ".Province";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IProvince)objType;
       }
       /// <summary>
       /// Looks up PAYTYPE and casts it to IPAYTYPE.
       /// </summary>
       public static IDAL.IPAYTYPE CreatePAYTYPE()
       {
            string ClassNamespace = path + ".PAYTYPE";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IPAYTYPE)objType;
       }
       /// <summary>
       /// Looks up V_CUSTOMER_AUTO, a class separate from V_CUSTOMER.
       /// </summary>
       public static IDAL.IV_CUSTOMER_AUTO CreateV_CUSTOMER_AUTO()
       {
            string ClassNamespace = path + ".V_CUSTOMER_AUTO";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IV_CUSTOMER_AUTO)objType;
       }
       /// <summary>
       /// Looks up PAYDOCPAYDETAIL. The whole string must match, so a class named PAYDOCDETAIL or
       /// PAYDETAIL does not satisfy it.
       /// </summary>
       public static IDAL.IPAYDOCPAYDETAIL CreatePAYDOCPAYDETAIL()
       {
            string ClassNamespace = path + ".PAYDOCPAYDETAIL";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IPAYDOCPAYDETAIL)objType;
       }
       /// <summary>
       /// Looks up PAYDOCDETAIL and casts it to IPAYDOCDETAIL.
       /// </summary>
       public static IDAL.IPAYDOCDETAIL CreatePAYDOCDETAIL()
       {
            string ClassNamespace = path + ".PAYDOCDETAIL";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IPAYDOCDETAIL)objType;
       }
       /// <summary>
       /// Looks up V_COLLECT and returns a new IV_COLLECT on each call.
       /// </summary>
       public static IDAL.IV_COLLECT CreateV_COLLECT()
       {
            string ClassNamespace = path + ".V_COLLECT";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IV_COLLECT)objType;
       }
       /// <summary>
       /// Looks up RETURNDOC. RETURNTYPE and RETURNDOCPAYDETAIL below are separate lookups.
       /// </summary>
       public static IDAL.IRETURNDOC CreateRETURNDOC()
       {
            string ClassNamespace = path + ".RETURNDOC";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IRETURNDOC)objType;
       }
       /// <summary>
       /// Looks up COMMODITY_LINK and casts it to ICOMMODITY_LINK.
       /// </summary>
       public static IDAL.ICOMMODITY_LINK CreateCOMMODITY_LINK()
       {
            string ClassNamespace = path + ".COMMODITY_LINK";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.ICOMMODITY_LINK)objType;
       }
       /// <summary>
       /// NewType is mixed case and is a different class from NEWS below.
       /// </summary>
       public static IDAL.INewType CreateNewType()
       {
            string ClassNamespace = path + ".NewType";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.INewType)objType;
       }
       /// <summary>
       /// Looks up NEWS and casts it to INEWS.
       /// </summary>
       public static IDAL.INEWS CreateNEWS()
       {
            string ClassNamespace = path + ".NEWS";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.INEWS)objType;
       }
       /// <summary>
       /// Looks up TRANERCOST, which is not the TRANER class created above.
       /// </summary>
       public static IDAL.ITRANERCOST CreateTRANERCOST()
       {
            string ClassNamespace = path + ".TRANERCOST";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.ITRANERCOST)objType;
       }
       /// <summary>
       /// Looks up COSTCITY and casts it to ICOSTCITY.
       /// </summary>
       public static IDAL.ICOSTCITY CreateCOSTCITY()
       {
            string ClassNamespace = path + ".COSTCITY";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.ICOSTCITY)objType;
       }
       /// <summary>
       /// Looks up IMPORTBILL. IMPORTBILL_ALIPAYDETAIL below is a separate class.
       /// </summary>
       public static IDAL.IIMPORTBILL CreateIMPORTBILL()
       {
            string ClassNamespace = path + ".IMPORTBILL";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IIMPORTBILL)objType;
       }
       /// <summary>
       /// The whole string IMPORTBILL_ALIPAYDETAIL, underscore included, must be the class name
       /// under path.
       /// </summary>
       public static IDAL.IIMPORTBILL_ALIPAYDETAIL CreateIMPORTBILL_ALIPAYDETAIL()
       {
            string ClassNamespace = path + ".IMPORTBILL_ALIPAYDETAIL";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IIMPORTBILL_ALIPAYDETAIL)objType;
       }
       /// <summary>
       /// Looks up V_VIP_ACCOUNT, which is not the V_VIPSET class.
       /// </summary>
       public static IDAL.IV_VIP_ACCOUNT CreateV_VIP_ACCOUNT()
       {
            string ClassNamespace = path + ".V_VIP_ACCOUNT";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IV_VIP_ACCOUNT)objType;
       }
       /// <summary>
       /// Looks up CREDITADJUSTDETAIL. It is created without any reference to the CREDITADJUST
       /// object.
       /// </summary>
       public static IDAL.ICREDITADJUSTDETAIL CreateCREDITADJUSTDETAIL()
       {
            string ClassNamespace = path + ".CREDITADJUSTDETAIL";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.ICREDITADJUSTDETAIL)objType;
       }
       /// <summary>
       /// Looks up RETURNTYPE and casts it to IRETURNTYPE.
       /// </summary>
       public static IDAL.IRETURNTYPE CreateRETURNTYPE()
       {
            string ClassNamespace = path + ".RETURNTYPE";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IRETURNTYPE)objType;
       }
       /// <summary>
       /// Looks up DISCADJUST. DISCADJUSTDETAIL above has its own factory.
       /// </summary>
       public static IDAL.IDISCADJUST CreateDISCADJUST()
       {
            string ClassNamespace = path + ".DISCADJUST";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IDISCADJUST)objType;
       }
       /// <summary>
       /// Looks up RETURNDOCPAYDETAIL and casts it to IRETURNDOCPAYDETAIL.
       /// </summary>
       public static IDAL.IRETURNDOCPAYDETAIL CreateRETURNDOCPAYDETAIL()
       {
            string ClassNamespace = path + ".RETURNDOCPAYDETAIL";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IRETURNDOCPAYDETAIL)objType;
       }
       /// <summary>
       /// Looks up SHUXING. TYLX_SHUXING below is a separate class.
       /// </summary>
       public static IDAL.ISHUXING CreateSHUXING()
       {
            string ClassNamespace = path + ".SHUXING";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.ISHUXING)objType;
       }
       /// <summary>
       /// Looks up SXMX and casts it to ISXMX.
       /// </summary>
       public static IDAL.ISXMX CreateSXMX()
       {
            string ClassNamespace = path + ".SXMX";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.ISXMX)objType;
       }
       /// <summary>
       /// Looks up TYLX. The TYLX_SHUXING and TYLX_SHANGPIN classes that follow are separate
       /// lookups.
       /// </summary>
       public static IDAL.ITYLX CreateTYLX()
       {
            string ClassNamespace = path + ".TYLX";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.ITYLX)objType;
       }
       /// <summary>
       /// Looks up TYLX_SHUXING and casts it to ITYLX_SHUXING.
       /// </summary>
       public static IDAL.ITYLX_SHUXING CreateTYLX_SHUXING()
       {
            string ClassNamespace = path + ".TYLX_SHUXING";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.ITYLX_SHUXING)objType;
       }
       /// <summary>
       /// Looks up TYLX_SHANGPIN and casts it to ITYLX_SHANGPIN.
       /// </summary>
       public static IDAL.ITYLX_SHANGPIN CreateTYLX_SHANGPIN()
       {
            string ClassNamespace = path + ".TYLX_SHANGPIN";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.ITYLX_SHANGPIN)objType;
       }
       /// <summary>
       /// Looks up CXFAD7. The digit belongs to the name, so it has no tie to the CXFAD8 classes.
       /// </summary>
       public static IDAL.ICXFAD7 CreateCXFAD7()
       {
            string ClassNamespace = path + ".CXFAD7";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.ICXFAD7)objType;
       }
       /// <summary>
       /// Looks up CXFAD8. The CXFAD8MX1 and CXFAD8MX2 classes below are created by separate calls.
       /// </summary>
       public static IDAL.ICXFAD8 CreateCXFAD8()
       {
           string ClassNamespace = path + ".CXFAD8";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.ICXFAD8)objType;
       }
       /// <summary>
       /// Looks up CXFAD8MX1 and casts it to ICXFAD8MX1.
       /// </summary>
       public static IDAL.ICXFAD8MX1 CreateCXFAD8MX1()
       {
           string ClassNamespace = path + ".CXFAD8MX1";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.ICXFAD8MX1)objType;
       }
       /// <summary>
       /// Looks up CXFAD8MX2 and casts it to ICXFAD8MX2.
       /// </summary>
       public static IDAL.ICXFAD8MX2 CreateCXFAD8MX2()
       {
           string ClassNamespace = path + ".CXFAD8MX2";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.ICXFAD8MX2)objType;
       }
       /// <summary>
       /// PhoneRecord is mixed case and must match the class name exactly.
       /// </summary>
       public static IDAL.IPhoneRecord CreatePhoneRecord()
       {
            string ClassNamespace = path + ".PhoneRecord";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IPhoneRecord)objType;
       }
       /// <summary>
       /// Looks up RECORDCATEGORY and casts it to IRECORDCATEGORY.
       /// </summary>
       public static IDAL.IRECORDCATEGORY CreateRECORDCATEGORY()
       {
            string ClassNamespace = path + ".RECORDCATEGORY";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IRECORDCATEGORY)objType;
       }
       /// <summary>
       /// The lookup string is RECODESHANGPIN as spelled here, and the implementation class must
       /// use that same spelling.
       /// </summary>
       public static IDAL.IRECODESHANGPIN CreateRECODESHANGPIN()
       {
            string ClassNamespace = path + ".RECODESHANGPIN";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IRECODESHANGPIN)objType;
       }
       /// <summary>
       /// Looks up RECORDQUESTION and casts it to IRECORDQUESTION.
       /// </summary>
       public static IDAL.IRECORDQUESTION CreateRECORDQUESTION()
       {
            string ClassNamespace = path + ".RECORDQUESTION";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IRECORDQUESTION)objType;
       }
       /// <summary>
       /// Looks up RECORDQA and casts it to IRECORDQA.
       /// </summary>
       public static IDAL.IRECORDQA CreateRECORDQA()
       {
            string ClassNamespace = path + ".RECORDQA";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IRECORDQA)objType;
       }
       /// <summary>
       /// Looks up RECORDTYPE and casts it to IRECORDTYPE.
       /// </summary>
       public static IDAL.IRECORDTYPE CreateRECORDTYPE()
       {
            string ClassNamespace = path + ".RECORDTYPE";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IRECORDTYPE)objType;
       }
       /// <summary>
       /// Looks up RecommendLevelSet, with the same mixed case as the class.
       /// </summary>
       public static IDAL.IRecommendLevelSet CreateRecommendLevelSet()
       {
            string ClassNamespace = path + ".RecommendLevelSet";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IRecommendLevelSet)objType;
       }
       /// <summary>
       /// The string InergalExtend is matched exactly, so the implementation class must carry that
       /// same spelling.
       /// </summary>
       public static IDAL.IInergalExtend CreateInergalExtend()
       {
            string ClassNamespace = path + ".InergalExtend";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IInergalExtend)objType;
       }
       /// <summary>
       /// Looks up IntegralWasteBook. Its spelling differs from InergalExtend and IntergalTypeSet,
       /// and each must match its own class.
       /// </summary>
       public static IDAL.IIntegralWasteBook CreateIntegralWasteBook()
       {
            string ClassNamespace = path + ".IntegralWasteBook";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IIntegralWasteBook)objType;
       }
       /// <summary>
       /// The string IntergalTypeSet is matched exactly and is not the IntegralType class created
       /// further down.
       /// </summary>
       public static IDAL.IIntergalTypeSet CreateIntergalTypeSet()
       {
            string ClassNamespace = path + ".IntergalTypeSet";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IIntergalTypeSet)objType;
       }
       /// <summary>
       /// Looks up the short name Ad. With WebDAL set to "Sql" the requested type is Sql.Ad.
       /// </summary>
       public static IDAL.IAd CreateAd()
       {
            string ClassNamespace = path + ".Ad";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IAd)objType;
       }
       /// <summary>
       /// Looks up ProductUpDown and casts it to IProductUpDown.
       /// </summary>
       public static IDAL.IProductUpDown CreateProductUpDown()
       {
            string ClassNamespace = path + ".ProductUpDown";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IProductUpDown)objType;
       }
       /// <summary>
       /// Looks up IntegralType, a different class from IntergalTypeSet.
       /// </summary>
       public static IDAL.IIntegralType CreateIntegralType()
       {
            string ClassNamespace = path + ".IntegralType";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IIntegralType)objType;
       }
       /// <summary>
       /// Looks up WEBEDITORAD and casts it to IWEBEDITORAD.
       /// </summary>
       public static IDAL.IWEBEDITORAD CreateWEBEDITORAD()
       {
            string ClassNamespace = path + ".WEBEDITORAD";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IWEBEDITORAD)objType;
       }
       /// <summary>
       /// Looks up LEVELCHANGECOND and casts it to ILEVELCHANGECOND.
       /// </summary>
       public static IDAL.ILEVELCHANGECOND CreateLEVELCHANGECOND()
       {
            string ClassNamespace = path + ".LEVELCHANGECOND";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.ILEVELCHANGECOND)objType;
       }
       /// <summary>
       /// Looks up DPCategory, with the same mixed case as the class.
       /// </summary>
       public static IDAL.IDPCategory CreateDPCategory()
       {
            string ClassNamespace = path + ".DPCategory";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IDPCategory)objType;
       }
       /// <summary>
       /// Looks up ProductsDP. ProductsDPMX below is a separate class.
       /// </summary>
       public static IDAL.IProductsDP CreateProductsDP()
       {
            string ClassNamespace = path + ".ProductsDP";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IProductsDP)objType;
       }
       /// <summary>
       /// Looks up ProductsDPMX and casts it to IProductsDPMX.
       /// </summary>
       public static IDAL.IProductsDPMX CreateProductsDPMX()
       {
            string ClassNamespace = path + ".ProductsDPMX";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IProductsDPMX)objType;
       }
       /// <summary>
       /// Looks up CollocationArticle and casts it to ICollocationArticle.
       /// </summary>
       public static IDAL.ICollocationArticle CreateCollocationArticle()
       {
            string ClassNamespace = path + ".CollocationArticle";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.ICollocationArticle)objType;
       }
       /// <summary>
       /// First of three CustomerPreference factories: Main, Detail and Relation. Each is created
       /// on its own.
       /// </summary>
       public static IDAL.ICustomerPreferenceMain CreateCustomerPreferenceMain()
       {
            string ClassNamespace = path + ".CustomerPreferenceMain";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.ICustomerPreferenceMain)objType;
       }
       /// <summary>
       /// Looks up CustomerPreferenceDetail and casts it to ICustomerPreferenceDetail.
       /// </summary>
       public static IDAL.ICustomerPreferenceDetail CreateCustomerPreferenceDetail()
       {
            string ClassNamespace = path + ".CustomerPreferenceDetail";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.ICustomerPreferenceDetail)objType;
       }
       /// <summary>
       /// Looks up CustomerPreferenceRelation and casts it to ICustomerPreferenceRelation.
       /// </summary>
       public static IDAL.ICustomerPreferenceRelation CreateCustomerPreferenceRelation()
       {
            string ClassNamespace = path + ".CustomerPreferenceRelation";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.ICustomerPreferenceRelation)objType;
       }
       /// <summary>
       /// Looks up ExpressBillTemplate and casts it to IExpressBillTemplate.
       /// </summary>
       public static IDAL.IExpressBillTemplate CreateExpressBillTemplate()
       {
            string ClassNamespace = path + ".ExpressBillTemplate";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IExpressBillTemplate)objType;
       }
       /// <summary>
       /// Looks up BRANDSHOW and casts it to IBRANDSHOW.
       /// </summary>
       public static IDAL.IBRANDSHOW CreateBRANDSHOW()
       {
            string ClassNamespace = path + ".BRANDSHOW";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IBRANDSHOW)objType;
       }
       /// <summary>
       /// Looks up CustomerType. The CustomerTypeChangeDoc classes below are separate lookups.
       /// </summary>
       public static IDAL.ICustomerType CreateCustomerType()
       {
            string ClassNamespace = path + ".CustomerType";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.ICustomerType)objType;
       }
       /// <summary>
       /// Looks up CustomerTypeChangeDocMain and casts it to ICustomerTypeChangeDocMain.
       /// </summary>
       public static IDAL.ICustomerTypeChangeDocMain CreateCustomerTypeChangeDocMain()
       {
            string ClassNamespace = path + ".CustomerTypeChangeDocMain";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.ICustomerTypeChangeDocMain)objType;
       }
       /// <summary>
       /// Looks up CustomerTypeChangeDocDetail and casts it to ICustomerTypeChangeDocDetail.
       /// </summary>
       public static IDAL.ICustomerTypeChangeDocDetail CreateCustomerTypeChangeDocDetail()
       {
            string ClassNamespace = path + ".CustomerTypeChangeDocDetail";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.ICustomerTypeChangeDocDetail)objType;
       }
       /// <summary>
       /// Looks up BalanceCyc, with the same mixed case as the class.
       /// </summary>
       public static IDAL.IBalanceCyc CreateBalanceCyc()
       {
            string ClassNamespace = path + ".BalanceCyc";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IBalanceCyc)objType;
       }
       /// <summary>
       /// Looks up TiChenApply. TiChenMX below is created by its own call.
       /// </summary>
       public static IDAL.ITiChenApply CreateTiChenApply()
       {
            string ClassNamespace = path + ".TiChenApply";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.ITiChenApply)objType;
       }
       /// <summary>
       /// Looks up TiChenMX and casts it to ITiChenMX.
       /// </summary>
       public static IDAL.ITiChenMX CreateTiChenMX()
       {
            string ClassNamespace = path + ".TiChenMX";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.ITiChenMX)objType;
       }
       /// <summary>
       /// Looks up MarginAdjust. MarginAdjustDetail below is a separate class.
       /// </summary>
       public static IDAL.IMarginAdjust CreateMarginAdjust()
       {
            string ClassNamespace = path + ".MarginAdjust";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IMarginAdjust)objType;
       }
       /// <summary>
       /// Looks up MarginAdjustDetail and casts it to IMarginAdjustDetail.
       /// </summary>
       public static IDAL.IMarginAdjustDetail CreateMarginAdjustDetail()
       {
            string ClassNamespace = path + ".MarginAdjustDetail";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IMarginAdjustDetail)objType;
        }
        /// <summary>
        /// First of three CashWithdraw factories: Type, Doc and DocDetails. Each one builds only
        /// its own object.
        /// </summary>
        public static IDAL.ICashWithdrawType CreateCashWithdrawType()
        {
            string ClassNamespace = path + ".CashWithdrawType";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.ICashWithdrawType)objType;
        }
        /// <summary>
        /// Looks up CashWithdrawDoc and casts it to ICashWithdrawDoc.
        /// </summary>
        public static IDAL.ICashWithdrawDoc CreateCashWithdrawDoc()
        {
            string ClassNamespace = path + ".CashWithdrawDoc";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.ICashWithdrawDoc)objType;
        }
        /// <summary>
        /// The suffix is CashWithdrawDocDetails with a plural s, which must match the class name
        /// exactly.
        /// </summary>
        public static IDAL.ICashWithdrawDocDetails CreateCashWithdrawDocDetails()
        {
            string ClassNamespace = path + ".CashWithdrawDocDetails";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.ICashWithdrawDocDetails)objType;
        }
        /// <summary>
        /// Looks up ServiceSites and casts it to IServiceSites.
        /// </summary>
        public static IDAL.IServiceSites CreateServiceSites()
        {
            string ClassNamespace = path + ".ServiceSites";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IServiceSites)objType;
        }
        /// <summary>
        /// Looks up REMITTANCE and casts it to IREMITTANCE.
        /// </summary>
        public static IDAL.IREMITTANCE CreateREMITTANCE()
        {
            string ClassNamespace = path + ".REMITTANCE";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IREMITTANCE)objType;
        }
        /// <summary>
        /// Looks up LIQUAN_CUSTOMER and casts it to ILIQUAN_CUSTOMER.
        /// </summary>
        public static IDAL.ILIQUAN_CUSTOMER CreateLIQUAN_CUSTOMER()
        {
            string ClassNamespace = path + ".LIQUAN_CUSTOMER";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.ILIQUAN_CUSTOMER)objType;
        }
        /// <summary>
        /// Looks up CZKZCD. CZKZCDMX below is a separate class.
        /// </summary>
        public static IDAL.ICZKZCD CreateCZKZCD()
        {
            string ClassNamespace = path + ".CZKZCD";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.ICZKZCD)objType;
        }
        /// <summary>
        /// Looks up CZKZCDMX and casts it to ICZKZCDMX.
        /// </summary>
        public static IDAL.ICZKZCDMX CreateCZKZCDMX()
        {
            string ClassNamespace = path + ".CZKZCDMX";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.ICZKZCDMX)objType;
        }
        /// <summary>
        /// Looks up PresentCouponMain. PresentCouponDetail below is created separately.
        /// </summary>
        public static IDAL.IPresentCouponMain CreatePresentCouponMain()
        {
            string ClassNamespace = path + ".PresentCouponMain";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IPresentCouponMain)objType;
        }
        /// <summary>
        /// Looks up PresentCouponDetail and casts it to IPresentCouponDetail.
        /// </summary>
        public static IDAL.IPresentCouponDetail CreatePresentCouponDetail()
        {
            string ClassNamespace = path + ".PresentCouponDetail";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IPresentCouponDetail)objType;
        }
        /// <summary>
        /// Looks up PersonalIncomeTax and casts it to IPersonalIncomeTax.
        /// </summary>
        public static IDAL.IPersonalIncomeTax CreatePersonalIncomeTax()
        {
            string ClassNamespace = path + ".PersonalIncomeTax";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IPersonalIncomeTax)objType;
        }
        /// <summary>
        /// Looks up CustomerIdentity. It is the last factory whose class sits directly under path
        /// before the TaoBao group.
        /// </summary>
        public static IDAL.ICustomerIdentity CreateCustomerIdentity()
       {
            string ClassNamespace = path + ".CustomerIdentity";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.ICustomerIdentity)objType;
       }
        /// <summary>
        /// Looks one namespace deeper. With WebDAL set to "Sql", the requested type is
        /// Sql.TaoBao.TB_BAOBEI, still inside the Sql assembly. The result is cast to the interface
        /// in IDAL.TaoBao, not IDAL.
        /// </summary>
        public static IDAL.TaoBao.ITB_BAOBEI CreateTaoBaoTB_BAOBEI()
        {
            // The TaoBao segment in the middle means the implementation class must sit in a
            // namespace nested under path, not directly under it.
            string ClassNamespace = path + ".TaoBao.TB_BAOBEI";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.TaoBao.ITB_BAOBEI)objType;
        }
        /// <summary>
        /// Looks up TaoBao.TB_BaobeiProps under path and casts it to IDAL.TaoBao.ITB_BaobeiProps.
        /// </summary>
        public static IDAL.TaoBao.ITB_BaobeiProps CreateTaoBaoTB_BaobeiProps()
        {
            string ClassNamespace = path + ".TaoBao.TB_BaobeiProps";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.TaoBao.ITB_BaobeiProps)objType;
        }
        /// <summary>
        /// Looks up TaoBao.TB_BBGUID under path. It returns null if the nested namespace lacks this
        /// class.
        /// </summary>
        public static IDAL.TaoBao.ITB_BBGUID CreateTaoBaoTB_BBGUID()
        {
            string ClassNamespace = path + ".TaoBao.TB_BBGUID";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.TaoBao.ITB_BBGUID)objType;
        }
        /// <summary>
        /// Looks up TaoBao.TB_BBLINKSD and casts it to ITB_BBLINKSD.
        /// </summary>
        public static IDAL.TaoBao.ITB_BBLINKSD CreateTaoBaoTB_BBLINKSD()
        {
            string ClassNamespace = path + ".TaoBao.TB_BBLINKSD";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.TaoBao.ITB_BBLINKSD)objType;
        }
        /// <summary>
        /// Looks up TaoBao.TB_DIQU and casts it to ITB_DIQU.
        /// </summary>
        public static IDAL.TaoBao.ITB_DIQU CreateTaoBaoTB_DIQU()
        {
            string ClassNamespace = path + ".TaoBao.TB_DIQU";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.TaoBao.ITB_DIQU)objType;
        }
        /// <summary>
        /// TaoBao.TB_GUIGE1 is a different class from the GUIGE1 class directly under path, and the
        /// interfaces differ too.
        /// </summary>
        public static IDAL.TaoBao.ITB_GUIGE1 CreateTaoBaoTB_GUIGE1()
        {
            string ClassNamespace = path + ".TaoBao.TB_GUIGE1";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.TaoBao.ITB_GUIGE1)objType;
        }
        /// <summary>
        /// Looks up TaoBao.TB_GUIGE2, separate from GUIGE2 directly under path.
        /// </summary>
        public static IDAL.TaoBao.ITB_GUIGE2 CreateTaoBaoTB_GUIGE2()
        {
            string ClassNamespace = path + ".TaoBao.TB_GUIGE2";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.TaoBao.ITB_GUIGE2)objType;
        }
        /// <summary>
        /// Looks up TaoBao.TB_LEIMU and casts it to ITB_LEIMU.
        /// </summary>
        public static IDAL.TaoBao.ITB_LEIMU CreateTaoBaoTB_LEIMU()
        {
            string ClassNamespace = path + ".TaoBao.TB_LEIMU";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.TaoBao.ITB_LEIMU)objType;
        }
        /// <summary>
        /// Looks up TaoBao.TB_LMSX. TB_LMSX_NR below is a separate class.
        /// </summary>
        public static IDAL.TaoBao.ITB_LMSX CreateTaoBaoTB_LMSX()
        {
            string ClassNamespace = path + ".TaoBao.TB_LMSX";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.TaoBao.ITB_LMSX)objType;
        }
        /// <summary>
        /// Looks up TaoBao.TB_LMSX_NR and casts it to ITB_LMSX_NR.
        /// </summary>
        public static IDAL.TaoBao.ITB_LMSX_NR CreateTaoBaoTB_LMSX_NR()
        {
            string ClassNamespace = path + ".TaoBao.TB_LMSX_NR";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.TaoBao.ITB_LMSX_NR)objType;
        }
        /// <summary>
        /// The lookup uses TB_MOBANProps as spelled here, which is a different string from
        /// TB_MUBANProps two factories below.
        /// </summary>
        public static IDAL.TaoBao.ITB_MOBANProps CreateTaoBaoTB_MOBANProps()
        {
            string ClassNamespace = path + ".TaoBao.TB_MOBANProps";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.TaoBao.ITB_MOBANProps)objType;
        }
        /// <summary>
        /// Looks up TaoBao.TB_MUBAN and casts it to ITB_MUBAN.
        /// </summary>
        public static IDAL.TaoBao.ITB_MUBAN CreateTaoBaoTB_MUBAN()
        {
            string ClassNamespace = path + ".TaoBao.TB_MUBAN";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.TaoBao.ITB_MUBAN)objType;
        }
        /// <summary>
        /// Looks up TaoBao.TB_MUBANProps, not the TB_MOBANProps class above.
        /// </summary>
        public static IDAL.TaoBao.ITB_MUBANProps CreateTaoBaoTB_MUBANProps()
        {
            string ClassNamespace = path + ".TaoBao.TB_MUBANProps";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.TaoBao.ITB_MUBANProps)objType;
        }
        /// <summary>
        /// Looks up TaoBao.TB_SHANGDIAN and casts it to ITB_SHANGDIAN.
        /// </summary>
        public static IDAL.TaoBao.ITB_SHANGDIAN CreateTaoBaoTB_SHANGDIAN()
        {
            string ClassNamespace = path + ".TaoBao.TB_SHANGDIAN";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.TaoBao.ITB_SHANGDIAN)objType;
        }
        /// <summary>
        /// Looks up TaoBao.TB_SXLINK and casts it to ITB_SXLINK.
        /// </summary>
        public static IDAL.TaoBao.ITB_SXLINK CreateTaoBaoTB_SXLINK()
        {
            string ClassNamespace = path + ".TaoBao.TB_SXLINK";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.TaoBao.ITB_SXLINK)objType;
        }
        /// <summary>
        /// Looks up TaoBao.TB_URL and casts it to ITB_URL.
        /// </summary>
        public static IDAL.TaoBao.ITB_URL CreateTaoBaoTB_URL()
        {
            string ClassNamespace = path + ".TaoBao.TB_URL";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.TaoBao.ITB_URL)objType;
        }
        /// <summary>
        /// Looks up TaoBao.TB_XSJRD. The four TB_XSJRD_ classes that follow are separate lookups.
        /// </summary>
        public static IDAL.TaoBao.ITB_XSJRD CreateTaoBaoTB_XSJRD()
        {
            string ClassNamespace = path + ".TaoBao.TB_XSJRD";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.TaoBao.ITB_XSJRD)objType;
        }
        /// <summary>
        /// Looks up TaoBao.TB_XSJRD_JY and casts it to ITB_XSJRD_JY.
        /// </summary>
        public static IDAL.TaoBao.ITB_XSJRD_JY CreateTaoBaoTB_XSJRD_JY()
        {
            string ClassNamespace = path + ".TaoBao.TB_XSJRD_JY";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.TaoBao.ITB_XSJRD_JY)objType;
        }
        /// <summary>
        /// Looks up TaoBao.TB_XSJRD_MJ and casts it to ITB_XSJRD_MJ.
        /// </summary>
        public static IDAL.TaoBao.ITB_XSJRD_MJ CreateTaoBaoTB_XSJRD_MJ()
        {
            string ClassNamespace = path + ".TaoBao.TB_XSJRD_MJ";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.TaoBao.ITB_XSJRD_MJ)objType;
        }
        /// <summary>
        /// Looks up TaoBao.TB_XSJRD_PS and casts it to ITB_XSJRD_PS.
        /// </summary>
        public static IDAL.TaoBao.ITB_XSJRD_PS CreateTaoBaoTB_XSJRD_PS()
        {
            string ClassNamespace = path + ".TaoBao.TB_XSJRD_PS";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.TaoBao.ITB_XSJRD_PS)objType;
        }
        /// <summary>
        /// Looks up TaoBao.TB_XSJRD_SP, the last factory in the TaoBao namespace.
        /// </summary>
        public static IDAL.TaoBao.ITB_XSJRD_SP CreateTaoBaoTB_XSJRD_SP()
        {
            string ClassNamespace = path + ".TaoBao.TB_XSJRD_SP";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.TaoBao.ITB_XSJRD_SP)objType;
        }

        /// <summary>
        /// Looks up EMAILBODY directly under path again, not under the nested TaoBao namespace used
        /// just above.
        /// </summary>
        public static IDAL.IEMAILBODY CreateEMAILBODY()
        {
            string ClassNamespace = path + ".EMAILBODY";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IEMAILBODY)objType;
        }

        /// <summary>
        /// Looks up CREDIT. CREDITTYPE, CREDITADJUST and CREDITADJUSTDETAIL are separate classes.
        /// </summary>
        public static IDAL.ICREDIT CreateCREDIT()
        {
            string ClassNamespace = path + ".CREDIT";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.ICREDIT)objType;
        }

        /// <summary>
        /// Looks up CREDITTYPE and casts it to ICREDITTYPE.
        /// </summary>
        public static IDAL.ICREDITTYPE CreateCREDITTYPE()
        {
            string ClassNamespace = path + ".CREDITTYPE";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.ICREDITTYPE)objType;
        }

        /// <summary>
        /// Adding another factory needs an interface in IDAL, a class of the same name under path
        /// in the configured assembly, and a method of this shape whose suffix matches that class
        /// name exactly.
        /// </summary>
        public static IDAL.IPICI CreatePICI()
        {
            string ClassNamespace = path + ".PICI";
            object objType = Assembly.Load(path).CreateInstance(ClassNamespace);
            return (IDAL.IPICI)objType;
        }
    }
}
