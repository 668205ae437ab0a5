/*
 * Thirteen auto string properties that JsonConvert fills by matching names in the reply; nothing
 * here checks or converts values, so a field the reply lacks stays null and, under default
 * settings, reply fields with no matching property are skipped.
 */
namespace TALBETO
{
    /// <summary>
    /// The update server's reply (update.aspx and service.php), read with JsonConvert.
    /// </summary>
    public class JsonString
    {
        public string model { get; set; }
        public string version { get; set; }
        public string Title { get; set; }
        public string readme { get; set; }
        public string readme2 { get; set; }
        public string url1 { get; set; }
        public string url2 { get; set; }
        public string Defurl { get; set; }
        public string Highversion { get; set; }
        public string Note1 { get; set; }
        public string Note2 { get; set; }
        public string Status1 { get; set; }
        public string Status2 { get; set; }
    }
}
