/*
 * Bundles the four API clients, constructing each one eagerly from the same IApiSettings reference
 * passed in.
 */
namespace SELDAVO.WebApi
{
    public class Clients
    {
        public AccountClient AccountClient { get; set; }

        public AdminClient AdminClient { get; set; }

        public ServerClient ServerClient { get; set; }

        public RepositoryClient RepositoryClient { get; set; }

        /// <summary>
        /// Every client is created here, so none is null after construction, though the public
        /// setters let callers replace them later.
        /// </summary>
        public Clients(IApiSettings settings)
        {
            this.AccountClient = new AccountClient(settings);
            this.AdminClient = new AdminClient(settings);
            this.ServerClient = new ServerClient(settings);
            this.RepositoryClient = new RepositoryClient(settings);
        }
    }
}
