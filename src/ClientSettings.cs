namespace SELDAVO.WebApi
{
    /// <summary>
    /// The hand-written halves of the clients: each is built on the caller's settings, which give
    /// its base address.
    /// </summary>
    public partial class AccountClient
    {
        private readonly IApiSettings _settings;

        public AccountClient(IApiSettings settings)
        {
            _settings = settings;
            BaseUrl = "http://" + settings.ServerHost + ":" + settings.ServerHttpPort;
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
    }
}
