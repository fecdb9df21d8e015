/*
 * The signed-in user: the user name and password that the backend calls authenticate with.
 */
namespace Mobile.BLL.Common.BusinessObjects
{
    public class User
    {
        public static User Instance { get; } = new User();

        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
