namespace DRADETO.Data.Model.Mapper
{
    using DRADETO.Data.Model.MyData;
    using DRADETO.Domain.Model.MyData;

    /// <summary>
    /// Mapper for structures related to the 'My Data' functionality in the DRADETO system.
    /// </summary>
    public class MyDataMapper
    {
        /// <summary>
        /// Maps UserData to User.
        /// </summary>
        /// <param name="data">UserData information.</param>
        /// <returns>User information.</returns>
        public static User MapUser(UserData data)
        {
            return new User
            {
                Nif = data.nif,
                NombreCompleto = data.nombreCompleto,
                Nombre = data.nombre,
                PrimerApellido = data.primerApellido,
                SegundoApellido = data.segundoApellido,
                DireccionFiscal = MapAddress(data.direccionFiscal),
                DireccionNotificacion = MapAddress(data.direccionNotificacion),
                NotificacionElectronica = MapNotification(data.notificacionElectronica),
                NotificacionCO2 = MapNotification(data.notificacionCO2),
                NotificacionNEGeneral = MapNotification(data.notificacionNEGeneral),
                ShowDireccionNotificacion = data.showDireccionNotificacion,
                ShowNE = data.ShowNE
            };
        }

        /// <summary>
        /// Maps AddressData to AddressInfo.
        /// </summary>
        /// <param name="data">AddressData information.</param>
        /// <returns>AddressInfo information.</returns>
        public static AddressInfo MapAddress(AddressData data)
        {
            return new AddressInfo
            {
                IdAddress = data.idAdress,
                ViaYPortalYPisoYLetra = data.viaYPortalYPisoYLetra,
                CpYMunicipio = data.cpYMunicipio,
                Provincia = data.provincia,
                Pais = data.pais,
                DireNoConsolidat = data.direNoConsolidat
            };
        }

        /// <summary>
        /// Maps NotificationData to NotificationInfo.
        /// </summary>
        /// <param name="data">NotificationData information.</param>
        /// <returns>NotificationInfo information.</returns>
        public static NotificationInfo MapNotification(NotificationData data)
        {
            return new NotificationInfo
            {
                Email = data.email,
                Telefono = data.telefono,
                EsMovil = data.esMovil
            };
        }

        /// <summary>
        /// Maps ElectronicNotificationData to ElectronicNotification.
        /// </summary>
        /// <param name="data">ElectronicNotificationData information.</param>
        /// <returns>ElectronicNotification information.</returns>
        public static ElectronicNotification MapElectronicNotification(ElectronicNotificationData data)
        {
            return new ElectronicNotification
            {
                Tipo = data.tipo,
                NotificacioElectronica = data.notificacioElectronica
            };
        }
    }
}
