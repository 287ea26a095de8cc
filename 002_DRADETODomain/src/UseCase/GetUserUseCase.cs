/*
 * Returns the session's user, or null for an anonymous session; any other login type yields
 * appSession.User.
 */
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Identity;
using ServiceLocator;

namespace DRADETO.Domain.UseCase;

public class GetUserUseCase
{
    public UserInfo Execute()
    {
        var appSession = Locator.Current.GetService<AppSession>();
        return appSession.LoginType == LoginType.Anonymous ? null : appSession.User;
    }
}
