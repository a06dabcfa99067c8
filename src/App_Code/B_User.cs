/*
 * Reports the signed-in user name from forms authentication, or null when the request is not
 * authenticated.
 */
using System.Web;
using EvreTix.Model;

namespace EvreTix.BLL
{
    public class B_User
    {
        /// <summary>
        /// 当前登录的用户，未登录为 null
        /// </summary>
        public M_UserInfo GetLogin()
        {
            return HttpContext.Current.Request.IsAuthenticated ? new M_UserInfo { UserName = HttpContext.Current.User.Identity.Name } : null;
        }
    }
}
