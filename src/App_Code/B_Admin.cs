/*
 * Reports the signed-in administrator from the forms-authentication state of the request, and
 * sends anyone not signed in to the login page with the current URL as the return address.
 */
using System.Web;
using System.Web.Security;
using EvreTix.Model;

namespace EvreTix.BLL
{
    public class B_Admin
    {
        /// <summary>
        /// 未登录则转到登录页并结束请求
        /// </summary>
        public void CheckIsLogin()
        {
            if (GetAdminLogin() == null)
            {
                HttpContext context = HttpContext.Current;
                // The one-argument Redirect also ends the request.
                context.Response.Redirect(FormsAuthentication.LoginUrl + "?ReturnUrl=" + HttpUtility.UrlEncode(context.Request.RawUrl));
            }
        }
        /// <summary>
        /// 当前登录的管理员，未登录为 null
        /// </summary>
        public M_AdminInfo GetAdminLogin()
        {
            return HttpContext.Current.Request.IsAuthenticated ? new M_AdminInfo { UserName = HttpContext.Current.User.Identity.Name } : null;
        }
    }
}
