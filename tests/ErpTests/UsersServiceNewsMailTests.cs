using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

/// <summary>
/// 会员邮件：经 BLL.EmailSendBL 发到本机的收信服务(aiosmtpd，存入邮箱目录)，再读出每封信
/// </summary>
[Collection("UsersServiceNews")]
public class UsersServiceNewsMailTests
{
    /// <summary>信头中 =?utf-8?Q?...?= 或 =?utf-8?B?...?= 的标题解码</summary>
    private static string Subject(string mail)
    {
        Match m = Regex.Match(mail, @"^Subject: =\?utf-8\?([QB])\?(.*?)\?=", RegexOptions.Multiline | RegexOptions.IgnoreCase);
        if (m.Groups[1].Value.ToUpper() == "B") return Encoding.UTF8.GetString(Convert.FromBase64String(m.Groups[2].Value));
        string q = m.Groups[2].Value.Replace('_', ' ');
        return Encoding.UTF8.GetString(Regex.Split(q, "(=[0-9A-F]{2})").Where(p => p != "").SelectMany(p => p[0] == '=' ? new[] { Convert.ToByte(p.Substring(1), 16) } : Encoding.ASCII.GetBytes(p)).ToArray());
    }

    /// <summary>信体(base64 或原文)解码，HTML 字符实体还原</summary>
    private static string Body(string mail)
    {
        string body = mail.Substring(mail.IndexOf("\n\n", StringComparison.Ordinal) + 2);
        return System.Net.WebUtility.HtmlDecode(mail.Contains("Content-Transfer-Encoding: base64") ? Encoding.UTF8.GetString(Convert.FromBase64String(body.Trim())) : body);
    }

    [Fact]
    public void MemberMailsArriveWithTheirSubjectAndContent()
    {
        int port = int.Parse(ConfigurationManager.AppSettings["EmailPort"]);
        string box = Path.Combine(Path.GetTempPath(), "mail-" + Guid.NewGuid().ToString("N"));
        Process sink = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m aiosmtpd -n -l 127.0.0.1:" + port + " -c aiosmtpd.handlers.Mailbox " + box) { UseShellExecute = false });
        try
        {
            for (int i = 0; i < 100; i++)
            {
                try { new TcpClient("127.0.0.1", port).Close(); break; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            Assert.Equal("000000", new BLL.EmailSendBL("a@example.com", "ActivationSubject", "").SendActivationEmail(123456));
            Assert.Equal("000000", new BLL.EmailSendBL("b@example.com", "FindPasswordSubject", "").SendChangePwdEmail("T0K3N"));
            Assert.Equal("000000", new BLL.UserMailSend().SendMailRecommend("c@example.com", "小明"));
            Assert.Equal("000000", new BLL.EmailSendBL("d@example.com", "RegisterSubject", "").SendRegisterEmail());
            Assert.Equal("000000", new BLL.EmailSendBL("e@example.com", "OrderSubject", "").SendOrderEmail("DD0001"));
            Assert.Equal("000000", new BLL.EmailSendBL("f@example.com", "PaySubject", "").SendPayEmail("DD0002"));
            Assert.Equal("000000", new BLL.EmailSendBL("g@example.com", "DeliverySubject", "").SendDeliveryEmail("DD0003"));
            Assert.Equal("邮箱错误", new BLL.UserMailSend().SendMailRecommend("not-a-mail", "小明"));

            string[] mails = null;
            for (int i = 0; i < 100 && (mails == null || mails.Length < 7); i++, Thread.Sleep(100))
                mails = Directory.Exists(Path.Combine(box, "new")) ? Directory.GetFiles(Path.Combine(box, "new")).Select(f => File.ReadAllText(f)).ToArray() : null;
            Func<string, string> to = r => mails.Single(m => Regex.IsMatch(m, "^To: .*" + r, RegexOptions.Multiline));
            Assert.Equal(7, mails.Length);
            Assert.Contains("ActivationCode=123456", Body(to("a@example.com")));
            Assert.Equal(ConfigurationManager.AppSettings["FindPasswordSubject"], Subject(to("b@example.com")));
            Assert.Contains("UserToken=T0K3N", Body(to("b@example.com")));
            Assert.Contains("来自你朋友:小明的推荐", Body(to("c@example.com")));
            Assert.Contains("成功注册为" + ConfigurationManager.AppSettings["WebSiteName"] + "的会员", Body(to("d@example.com")));
            Assert.Contains("订单编号是DD0001", Body(to("e@example.com")));
            Assert.Contains("订单DD0002已支付成功", Body(to("f@example.com")));
            Assert.Equal(ConfigurationManager.AppSettings["DeliverySubject"], Subject(to("g@example.com")));
            Assert.Contains("订单DD0003已发货", Body(to("g@example.com")));
        }
        finally
        {
            if (!sink.HasExited) sink.Kill();
            if (Directory.Exists(box)) Directory.Delete(box, true);
        }
    }
}
