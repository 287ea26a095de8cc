using DRADETO.Domain.Model;
using DRADETO.Domain.UseCase;
using ServiceLocator;

namespace DRADETO.Tests;

[Collection("app")]
public class SignInTests
{
    [Fact]
    public void Simulated_sign_in_gives_the_session_the_taxpayer_typed()
    {
        Screens.SignIn("12345678Z");

        var session = Locator.Current.GetService<AppSession>();
        Assert.Equal(LoginType.Logged, session.LoginType);
        Assert.Equal("12345678Z", Locator.Current.GetService<GetUserUseCase>().Execute().NIF);
    }
}
