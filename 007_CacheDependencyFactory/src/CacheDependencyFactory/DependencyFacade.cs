/*
 * Hands out ASP.NET AggregateCacheDependency objects, one public static method per cached data
 * set, so callers can tie cache entries to a dependency without building it themselves. Every
 * method takes the same path: it checks the shared path field, which is read once from the
 * CacheDependencyAssembly app setting. If that field is set, the method calls the matching
 * DependencyAccess member and returns what GetDependency gives back. When the setting is missing
 * or empty, each method returns null instead, so one configuration value switches cache
 * dependencies off everywhere. The only shared value is that read-only setting, and the methods
 * need no particular call order.
 */
using System.Web.Caching;
using System.Configuration;

namespace CacheDependencyFactory
{
	/// <summary>
	/// 缓存依赖
	/// </summary>
	public class DependencyFacade
	{
        /// <summary>
        /// Assigned once by the static initializer, and the CLR runs it a single time per app
        /// domain, so every method sees the same value and an edited setting only counts after the
        /// domain reloads. A missing key gives null from the AppSettings indexer. This class only
        /// tests whether the string is empty; the string itself is never passed to DependencyAccess
        /// here.
        /// </summary>
        private static readonly string path=System.Configuration.ConfigurationManager.AppSettings["CacheDependencyAssembly"];

        /// <summary>
        /// Worked cases for the guard shared by all methods: with the key absent, path is null and
        /// the result is null. With the value set to "", the result is also null. A value of one
        /// space is neither null nor empty, so the call goes on to DependencyAccess just as a real
        /// value would.
        /// </summary>
        public static AggregateCacheDependency GetBATYPECacheDependency()
        {
            // The check comes before the factory call, so with the setting off no DependencyAccess
            // member runs at all and the method ends at once with null.
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateBATYPEDependency().GetDependency();
            else
                return null;
        }

        /// <summary>
        /// The facade keeps no copy of what it returns. Each call goes back to the factory, so a
        /// caller that wants one dependency object reused must hold on to it itself.
        /// </summary>
        public static AggregateCacheDependency GetBADETAILCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateBADETAILDependency().GetDependency();
            else
                return null;
        }

