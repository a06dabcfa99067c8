/*
 * Holds the user name of a signed-in user.
 */
namespace EvreTix.Model
{
    public class M_UserInfo
    {
        public string UserName { get; set; }
    }
}
