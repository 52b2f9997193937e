/*
 * Reports download progress, where only speed and total bytes can be read back.
 */
namespace SELDAVO.WebApi
{
    public interface IDownloadProgressHandler
    {
        string DownloadTask { set; }
        ulong DownloadSize { set; }
        ulong DownloadedAmount { set; }
        ulong DownloadSpeed { get; set; }
        ulong DownloadedTotalBytes { get; set; }
    }
}
