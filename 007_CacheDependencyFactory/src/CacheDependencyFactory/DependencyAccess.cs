/*
 * Hands out cache dependency objects whose concrete classes are picked at run time, so callers
 * work only with ISymelinCacheDependency and never reference the assembly that implements them.
 * Every public static method passes one fixed class name to LoadInstance. LoadInstance reads the
 * assembly name from the CacheDependencyAssembly app setting, loads that assembly, and creates the
 * type named by the assembly name, a dot and the class name. Nothing is stored between calls: each
 * call reads the setting again and builds a new instance, so there is no setup step and no
 * required call order. To switch implementations, change the setting and deploy an assembly whose
 * public types follow this naming rule.
 */
using System.Reflection;
using System.Configuration;

namespace CacheDependencyFactory
{
    /// <summary>
    /// The class has no fields, so every result depends only on configuration and on the types in
    /// the configured assembly. Adding a dependency takes two things: a method here that passes the
    /// new class name, and a matching public class with a public parameterless constructor in that
    /// assembly.
    /// </summary>
    public class DependencyAccess
    {
        #region  创建缓存依赖项

        /// <summary>
        /// With a CacheDependencyAssembly setting of Deps, this loads assembly Deps and returns a
        /// new Deps.IMPORTBILL. The name is matched case-sensitively, so the class must be spelled
        /// exactly as written here.
        /// </summary>
        public static ICacheDependency.ISymelinCacheDependency CreateIMPORTBILLDependency()
            {
            return LoadInstance("IMPORTBILL");
            }
        /// <summary>
        /// This uses the same lookup as every other factory here. Each call returns a new instance,
        /// so a caller that wants to share one dependency must keep the returned object itself.
        /// </summary>
        public static ICacheDependency.ISymelinCacheDependency CreateBADETAILDependency()
        {
            return LoadInstance("BADETAIL");
        }
        public static ICacheDependency.ISymelinCacheDependency CreateUSER_FUNCOPERATEDependency()
        {
            return LoadInstance("USER_FUNCOPERATE");
        }
        public static ICacheDependency.ISymelinCacheDependency CreateUSER_USERGROUPDependency()
        {
            return LoadInstance("USER_USERGROUP");
        }
        /// <summary>
        /// SubStance is passed with its mixed casing. Assembly.CreateInstance(string) matches type
        /// names case-sensitively, so the implementing class must use exactly this casing.
        /// </summary>
        public static ICacheDependency.ISymelinCacheDependency CreateSubStanceDependency()
        {
            return LoadInstance("SubStance");
        }
        public static ICacheDependency.ISymelinCacheDependency CreateUSERGROUPDependency()
        {
            return LoadInstance("USERGROUP");
        }
        public static ICacheDependency.ISymelinCacheDependency CreateORDERNOTEDependency()
        {
            return LoadInstance("ORDERNOTE");
        }
        public static ICacheDependency.ISymelinCacheDependency CreateUSERPARAMDependency()
        {
            return LoadInstance("USERPARAM");
        }
        /// <summary>
        /// If the configured assembly has no USERS type, this returns null instead of throwing. A
        /// caller that uses the result directly will then fail later with a NullReferenceException.
        /// </summary>
        public static ICacheDependency.ISymelinCacheDependency CreateUSERSDependency()
        {
            return LoadInstance("USERS");
        }
        public static ICacheDependency.ISymelinCacheDependency CreateFUNCTION_OPERATIONDependency()
        {
            return LoadInstance("FUNCTION_OPERATION");
        }
        public static ICacheDependency.ISymelinCacheDependency CreateCREDITADJUSTDependency()
        {
            return LoadInstance("CREDITADJUST");
        }
        public static ICacheDependency.ISymelinCacheDependency CreateFUNCTIONSDependency()
        {
            return LoadInstance("FUNCTIONS");
        }
        public static ICacheDependency.ISymelinCacheDependency CreateOPERATIONDependency()
        {
            return LoadInstance("OPERATION");
        }
        /// <summary>
        /// For a setting of Deps, the type looked up is Deps.ORDERDETAIL. This is a separate class
        /// from the one that CreateORDERNOTEDependency or CreateORDERFROMDependency loads.
        /// </summary>
        public static ICacheDependency.ISymelinCacheDependency CreateORDERDETAILDependency()
        {
            return LoadInstance("ORDERDETAIL");
        }
        public static ICacheDependency.ISymelinCacheDependency CreateORDERFROMDependency()
        {
            return LoadInstance("ORDERFROM");
        }
        /// <summary>
        /// GUIGE1 and GUIGE2 map to two different classes. The digit is part of the type name and
        /// is not an argument to anything.
        /// </summary>
        public static ICacheDependency.ISymelinCacheDependency CreateGUIGE1Dependency()
        {
            return LoadInstance("GUIGE1");
        }
        public static ICacheDependency.ISymelinCacheDependency CreateGROUP1Dependency()
        {
            return LoadInstance("GROUP1");
        }
        public static ICacheDependency.ISymelinCacheDependency CreateGUIGE2Dependency()
        {
            return LoadInstance("GUIGE2");
        }
        public static ICacheDependency.ISymelinCacheDependency CreateGROUP2Dependency()
        {
            return LoadInstance("GROUP2");
        }
        public static ICacheDependency.ISymelinCacheDependency CreateDANWEIDependency()
        {
            return LoadInstance("DANWEI");
        }
        public static ICacheDependency.ISymelinCacheDependency CreatePINPAIDependency()
        {
            return LoadInstance("PINPAI");
        }
        public static ICacheDependency.ISymelinCacheDependency CreateJIJIEDependency()
        {
            return LoadInstance("JIJIE");
        }
        public static ICacheDependency.ISymelinCacheDependency CreateDALEIDependency()
        {
            return LoadInstance("DALEI");
        }
        /// <summary>
        /// FJSX1 through FJSX6 each load their own class, differing only in the final digit. No
        /// shared method takes the number as a parameter, so adding a seventh needs a new method.
        /// </summary>
        public static ICacheDependency.ISymelinCacheDependency CreateFJSX1Dependency()
        {
            return LoadInstance("FJSX1");
        }
        public static ICacheDependency.ISymelinCacheDependency CreateFJSX2Dependency()
        {
            return LoadInstance("FJSX2");
        }
        public static ICacheDependency.ISymelinCacheDependency CreateFJSX3Dependency()
        {
            return LoadInstance("FJSX3");
        }
        public static ICacheDependency.ISymelinCacheDependency CreateFJSX4Dependency()
        {
            return LoadInstance("FJSX4");
        }
        public static ICacheDependency.ISymelinCacheDependency CreateFJSX5Dependency()
        {
            return LoadInstance("FJSX5");
        }
        public static ICacheDependency.ISymelinCacheDependency CreateFJSX6Dependency()
        {
            return LoadInstance("FJSX6");
        }
        public static ICacheDependency.ISymelinCacheDependency CreateSHANGPINDependency()
        {
            return LoadInstance("SHANGPIN");
        }
        public static ICacheDependency.ISymelinCacheDependency CreateTMDZBDependency()
        {
            return LoadInstance("TMDZB");
        }
        /// <summary>
        /// EVAL_LEVEL and EVALLEVEL further down are both passed and load different classes,
        /// because the underscore is part of the type name that reflection matches.
        /// </summary>
        public static ICacheDependency.ISymelinCacheDependency CreateEVAL_LEVELDependency()
        {
            return LoadInstance("EVAL_LEVEL");
        }
        public static ICacheDependency.ISymelinCacheDependency CreateDEALTYPEDependency()
        {
            return LoadInstance("DEALTYPE");
        }
        public static ICacheDependency.ISymelinCacheDependency CreateTRANERDependency()
        {
            return LoadInstance("TRANER");
        }
        public static ICacheDependency.ISymelinCacheDependency CreateSTATETYPEDependency()
        {
            return LoadInstance("STATETYPE");
        }
        public static ICacheDependency.ISymelinCacheDependency CreateAUTOPROP1Dependency()
        {
            return LoadInstance("AUTOPROP1");
        }
        public static ICacheDependency.ISymelinCacheDependency CreateAUTOPROP2Dependency()
        {
            return LoadInstance("AUTOPROP2");
        }
        public static ICacheDependency.ISymelinCacheDependency CreateAUTOPROP3Dependency()
        {
            return LoadInstance("AUTOPROP3");
        }
        public static ICacheDependency.ISymelinCacheDependency CreateAUTOPROP4Dependency()
        {
            return LoadInstance("AUTOPROP4");
        }
        public static ICacheDependency.ISymelinCacheDependency CreateAUTOPROP5Dependency()
        {
            return LoadInstance("AUTOPROP5");
        }
        public static ICacheDependency.ISymelinCacheDependency CreateAUTOPROP6Dependency()
        {
            return LoadInstance("AUTOPROP6");
        }
        public static ICacheDependency.ISymelinCacheDependency CreateCOMMODITY_EVALDependency()
        {
            return LoadInstance("COMMODITY_EVAL");
        }
        public static ICacheDependency.ISymelinCacheDependency CreateEVALLEVELDependency()
        {
            return LoadInstance("EVALLEVEL");
        }
        /// <summary>
        /// This is the last factory in the creation region. LoadInstance comes next, and more
        /// factories after it use the same helper; the region markers do not change behaviour.
        /// </summary>
        public static ICacheDependency.ISymelinCacheDependency CreateBALANCEADJUSTDependency()
        {
            return LoadInstance("BALANCEADJUST");
        }

