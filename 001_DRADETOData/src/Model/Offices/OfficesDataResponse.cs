/*
 * Holds one office's contact and location details as settable string properties.
 */
namespace DRADETO.Data.Model.Offices
{
    public class OfficesDataResponse
    {
        public string idOficina { get; set; }
        public string adreca { get; set; }
        public string codiPostal { get; set; }
        public string email { get; set; }
        public string idCentro { get; set; }
        public string municipi { get; set; }
        public string nomOficina { get; set; }
        public string telefon { get; set; }
        public string tipoOficina { get; set; }
        /// <summary>
        /// Coordinates arrive as strings, and nothing here converts them, so anything that needs
        /// numbers must parse them itself.
        /// </summary>
        public string longitud { get; set; }
        public string latitud { get; set; }
    }
}
