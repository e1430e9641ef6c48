using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using Xunit;

/// <summary>
/// 商城数据库：端口上已有 SQL Server 替身(如 CI 启动的)则直接使用，否则启动一个并载入 db/shop(各测试类共用，随程序域卸载而停止)；
/// 并给宿主外的 ASP.NET 缓存设好应用路径(Mono 在非默认应用程序域里启动 HttpRuntime 时换成 Web 配置，
/// 那里没有本程序的配置：启动后换回原来的配置系统)
/// </summary>
public class ShopDatabaseFixture
{
    private static readonly object Gate = new object();
    private static bool ready;

    public ShopDatabaseFixture()
    {
        // The setup runs once per application domain, however many test classes create this
        // fixture.
        lock (Gate)
        {
            if (ready) return;
            ready = true;
            // The private field holding the configuration system is tried under both names.
            FieldInfo system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic)
                ?? typeof(ConfigurationManager).GetField("s_configSystem", BindingFlags.Static | BindingFlags.NonPublic);
            object own = system.GetValue(null);
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            // Touching the cache starts HttpRuntime. The line after it puts back the configuration
            // system that was saved before the start.
            System.Web.HttpRuntime.Cache.Remove("");
            system.SetValue(null, own);
            string source = new SqlConnectionStringBuilder(ConfigurationManager.ConnectionStrings["LocalSqlServer"].ConnectionString).DataSource;
            // The data source must have the form "host,port". Without a comma this throws.
            int port = int.Parse(source.Split(',')[1]);
            try { new TcpClient("127.0.0.1", port).Close(); return; }
            catch (SocketException) { }
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "shopdata");
            if (Directory.Exists(data)) Directory.Delete(data, true);
            // Scripts load in file-name order, and each path is quoted in case it contains spaces.
            string scripts = string.Join(" ", Directory.GetFiles(Meta("ShopScripts"), "*.sql").OrderBy(f => f).Select(f => "\"" + f + "\""));
            Process standIn = Process.Start(new ProcessStartInfo("dotnet", "\"" + Meta("SqlServerStandIn") + "\" --port " + port + " --data \"" + data + "\" " + scripts) { UseShellExecute = false, RedirectStandardOutput = true });
            standIn.StandardOutput.ReadLine();
            EventHandler stop = (o, e) => { if (!standIn.HasExited) standIn.Kill(); };
            AppDomain.CurrentDomain.DomainUnload += stop;
            AppDomain.CurrentDomain.ProcessExit += stop;
        }
    }

    private static string Meta(string key)
    {
        // First throws if the assembly has no metadata with this key.
        return typeof(ShopDatabaseFixture).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().First(a => a.Key == key).Value;
    }
}

/// <summary>
/// 业务层各表类：像调用方一样增加、读回、修改、分页、删除(缓存开启，修改后应读到新值)
/// </summary>
public class TableJobTests : IClassFixture<ShopDatabaseFixture>
{
    private static readonly Assembly Bll = typeof(BLL.PINPAI).Assembly;

    /// <summary>删除方法的参数名与其所删的列不同的类：参数对应的属性</summary>
    private static readonly Dictionary<string, string> DeleteBy = new Dictionary<string, string>
    {
        { "BLL.CXFAD8MX1", "DJBH,SPDM" }, { "BLL.CXFAD8MX2", "DJBH,SPDM" }, { "BLL.USER_USERGROUP", "UUG_UGCODE" }
    };

    public static IEnumerable<object[]> TableClasses()
    {
        // A class is tested only if it has GetModel, the paged GetList, Update and Delete, plus an
        // Add that takes exactly the model type.
        return Bll.GetTypes().Where(t => t.IsPublic && !t.IsAbstract && GetModel(t) != null && Page(t) != null && One(t, "Update") != null && One(t, "Delete") != null
            && One(t, "Add") != null && One(t, "Add").GetParameters().Length == 1 && One(t, "Add").GetParameters()[0].ParameterType == GetModel(t).ReturnType)
            .Select(t => new object[] { t.FullName }).OrderBy(a => a[0]);
    }

    private static MethodInfo One(Type t, string name)
    {
        return t.GetMethods().FirstOrDefault(m => m.Name == name && m.GetParameters().Length > 0 && m.GetParameters().All(p => p.ParameterType == typeof(string) || p.ParameterType == typeof(int) || p.ParameterType.Namespace != null && p.ParameterType.Namespace.StartsWith("Model")));
    }

    private static MethodInfo GetModel(Type t)
    {
        return t.GetMethods().FirstOrDefault(m => m.Name == "GetModel" && m.GetParameters().Length > 0 && m.ReturnType.Namespace != null && m.ReturnType.Namespace.StartsWith("Model") && m.GetParameters().All(p => p.ParameterType == typeof(string) || p.ParameterType == typeof(int)));
    }