        #endregion

        #region 加载缓存依赖项实例

        /// <summary>
        /// Builds the full type name by putting the configured assembly name in front of className.
        /// The implementing types must therefore sit in a namespace equal to the assembly name, or
        /// in a sub-namespace as the TaoBao. names below need. If the assembly has no type of that
        /// name, Assembly.CreateInstance returns null and the cast passes that null through, so
        /// callers get null rather than an exception.
        /// </summary>
        private static ICacheDependency.ISymelinCacheDependency LoadInstance(string className)
        {
            // The setting is read on every call and not cached here. If the key is missing, the
            // value is null and Assembly.Load below throws ArgumentNullException.
            string DLLName = ConfigurationManager.AppSettings["CacheDependencyAssembly"];
            // For example, a setting of Deps and className TaoBao.TB_URL give Deps.TaoBao.TB_URL.
            // A dot in className therefore selects a namespace below the root, not a nested class,
            // which reflection would name with a plus sign.
            string typeName = DLLName + "." + className;
            // Assembly.Load finds the assembly through normal probing and returns the already
            // loaded assembly on later calls. CreateInstance calls the type's public parameterless
            // constructor and throws MissingMethodException if there is none. A type that does not
            // implement ISymelinCacheDependency makes the cast throw InvalidCastException.
            ICacheDependency.ISymelinCacheDependency dependency = (ICacheDependency.ISymelinCacheDependency)Assembly.Load(DLLName).CreateInstance(typeName);
            // This can be null, as described above. The factory methods return it unchanged and do
            // no check of their own.
            return dependency;
        }
        #endregion
        /// <summary>
        /// This method is declared after LoadInstance, but member order in a C# class does not
        /// matter, so it works like the factories above.
        /// </summary>
        public static ICacheDependency.ISymelinCacheDependency CreateBATYPEDependency()
        {
            return LoadInstance("BATYPE");
        }
        public static ICacheDependency.ISymelinCacheDependency CreateSYSPARAMDependency()
        {
            return LoadInstance("SYSPARAM");
        }
        /// <summary>
        /// The name starts with Get instead of Create, but the method works the same way. For a
        /// setting of Deps it returns a new Deps.ModuleList.
        /// </summary>
        public static ICacheDependency.ISymelinCacheDependency GetGetModuleListCacheDependency()
        {
            return LoadInstance("ModuleList");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateCMDDOWNDETAILDependency()
        {
            return LoadInstance("CMDDOWNDETAIL");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateSENDDOCDependency()
        {
            return LoadInstance("SENDDOC");
        }
        public static ICacheDependency.ISymelinCacheDependency CreateSENDDOCDETAILDependency()
        {
            return LoadInstance("SENDDOCDETAIL");
        }

        /// <summary>
        /// The V_ prefix is part of the class name. For a setting of Deps, the type looked up is
        /// Deps.V_CARSET.
        /// </summary>
        public static ICacheDependency.ISymelinCacheDependency CreateV_CARSETDependency()
        {
            return LoadInstance("V_CARSET");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateSPKCBDependency()
        {
            return LoadInstance("SPKCB");
        }
        public static ICacheDependency.ISymelinCacheDependency CreatePOSJSDependency()
        {
            return LoadInstance("POSJS");
        }
        public static ICacheDependency.ISymelinCacheDependency CreatePAYDOCDependency()
        {
            return LoadInstance("PAYDOC");
        }
        public static ICacheDependency.ISymelinCacheDependency CreateV_EARNINGDependency()
        {
            return LoadInstance("V_EARNING");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateV_WORTHDependency()
        {
            return LoadInstance("V_WORTH");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateV_DUDSDependency()
        {
            return LoadInstance("V_DUDS");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateV_KNOWSDependency()
        {
            return LoadInstance("V_KNOWS");
        }

        /// <summary>
        /// V_FJSX1 is a different class from FJSX1 above. Both can exist side by side because the
        /// lookup uses the whole string.
        /// </summary>
        public static ICacheDependency.ISymelinCacheDependency CreateV_FJSX1Dependency()
        {
            return LoadInstance("V_FJSX1");
        }
        public static ICacheDependency.ISymelinCacheDependency CreateV_FJSX2Dependency()
        {
            return LoadInstance("V_FJSX2");
        }
        public static ICacheDependency.ISymelinCacheDependency CreateV_FJSX3Dependency()
        {
            return LoadInstance("V_FJSX3");
        }
        public static ICacheDependency.ISymelinCacheDependency CreateV_FJSX4Dependency()
        {
            return LoadInstance("V_FJSX4");
        }
        public static ICacheDependency.ISymelinCacheDependency CreateV_FJSX5Dependency()
        {
            return LoadInstance("V_FJSX5");
        }
        public static ICacheDependency.ISymelinCacheDependency CreateV_FJSX6Dependency()
        {
            return LoadInstance("V_FJSX6");
        }

        /// <summary>
        /// Province, City and Area are mixed-case names. Their classes must match that casing
        /// exactly for the case-sensitive lookup to find them.
        /// </summary>
        public static ICacheDependency.ISymelinCacheDependency CreateProvinceDependency()
        {
            return LoadInstance("Province");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateCityDependency()
        {
            return LoadInstance("City");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateAreaDependency()
        {
            return LoadInstance("Area");
        }

        public static ICacheDependency.ISymelinCacheDependency CreatePAYTYPEDependency()
        {
            return LoadInstance("PAYTYPE");
        }

        public static ICacheDependency.ISymelinCacheDependency CreatePAYDOCPAYDETAILDependency()
        {
            return LoadInstance("PAYDOCPAYDETAIL");
        }

        public static ICacheDependency.ISymelinCacheDependency CreatePAYDOCDETAILDependency()
        {
            return LoadInstance("PAYDOCDETAIL");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateRETURNDOCDependency()
        {
            return LoadInstance("RETURNDOC");
        }

        /// <summary>
        /// For a setting of Deps, this resolves to Deps.COMMODITY_LINK, which is a different type
        /// from the one CreateCOMMODITY_EVALDependency returns.
        /// </summary>
        public static ICacheDependency.ISymelinCacheDependency CreateCOMMODITY_LINKDependency()
        {
            return LoadInstance("COMMODITY_LINK");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateNEWSDependency()
        {
            return LoadInstance("NEWS");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateTRANERCOSTDependency()
        {
            return LoadInstance("TRANERCOST");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateCOSTCITYDependency()
        {
            return LoadInstance("COSTCITY");
        }

        /// <summary>
        /// This method is independent of CreateIMPORTBILLDependency. The lookup uses the full
        /// string IMPORTBILL_ALIPAYDETAIL and gives the shared prefix no meaning.
        /// </summary>
        public static ICacheDependency.ISymelinCacheDependency CreateIMPORTBILL_ALIPAYDETAILDependency()
        {
            return LoadInstance("IMPORTBILL_ALIPAYDETAIL");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateV_VIP_ACCOUNTDependency()
        {
            return LoadInstance("V_VIP_ACCOUNT");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateCREDITADJUSTDETAILDependency()
        {
            return LoadInstance("CREDITADJUSTDETAIL");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateRETURNTYPEDependency()
        {
            return LoadInstance("RETURNTYPE");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateDISCADJUSTDependency()
        {
            return LoadInstance("DISCADJUST");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateDISCADJUSTDETAILDependency()
        {
            return LoadInstance("DISCADJUSTDETAIL");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateRETURNDOCPAYDETAILDependency()
        {
            return LoadInstance("RETURNDOCPAYDETAIL");
        }

        /// <summary>
        /// The digit in CXFAD8, and in its MX1 and MX2 variants below, is part of each type name
        /// and is passed through unchanged.
        /// </summary>
        public static ICacheDependency.ISymelinCacheDependency CreateCXFAD8Dependency()
        {
            return LoadInstance("CXFAD8");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateCXFAD8MX1Dependency()
        {
            return LoadInstance("CXFAD8MX1");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateCXFAD8MX2Dependency()
        {
            return LoadInstance("CXFAD8MX2");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateProductUpDownDependency()
        {
            return LoadInstance("ProductUpDown");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateRecommendLevelSetDependency()
        {
            return LoadInstance("RecommendLevelSet");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateIntegralWasteBookDependency()
        {
            return LoadInstance("IntegralWasteBook");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateInergalExtendDependency()
        {
            return LoadInstance("InergalExtend");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateIntergalTypeSetDependency()
        {
            return LoadInstance("IntergalTypeSet");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateAdDependency()
        {
            return LoadInstance("Ad");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateDPCategoryDependency()
        {
            return LoadInstance("DPCategory");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateProductsDPDependency()
        {
            return LoadInstance("ProductsDP");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateProductsDPMXDependency()
        {
            return LoadInstance("ProductsDPMX");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateCollocationArticleDependency()
        {
            return LoadInstance("CollocationArticle");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateCustomerPreferenceMainDependency()
        {
            return LoadInstance("CustomerPreferenceMain");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateCustomerPreferenceDetailDependency()
        {
            return LoadInstance("CustomerPreferenceDetail");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateCustomerPreferenceRelationDependency()
        {
            return LoadInstance("CustomerPreferenceRelation");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateExpressBillTemplateDependency()
        {
            return LoadInstance("ExpressBillTemplate");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateCustomerTypeDependency()
        {
            return LoadInstance("CustomerType");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateCustomerTypeChangeDocMainDependency()
        {
            return LoadInstance("CustomerTypeChangeDocMain");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateCustomerTypeChangeDocDetailDependency()
        {
            return LoadInstance("CustomerTypeChangeDocDetail");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateMarginAdjustDependency()
        {
            return LoadInstance("MarginAdjust");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateMarginAdjustDetailDependency()
        {
            return LoadInstance("MarginAdjustDetail");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateCashWithdrawTypeDependency()
        {
            return LoadInstance("CashWithdrawType");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateCashWithdrawDocDependency()
        {
            return LoadInstance("CashWithdrawDoc");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateCashWithdrawDocDetailsDependency()
        {
            return LoadInstance("CashWithdrawDocDetails");
        }

        /// <summary>
        /// For a setting of Deps, the type looked up is Deps.ServiceSites. A missing class produces
        /// a null result, not an exception.
        /// </summary>
        public static ICacheDependency.ISymelinCacheDependency CreateServiceSitesDependency()
        {
            return LoadInstance("ServiceSites");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateLIQUAN_CUSTOMERDependency()
        {
            return LoadInstance("LIQUAN_CUSTOMER");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateCZKZCDDependency()
        {
            return LoadInstance("CZKZCD");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateCZKZCDMXDependency()
        {
            return LoadInstance("CZKZCDMX");
        }

        public static ICacheDependency.ISymelinCacheDependency CreatePresentCouponMainDependency()
        {
            return LoadInstance("PresentCouponMain");
        }

        public static ICacheDependency.ISymelinCacheDependency CreatePresentCouponDetailDependency()
        {
            return LoadInstance("PresentCouponDetail");
        }

        /// <summary>
        /// This follows the same path as every other factory here: read the setting, load the
        /// assembly, create Deps.PersonalIncomeTax for a setting of Deps, and cast the result.
        /// </summary>
        public static ICacheDependency.ISymelinCacheDependency CreatePersonalIncomeTaxDependency()
        {
            return LoadInstance("PersonalIncomeTax");
        }

        /// <summary>
        /// From here on, each class name starts with TaoBao., so the types are looked up in the
        /// TaoBao namespace under the assembly's root. For a setting of Deps, this one resolves to
        /// Deps.TaoBao.TB_BAOBEI.
        /// </summary>
        public static ICacheDependency.ISymelinCacheDependency CreateTaoBaoTB_BAOBEIDependency()
        {
            return LoadInstance("TaoBao.TB_BAOBEI");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateTaoBaoTB_BaobeiPropsDependency()
        {
            return LoadInstance("TaoBao.TB_BaobeiProps");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateTaoBaoTB_BBGUIDDependency()
        {
            return LoadInstance("TaoBao.TB_BBGUID");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateTaoBaoTB_BBLINKSDDependency()
        {
            return LoadInstance("TaoBao.TB_BBLINKSD");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateTaoBaoTB_DIQUDependency()
        {
            return LoadInstance("TaoBao.TB_DIQU");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateTaoBaoTB_GUIGE1Dependency()
        {
            return LoadInstance("TaoBao.TB_GUIGE1");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateTaoBaoTB_GUIGE2Dependency()
        {
            return LoadInstance("TaoBao.TB_GUIGE2");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateTaoBaoTB_LEIMUDependency()
        {
            return LoadInstance("TaoBao.TB_LEIMU");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateTaoBaoTB_LMSXDependency()
        {
            return LoadInstance("TaoBao.TB_LMSX");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateTaoBaoTB_LMSX_NRDependency()
        {
            return LoadInstance("TaoBao.TB_LMSX_NR");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateTaoBaoTB_MOBANPropsDependency()
        {
            return LoadInstance("TaoBao.TB_MOBANProps");
        }

        /// <summary>
        /// TB_MUBAN, TB_MUBANProps and TB_MOBANProps are three separate type names. Each string
        /// must match its own class exactly.
        /// </summary>
        public static ICacheDependency.ISymelinCacheDependency CreateTaoBaoTB_MUBANDependency()
        {
            return LoadInstance("TaoBao.TB_MUBAN");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateTaoBaoTB_MUBANPropsDependency()
        {
            return LoadInstance("TaoBao.TB_MUBANProps");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateTaoBaoTB_SHANGDIANDependency()
        {
            return LoadInstance("TaoBao.TB_SHANGDIAN");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateTaoBaoTB_SXLINKDependency()
        {
            return LoadInstance("TaoBao.TB_SXLINK");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateTaoBaoTB_URLDependency()
        {
            return LoadInstance("TaoBao.TB_URL");
        }

        /// <summary>
        /// TB_XSJRD and its _JY, _MJ, _PS and _SP variants are five distinct classes in the TaoBao
        /// namespace. The suffix is part of each name and not a parameter.
        /// </summary>
        public static ICacheDependency.ISymelinCacheDependency CreateTaoBaoTB_XSJRDDependency()
        {
            return LoadInstance("TaoBao.TB_XSJRD");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateTaoBaoTB_XSJRD_JYDependency()
        {
            return LoadInstance("TaoBao.TB_XSJRD_JY");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateTaoBaoTB_XSJRD_MJDependency()
        {
            return LoadInstance("TaoBao.TB_XSJRD_MJ");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateTaoBaoTB_XSJRD_PSDependency()
        {
            return LoadInstance("TaoBao.TB_XSJRD_PS");
        }

        public static ICacheDependency.ISymelinCacheDependency CreateTaoBaoTB_XSJRD_SPDependency()
        {
            // As with every factory here, the instance is returned as created, with no caching and
            // no null check.
            return LoadInstance("TaoBao.TB_XSJRD_SP");
        }
    }
}
