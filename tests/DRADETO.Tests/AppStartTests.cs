/*
 * Runs the app end to end through the AndroidHost stub process, feeding it scripted "tap" and
 * "scan" commands on stdin and checking the screen trail it prints on stdout. Run launches a new
 * host for each script, so each test run starts from a first launch. Each test asserts on screen
 * headers of the form "== Activity > Fragment ==" and on "name: value" lines. Each test also
 * asserts that no output line starts with "! ". The class is in the "app" collection, so the
 * shared fixture has already started the stub back end.
 */
using System.Diagnostics;

namespace DRADETO.Tests;

/// <summary>The app from its start, through its Android screens, as the README's start command runs it.</summary>
[Collection("app")]
public class AppStartTests
{
    /// <summary>
    /// Returns everything the host printed for one script, starting the stdout read before writing
    /// any input.
    /// </summary>
    public static string Run(params string[] commands)
    {
        var root = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "DRADETO.sln")))
            root = Path.GetDirectoryName(root);
        var host = Process.Start(new ProcessStartInfo("dotnet", Path.Combine(root, "stubs", "AndroidHost", "bin", "Debug", "net10.0", "AndroidHost.dll"))
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        });
        // Reading begins before the commands are sent and before the wait, so the host never
        // blocks on a full stdout pipe while the test waits for it to exit.
        var output = host.StandardOutput.ReadToEndAsync();
        // The commands are sent one per line with "quit" appended, e.g. ("tap a", "tap b") becomes
        // "tap a\ntap b\nquit\n"; closing stdin afterwards signals that nothing more will come.
        host.StandardInput.Write(string.Join("\n", commands.Append("quit")) + "\n");
        host.StandardInput.Close();
        // Fails the test if the host is still running after two minutes.
        Assert.True(host.WaitForExit(120000));
        return output.Result;
    }

    [Fact]
    public void A_first_run_goes_from_the_privacy_policy_through_onboarding_and_login_to_home()
    {
        var screens = Run("tap acceptButton", "tap onboarding_start_button", "tap loginAnonymousButton");
        // A second, independent host run takes the named-user path instead of the anonymous one.
        var signedIn = Run("tap acceptButton", "tap onboarding_start_button", "tap loginSpecificButton", "tap contactDataAcceptBtn", "tap btn_close_header");

        Assert.Contains("== PrivacyPolicyActivity > PrivacyPolicyFragment ==", screens);
        Assert.Contains("== OnboardingActivity > OnboardingFragment ==", screens);
        Assert.Contains("== LoginActivity > LoginFragment ==", screens);
        Assert.Contains("== MainActivity > MainFragment > HomeFragment ==", screens);
        // Fails if any output line begins with "! ".
        Assert.DoesNotContain("\n! ", screens);
        // Signed in from the login screen (through the contact data prompt when the back end still asks for it).
        Assert.Contains("== MainActivity > MainFragment > HomeFragment ==", signedIn);
        Assert.Contains("TextHeader: Hola, Marta", signedIn);
    }

    [Fact]
    public void Jobs10_11_a_scanned_payment_letter_is_paid_by_card_through_the_gateway_page()
    {
        var screens = Run("tap acceptButton", "tap onboarding_start_button", "tap loginAnonymousButton", "tap tabLayout 1",
            "tap pay_manual_button", "tap pay_manual_scan_button", "tap buttonScan", "scan 905516500987654321    00000000880012345678Z000000000",
            "tap b_pay", "tap widget_pay_mode_card_btn", "tap widget_pay_mode_next_btn");

        // The scan command feeds the letter's code line to the scanner, and the assertions check
        // the code and amount the app shows for it.
        Assert.Contains("item_pay_debt_detail_code_value: 6500987654321", screens);
        Assert.Contains("== PayConfirmationActivity > PayConfirmationFragment ==", screens);
        Assert.Contains("pay_confirmation_amount: 88.00", screens);
        Assert.DoesNotContain("\n! ", screens);
    }

    [Fact]
    public void Signing_in_and_out_from_more_options_goes_through_the_identity_page_and_the_sign_out_question()
    {
        var screens = Run("tap acceptButton", "tap onboarding_start_button", "tap loginAnonymousButton", "tap tabLayout 4",
            "tap HEADER_LOGGED_BUTTON", "tap HEADER_LOGGED_BUTTON", "tap ERROR_DIALOG_CONTENT_BUTTON");

        Assert.Contains("HEADER_LOGGED_BUTTON: Marta", screens);
        Assert.Contains("ERROR_DIALOG_CONTENT_DESCRIPTION: Vols tancar la sessió?", screens);
        Assert.Contains("HEADER_LOGGED_BUTTON: Més opcions", screens.Split("> tap ERROR_DIALOG_CONTENT_BUTTON")[1]);
        Assert.DoesNotContain("\n! ", screens);
    }

    [Fact]
    public void Jobs4_8_9_home_debts_and_a_filing_reach_their_detail_screens_with_their_tabs()
    {
        var screens = Run("tap acceptButton", "tap onboarding_start_button", "tap loginAnonymousButton", "tap ButtonLogin",
            "tap imgBtn_show_debts_header", "tap debtSeeDetailButton 0", "tap tab_layout 1", "tap ib_back", "tap buttonBack",
            "tap ic_right_taxes", "tap tabLayout 1", "tap presentationsRecyclerView 0", "tap taxesHeaderRecycler 0");

        Assert.Contains("home_debts_text: Tens 2 deutes pendents", screens);
        // Only the text after ButtonLogin is searched, so the pay prompt must be gone once the
        // user is signed in.
        Assert.DoesNotContain("home_pay_text: Paga els teus deutes", screens.Split("> tap ButtonLogin")[1]);
        Assert.Contains("debt_documents_csv_label: CSV", screens);
        Assert.Contains("presentationsRecyclerView: 4 items", screens);
        Assert.Contains("receiptNumberText: 6000200012345", screens);
        Assert.Contains("complementText: No", screens);
        Assert.DoesNotContain("\n! ", screens);
    }

    [Fact]
    public void Job24_a_link_in_a_text_opens_outside_the_app_after_the_leaving_question()
    {
        var screens = Run("tap acceptButton", "tap onboarding_start_button", "tap loginAnonymousButton", "tap tabLayout 4",
            "tap HEADER_LOGGED_BUTTON", "tap MORE_OPTIONS_RECYCLERVIEW 2", "tap dropdown_more_info", "tap more_info_footer", "tap btn_dialog_continue");

        Assert.Contains("== ExternalWebActivity > ExternalWebFragment > BaseErrorDialog ==", screens);
        // The URL the host reports being opened outside the app.
        Assert.Contains("open: https://tax-agency.example/ca/certificats/validesa", screens);
        Assert.DoesNotContain("\n! ", screens);
    }
}
