using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using MJ.UTILITY;

/// <summary>
/// 启动 SQL Server 替身（stubs/sqlserver），载入 db/b2c 的脚本，测试结束后停止
/// </summary>
public class B2cDatabaseFixture : IDisposable
{
    private readonly Process _server;

    /// <summary>
    /// App.config 的 appSettings（设置 HttpContext 之前读取）
    /// </summary>
    private static readonly NameValueCollection AppSettings = new NameValueCollection(ConfigurationManager.AppSettings);

    public B2cDatabaseFixture()
    {
        string root = AppDomain.CurrentDomain.BaseDirectory;
        // Walks up from the output folder to the first folder holding db/b2c. If none is found,
        // GetDirectoryName ends with null and Path.Combine throws.
        while (!Directory.Exists(Path.Combine(root, "db", "b2c")))
        {
            // BaseDirectory ends with a separator. Without TrimEnd, GetDirectoryName would return
            // the same folder and the loop would never end.
            root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
        }
        string project = Path.Combine(root, "stubs", "sqlserver");
        string dll = Path.Combine(project, "bin", "Debug", "net10.0", "SqlServerStandIn.dll");
        if (!File.Exists(dll))
        {
            Run("build \"" + project + "\"").WaitForExit();
        }
        // Each fixture gets its own data folder under temp, so runs never share stored rows.
        string data = Path.Combine(Path.GetTempPath(), "b2ctests-" + Guid.NewGuid().ToString("N"));
        // The scripts load in file-name order, so their names decide which tables and seed rows
        // exist first.
        string scripts = string.Join(" ", Directory.GetFiles(Path.Combine(root, "db", "b2c"), "*.sql").OrderBy(f => f).Select(f => "\"" + f + "\""));
        _server = Run("\"" + dll + "\" --port 14331 --data \"" + data + "\" " + scripts);
        string line;
        // Blocks until the server prints a line starting "listening". If the process exits first,
        // ReadLine gives null, the loop ends, and the tests then fail to connect.
        while ((line = _server.StandardOutput.ReadLine()) != null && !line.StartsWith("listening"))
        {
        }
    }

    private static Process Run(string arguments)
    {
        ProcessStartInfo info = new ProcessStartInfo("dotnet", arguments);
        info.UseShellExecute = false;
        // Needed so the "listening" line can be read above.
        info.RedirectStandardOutput = true;
        return Process.Start(info);
    }

    /// <summary>
    /// 以会员身份登录（写入登录 Cookie）
    /// </summary>
    public static void LoginAs(int userId)
    {
        // 宿主外的 ASP.NET 需要应用路径
        AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
        AppDomain.CurrentDomain.SetData(".appVPath", "/");
        HttpContext.Current = new HttpContext(new HttpRequest("", "http://www.lanlenex.com/", ""), new HttpResponse(new StringWriter()));
        HttpCookie cookie = new HttpCookie("UserLoginCookie");
        cookie["UserId"] = SimpleDESLIB.Encrypt(userId.ToString());
        cookie["Email"] = SimpleDESLIB.Encrypt("demo@lanlenex.com");
        cookie["RealName"] = SimpleDESLIB.Encrypt("张三");
        HttpContext.Current.Request.Cookies.Add(cookie);
        // 此后 Mono 从 ASP.NET 配置读 appSettings（宿主外为空）：放入 App.config 的设置
        NameValueCollection settings = ConfigurationManager.AppSettings;
        // Clears the collection's non-public read-only flag so the saved App.config keys can be
        // written back.
        typeof(NameObjectCollectionBase).GetProperty("IsReadOnly", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(settings, false);
        foreach (string key in AppSettings)
        {
            settings[key] = AppSettings[key];
        }
    }

    public void Dispose()
    {
        // Only the process is stopped; the data folder stays in temp.
        _server.Kill();
    }
}
