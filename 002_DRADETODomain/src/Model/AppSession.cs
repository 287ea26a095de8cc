/*
 * Holds the app's session state: the user's identity, token, login type, language and payment data
 * kept between screens. Callers resolve one AppSession through the service locator, as
 * SubmitContactDataUseCase does when it checks LoginType.
 */
using DRADETO.Domain.Model.EditData;
using Microsoft.Maui.Devices.Sensors;
using DRADETO.Domain;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Appointment;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Services;
using SQLite;
using Microsoft.Maui.ApplicationModel;
using Newtonsoft.Json;
using ServiceLocator;

namespace DRADETO.Domain.Model
{
    public class AppSession
    {
        public string AccesToken { get; set; }

        public string TokenType { get; set; }

        public Identity.UserInfo User { get; set; }

        /// <summary>
        /// Starts as Anonymous, so SubmitContactDataUseCase treats a session that no one has logged
        /// into as anonymous.
        /// </summary>
        public LoginType LoginType { get; set; } = LoginType.Anonymous;

        public string Language { get; set; }


        public bool SimulatedUser { get; set; }


        public string Channel
        {
            get
            {
                // Asks the version service on every read. iOS gives "ios", Android gives
                // "android", and any other version type gives an empty string.
                return Locator.Current.GetService<IVersionService>().GetVersionType() switch
                {
                    VersionType.iOS => "ios",
                    VersionType.Android => "android",
                    _ => string.Empty,
                };
            }
        }

        // Used to store the payment procedure info
        public DRADETO.Domain.Model.Payments.ProcedureInfo PaymentProcedureInfo { get; set; }

        // Used to store the payment status
        public DRADETO.Domain.Model.Payments.PaymentStateInfo PaymentStateInfo { get; set; }

        // Used to store the payment amount
        public double PayAmount { get; set; }
    }

    public enum LoginType
    {
        Logged,
        Anonymous
    }
    public enum NetworkType
    {
        Wifi,
        Mobile,
        Not_Conected
    }
}
