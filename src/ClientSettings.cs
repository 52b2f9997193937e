namespace SELDAVO.WebApi
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;

    /// <summary>
    /// The hand-written halves of the clients: each is built on the caller's settings, which give
    /// its base address and go through RequestPreparer before every request.
    /// </summary>
    public partial class AccountClient
    {
        private readonly IApiSettings _settings;

        public AccountClient(IApiSettings settings)
        {
            _settings = settings;
            BaseUrl = "http://" + settings.ServerHost + ":" + settings.ServerHttpPort;
        }

        partial void PrepareRequest(HttpClient request, ref string url)
        {
            RequestPreparer.PrepareRequest(_settings, request, ref url);
        }

        /// <summary>
        /// After a successful login, stores the name=value pairs of its Set-Cookie headers as the
        /// Cookie, and the XSRF-TOKEN cookie's value as the XsrfToken.
        /// </summary>
        partial void ProcessResponse(HttpClient request, HttpResponseMessage response)
        {
            IEnumerable<string> setCookies;
            if (!response.IsSuccessStatusCode || !response.Headers.TryGetValues("Set-Cookie", out setCookies))
                return;
            var pairs = setCookies.Select(c => c.Split(';')[0].Trim()).ToList();
            _settings.Cookie = string.Join("; ", pairs);
            _settings.XsrfToken = pairs.Where(p => p.StartsWith("XSRF-TOKEN=")).Select(p => p.Substring("XSRF-TOKEN=".Length)).FirstOrDefault();
        }
    }

    public partial class AdminClient
    {
        public AdminClient(IApiSettings settings)
        {
            BaseUrl = "http://" + settings.ServerHost + ":" + settings.ServerHttpPort;
        }
    }

    public partial class ServerClient
    {
        public ServerClient(IApiSettings settings)
        {
            BaseUrl = "http://" + settings.ServerHost + ":" + settings.ServerHttpPort;
        }
    }

    public partial class RepositoryClient
    {
        private readonly IApiSettings _settings;

        public RepositoryClient(IApiSettings settings)
        {
            _settings = settings;
            BaseUrl = "http://" + settings.ServerHost + ":" + settings.ServerHttpPort;
        }

        partial void PrepareRequest(HttpClient request, ref string url)
        {
            RequestPreparer.PrepareRequest(_settings, request, ref url);
        }
    }
}
