namespace DrataVel.Reader.Demo.Entity
{
    /// <summary>
    /// Reply to a device alarm query posted to the HTTP listener; the field names are the JSON
    /// names.
    /// </summary>
    public class HttpDwResult
    {
        public int alarmType;

        public int alarmTime;
    }
}
