namespace SELDAVO.WebApi.Tests
{
    /// <summary>
    /// The caller's settings, as a program using the library would hold them.
    /// </summary>
    public class TestSettings : IApiSettings
    {
        public string ServerHost { get; set; } = "127.0.0.1";

        public string ServerHttpPort { get; set; }

        public string ServerHttpsPort { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public string XsrfToken { get; set; }

        public string Cookie { get; set; }

        public string Role { get; set; }
    }
}
