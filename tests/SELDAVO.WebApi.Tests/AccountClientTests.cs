/*
 * Checks sign-in against the shared test back end. A successful login fills the settings' Cookie
 * and XsrfToken and makes GetCurrentUserAsync name the user, while a refused one throws with
 * status 400 and leaves Cookie null. Each test takes fresh settings, so no session carries over
 * between tests.
 */
namespace SELDAVO.WebApi.Tests
{
    using System.Linq;
    using System.Threading.Tasks;
    using Xunit;

    [Collection("Backend")]
    public class AccountClientTests
    {
        private readonly Backend _backend;

        public AccountClientTests(Backend backend)
        {
            _backend = backend;
        }

        [Fact]
        public async Task SigningInStoresTheCookieAndTokenAndNamesTheCurrentUser()
        {
            var settings = _backend.NewSettings();
            var clients = new Clients(settings);
            // Before sign-in the settings hold no cookie, so the server answers with a null user
            // rather than an error.
            Assert.Null((await clients.AccountClient.GetCurrentUserAsync()).User);

            var signedIn = await clients.AccountClient.LoginAsync(new LoginViewModel { UserName = "alice", Password = "alice-secret" });

            Assert.Equal("Alice", signedIn.User.DisplayName);
            Assert.Equal(new[] { "Member", "Admin" }, signedIn.User.Roles);
            // Only the name=value part of each Set-Cookie header is kept, joined by "; " in the
            // order the server sent them.
            Assert.Matches("^SessionId=[0-9A-F]+; XSRF-TOKEN=[0-9A-F]+$", settings.Cookie);
            Assert.EndsWith("XSRF-TOKEN=" + settings.XsrfToken, settings.Cookie);
            Assert.Equal("Alice", (await clients.AccountClient.GetCurrentUserAsync()).User.DisplayName);
        }

        [Theory]
        [InlineData("alice", "wrong", "The user name or password is wrong.", null)]
        [InlineData("", "alice-secret", "The request is invalid.", "userName")]
        public async Task AFailedSignInThrowsTheApiErrorAndStoresNothing(string userName, string password, string message, string field)
        {
            var settings = _backend.NewSettings();
            var login = new LoginViewModel { UserName = userName, Password = password };

            var error = await Assert.ThrowsAsync<SwaggerException<ApiError>>(() => new Clients(settings).AccountClient.LoginAsync(login));

            Assert.Equal(400, error.StatusCode);
            Assert.Equal(message, error.Result.Message);
            // A wrong password gives null Errors, so ?. makes the expected field null; an empty
            // user name gives a single error naming userName.
            Assert.Equal(field, error.Result.Errors?.Single().ControlID);
            Assert.Null(settings.Cookie);
        }

        [Fact]
        public async Task AnUnexpectedStatusThrowsAPlainSwaggerException()
        {
            var clients = new Clients(_backend.NewSettings());
            // A path the server lacks answers 404, which arrives as the plain SwaggerException;
            // ThrowsAsync demands that exact type.
            clients.AccountClient.BaseUrl += "/nowhere";

            var error = await Assert.ThrowsAsync<SwaggerException>(() => clients.AccountClient.GetCurrentUserAsync());

            Assert.Equal(404, error.StatusCode);
        }
    }
}
