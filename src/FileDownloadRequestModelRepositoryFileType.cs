namespace SELDAVO.WebApi
{
    using System.CodeDom.Compiler;

    /// <summary>
    /// Represents a type of file to download from the repository.
    /// </summary>
    [GeneratedCode("NJsonSchema", "8.5.6255.20253")]
    public enum FileDownloadRequestModelRepositoryFileType
    {
        _1 = 1,

        _2 = 2,

        _3 = 3,
    }
}
