/*
 * Holds the user name and password that UsersApi posts as the JSON body of the sign-in call.
 */
namespace CarbonFootprint.Client.API
{
    public class AuthenticateRequest
    {
        public string UserName { get; set; }
        public string Password { get; set; }

        public AuthenticateRequest(string userName, string password)
        {
            UserName = userName;
            Password = password;
        }
    }
}
