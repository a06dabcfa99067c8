/*
 * Checks the entered name and password against the forms-authentication credentials, issues a
 * non-persistent cookie on success, and otherwise shows an error message.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;


public partial class manage_Login : CustomerPageAction
{
    /// <summary>
    /// 登录，成功后回到所请求的页面，没有则到默认页
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnLogin_Click(object sender, EventArgs e)
    {
        if (FormsAuthentication.Authenticate(txt_UserName.Text, txt_Password.Text))
        {
            FormsAuthentication.SetAuthCookie(txt_UserName.Text, false);
            // Without a ReturnUrl it goes to the default page; with one, GetRedirectUrl returns
            // that URL.
            Response.Redirect(Request.QueryString["ReturnUrl"] == null ? FormsAuthentication.DefaultUrl : FormsAuthentication.GetRedirectUrl(txt_UserName.Text, false));
        }
        else
        {
            LblMessage.Text = "用户名或密码错误";
        }
    }
}
