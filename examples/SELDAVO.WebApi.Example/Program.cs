/*
 * Signs in, prints the user and the repository index, then downloads every mod's files into a
 * folder. Main checks the five arguments and runs RunAsync to the end. RunAsync gives one Settings
 * object to the clients, so the cookie and XSRF token stored in it at login are sent with the
 * index and download calls that follow; sign-in must therefore come first. One
 * ConsoleProgressHandler serves every download: its DownloadTask names each written file, and its
 * DownloadedTotalBytes gives the final total.
 */
namespace SELDAVO.WebApi.Example
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;

    /// <summary>
    /// Signs in, prints the user and the repository index, and downloads each mod's files into a
    /// folder. Arguments: host port userName password outputFolder.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 5)
            {
                Console.Error.WriteLine("usage: mono SELDAVO.WebApi.Example.exe host port userName password outputFolder");
                return 2;
            }

            // GetAwaiter().GetResult() blocks Main until RunAsync ends and rethrows an unhandled
            // exception as itself, not wrapped in an AggregateException. The folder is passed
            // separately because Settings has no place for it.
            return RunAsync(new Settings { ServerHost = args[0], ServerHttpPort = args[1], UserName = args[2], Password = args[3] }, args[4]).GetAwaiter().GetResult();
        }

        private static async Task<int> RunAsync(Settings settings, string folder)
        {
            var clients = new Clients(settings);
            CurrentUserContainerModel signedIn;
            try
            {
                signedIn = await clients.AccountClient.LoginAsync(new LoginViewModel { UserName = settings.UserName, Password = settings.Password });
            }
            catch (SwaggerException<ApiError> e)
            {
                // Only API errors are caught here; any other exception ends the program. For a
                // wrong password Errors is null, because the failure names no field, so the empty
                // fallback keeps the loop from throwing.
                Console.Error.WriteLine("Sign-in failed: " + e.Result.Message);
                foreach (var error in e.Result.Errors ?? Enumerable.Empty<ValidationError>())
                    Console.Error.WriteLine("  " + error.ControlID + ": " + error.Message);
                return 1;
            }

            Console.WriteLine("Signed in as " + signedIn.User.DisplayName + ", roles: " + string.Join(", ", signedIn.User.Roles));
            var index = await clients.RepositoryClient.GetIndexAsync();
            Console.WriteLine("Index for " + index.UserName + ", member: " + index.IsMember);
            foreach (var mod in index.Mods)
                Console.WriteLine("  mod " + mod.ModId + ": " + mod.Name + " (" + mod.FolderName + "), plugin: " + mod.HasTeamSpeakPlugin + ", user config: " + mod.HasUserConfig);
            foreach (var modSet in index.ModSets)
                Console.WriteLine("  mod set " + modSet.ModSetId + ": " + modSet.Name + ", mods " + string.Join(", ", modSet.Mods));
            foreach (var server in index.Servers)
                Console.WriteLine("  server " + server.ServerId + ": " + server.Name + ", mod set " + server.ModSetId);

            Directory.CreateDirectory(folder);
            var progress = new ConsoleProgressHandler();
            foreach (var mod in index.Mods)
            {
                // Every mod gets its Mod file. The other two types are added only when their flag
                // is true, so a null flag counts as false. A mod with both flags set yields three
                // downloads, in the order Mod, TeamSpeakPlugin, UserConfig.
                var fileTypes = new[] { RepositoryFileType.Mod }.AsEnumerable();
                if (mod.HasTeamSpeakPlugin == true)
                    fileTypes = fileTypes.Concat(new[] { RepositoryFileType.TeamSpeakPlugin });
                if (mod.HasUserConfig == true)
                    fileTypes = fileTypes.Concat(new[] { RepositoryFileType.UserConfig });
                foreach (var fileType in fileTypes)
                {
                    // The file's name comes with the answer, so it is written once downloaded.
                    var file = new MemoryStream();
                    // A fresh stream per file keeps each file's bytes apart. ModId.Value throws if
                    // the index lists a mod without an id.
                    await clients.RepositoryClient.DownloadFileAsync(mod.ModId.Value, fileType, file, progress);
                    File.WriteAllBytes(Path.Combine(folder, progress.DownloadTask), file.ToArray());
                    // Ends the console line that the handler keeps rewriting with a carriage
                    // return.
                    Console.WriteLine();
                }
            }

            // The same handler saw every download, so this is the sum over all files: files of 100
            // and 40 bytes give 140.
            Console.WriteLine("Downloaded " + progress.DownloadedTotalBytes + " bytes into " + folder);
            return 0;
        }
    }

    /// <summary>
    /// Cookie and XsrfToken start null, and the account client fills them after a successful login;
    /// ServerHttpsPort and Role are never set in this program.
    /// </summary>
    public class Settings : IApiSettings
    {
        public string ServerHost { get; set; }

        public string ServerHttpPort { get; set; }

        public string ServerHttpsPort { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public string XsrfToken { get; set; }

        public string Cookie { get; set; }

        public string Role { get; set; }
    }

    /// <summary>
    /// Prints the progress of each file on one console line.
    /// </summary>
    public class ConsoleProgressHandler : DownloadProgressHandlerBase
    {
        private ulong _downloadedAmount;

        public override ulong DownloadedAmount
        {
            get { return _downloadedAmount; }
            // Each update rewrites the current console line, using the other properties' values as
            // they stand at that moment.
            set
            {
                _downloadedAmount = value;
                Console.Write("\r  " + DownloadTask + ": " + value + " of " + DownloadSize + " bytes, " + DownloadSpeed + " bytes/s");
            }
        }

        public override ulong DownloadedTotalBytes { get; set; }

        public override ulong DownloadSize { get; set; }

        public override ulong DownloadSpeed { get; set; }

        public override string DownloadTask { get; set; }
    }
}
