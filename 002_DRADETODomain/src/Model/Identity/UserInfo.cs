/*
 * Maps the identity service's user JSON onto properties through Newtonsoft.Json names, and
 * AppSession holds an instance in User. Keys are camelCase except NombreCompleto. Several fields
 * are typed object, so their content depends on the JSON received.
 */
using Newtonsoft.Json;

namespace DRADETO.Domain.Model.Identity
{

    public class UserInfo
    {
        [JsonProperty("nif")]
        public string NIF { get; set; }

        [JsonProperty("idPersCens")]
        public string IdPersCens { get; set; }

        [JsonProperty("nombre")]
        public string Nombre { get; set; }

        /// <summary>
        /// This is the only key written with a capital first letter, while the property itself
        /// starts lowercase; serialization writes "NombreCompleto".
        /// </summary>
        [JsonProperty("NombreCompleto")]
        public string nombreCompleto { get; set; }

        [JsonProperty("apellido1")]
        public string Apellido1 { get; set; }

        [JsonProperty("apellido2")]
        public string Apellido2 { get; set; }

        [JsonProperty("rol")]
        public string Rol { get; set; }

        [JsonProperty("codiTipusPersona")]
        public string CodiTipusPersona { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        /// <summary>
        /// Dates arrive and stay as strings, and no parsing happens in this class.
        /// </summary>
        [JsonProperty("fechaUltimaConexion")]
        public string FechaUltimaConexion { get; set; }

        [JsonProperty("fechaCreacion")]
        public string FechaCreacion { get; set; }

        /// <summary>
        /// A boolean key missing from the JSON leaves its property false, and this holds for every
        /// bool here.
        /// </summary>
        [JsonProperty("indActivo")]
        public bool IndActivo { get; set; }

        [JsonProperty("accessMode")]
        public string AccessMode { get; set; }

        [JsonProperty("accessToken")]
        public string AccessToken { get; set; }

        /// <summary>
        /// Typed object, so Newtonsoft.Json stores a JSON string or number as that value and an
        /// object or array as a JToken, and callers must check the runtime type. CompanyId,
        /// CompanyName, IdCompanyCens, NifReal and NombreCompletoReal below work the same way.
        /// </summary>
        [JsonProperty("certificateType")]
        public object CertificateType { get; set; }

        [JsonProperty("method")]
        public string Method { get; set; }

        [JsonProperty("assuranceLevel")]
        public string AssuranceLevel { get; set; }

        [JsonProperty("identifierType")]
        public string IdentifierType { get; set; }

        [JsonProperty("nifPresentador")]
        public string NifPresentador { get; set; }

        [JsonProperty("nombrePresentador")]
        public string NombrePresentador { get; set; }

        [JsonProperty("companyId")]
        public object CompanyId { get; set; }

        [JsonProperty("companyName")]
        public object CompanyName { get; set; }

        [JsonProperty("idCompanyCens")]
        public object IdCompanyCens { get; set; }

        [JsonProperty("nifReal")]
        public object NifReal { get; set; }

        [JsonProperty("nombreCompletoReal")]
        public object NombreCompletoReal { get; set; }

        [JsonProperty("indUsuarioSimulado")]
        public bool IndUsuarioSimulado { get; set; }

        [JsonProperty("environment")]
        public string Environment { get; set; }

        [JsonProperty("esEmpleadoPublico")]
        public bool EsEmpleadoPublico { get; set; }

        [JsonProperty("esJuridico")]
        public bool EsJuridico { get; set; }

        [JsonProperty("esAtesa")]
        public bool EsAtesa { get; set; }

        [JsonProperty("es012")]
        public bool Es012 { get; set; }
    }
}
