/*
 * Holds HTML mail body templates as constant composite format strings with numbered placeholders;
 * the class has no behaviour beyond these constants.
 */
using System.Net.Mail;

namespace BLL
{
    /// <summary>
    /// 邮件BODY
    /// </summary>
    public class EmailBody
    {
        public EmailBody() { }
        /// <summary>
        /// {0} fills the Email query value and {1} the ActivationCode value in both the link target
        /// and its text, and {1} appears once more as plain text at the end.
        /// </summary>
        public const string ActivityBody = "请单击以下连接激活您的帐号完成注册<br><a href=\"http://www.cylatec.example/useractivity.aspx?Email={0}&ActivationCode={1}\" target=\"_blank\">http://www.cylatec.example/useractivity.aspx?Email={0}&ActivationCode={1}</a><br>如果没有显示上面的激活连接，请进入激活页面手动激活<br>激活页面地址:<a href=\"http://www.cylatec.example/useractivity.aspx\" target=\"_blank\">http://www.cylatec.example/useractivity.aspx</a><br>激活码:{1}";
        public const string FindPasswordBody = "请单击以下连接重新设置您的密码<br><a href=\"http://www.cylatec.example/ChangePasswordAtForget.aspx?UserToken={0}\" target=\"_blank\">http://www.cylatec.example/ChangePasswordAtForget.aspx?UserToken={0}</a>";
        /// <summary>
        /// {0} appears in the text and as the Recommend query value, {1} in the text, and {2} is
        /// the address the query is appended to.
        /// </summary>
        public const string RecommendMailBody = "来自你朋友:{0}的推荐,请单击以下连接登陆{1}<br/><a href=\"{2}?Recommend={0}\" target=\"_blank\">{2}?Recommend={0}</a>";
        public const string RegisterBody = "恭喜您已经成功注册为{0}的会员，点击此链接马上登陆<a href=\"{1}\" target=\"_blank\">{1}</a></br>";
        /// <summary>
        /// {0} and {1} go into the sentence and {2} is both link target and link text; PayBody uses
        /// the same three slots.
        /// </summary>
        public const string OrderBody = "您已在{0}下单成功，订单编号是{1},此订单正在等待客服处理。<br/>详情可登陆<a href=\"{2}\" target=\"_blank\">{2}</a></br>";
        public const string PayBody = "您在{0}的订单{1}已支付成功。<br/>详情可登陆<a href=\"{2}\" target=\"_blank\">{2}</a></br>";
        public const string DeliveryBody = "您在{0}的订单{1}已发货，请注意查收。";
    }
}