        /// <summary>
        /// Nothing here catches exceptions, so anything thrown by the factory member or by
        /// GetDependency reaches the caller unchanged. The configuration check is the only branch
        /// in this method that produces null on its own.
        /// </summary>
        public static AggregateCacheDependency GetBALANCEADJUSTCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateBALANCEADJUSTDependency().GetDependency();
            else
                return null;
        }



        /// <summary>
        /// Callers must accept a null result as a normal answer. A caller that passes it to
        /// Cache.Insert stores the item with no dependency, so the item stays until its own
        /// expiration or until the cache evicts it.
        /// </summary>
        public static AggregateCacheDependency GetUSER_FUNCOPERATECacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateUSER_FUNCOPERATEDependency().GetDependency();
            else
                return null;
        }


        /// <summary>
        /// Independent of the CREDITADJUSTDETAIL method further down: the two make separate factory
        /// calls with no order between them, and either can be called alone.
        /// </summary>
        public static AggregateCacheDependency GetCREDITADJUSTCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateCREDITADJUSTDependency().GetDependency();
            else
                return null;
        }


        /// <summary>
        /// Static and reading only a readonly field, this method and its siblings can run on many
        /// request threads at once without any locking in this class.
        /// </summary>
        public static AggregateCacheDependency GetORDERNOTECacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateORDERNOTEDependency().GetDependency();
            else
                return null;
        }

        /// <summary>
        /// The mixed-case name is kept as declared. It must match the DependencyAccess member
        /// exactly, and because the call is a plain static call, a rename on either side fails at
        /// compile time, not at run time.
        /// </summary>
        public static AggregateCacheDependency GetSubStanceCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateSubStanceDependency().GetDependency();
            else
                return null;
        }



        /// <summary>
        /// Separate from the USERGROUP method that follows. Each name is bound to its own factory
        /// member, so changing one mapping leaves the other untouched.
        /// </summary>
        public static AggregateCacheDependency GetUSER_USERGROUPCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateUSER_USERGROUPDependency().GetDependency();
            else
                return null;
        }


        public static AggregateCacheDependency GetUSERGROUPCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateUSERGROUPDependency().GetDependency();
            else
                return null;
        }


        public static AggregateCacheDependency GetUSERPARAMCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateUSERPARAMDependency().GetDependency();
            else
                return null;
        }


        /// <summary>
        /// The setting is tested on every call rather than once for the class. Because the field
        /// never changes after initialization, every method makes the same null-or-not decision for
        /// the whole life of the app domain.
        /// </summary>
        public static AggregateCacheDependency GetUSERSCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateUSERSDependency().GetDependency();
            else
                return null;
        }

        /// <summary>
        /// FUNCTION_OPERATION and FUNCTIONS give two independent results. A caller tying one cache
        /// entry to both must merge them itself, for example with AggregateCacheDependency.Add,
        /// since each method returns only its own dependency.
        /// </summary>
        public static AggregateCacheDependency GetFUNCTION_OPERATIONCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateFUNCTION_OPERATIONDependency().GetDependency();
            else
                return null;
        }


        public static AggregateCacheDependency GetFUNCTIONSCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateFUNCTIONSDependency().GetDependency();
            else
                return null;
        }


        public static AggregateCacheDependency GetOPERATIONCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateOPERATIONDependency().GetDependency();
            else
                return null;
        }

        /// <summary>
        /// An ASP.NET cache dependency belongs to one cache entry. Callers inserting several
        /// entries call this method once per entry, and the facade supports that by asking the
        /// factory again each time instead of handing back a stored object.
        /// </summary>
        public static AggregateCacheDependency GetORDERDETAILCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateORDERDETAILDependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetORDERFROMCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateORDERFROMDependency().GetDependency();
            else
                return null;
        }


        /// <summary>
        /// Breaks the naming pattern: the member called here is
        /// DependencyAccess.GetGetModuleListCacheDependency, not a Create member, and it shares
        /// this method's name. It is not a recursive call, because the DependencyAccess class name
        /// qualifies it.
        /// </summary>
        public static AggregateCacheDependency GetGetModuleListCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.GetGetModuleListCacheDependency().GetDependency();
            else
                return null;
        }


        /// <summary>
        /// Numbered members such as GUIGE1 and GUIGE2 each have their own fixed factory call. There
        /// is no numeric parameter, so adding a number means adding a method here and a matching
        /// member in DependencyAccess.
        /// </summary>
        public static AggregateCacheDependency GetGUIGE1CacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateGUIGE1Dependency().GetDependency();
            else
                return null;
        }


        /// <summary>
        /// Same shape as the GROUP2 method below. The digit in the name selects a different factory
        /// member and has no other effect in this class.
        /// </summary>
        public static AggregateCacheDependency GetGROUP1CacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateGROUP1Dependency().GetDependency();
            else
                return null;
        }


        public static AggregateCacheDependency GetGUIGE2CacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateGUIGE2Dependency().GetDependency();
            else
                return null;
        }


        public static AggregateCacheDependency GetGROUP2CacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateGROUP2Dependency().GetDependency();
            else
                return null;
        }


        /// <summary>
        /// A null from here only reports that the setting is off. It says nothing about whether the
        /// underlying data exists, so callers should not branch on it for that.
        /// </summary>
        public static AggregateCacheDependency GetDANWEICacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateDANWEIDependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetPINPAICacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreatePINPAIDependency().GetDependency();
            else
                return null;
        }


        public static AggregateCacheDependency GetJIJIECacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateJIJIEDependency().GetDependency();
            else
                return null;
        }


        public static AggregateCacheDependency GetDALEICacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateDALEIDependency().GetDependency();
            else
                return null;
        }


        /// <summary>
        /// FJSX1 through FJSX6 are six separate methods with six factory calls. They are not the
        /// V_FJSX methods further down, which call different members.
        /// </summary>
        public static AggregateCacheDependency GetFJSX1CacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateFJSX1Dependency().GetDependency();
            else
                return null;
        }



        public static AggregateCacheDependency GetFJSX2CacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateFJSX2Dependency().GetDependency();
            else
                return null;
        }


        public static AggregateCacheDependency GetFJSX3CacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateFJSX3Dependency().GetDependency();
            else
                return null;
        }


        public static AggregateCacheDependency GetFJSX4CacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateFJSX4Dependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetFJSX5CacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateFJSX5Dependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetFJSX6CacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateFJSX6Dependency().GetDependency();
            else
                return null;
        }


        /// <summary>
        /// A normal member of the pattern. If the factory member exists but GetDependency fails,
        /// the failure surfaces here when the method is called, not when the class is first loaded.
        /// </summary>
        public static AggregateCacheDependency GetSHANGPINCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateSHANGPINDependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetTMDZBCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateTMDZBDependency().GetDependency();
            else
                return null;
        }



        /// <summary>
        /// Not the same as GetEVALLEVELCacheDependency further down. The names differ only by the
        /// underscore and each calls its own factory member, so picking the wrong one still
        /// compiles but binds the entry to a different dependency.
        /// </summary>
        public static AggregateCacheDependency GetEVAL_LEVELCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateEVAL_LEVELDependency().GetDependency();
            else
                return null;
        }


        public static AggregateCacheDependency GetDEALTYPECacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateDEALTYPEDependency().GetDependency();
            else
                return null;
        }


        public static AggregateCacheDependency GetTRANERCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateTRANERDependency().GetDependency();
            else
                return null;
        }


        public static AggregateCacheDependency GetSTATETYPECacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateSTATETYPEDependency().GetDependency();
            else
                return null;
        }


        /// <summary>
        /// Follows the same switch as the rest. With the setting off, cached entries built from
        /// this data are never tied to a dependency by this method.
        /// </summary>
        public static AggregateCacheDependency GetSYSPARAMCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateSYSPARAMDependency().GetDependency();
            else
                return null;
        }


        /// <summary>
        /// AUTOPROP1 through AUTOPROP6 form a run of six methods with one factory member each. Code
        /// needing several of them makes several calls.
        /// </summary>
        public static AggregateCacheDependency GetAUTOPROP1CacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateAUTOPROP1Dependency().GetDependency();
            else
                return null;
        }


        public static AggregateCacheDependency GetAUTOPROP2CacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateAUTOPROP2Dependency().GetDependency();
            else
                return null;
        }


        public static AggregateCacheDependency GetAUTOPROP3CacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateAUTOPROP3Dependency().GetDependency();
            else
                return null;
        }


        public static AggregateCacheDependency GetAUTOPROP4CacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateAUTOPROP4Dependency().GetDependency();
            else
                return null;
        }


        public static AggregateCacheDependency GetAUTOPROP5CacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateAUTOPROP5Dependency().GetDependency();
            else
                return null;
        }


        public static AggregateCacheDependency GetAUTOPROP6CacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateAUTOPROP6Dependency().GetDependency();
            else
                return null;
        }

        /// <summary>
        /// Compare with the EVAL_LEVEL and EVALLEVEL methods. The COMMODITY_EVAL name maps only to
        /// its own CreateCOMMODITY_EVALDependency call.
        /// </summary>
        public static AggregateCacheDependency GetCOMMODITY_EVALCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateCOMMODITY_EVALDependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetEVALLEVELCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateEVALLEVELDependency().GetDependency();
            else
                return null;
        }



        /// <summary>
        /// Like every method here, it takes no arguments. Which dependency comes back is fixed
        /// entirely by the method chosen, plus the on or off state of the setting.
        /// </summary>
        public static AggregateCacheDependency GetCMDDOWNDETAILCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateCMDDOWNDETAILDependency().GetDependency();
            else
                return null;
        }

        /// <summary>
        /// SENDDOC and the SENDDOCDETAIL method below are separate calls. Fetching one does not
        /// fetch or imply the other.
        /// </summary>
        public static AggregateCacheDependency GetSENDDOCCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateSENDDOCDependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetSENDDOCDETAILCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateSENDDOCDETAILDependency().GetDependency();
            else
                return null;
        }



        /// <summary>
        /// Names with a V_ prefix are kept exactly as declared. The prefix is part of both this
        /// method's name and the factory member's name.
        /// </summary>
        public static AggregateCacheDependency GetV_CARSETCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateV_CARSETDependency().GetDependency();
            else
                return null;
        }


        public static AggregateCacheDependency GetSPKCBCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateSPKCBDependency().GetDependency();
            else
                return null;
        }



        public static AggregateCacheDependency GetPOSJSCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreatePOSJSDependency().GetDependency();
            else
                return null;
        }


        /// <summary>
        /// PAYDOC, PAYDOCDETAIL and PAYDOCPAYDETAIL are three different methods with three
        /// different factory calls, even though the names overlap.
        /// </summary>
        public static AggregateCacheDependency GetPAYDOCCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreatePAYDOCDependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetV_EARNINGCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateV_EARNINGDependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetV_WORTHCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateV_WORTHDependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetV_DUDSCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateV_DUDSDependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetV_KNOWSCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateV_KNOWSDependency().GetDependency();
            else
                return null;
        }

        /// <summary>
        /// V_FJSX1 through V_FJSX6 mirror the earlier FJSX run in shape only. Each calls a V_
        /// factory member, so swapping one family for the other changes which dependency a cache
        /// entry gets.
        /// </summary>
        public static AggregateCacheDependency GetV_FJSX1CacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateV_FJSX1Dependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetV_FJSX2CacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateV_FJSX2Dependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetV_FJSX3CacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateV_FJSX3Dependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetV_FJSX4CacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateV_FJSX4Dependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetV_FJSX5CacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateV_FJSX5Dependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetV_FJSX6CacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateV_FJSX6Dependency().GetDependency();
            else
                return null;
        }

        /// <summary>
        /// Province, City and Area are three separate methods. An entry that depends on more than
        /// one of them needs its results merged by the caller.
        /// </summary>
        public static AggregateCacheDependency GetProvinceCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateProvinceDependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetCityCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateCityDependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetAreaCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateAreaDependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetPAYTYPECacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreatePAYTYPEDependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetPAYDOCPAYDETAILCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreatePAYDOCPAYDETAILDependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetPAYDOCDETAILCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreatePAYDOCDETAILDependency().GetDependency();
            else
                return null;
        }

        /// <summary>
        /// Independent of RETURNDOCPAYDETAIL and RETURNTYPE further down. Each has its own factory
        /// member and its own null-on-empty check.
        /// </summary>
        public static AggregateCacheDependency GetRETURNDOCCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateRETURNDOCDependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetCOMMODITY_LINKCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateCOMMODITY_LINKDependency().GetDependency();
            else
                return null;
        }


        public static AggregateCacheDependency GetNEWSCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateNEWSDependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetTRANERCOSTCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateTRANERCOSTDependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetCOSTCITYCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateCOSTCITYDependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetIMPORTBILLCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateIMPORTBILLDependency().GetDependency();
            else
                return null;
        }

        /// <summary>
        /// The underscore-joined name is used unchanged on the DependencyAccess side too. Both
        /// names must stay in step whenever either one changes.
        /// </summary>
        public static AggregateCacheDependency GetIMPORTBILL_ALIPAYDETAILCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateIMPORTBILL_ALIPAYDETAILDependency().GetDependency();
            else
                return null;
        }



        public static AggregateCacheDependency GetV_VIP_ACCOUNTCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateV_VIP_ACCOUNTDependency().GetDependency();
            else
                return null;
        }

        /// <summary>
        /// Detail counterpart of the CREDITADJUST method near the top. It is declared far from it,
        /// but works exactly like it and has no ordering tie to it.
        /// </summary>
        public static AggregateCacheDependency GetCREDITADJUSTDETAILCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateCREDITADJUSTDETAILDependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetRETURNTYPECacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateRETURNTYPEDependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetDISCADJUSTCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateDISCADJUSTDependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetDISCADJUSTDETAILCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateDISCADJUSTDETAILDependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetRETURNDOCPAYDETAILCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateRETURNDOCPAYDETAILDependency().GetDependency();
            else
                return null;
        }


        /// <summary>
        /// CXFAD8, CXFAD8MX1 and CXFAD8MX2 are three methods with three factory members. The MX
        /// suffixes pick different members and are not parameters.
        /// </summary>
        public static AggregateCacheDependency GetCXFAD8CacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateCXFAD8Dependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetCXFAD8MX1CacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateCXFAD8MX1Dependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetCXFAD8MX2CacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateCXFAD8MX2Dependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetProductUpDownCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateProductUpDownDependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetRecommendLevelSetCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateRecommendLevelSetDependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetIntegralWasteBookCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateIntegralWasteBookDependency().GetDependency();
            else
                return null;
        }

        /// <summary>
        /// The spelling InergalExtend is as declared. Callers and the factory member must use this
        /// exact form, and it does not match the Integral or Intergal spellings used elsewhere.
        /// </summary>
        public static AggregateCacheDependency GetInergalExtendCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateInergalExtendDependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetAdCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateAdDependency().GetDependency();
            else
                return null;
        }

        /// <summary>
        /// Again the spelling Intergal is as declared, and it differs from IntegralWasteBook just
        /// above. Each name binds to its own factory member.
        /// </summary>
        public static AggregateCacheDependency GetIntergalTypeSetCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateIntergalTypeSetDependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetDPCategoryCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateDPCategoryDependency().GetDependency();
            else
                return null;
        }

        /// <summary>
        /// ProductsDP and ProductsDPMX are two methods. The MX one calls
        /// CreateProductsDPMXDependency and has no link to this one inside the facade.
        /// </summary>
        public static AggregateCacheDependency GetProductsDPCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateProductsDPDependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetProductsDPMXCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateProductsDPMXDependency().GetDependency();
            else
                return null;
        }


        public static AggregateCacheDependency GetCollocationArticleCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateCollocationArticleDependency().GetDependency();
            else
                return null;
        }

        /// <summary>
        /// Main, Detail and Relation for CustomerPreference are three independent calls. No one of
        /// them includes another's result here.
        /// </summary>
        public static AggregateCacheDependency GetCustomerPreferenceMainCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateCustomerPreferenceMainDependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetCustomerPreferenceDetailCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateCustomerPreferenceDetailDependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetCustomerPreferenceRelationCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateCustomerPreferenceRelationDependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetExpressBillTemplateCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateExpressBillTemplateDependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetCustomerTypeCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateCustomerTypeDependency().GetDependency();
            else
                return null;
        }


        /// <summary>
        /// Main and Detail forms for CustomerTypeChangeDoc follow the same one-method-per-member
        /// rule as the other main and detail pairs.
        /// </summary>
        public static AggregateCacheDependency GetCustomerTypeChangeDocMainCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateCustomerTypeChangeDocMainDependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetCustomerTypeChangeDocDetailCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateCustomerTypeChangeDocDetailDependency().GetDependency();
            else
                return null;
        }

        /// <summary>
        /// MarginAdjust and MarginAdjustDetail share the guard and nothing else. Each call goes to
        /// its own factory member.
        /// </summary>
        public static AggregateCacheDependency GetMarginAdjustCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateMarginAdjustDependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetMarginAdjustDetailCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateMarginAdjustDetailDependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetCashWithdrawTypeCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateCashWithdrawTypeDependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetCashWithdrawDocCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateCashWithdrawDocDependency().GetDependency();
            else
                return null;
        }



        /// <summary>
        /// The plural Details here is part of the name on both sides. The member called is
        /// CreateCashWithdrawDocDetailsDependency, unlike the singular Detail names used by other
        /// pairs.
        /// </summary>
        public static AggregateCacheDependency GetCashWithdrawDocDetailsCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateCashWithdrawDocDetailsDependency().GetDependency();
            else
                return null;
        }

        /// <summary>
        /// Behaves like every other method: null when the setting is missing or empty, otherwise
        /// whatever GetDependency returns for ServiceSites.
        /// </summary>
        public static AggregateCacheDependency GetServiceSitesCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateServiceSitesDependency().GetDependency();
            else
                return null;
        }
        #region 2014-5-16会员大类结算
        /// <summary>
        /// The methods grouped in this region add no new behaviour; they extend the same
        /// one-member-per-method pattern.
        /// </summary>
        public static AggregateCacheDependency GetLIQUAN_CUSTOMERCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateLIQUAN_CUSTOMERDependency().GetDependency();
            else
                return null;
        }
        /// <summary>
        /// CZKZCD and the CZKZCDMX method after it are separate. The MX suffix selects another
        /// factory member.
        /// </summary>
        public static AggregateCacheDependency GetCZKZCDCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateCZKZCDDependency().GetDependency();
            else
                return null;
        }
        public static AggregateCacheDependency GetCZKZCDMXCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateCZKZCDMXDependency().GetDependency();
            else
                return null;
        }

        #endregion

        //2014-08-14 赠送礼券
        public static AggregateCacheDependency GetPresentCouponMainCacheDependency()
        {
            // The guard is the same as everywhere else. The only thing this method contributes is
            // binding the PresentCouponMain name to its factory member.
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreatePresentCouponMainDependency().GetDependency();
            else
                return null;
        }

        public static AggregateCacheDependency GetPresentCouponDetailCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreatePresentCouponDetailDependency().GetDependency();
            else
                return null;
        }
        //2014-08-20
        public static AggregateCacheDependency GetPersonalIncomeTaxCacheDependency()
        {
            // Even a lone method keeps the full guard. Without it, an empty setting would still
            // reach DependencyAccess instead of returning null.
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreatePersonalIncomeTaxDependency().GetDependency();
            else
                return null;
        }
        #region 淘宝上传 2015-2-28

        //TB_BAOBEI
        public static AggregateCacheDependency GetTaoBaoTB_BAOBEICacheDependency()
        {
            // The TB_ methods in this region repeat the guard. The line comments above them give
            // each name without the prefix used in the method names, and that prefix is also part
            // of the factory member called.
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateTaoBaoTB_BAOBEIDependency().GetDependency();
            else
                return null;
        }
        //TB_BaobeiProps
        public static AggregateCacheDependency GetTaoBaoTB_BaobeiPropsCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateTaoBaoTB_BaobeiPropsDependency().GetDependency();
            else
                return null;
        }
        //TB_BBGUID
        public static AggregateCacheDependency GetTaoBaoTB_BBGUIDCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateTaoBaoTB_BBGUIDDependency().GetDependency();
            else
                return null;
        }
        //TB_BBLINKSD
        public static AggregateCacheDependency GetTaoBaoTB_BBLINKSDCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateTaoBaoTB_BBLINKSDDependency().GetDependency();
            else
                return null;
        }
        //TB_DIQU
        public static AggregateCacheDependency GetTaoBaoTB_DIQUCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateTaoBaoTB_DIQUDependency().GetDependency();
            else
                return null;
        }
        //TB_GUIGE1
        public static AggregateCacheDependency GetTaoBaoTB_GUIGE1CacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateTaoBaoTB_GUIGE1Dependency().GetDependency();
            else
                return null;
        }
        //TB_GUIGE2
        public static AggregateCacheDependency GetTaoBaoTB_GUIGE2CacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateTaoBaoTB_GUIGE2Dependency().GetDependency();
            else
                return null;
        }
        //TB_LEIMU
        public static AggregateCacheDependency GetTaoBaoTB_LEIMUCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateTaoBaoTB_LEIMUDependency().GetDependency();
            else
                return null;
        }
        //TB_LMSX
        public static AggregateCacheDependency GetTaoBaoTB_LMSXCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateTaoBaoTB_LMSXDependency().GetDependency();
            else
                return null;
        }
        //TB_LMSX_NR
        public static AggregateCacheDependency GetTaoBaoTB_LMSX_NRCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateTaoBaoTB_LMSX_NRDependency().GetDependency();
            else
                return null;
        }
        //TB_MOBANProps
        public static AggregateCacheDependency GetTaoBaoTB_MOBANPropsCacheDependency()
        {
            // TB_MOBANProps and TB_MUBANProps, further down, are distinct methods with distinct
            // factory members. The one-letter difference is real and must be kept.
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateTaoBaoTB_MOBANPropsDependency().GetDependency();
            else
                return null;
        }
        //TB_MUBAN
        public static AggregateCacheDependency GetTaoBaoTB_MUBANCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateTaoBaoTB_MUBANDependency().GetDependency();
            else
                return null;
        }
        //TB_MUBANProps
        public static AggregateCacheDependency GetTaoBaoTB_MUBANPropsCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateTaoBaoTB_MUBANPropsDependency().GetDependency();
            else
                return null;
        }
        //TB_SHANGDIAN
        public static AggregateCacheDependency GetTaoBaoTB_SHANGDIANCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateTaoBaoTB_SHANGDIANDependency().GetDependency();
            else
                return null;
        }
        //TB_SXLINK
        public static AggregateCacheDependency GetTaoBaoTB_SXLINKCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateTaoBaoTB_SXLINKDependency().GetDependency();
            else
                return null;
        }
        //TB_URL
        public static AggregateCacheDependency GetTaoBaoTB_URLCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateTaoBaoTB_URLDependency().GetDependency();
            else
                return null;
        }
        //TB_XSJRD
        public static AggregateCacheDependency GetTaoBaoTB_XSJRDCacheDependency()
        {
            // TB_XSJRD and its _JY, _MJ, _PS and _SP variants below are five separate methods.
            // Each suffix picks its own factory member.
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateTaoBaoTB_XSJRDDependency().GetDependency();
            else
                return null;
        }
        //TB_XSJRD_JY
        public static AggregateCacheDependency GetTaoBaoTB_XSJRD_JYCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateTaoBaoTB_XSJRD_JYDependency().GetDependency();
            else
                return null;
        }
        //TB_XSJRD_MJ
        public static AggregateCacheDependency GetTaoBaoTB_XSJRD_MJCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateTaoBaoTB_XSJRD_MJDependency().GetDependency();
            else
                return null;
        }
        //TB_XSJRD_PS
        public static AggregateCacheDependency GetTaoBaoTB_XSJRD_PSCacheDependency()
        {
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateTaoBaoTB_XSJRD_PSDependency().GetDependency();
            else
                return null;
        }
        //TB_XSJRD_SP
        public static AggregateCacheDependency GetTaoBaoTB_XSJRD_SPCacheDependency()
        {
            // Last of the TB_ group. A data set added later needs a new method built the same way:
            // the same guard, then its own DependencyAccess member, then GetDependency.
            if (!string.IsNullOrEmpty(path))
                return DependencyAccess.CreateTaoBaoTB_XSJRD_SPDependency().GetDependency();
            else
                return null;
        }

        #endregion



    }
}
