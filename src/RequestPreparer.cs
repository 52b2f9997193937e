namespace SELDAVO.WebApi
{
    using System.Linq;
    using System.Net.Http;
    using System.Reflection;

    public static class RequestPreparer
    {
        public static void PrepareRequest(IApiSettings settings, HttpClient request, ref string url)
        {
            // Reads the private handler field of HttpMessageInvoker by reflection ("handler" on .NET
            // Framework, "_handler" on Mono), assuming the client was built with an
            // HttpClientHandler; any other handler type makes this cast throw.
            var handler = (HttpClientHandler)typeof(HttpMessageInvoker).GetFields(BindingFlags.NonPublic | BindingFlags.GetField | BindingFlags.Instance | BindingFlags.GetProperty | BindingFlags.FlattenHierarchy).FirstOrDefault(t => t.Name == "handler" || t.Name == "_handler").GetValue(request);
            // Cookies are turned off so the header added below is sent as given rather than
            // replaced by the handler's cookie container.
            handler.UseCookies = false;

            if (settings.Cookie != null)
            {
                // Headers are added to DefaultRequestHeaders, so calling this twice on one client
                // sends them twice.
                request.DefaultRequestHeaders.Add("Cookie", settings.Cookie);
            }

            if (settings.XsrfToken != null)
            {
                request.DefaultRequestHeaders.Add("X-XSRF-TOKEN", settings.XsrfToken);
            }
        }
    }
}
