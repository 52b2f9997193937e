/*
 * Abstract base for download progress handlers that makes every interface property abstract and
 * adds the getters the interface leaves out.
 */
namespace SELDAVO.WebApi
{
    public abstract class DownloadProgressHandlerBase : IDownloadProgressHandler
    {
        /// <summary>
        /// Static, so one counter is shared by all handler instances rather than kept per download.
        /// </summary>
        public static ulong BytesThisSecond { get; set; }

        public abstract ulong DownloadedAmount { get; set; }

        public abstract ulong DownloadedTotalBytes { get; set;  }

        public abstract ulong DownloadSize { get; set; }

        public abstract ulong DownloadSpeed { get; set; }

        public abstract string DownloadTask { get; set; }
        
    }
}
