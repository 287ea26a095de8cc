using System.Diagnostics;

namespace DRADETO.Tests;

/// <summary>The app from its start, through its Android screens, as the README's start command runs it.</summary>
[Collection("app")]
public class AppStartTests
{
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
        var output = host.StandardOutput.ReadToEndAsync();
        host.StandardInput.Write(string.Join("\n", commands.Append("quit")) + "\n");
        host.StandardInput.Close();
        Assert.True(host.WaitForExit(120000));
        return output.Result;
    }

    [Fact]
    public void A_first_run_goes_from_the_privacy_policy_through_onboarding_and_login_to_home()
    {
        var screens = Run("tap acceptButton", "tap onboarding_start_button", "tap loginAnonymousButton");

        Assert.Contains("== PrivacyPolicyActivity > PrivacyPolicyFragment ==", screens);
        Assert.Contains("== OnboardingActivity > OnboardingFragment ==", screens);
        Assert.Contains("== LoginActivity > LoginFragment ==", screens);
        Assert.Contains("== MainActivity > MainFragment > HomeFragment ==", screens);
        Assert.DoesNotContain("\n! ", screens);
    }
}
