namespace DrataVel.Reader.Demo.Entity
{
    /// <summary>
    /// Reply to a report posted to the HTTP listener; the field names are the JSON names. A
    /// report is failed until its body has been taken.
    /// </summary>
    public class HttpReportResult
    {
        public int resultCode = 1;

        public string resultMsg = "fail";
    }
}
