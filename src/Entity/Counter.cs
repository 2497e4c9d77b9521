using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace DrataVel.Reader.Demo.Entity
{
    /// <summary>
    /// Figures of the running inventory for the speed gauge: reads, distinct tags, reads per
    /// second and the time the inventory has run.
    /// </summary>
    public static class Counter
    {
        public static int ReadCount;

        private static readonly HashSet<string> tags = new HashSet<string>();
        private static readonly Stopwatch watch = new Stopwatch();
        private static int lastReadCount;
        private static long lastTicks;

        public static void AddTag(string primaryKey)
        {
            lock (tags)
            {
                tags.Add(primaryKey);
            }
        }

        public static void Reset()
        {
            lock (tags)
            {
                tags.Clear();
                ReadCount = 0;
                lastReadCount = 0;
                lastTicks = 0;
                watch.Reset();
            }
        }

        public static void TimeStart()
        {
            watch.Start();
        }

        public static void TimeStop()
        {
            watch.Stop();
        }

        /// <summary>
        /// Distinct tags, all reads, reads per second since the last update while the inventory
        /// runs, and the run time as h:mm:ss.
        /// </summary>
        public static void Update(out int tagCount, out int readCount, out int speed, out string runTime)
        {
            lock (tags)
            {
                tagCount = tags.Count;
                readCount = ReadCount;
                long ticks = watch.ElapsedTicks;
                double seconds = (double)(ticks - lastTicks) / Stopwatch.Frequency;
                speed = seconds > 0 ? (int)Math.Round((readCount - lastReadCount) / seconds) : 0;
                lastReadCount = readCount;
                lastTicks = ticks;
                TimeSpan time = watch.Elapsed;
                runTime = string.Format("{0}:{1:mm\\:ss}", (int)time.TotalHours, time);
            }
        }
    }
}
