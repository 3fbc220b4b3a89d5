namespace InternetDownload
{
    /// <summary>
    /// One entry of the server's download catalogue.
    /// </summary>
    public class GameDownloadInfo
    {
        public string Name { get; set; }
        public string DirectDownloadLink { get; set; }
    }
}
