using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

/// <summary>
/// 像浏览器一样访问 host/start.sh 启动的商城：请求发往 127.0.0.1:80，主机名 www.lanlenex.com，保留 Cookie
/// </summary>
public class Browser
{
    public const string Site = "http://www.lanlenex.com/";
    private readonly CookieContainer _cookies = new CookieContainer();

    /// <summary>最近一次回应的状态码、转向地址与内容</summary>
    public int Status;
    public string Location;
    public string Html;

    #region 请求
    public string Get(string path)
    {
        return Send(path, null);
    }

    public string Post(string path, IDictionary<string, string> fields)
    {
        return Send(path, string.Join("&", fields.Select(f => f.Key + "=" + Uri.EscapeDataString(f.Value ?? ""))));
    }

    /// <summary>取得页面后提交它的表单：页面上的各字段照浏览器的做法带上，再以 fields 改写</summary>
    public string Submit(string path, params string[] fields)
    {
        Get(path);
        Dictionary<string, string> form = FormFields(Html);
        for (int i = 0; i + 1 < fields.Length; i += 2)
        {
            form[fields[i]] = fields[i + 1];
        }
        return Post(path, form);
    }

    public byte[] GetBytes(string path)
    {
        using (HttpWebResponse r = Open(path, null))
        using (MemoryStream ms = new MemoryStream())
        {
            r.GetResponseStream().CopyTo(ms);
            return ms.ToArray();
        }
    }

    private string Send(string path, string body)
    {
        using (HttpWebResponse r = Open(path, body))
        using (StreamReader reader = new StreamReader(r.GetResponseStream(), Encoding.UTF8))
        {
            Status = (int)r.StatusCode;
            Location = r.Headers["Location"] == null ? null : new Uri(new Uri(Site), r.Headers["Location"]).AbsoluteUri;
            Html = reader.ReadToEnd();
            return Html;
        }
    }

    private HttpWebResponse Open(string path, string body)
    {
        HttpWebRequest req = (HttpWebRequest)WebRequest.Create(new Uri(new Uri(Site), path));
        req.Proxy = new WebProxy("127.0.0.1", 80);
        req.CookieContainer = _cookies;
        req.AllowAutoRedirect = false;
        if (body != null)
        {
            req.Method = "POST";
            req.ContentType = "application/x-www-form-urlencoded";
            byte[] data = Encoding.UTF8.GetBytes(body);
            using (Stream s = req.GetRequestStream()) s.Write(data, 0, data.Length);
        }
        try
        {
            return (HttpWebResponse)req.GetResponse();
        }
        catch (WebException e) when (e.Response != null)
        {
            return (HttpWebResponse)e.Response;
        }
    }
    #endregion

    #region 表单
    private static string Attr(string tag, string name)
    {
        Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
        return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
    }

    private static Dictionary<string, string> FormFields(string html)
    {
        Dictionary<string, string> form = new Dictionary<string, string>();
        foreach (Match m in Regex.Matches(html, "<input[^>]*>"))
        {
            string type = Attr(m.Value, "type"), name = Attr(m.Value, "name");
            if (name == null || type == "submit" || type == "button" || type == "image") continue;
            if ((type == "checkbox" || type == "radio") && !m.Value.Contains("checked")) continue;
            form[name] = Attr(m.Value, "value") ?? "";
        }
        foreach (Match m in Regex.Matches(html, "<select[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
        {
            MatchCollection options = Regex.Matches(m.Groups[2].Value, "<option[^>]*>");
            Match chosen = options.Cast<Match>().FirstOrDefault(o => o.Value.Contains("selected")) ?? options.Cast<Match>().FirstOrDefault();
            form[m.Groups[1].Value] = chosen == null ? "" : Attr(chosen.Value, "value") ?? "";
        }
        foreach (Match m in Regex.Matches(html, "<textarea[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
        {
            form[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value).TrimStart('\r', '\n');
        }
        return form;
    }
    #endregion

    #region 邮件与验证码
    /// <summary>发信服务 (host/run/mail.log) 收到的、发给 to 的最后一封信的正文</summary>
    public static string LastMail(string to)
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        while (!File.Exists(Path.Combine(dir, "host", "start.sh"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
        for (int i = 0; i < 50; i++)
        {
            string log = File.ReadAllText(Path.Combine(dir, "host", "run", "mail.log"));
            string mail = log.Split(new[] { "MESSAGE FOLLOWS" }, StringSplitOptions.None).LastOrDefault(m => m.Contains("\nTo: " + to + "\n"));
            if (mail != null)
            {
                string body = mail.Substring(mail.IndexOf("\n\n") + 2);
                body = body.Substring(0, body.IndexOf("-----")).Replace("\n", "");
                return Encoding.UTF8.GetString(Convert.FromBase64String(body));
            }
            System.Threading.Thread.Sleep(100);
        }
        return "";
    }

    /// <summary>读出验证码图片上的字：逐位以页面所用的字体描出每个可能的字，取与图片最相符者</summary>
    public string ReadCheckCode(string flag)
    {
        using (Bitmap img = new Bitmap(new MemoryStream(GetBytes("CheckCode.aspx?flag=" + flag))))
        using (Font font = new Font("Arial", 13, FontStyle.Bold))
        {
            bool[,] target = Dark(img);
            string code = "";
            int[] dys = new int[4];
            for (int i = 0; i < 4; i++)
            {
                int best = int.MaxValue;
                foreach (char c in "23456789abcdefghjklmnpqrstuvwxyz")
                {
                    for (int dy = 0; dy < 3; dy++)
                    {
                        using (Bitmap b = new Bitmap(img.Width, img.Height))
                        using (Graphics g = Graphics.FromImage(b))
                        {
                            g.Clear(Color.White);
                            for (int k = 0; k < i; k++) g.DrawString(code[k].ToString(), font, Brushes.DarkBlue, 4 + k * 14, dys[k]);
                            g.DrawString(c.ToString(), font, Brushes.DarkBlue, 4 + i * 14, dy);
                            bool[,] mine = Dark(b);
                            int diff = 0;
                            for (int x = 4 + i * 14; x < Math.Min(img.Width, 18 + i * 14); x++)
                                for (int y = 0; y < img.Height; y++) if (mine[x, y] != target[x, y]) diff++;
                            if (diff < best) { best = diff; dys[i] = dy; if (code.Length > i) code = code.Remove(i); code += c; }
                        }
                    }
                }
            }
            return code;
        }
    }

    private static bool[,] Dark(Bitmap b)
    {
        bool[,] m = new bool[b.Width, b.Height];
        for (int x = 0; x < b.Width; x++)
            for (int y = 0; y < b.Height; y++) { Color c = b.GetPixel(x, y); m[x, y] = c.R + c.G + c.B < 400; }
        return m;
    }
    #endregion
}
