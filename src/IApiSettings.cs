/*
 * Server location and session state used by the API clients, where only the host and ports are
 * read-only.
 */
namespace SELDAVO.WebApi
{
    public interface IApiSettings
    {
        string ServerHost { get; }

        string ServerHttpPort { get; }

        string ServerHttpsPort { get; }

        string UserName { get; set; }

        string Password { get; set; }

        /// <summary>
        /// RequestPreparer sends this as the X-XSRF-TOKEN header when it is non-null.
        /// </summary>
        string XsrfToken { get; set; }

        string Cookie { get; set; }

        string Role { get; set; }
    }
}
