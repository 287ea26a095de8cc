/*
 * Holds the taxpayer's names, fiscal and notification addresses and three notification contacts,
 * with helpers that test and format the addresses.
 */
using System.Diagnostics.CodeAnalysis;

namespace DRADETO.Domain.Model.MyData
{
    public class User
    {
        public string Nif { get; set; }
        public string NombreCompleto { get; set; }
        public string Nombre { get; set; }
        public string PrimerApellido { get; set; }
        public string SegundoApellido { get; set; }
        public AddressInfo DireccionFiscal { get; set; }
        public AddressInfo DireccionNotificacion { get; set; }
        public NotificationInfo NotificacionElectronica { get; set; }
        public NotificationInfo NotificacionCO2 { get; set; }
        public NotificationInfo NotificacionNEGeneral { get; set; }
        public bool ShowDireccionNotificacion { get; set; }
        public bool ShowNE { get; set; }
        /// <summary>
        /// True if the fiscal address exists and any of its four text parts is non-empty; IdAddress
        /// is not checked.
        /// </summary>
        public bool HasFiscalAddress => DireccionFiscal != null && (!string.IsNullOrEmpty(DireccionFiscal.ViaYPortalYPisoYLetra) || !string.IsNullOrEmpty(DireccionFiscal.CpYMunicipio) || !string.IsNullOrEmpty(DireccionFiscal.Pais) || !string.IsNullOrEmpty(DireccionFiscal.Provincia));

        /// <summary>
        /// Returns an empty string rather than null when there is no notification address.
        /// </summary>
        public string NotificationAddressId => DireccionNotificacion == null ? "" : DireccionNotificacion.IdAddress;
        /// <summary>
        /// Needs a non-null DireccionFiscal, which HasFiscalAddress checks. Null parts become empty
        /// but their spaces stay, which leaves double spaces.
        /// </summary>
        public string GetFiscalAddressFormatted => DireccionFiscal.ViaYPortalYPisoYLetra + " " + DireccionFiscal.CpYMunicipio + " " + DireccionFiscal.Provincia + " " + DireccionFiscal.Pais;
    }

    public class UserInfo
    {
        public User Content { get; set; }
    }
}
