/*
 * Covers three support pieces: the repeat-run check against a file lock held by a separate python3
 * process, the counters for a run's tags, reads, speed and run time, and licence loading with no
 * licence file present. The lock helper returns only after the child has reported that it holds
 * the lock, so each repeat-run assertion runs against a known lock state.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using App.Licensing;
using DrataVel.Reader.Demo.Entity;
using DrataVel.Reader.Demo.Helper;
using Xunit;

namespace DrataVel.Reader.Demo.Tests
{
    public class SupportTests
    {
        [Fact]
        public void RepeatRunIsSeenOnlyWhileAnotherProcessHoldsTheRunLock()
        {
            // A child that holds the lock for a minute acts as a second running copy. It is killed
            // before the next step so that the lock is free again.
            using (Process other = HoldRunLock(60))
            {
                Assert.True(WinFormUtils.CheckRepeatRun());
                other.Kill();
                other.WaitForExit();
            }
            // A copy that is ending (the program's own restart) lets go within about a second.
            using (Process ending = HoldRunLock(1))
            {
                // False is expected even though the child still held the lock when this call
                // began.
                Assert.False(WinFormUtils.CheckRepeatRun());
            }
        }

        private static Process HoldRunLock(int seconds)
        {
            string lockFile = Path.Combine(Path.GetTempPath(), "DrataVel.Reader.Demo.lock");
            // lockf with LOCK_EX on one byte at offset 0 blocks until the lock is granted. The
            // child then prints a marker and keeps the file open for the given number of seconds.
            ProcessStartInfo info = new ProcessStartInfo("python3", "-c \"import fcntl,sys,time; f=open(sys.argv[1],'a+'); fcntl.lockf(f, fcntl.LOCK_EX, 1, 0); print('locked', flush=True); time.sleep(" + seconds + ")\" \"" + lockFile + "\"");
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            Process other = Process.Start(info);
            // Reading the first output line waits for that marker, which is why standard output is
            // redirected.
            Assert.Equal("locked", other.StandardOutput.ReadLine());
            return other;
        }

        [Fact]
        public void CounterGivesDistinctTagsReadsSpeedAndRunTimeOfARun()
        {
            Counter.Reset();
            Counter.TimeStart();
            foreach (string key in new[] { "A", "B", "A", "A" })
            {
                Counter.ReadCount++;
                Counter.AddTag(key);
            }
            Thread.Sleep(500);
            Counter.TimeStop();
            Counter.Update(out int tags, out int reads, out int speed, out string runTime);
            Assert.Equal(2, tags);
            Assert.Equal(4, reads);
            // Four reads in about half a second is roughly eight per second, and the range leaves
            // room for timer slack.
            Assert.InRange(speed, 3, 8);
            Assert.Equal("0:00:00", runTime);
            // A second update with no new reads gives speed 0, so speed counts only the reads
            // since the previous update.
            Counter.Update(out tags, out reads, out speed, out runTime);
            Assert.Equal(0, speed);
            Counter.Reset();
            Counter.Update(out tags, out reads, out speed, out runTime);
            Assert.Equal(0, tags + reads);
        }

        [Fact]
        public void LicenceIsRefusedWithoutALicenceFile()
        {
            LicenseManager licence = LicenseManager.GetInstance();
            Assert.ThrowsAny<Exception>(() => licence.LoadLicense());
            Assert.False(licence.IsLicenseValid());
        }
    }
}