    private static MethodInfo Page(Type t)
    {
        // The parameters are page size, page index, sort column, ascending flag, where clause,
        // then out page count and out row count.
        return t.GetMethods().FirstOrDefault(m => m.Name == "GetList" && string.Join(",", m.GetParameters().Select(p => p.ParameterType.Name)) == "Int32,Int32,String,Boolean,String,Int32&,Int32&");
    }

    /// <summary>方法参数对应的实体属性：同名、以参数名结尾，或同类型的第一个</summary>
    private static PropertyInfo Prop(Type t, ParameterInfo p)
    {
        PropertyInfo[] all = t.GetProperties().Where(x => x.CanWrite).ToArray();
        // Matching falls back in order: same name, name ending, same type, then any property
        // ending in "ID". The last step throws if none exists.
        return all.FirstOrDefault(x => string.Equals(x.Name, p.Name, StringComparison.OrdinalIgnoreCase))
            ?? all.FirstOrDefault(x => x.Name.EndsWith(p.Name, StringComparison.OrdinalIgnoreCase))
            ?? all.FirstOrDefault(x => x.PropertyType == p.ParameterType)
            ?? all.First(x => x.Name.EndsWith("ID", StringComparison.OrdinalIgnoreCase));
    }

    private static object Sample(Type t, int n)
    {
        if (t == typeof(string)) return n.ToString();
        if (t == typeof(int)) return n;
        if (t == typeof(decimal)) return n + 0.5m;
        // n doubles as the day of the month, so it must be 1 to 31. Unlisted types get null.
        if (t == typeof(DateTime)) return new DateTime(2020, 1, n);
        if (t == typeof(byte)) return (byte)n;
        return null;
    }

    private static int Count(object list)
    {
        return list is DataSet ? ((DataSet)list).Tables[0].Rows.Count : ((ICollection)list).Count;
    }

    private static bool Done(object result)
    {
        // Null, false and 0 mean failure. Anything else, such as true or a new id, counts as
        // success.
        return result != null && !false.Equals(result) && !0.Equals(result);
    }

    [Theory]
    [MemberData(nameof(TableClasses))]
    public void AddReadUpdatePageDelete(string className)
    {
        Type type = Bll.GetType(className);
        object bll = Activator.CreateInstance(type);
        MethodInfo getModel = GetModel(type), add = One(type, "Add"), delete = One(type, "Delete");
        Type modelType = getModel.ReturnType;
        object model = Activator.CreateInstance(modelType);
        foreach (PropertyInfo p in modelType.GetProperties().Where(p => p.CanWrite))
            p.SetValue(model, Sample(p.PropertyType, 1));
        ParameterInfo[] keys = getModel.GetParameters();
        PropertyInfo[] keyProps = keys.Select(k => Prop(modelType, k)).ToArray();
        // The seed is 10 to 89, because the remainder is -79 to 79 before Abs. Keys become "K"
        // plus the seed plus the index, or the int itself.
        int seed = 10 + Math.Abs(className.GetHashCode() % 80);
        for (int i = 0; i < keys.Length; i++)
            keyProps[i].SetValue(model, Convert.ChangeType(keys[i].ParameterType == typeof(int) ? (object)(seed + i) : "K" + (seed + i), keyProps[i].PropertyType));
        Func<object[]> key = () => keys.Select((k, i) => Convert.ChangeType(keyProps[i].GetValue(model), k.ParameterType)).ToArray();

        object added = add.Invoke(bll, new[] { model });
        if (add.ReturnType != typeof(void)) Assert.True(Done(added), "Add");
        object read = getModel.Invoke(bll, key());
        // When the given key finds nothing, an int returned by Add is taken as the generated key.
        // This applies only to a single key.
        if (read == null && added is int && keyProps.Length == 1)
        {
            keyProps[0].SetValue(model, Convert.ChangeType(added, keyProps[0].PropertyType));
            read = getModel.Invoke(bll, key());
        }
        Assert.NotNull(read);

        // 修改：非主键的数值列，和最后一个读回了的非代码字符串列
        PropertyInfo[] fields = modelType.GetProperties().Where(p => p.CanWrite && !keyProps.Contains(p) && (p.PropertyType == typeof(int) || p.PropertyType == typeof(decimal)))
            .Concat(modelType.GetProperties().Where(p => p.PropertyType == typeof(string) && p.CanWrite && !keyProps.Contains(p) && !new[] { "DM", "ID", "CODE" }.Any(e => p.Name.EndsWith(e, StringComparison.OrdinalIgnoreCase))
                && "1".Equals(((string)p.GetValue(read) ?? "").Trim())).Reverse().Take(1)).ToArray();
        foreach (PropertyInfo p in fields) p.SetValue(read, Sample(p.PropertyType, 2));
        Assert.True(Done(One(type, "Update").Invoke(bll, new[] { read })), "Update");
        object again = getModel.Invoke(bll, key());
        // At least one changed field must read back as 2. Strings are trimmed because fixed-width
        // columns come back padded.
        Assert.True(fields.Length == 0 || fields.Any(p => Sample(p.PropertyType, 2).Equals(p.PropertyType == typeof(string) ? ((string)p.GetValue(again)).Trim() : p.GetValue(again))), "Update read back");

        // The page arguments are rebuilt for each call because the two out slots are overwritten.
        // The where clause pins every key column.
        Func<object[]> page = () => new object[] { 10, 1, keyProps[0].Name, true, string.Concat(keyProps.Select(k => " and " + k.Name + "='" + k.GetValue(model) + "'")), 0, 0 };
        object[] args = page();
        Assert.Equal(1, Count(Page(type).Invoke(bll, args)));
        Assert.Equal(1, (int)args[5]);
        Assert.Equal(1, (int)args[6]);

        string by;
        string[] names = DeleteBy.TryGetValue(className, out by) ? by.Split(',') : null;
        // The delete arguments come from the row read back after the update, so generated or
        // changed keys are used.
        object[] deleteKey = delete.GetParameters().Select((p, i) => Convert.ChangeType((names == null ? Prop(modelType, p) : modelType.GetProperty(names[i])).GetValue(again), p.ParameterType)).ToArray();
        // A void Delete is accepted. The empty page that follows is what proves the row is gone.
        Assert.True(Done(delete.Invoke(bll, deleteKey)) || delete.ReturnType == typeof(void), "Delete");
        args = page();
        Assert.Equal(0, Count(Page(type).Invoke(bll, args)));
    }

