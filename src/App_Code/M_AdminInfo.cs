/*
 * Holds the user name of a signed-in administrator.
 */
namespace EvreTix.Model
{
    public class M_AdminInfo
    {
        public string UserName { get; set; }
    }
}
