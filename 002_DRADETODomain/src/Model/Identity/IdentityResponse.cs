/*
 * UserContent carries the user's identity data with a JWT and its expiration, which is kept as a
 * string, not a DateTime.
 */
namespace DRADETO.Domain.Model.Identity
{
    // Response when calling /authentication/identity endpoint
    // We get the user info and the access token we need to call the other endpoints
    public class IdentityResponse
    {
        public UserContent content { get; set; }
    }

    public class UserContent
    {
        public UserInfo usuario { get; set; }
        public string tokenJwt { get; set; }
        public string tokenExpiration { get; set; }
    }
}
