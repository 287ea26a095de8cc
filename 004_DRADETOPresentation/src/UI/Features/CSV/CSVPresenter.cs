/*
 * Loads a CSV document for a typed code, after getting a reCAPTCHA token. GetCSV shows the loader,
 * logs an analytics event and stores the upper-cased code. It then either creates the reCAPTCHA
 * client first or asks straight for a token. The token callback starts GetCSVAsync on a worker
 * thread. Its result comes back to the main thread through ProcessResponse, which either opens the
 * document's content or shows a dialog. The code and token are kept in fields because the
 * callbacks and the async call read them later, not the original arguments.
 */
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Services;
using DRADETO.Domain.UseCase;
using DRADETO.Presentation.Navigation;
using Presentation.UI.Base;
using DRADETO.Presentation.UI.Features.CSV;
using ServiceLocator;
using Microsoft.Maui.ApplicationModel;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace DRADETO.Presentation.UI.Features.CSV
{
    /// <summary>
    /// Presenter used to get CSV detail data.
    /// </summary>
    public class CSVPresenter : BasePresenter<CSVUI, ICSVNavigator>
    {
        private readonly GetCSVUseCase getCSVUseCase;
        /// <summary>
        /// Holds the data of the last successful response; it is only set on the success path.
        /// </summary>
        private Domain.Model.CSV.CSVInfo? csvInfo;
        private readonly IRecaptchaService recaptchaService;

        private string csvCode = string.Empty;
        /// <summary>
        /// Filled by GetTokenCallback and read by GetCSVAsync, so it only has a value after a token
        /// request succeeds.
        /// </summary>
        private string? recaptchaToken;

        /// <summary>
        /// Constructor
        /// </summary>
        public CSVPresenter()
        {
            this.getCSVUseCase = Locator.Current.GetService<GetCSVUseCase>();
            this.recaptchaService = Locator.Current.GetService<IRecaptchaService>();
        }

        /// <summary>
        /// On create event.
        /// </summary>
        public override void OnCreate()
        {
            base.OnCreate();
        }

        /// <summary>
        /// View back click request.
        /// </summary>
        public void BackClicked()
        {
            this.navigator.Close();
        }

        public void GetCSV(string csvCode)
        {
            this.View.ShowLoading();
            // The event name is this prefix plus the session's login type name, for example
            // "SearchCSVAnonymous" when LoginType is Anonymous.
            var TrackidName = "SearchCSV";
            TrackidName = TrackidName + Locator.Current.GetService<AppSession>().LoginType.ToString();
            Locator.Current.GetService<IAnalyticsService>().TrackButtonClicked(TrackidName);

            // Upper-casing uses the current culture, so "ab12" is sent as "AB12".
            this.csvCode = csvCode.ToUpper();
            // When no client exists yet, the token request is chained through GetClientCallback;
            // otherwise the token is asked for at once. Both paths end in GetTokenCallback.
            if (!recaptchaService.HasClient())
                recaptchaService.GetClient(GetClientCallback);
            else
                recaptchaService.GetToken(GetTokenCallback);
        }
        private void GetClientCallback(bool error, string msg)
        {
            if (error)
            {
                // The dialog is dispatched to the main thread so that view calls made from a
                // service callback run there; the loader is hidden before the error dialog opens.
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    this.View.HideLoading();
                    this.View.ShowDialog("CSV.ErrorTitle.Text",
                                            "CSV.ErrorDescription.Text",
                                            "CSV.ErrorButton.Text",
                                            null,
                                            Domain.DomainConstants.DialogType.Alert);
                });
            }
            else
                recaptchaService.GetToken(GetTokenCallback);
        }
        private void GetTokenCallback(bool error, string msg, string recaptchaToken)
        {
            if (error)
            {
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    this.View.HideLoading();
                    this.View.ShowDialog("CSV.ErrorTitle.Text",
                                            "CSV.ErrorDescription.Text",
                                            "CSV.ErrorButton.Text",
                                            null,
                                            Domain.DomainConstants.DialogType.Alert);
                });
            }
            else
            {
                this.recaptchaToken = recaptchaToken;
                // The request runs on the thread pool and its task is discarded, so an exception
                // thrown inside GetCSVAsync is not observed here.
                _ = Task.Run(() => { return GetCSVAsync(); });
            }
        }

        private async Task GetCSVAsync()
        {
            var csvResponse = await this.getCSVUseCase.Execute(this.csvCode, this.recaptchaToken);

            MainThread.BeginInvokeOnMainThread(() =>
            {
                // Content that is not empty is handed to the navigator. An empty or null content
                // shows the not-supported view, with its link pointing to the base URL constant.
                ProcessResponse(csvResponse, actionError: () =>
                {
                    this.View.ShowDialog(csvResponse.TitleMessage,
                                    csvResponse.Message,
                                    "Dialog.OkButton.Text",
                                    null,
                                    Domain.DomainConstants.DialogType.Alert);
                }, actionOk: () =>
                {
                    this.csvInfo = csvResponse.Data;

                    if (!string.IsNullOrEmpty(csvInfo.Content))
                        this.navigator.ShowCSV(csvInfo.Content);
                    else
                        this.View.ShowCSVNotSupported("CSV.WithIndexTitle.Text",
                                    "CSV.WithIndexDescription.Text",
                                    "CSV.WithIndexButton.Text",
                                    null,
                                    Domain.DomainConstants.CalvolorBaseUrl);
                });
                // This runs after ProcessResponse in the same main-thread block, so the loader is
                // hidden on both the error and the success paths.
                this.View.HideLoading();
            });
        }

        private void ProcessResponse(TaskGenericResponse response, Action actionError, Action actionOk)
        {
            // A positive ErrorCode runs actionError, and zero or a negative code counts as
            // success. On success, when there are server messages, only the first one is shown and
            // actionOk is passed to that dialog instead of being called here. For example, with
            // ErrorCode 0 and two messages, one dialog appears and actionOk goes to it.
            if (response.ErrorCode > 0)
            {
                if (actionError != null)
                {
                    actionError();
                }
            }
            else
            {
                if (response.Messages != null && response.Messages.Count() > 0)
                    this.View.ShowDialog(response.Messages.ElementAt(0).Title,
                                            response.Messages.ElementAt(0).Subtitle,
                                            "Dialog.OkButton.Text",
                                            actionOk,
                                            response.Messages.ElementAt(0).DialogType);
                else if (actionOk != null)
                {
                    actionOk();
                }
            }
        }
    }
}
