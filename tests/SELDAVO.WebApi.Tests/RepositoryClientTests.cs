/*
 * Checks the repository client against the running back end after signing in as alice. The tests
 * cover the index contents, byte-for-byte downloads with progress, a 401 before sign-in, and two
 * refused downloads that must leave the destination empty.
 */
namespace SELDAVO.WebApi.Tests
{
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;
    using Xunit;

    [Collection("Backend")]
    public class RepositoryClientTests
    {
        private readonly Backend _backend;

        public RepositoryClientTests(Backend backend)
        {
            _backend = backend;
        }

        /// <summary>
        /// The login stores alice's session in these settings, and it must finish before any
        /// repository call; otherwise the server sees no cookie.
        /// </summary>
        private async Task<Clients> SignedInAsync(TestSettings settings)
        {
            var clients = new Clients(settings);
            await clients.AccountClient.LoginAsync(new LoginViewModel { UserName = "alice", Password = "alice-secret" });
            return clients;
        }

        [Fact]
        public async Task TheIndexAfterSignInListsTheUsersModsModSetsAndServers()
        {
            var clients = await SignedInAsync(_backend.NewSettings());

            var index = await clients.RepositoryClient.GetIndexAsync();

            Assert.Equal("alice", index.UserName);
            Assert.True(index.IsMember);
            // ModId is nullable, so the expected ids are int? to compare element by element.
            Assert.Equal(new int?[] { 1, 2, 3 }, index.Mods.Select(m => m.ModId));
            Assert.Equal(new[] { 1, 3 }, index.ModSets.Single(s => s.ModSetId == 2).Mods);
            Assert.Equal(2, index.Servers.Single(s => s.Name == "Members' server").ModSetId);
        }

        [Fact]
        public async Task DownloadingWritesTheFilesBytesAndReportsProgress()
        {
            var clients = await SignedInAsync(_backend.NewSettings());
            var progress = new TestProgressHandler();
            var mod = new MemoryStream();
            var plugin = new MemoryStream();

            // Both downloads share one handler. The last download sets DownloadTask, DownloadSize
            // and DownloadedAmount, while DownloadedTotalBytes adds up both files.
            await clients.RepositoryClient.DownloadFileAsync(2, RepositoryFileType.Mod, mod, progress);
            await clients.RepositoryClient.DownloadFileAsync(2, RepositoryFileType.TeamSpeakPlugin, plugin, progress);

            var files = Path.Combine(_backend.StubFolder, "files");
            // The expected bytes are read from the files folder under StubFolder.
            Assert.Equal(File.ReadAllBytes(Path.Combine(files, "@radio-mod.txt")), mod.ToArray());
            Assert.Equal(File.ReadAllBytes(Path.Combine(files, "@radio-teamspeak.txt")), plugin.ToArray());
            Assert.Equal("@radio-teamspeak.txt", progress.DownloadTask);
            Assert.Equal((ulong)plugin.Length, progress.DownloadSize);
            Assert.Equal((ulong)plugin.Length, progress.DownloadedAmount);
            Assert.Equal((ulong)(mod.Length + plugin.Length), progress.DownloadedTotalBytes);
        }

        [Fact]
        public async Task TheIndexBeforeSignInThrowsWithStatus401()
        {
            // Fresh settings carry no cookie, so the index call is refused with 401 and an
            // ApiError body.
            var error = await Assert.ThrowsAsync<SwaggerException<ApiError>>(() => new Clients(_backend.NewSettings()).RepositoryClient.GetIndexAsync());

            Assert.Equal(401, error.StatusCode);
        }

        [Theory]
        [InlineData(false, RepositoryFileType.TeamSpeakPlugin, 400)]
        [InlineData(true, RepositoryFileType.UserConfig, 404)]
        public async Task ARefusedDownloadThrowsTheApiErrorAndWritesNothing(bool withToken, RepositoryFileType fileType, int status)
        {
            var settings = _backend.NewSettings();
            var clients = await SignedInAsync(settings);
            // Clearing XsrfToken after sign-in keeps the session cookie but drops the session's
            // token, so the server answers 400. With the token kept, asking mod 2 for a UserConfig
            // it lacks gives 404.
            if (!withToken)
                settings.XsrfToken = null;
            var destination = new MemoryStream();

            var error = await Assert.ThrowsAsync<SwaggerException<ApiError>>(() => clients.RepositoryClient.DownloadFileAsync(2, fileType, destination, new TestProgressHandler()));

            Assert.Equal(status, error.StatusCode);
            Assert.NotNull(error.Result.Message);
            // The refusal is thrown before any byte reaches the destination stream.
            Assert.Equal(0, destination.Length);
        }

        /// <summary>
        /// Only records what the client sets, so the tests can read the last values back.
        /// </summary>
        private class TestProgressHandler : DownloadProgressHandlerBase
        {
            public override ulong DownloadedAmount { get; set; }

            public override ulong DownloadedTotalBytes { get; set; }

            public override ulong DownloadSize { get; set; }

            public override ulong DownloadSpeed { get; set; }

            public override string DownloadTask { get; set; }
        }
    }
}
