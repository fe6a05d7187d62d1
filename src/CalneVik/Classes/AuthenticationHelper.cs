/*
 * Declares an empty class whose only constructor does nothing.
 */
using Google.Apis.Auth.OAuth2;
using Google.Apis.Drive.v3;
using Google.Apis.Util.Store;

namespace CalneVik.Classes
{
    public class AuthenticationHelper
    {
        public AuthenticationHelper()
        {
        }
    }
}