    [Fact]
    public void ReadIsServedFromCacheUntilUpdate()
    {
        BLL.PINPAI pinpai = new BLL.PINPAI();
        Model.PINPAI brand = new Model.PINPAI();
        brand.PPDM = "C01";
        brand.PPMC = "兰蕾";
        pinpai.Add(brand);
        Assert.Equal("兰蕾", pinpai.GetModel("C01").PPMC);

        // 绕过业务层改库：读到的仍是缓存
        DBUtility.SqlHelper.ExecuteSql(DBUtility.SqlHelper.LocalSqlServer, "update PINPAI set PPMC='改动' where PPDM='C01'");
        // The stale name shows that GetModel answered from the cache and not the table.
        Assert.Equal("兰蕾", pinpai.GetModel("C01").PPMC);

        // 经业务层修改：缓存被清除，读到新值
        brand.PPMC = "兰蕾服饰";
        Assert.True(pinpai.Update(brand));
        Assert.Equal("兰蕾服饰", pinpai.GetModel("C01").PPMC);
        Assert.True(pinpai.Delete("C01"));
    }

    [Fact]
    public void PageListPagesSortsCountsAndDistincts()
    {
        BLL.PINPAI pinpai = new BLL.PINPAI();
        string[] codes = { "P1", "P2", "P3" };
        foreach (string code in codes)
        {
            Model.PINPAI brand = new Model.PINPAI();
            brand.PPDM = code;
            brand.PPMC = "分页";
            pinpai.Add(brand);
        }
        int pageCount, count;
        IList<Model.PINPAI> page = pinpai.GetList(2, 2, "PPDM", true, " and PPMC='分页'", out pageCount, out count);
        // Three rows in pages of two give 2 pages, and page 2 holds only P3.
        Assert.Equal(new[] { 2, 3 }, new[] { pageCount, count });
        Assert.Equal("P3", page.Single().PPDM);
        // In descending order the first page is P3 and P2.
        Assert.Equal("P2", pinpai.GetList(2, 1, "PPDM", false, " and PPMC='分页'", out pageCount, out count)[1].PPDM);

        string sql;
        DataSet names = DBUtility.SqlHelper.PageList(DBUtility.SqlHelper.LocalSqlServer, "[PINPAI]", "PPMC", 10, 1, "PPMC", true, " and PPMC='分页'", "PPMC", true, out pageCount, out count, out sql);
        // All three rows share PPMC, so the distinct list has one row and the count is 1.
        Assert.Equal(1, count);
        Assert.Equal("分页", names.Tables[0].Rows.Cast<DataRow>().Single()["PPMC"]);
        foreach (string code in codes) pinpai.Delete(code);
    }
}
