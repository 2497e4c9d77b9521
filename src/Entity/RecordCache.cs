using System.Collections.Generic;

namespace DrataVel.Reader.Demo.Entity
{
    /// <summary>
    /// The last record of each tag read in this run, by key.
    /// </summary>
    public class RecordCache
    {
        private static readonly RecordCache instance = new RecordCache();
        private readonly Dictionary<string, string> records = new Dictionary<string, string>();

        public static RecordCache GetInstance()
        {
            return instance;
        }

        public void Set(string key, string value)
        {
            lock (records)
            {
                records[key] = value;
            }
        }
    }
}
