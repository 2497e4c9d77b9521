/*
 * Starts the simulated reader as a separate process on a free local port and blocks until a TCP
 * connect to it succeeds, so tests never start against a port that is not listening yet. Open
 * hands out GClients already connected to that port, and Bridge exposes the same port as a serial
 * device through socat. Dispose kills the reader process; each bridge kills its own socat.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using DrataVel.Reader.Api.DAL;

namespace DrataVel.Reader.Demo.Tests
{
    /// <summary>
    /// Runs the reader stand-in (Ui.StartSim) on a free 127.0.0.1 port, with its own fresh reader state,
    /// until Dispose. Use as an xunit IClassFixture or with using.
    /// </summary>
    public sealed class ReaderSimFixture : IDisposable
    {
        private readonly Process process;

        public ReaderSimFixture()
        {
            Port = Ui.FreePort();
            process = Ui.StartSim(Port.ToString());
            // An empty handler plus BeginOutputReadLine keeps draining the child's output so it
            // cannot block on a full pipe; BeginOutputReadLine only works if Ui.StartSim
            // redirected standard output.
            process.OutputDataReceived += (s, e) => { };
            process.BeginOutputReadLine();
            // Probes about every 200 ms; once 100 retries are used up or the process has exited,
            // the filter no longer matches and the SocketException leaves the constructor, failing
            // the fixture.
            for (int i = 0; ; i++)
            {
                try
                {
                    // The probe connection is closed at once; only a successful connect matters.
                    using (new TcpClient("127.0.0.1", Port))
                    {
                        break;
                    }
                }
                catch (SocketException) when (i < 100 && !process.HasExited)
                {
                    Thread.Sleep(200);
                }
            }
        }

        public int Port { get; }

        /// <summary>A GClient connected to the stand-in ("127.0.0.1:Port").</summary>
        public GClient Open()
        {
            GClient client = new GClient();
            // OpenTcp reports its outcome through this ref value, which goes into the error
            // message when opening fails.
            eConnectionAttemptEventStatusType status = 0;
            // Connects with a 3000 timeout argument; a refusal becomes an
            // InvalidOperationException naming the port and status.
            if (!client.OpenTcp("127.0.0.1:" + Port, 3000, ref status, false))
            {
                throw new InvalidOperationException("The reader stand-in does not answer on port " + Port + ": " + status);
            }
            return client;
        }

        /// <summary>A serial bridge to the stand-in: socat's pseudo-terminal at link (e.g. /dev/ttyS8), until Dispose.</summary>
        public IDisposable Bridge(string link)
        {
            return new SerialBridge(link, Port);
        }

        private sealed class SerialBridge : IDisposable
        {
            private readonly string link;
            private readonly Process socat;

            public SerialBridge(string link, int port)
            {
                this.link = link;
                // Any old link is removed first, so the wait below only succeeds once the new
                // socat has created it.
                File.Delete(link);
                socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + link + " tcp:127.0.0.1:" + port) { UseShellExecute = false });
                // If the link does not appear within 5 s, socat is stopped and the link removed
                // before the assert throws.
                if (!Ui.Pump(() => File.Exists(link), 5000))
                {
                    Dispose();
                    Xunit.Assert.True(false, "socat made no " + link);
                }
            }

            public void Dispose()
            {
                // Kill is only called on a running process; afterwards WaitForExit waits for it to
                // end before the link file is deleted.
                if (!socat.HasExited)
                {
                    socat.Kill();
                }
                socat.WaitForExit();
                File.Delete(link);
            }
        }

        public void Dispose()
        {
            try
            {
                // An InvalidOperationException from the state checks or Kill is swallowed so that
                // process.Dispose still runs.
                if (!process.HasExited)
                {
                    process.Kill();
                }
                process.WaitForExit(5000);
            }
            catch (InvalidOperationException)
            {
            }
            process.Dispose();
        }
    }
}
