/*
 * Thin wrappers over Newtonsoft.Json's JsonConvert turn objects into JSON text and back, alongside
 * a generic login and password pair and a string-typed class for reading that pair.
 */
using Newtonsoft.Json;

namespace SelroTro.Ogolne
{
    public static class JSONHelper
    {
        public static string ToJSON(object obiekt)
        {
            return JsonConvert.SerializeObject(obiekt);
        }

        /// <summary>
        /// Default JsonConvert settings apply: JSON members with no matching property are ignored,
        /// and properties absent from the JSON keep their defaults.
        /// </summary>
        public static T ToObject<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }

    public class LoginCredentials<TLogin, TPassword>
    {
        public TLogin Login { get; set; }
        public TPassword Password { get; set; }

        public LoginCredentials(TLogin login, TPassword password)
        {
            Login = login;
            Password = password;
        }
    }

    /// <summary>
    /// The external-service credentials as LoginCredentials writes them.
    /// </summary>
    public class AccessDataSA
    {
        public string Login { get; set; }
        public string Password { get; set; }
    }
}
