/*
 * Calls RequestPreparer directly on a bare HttpClient, with no server, to see which headers it
 * adds from the settings.
 */
namespace SELDAVO.WebApi.Tests
{
    using System.Linq;
    using System.Net.Http;
    using Xunit;

    public class RequestPreparerTests
    {
        [Fact]
        public void SendsTheStoredCookieAndTokenAndTurnsTheHandlersCookiesOff()
        {
            var handler = new HttpClientHandler();
            var client = new HttpClient(handler);
            var url = "http://127.0.0.1/";

            RequestPreparer.PrepareRequest(new TestSettings { Cookie = "Session=abc; XSRF-TOKEN=def", XsrfToken = "def" }, client, ref url);

            // The handler is kept in its own variable because HttpClient does not expose the
            // handler it wraps.
            Assert.False(handler.UseCookies);
            Assert.Equal("Session=abc; XSRF-TOKEN=def", client.DefaultRequestHeaders.GetValues("Cookie").Single());
            Assert.Equal("def", client.DefaultRequestHeaders.GetValues("X-XSRF-TOKEN").Single());
        }

        [Fact]
        public void AddsNoHeaderWithoutCookieOrToken()
        {
            var client = new HttpClient();
            var url = "http://127.0.0.1/";

            RequestPreparer.PrepareRequest(new TestSettings(), client, ref url);

            // With Cookie and XsrfToken both null, not even an empty header is added.
            Assert.Empty(client.DefaultRequestHeaders);
        }
    }
}
