/*
 * Runs the startup sequence and reports its progress through the InitializationUpdate event.
 * DoInitialization shows the language dialog on first start and saves the configuration, logs
 * startup, and then awaits LicCheck. LicCheck turns the integer code from License.CheckLicence
 * into a ResultObject, and when that result still requires action a license action dialog is shown
 * modally. Every progress report measures its value against a fixed maximum of 40. LicCheck relies
 * on the static RegisterToken, whose Serial and Id must be filled by CheckLicence before the
 * online check runs.
 */
using WebsiteOptimizationWizard.Properties;
using WebsiteOptimizationWizard.Security;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WebsiteOptimizationWizard.Core
{
    using NLog;

    using WebsiteOptimizationWizard.API;

    public class Initialization
    {
        #region [-E V E N T S ]

        public event InitializationUpdateHandler InitializationUpdate;

        #endregion

        private void OnInitializationUpdate(string message, int value)
        {
            // The maximum is fixed at 40, so the report with value 40 at the end of
            // DoInitialization marks completion. The null-conditional call skips raising the event
            // when no handler is attached.
            this.InitializationUpdate?.Invoke(this, new InitializationUpdateArgs(message, value, 40));
        }

        private void InitApp()
        {
            AppHost.AppLog.Info(Strings.Ini_InitApp);
        }

        private void ShowInitialisationForm()
        {
            // Runs only once: FirstStart is cleared and the configuration is written to the data
            // folder, so later starts skip the language dialog.
            if (AppHost.Configuration.FirstStart)
            {
                frmLanguage oniauth = new frmLanguage();
                DialogResult rslt = oniauth.ShowDialog();
                oniauth.Dispose();
                AppHost.Configuration.FirstStart = false;
                WOWConfiguration.Serialize(AppHost.DataFolder + Strings.Ban_Config, AppHost.Configuration);
            }
        }

        /// <summary>
        /// RequiresAction starts true and is cleared only when CheckLicence returns 0 and the
        /// online check returns true. Every other path leaves it true, so DoInitialization shows
        /// the license dialog. Code 6 and any code not listed fall to default and keep an empty
        /// ResultText and Code.
        /// </summary>
        private async Task<ResultObject> LicCheck()
        {
            ResultObject nicUT = new ResultObject();

            try
            {
                nicUT.Status.RequiresAction = true;
                nicUT.Status.Code = string.Empty;

                // Codes from CheckLicence: 0 valid, 1 file missing, 2 no usable signature element,
                // 3 no adapter hash match, 4 wrong product or serial prefix, 5 expired, 6
                // signature invalid or not covering the document.
                switch (License.CheckLicence(AppHost.SharedDataFolder + Strings.Lic_wowlic))
                {
                    case 0:
                        OnInitializationUpdate(Resources.LocalizedText128, 30);

                        try
                        {
                            // CheckLicence set RegisterToken.Serial and Id before returning 0, so
                            // they hold the license's values here. ConfigureAwait(true) resumes on
                            // the captured context, which keeps the dialogs shown later in
                            // DoInitialization on the caller's thread.
                            if (await APIClient.CheckLicense(RegisterToken.Serial, RegisterToken.Id).ConfigureAwait(true))
                            {
                                nicUT.Status.RequiresAction = false;
                            }
                            else
                            {
                                nicUT.ResultText = Strings.Lic_NoSigned;
                                nicUT.Status.Code = Strings.Lic_NoSigned_Text;
                                AppHost.WriteLog(LogLevel.Debug, Strings.Lic_ActivationProblemDebug);
                            }

                            // Licencestatus ends as 1 whether the online check passes or fails,
                            // and the catch below sets it too.
                            RegisterToken.Licencestatus = 1;
                        }
                        catch (Exception ex)
                        {
                            RegisterToken.Licencestatus = 1;
                            nicUT.ResultText = Strings.Lic_ActivationProblem + ex.Message.ToString();
                            nicUT.Status.Code = Strings.Lic_ActivationProblem_Text;
                        }

                        break;
                    case 1:
                        OnInitializationUpdate(Resources.LocalizedText139, 30);
                        AppHost.AppLog.Error(Strings.Lic_PublicKeyNotRead);
                        // A missing file stops CheckLicence before it touches RegisterToken, so
                        // the status is set to 0 here. Codes 2 and 3 change it neither here nor in
                        // CheckLicence.
                        RegisterToken.Licencestatus = 0;
                        nicUT.ResultText = Strings.Lic_licTypeFREE;
                        nicUT.Status.Code = Strings.Lic_licTypeFREE_Text;
                        break;
                    case 2:
                        OnInitializationUpdate(Resources.LocalizedText137, 30);
                        AppHost.AppLog.Error(Strings.Lic_nosigned);
                        nicUT.ResultText = Strings.Lic_NoSigned;
                        nicUT.Status.Code = Strings.Lic_NoSigned_Text;
                        break;
                    case 3:
                        OnInitializationUpdate(Resources.LocalizedText137, 30);
                        AppHost.AppLog.Error(Strings.Lic_LicSoft);
                        nicUT.ResultText = Strings.Lic_licTypeNOTVALIDMAC;
                        nicUT.Status.Code = Strings.Lic_licTypeNOTVALIDMAC_Text;
                        break;
                    case 4:
                        OnInitializationUpdate(Resources.LocalizedText137, 30);
                        AppHost.AppLog.Error(Strings.Lic_WOM);
                        nicUT.ResultText = Strings.Lic_licTypeWRNGPRDCT;
                        nicUT.Status.Code = Strings.Lic_licTypeWRNGPRDCT_Text;
                        break;
                    case 5:
                        OnInitializationUpdate(Resources.LocalizedText127, 30);
                        AppHost.AppLog.Error(Strings.Lic_ExpireDate);
                        // CheckLicence returns 5 before it reaches its own status assignment, so
                        // the status is reset to 0 here.
                        RegisterToken.Licencestatus = 0;
                        nicUT.ResultText = Strings.Lic_licTypeEXPIRED;
                        nicUT.Status.Code = Strings.Lic_licTypeEXPIRED_Text;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // The += keeps any text set before the exception and appends the error after it.
                nicUT.ResultText += Strings.Lic_ActivationProblem + ex.Message.ToString();
            }

            return nicUT;
        }

        /// <summary>
        /// Always returns true, so the license outcome reaches the user only through the dialog.
        /// Progress runs 10, 20, 30, 40 out of 40, and LicCheck reports 30 a second time with a
        /// license-specific message.
        /// </summary>
        public async Task<bool> DoInitialization()
        {
            this.OnInitializationUpdate(Resources.LocalizedText112, 10);
            this.ShowInitialisationForm();
            this.OnInitializationUpdate(Resources.LocalizedText113, 20);
            this.InitApp();
            this.OnInitializationUpdate(Resources.LocalizedText114, 30);

            ResultObject result = await this.LicCheck().ConfigureAwait(true);

            if (result.Status.RequiresAction)
            {
                // Shown modally, so startup waits for it to close before the final progress
                // update.
                frmSelectLicenseAction frmVerInt = new frmSelectLicenseAction(result);
                frmVerInt.ShowDialog();
            }

            this.OnInitializationUpdate(Resources.LocalizedText111, 40);

            return true;
        }
    }

    public delegate void InitializationUpdateHandler(object sender, InitializationUpdateArgs e);

    /// <summary>
    /// Carries one progress report: a message, the current value and the maximum it is measured
    /// against. Initialization always passes 40 as the maximum.
    /// </summary>
    public class InitializationUpdateArgs : EventArgs
    {
        private int _value;
        private int _maxValue;
        private string _message = "";


        public InitializationUpdateArgs(string UpdateMessage, int UpdateValue, int UpdateValueMax)
        {
            this._message = UpdateMessage;
            this._value = UpdateValue;
            this._maxValue = UpdateValueMax;
        }

        public string UpdateMessage
        {
            get => this._message;
            set => this._message = value;
        }

        public int UpdateValue
        {
            get => this._value;
            set => this._value = value;
        }

        public int UpdateValueMax
        {
            get => this._maxValue;
            set => this._maxValue = value;
        }
    }
}
