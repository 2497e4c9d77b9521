/*
 * Exercises the main reader window against a simulated reader from the class fixture, driving it
 * through Ui helpers that click handlers by name, set controls and read private fields. Most tests
 * open a connected window with antennas 1 and 2 on, start a read, wait for grid rows, stop the
 * reader and close the connection; Read bundles that start, wait and stop sequence. Assertions
 * cover grid columns, tips, reader state, exported files, log text and settings. Tests that change
 * shared settings, environment variables or temporary folders put them back or delete them in
 * finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DrataVel.Reader.Demo.Config;
using DrataVel.Reader.Demo.Entity;
using DrataVel.Reader.Demo.Frms;
using DrataVel.Reader.Language;
using NPOI.HSSF.UserModel;
using Xunit;

namespace DrataVel.Reader.Demo.Tests
{
    /// <summary>
    /// xUnit's IClassFixture gives every test in this class the same ReaderSimFixture, so all of
    /// them talk to one simulated reader.
    /// </summary>
    public class InventoryTests : IClassFixture<ReaderSimFixture>
    {
        /// <summary>
        /// Tag EPCs the simulator is expected to report under the EPC protocol; Epc1 and Epc3 also
        /// reappear in the TID, alarm and log checks.
        /// </summary>
        private const string Epc1 = "E28011700000020A1B2C0001", Epc2 = "E28011700000020A1B2C0002", Epc3 = "300833B2DDD9014000000003";
        private readonly ReaderSimFixture sim;

        public InventoryTests(ReaderSimFixture sim)
        {
            this.sim = sim;
        }

        // A connected main window with antennas 1 and 2 on and the given protocol chosen.
        private MainFormV4 Open(string protocol)
        {
            MainFormV4 form = Ui.Connected(sim);
            Ui.Antenna(form, 2).Checked = true;
            Ui.Protocol(form, protocol);
            return form;
        }

        private static DataGridView Grid(MainFormV4 form)
        {
            // The grid is found by its field name, so renaming that field in the window breaks
            // every grid assertion here.
            return Ui.Field<DataGridView>(form, "dataGrid");
        }

        private static List<string> Cells(MainFormV4 form, string column)
        {
            // Convert.ToString turns a null cell value into an empty string, which the
            // DoesNotContain("") checks on the TID column rely on.
            return Grid(form).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToList();
        }

        // Runs a handler of the window, waits for the rows, then stops the reader.
        private static bool Read(MainFormV4 form, string handler, int rows)
        {
            Ui.Click(form, handler);
            // The row count is a minimum, so extra rows still pass; the result is kept so the stop
            // below runs even when the wait failed.
            bool got = Ui.Pump(() => Grid(form).Rows.Count >= rows, 5000);
            // Stop is clicked whether or not the rows came, so the reader is not left reading for
            // the next step of a test.
            Ui.Click(form, "StopInventory");
            return got;
        }

        [Fact]
        public void EachProtocolFillsTheGridWithItsTagsOnTheChosenAntennas()
        {
            // Each tuple holds the protocol name, the grid column that carries the tag's identity
            // under it, and the values the simulator should report; 6B tags are matched in the TID
            // column.
            var expected = new[]
            {
                Tuple.Create("EPC", "EPC", new[] { Epc1, Epc2, Epc3 }),
                Tuple.Create("6B", "TID", new[] { "E00401000000A001", "E00401000000A002" }),
                Tuple.Create("GB", "EPC", new[] { "6A0000000000000000000101" }),
                Tuple.Create("GJB", "EPC", new[] { "7B0000000000000000000201", "7B0000000000000000000202" }),
                Tuple.Create("TL", "EPC", new[] { "5A0000000000000000000301" }),
                Tuple.Create("6D", "EPC", new[] { "4D0000000000000000000401" })
            };
            using (MainFormV4 form = Open("EPC"))
            {
                foreach (var p in expected)
                {
                    Ui.Protocol(form, p.Item1);
                    // 6B goes through the TID handler because plain SendInventory under 6B only
                    // shows a tip, as InputChecksShowTheirTips checks.
                    Assert.True(Read(form, p.Item1 == "6B" ? "SendInventoryWithTid" : "SendInventory", p.Item3.Length), p.Item1);
                    // Both sides are sorted so the comparison ignores the order in which rows were
                    // added.
                    Assert.Equal(p.Item3.OrderBy(x => x), Cells(form, p.Item2).OrderBy(x => x));
                    // Per-antenna and total counts, read count and the gauge's tag count.
                    DataGridViewRow first = Grid(form).Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[p.Item2].Value) == p.Item3[0]);
                    // The 6D tag is counted in antenna 2's column and every other protocol's first
                    // tag in antenna 1's, matching the two antennas Open turns on.
                    int ant = p.Item1 == "6D" ? 2 : 1;
                    Assert.True((long)first.Cells["分组" + ant].Value > 0);
                    // The chosen antenna's count must equal TimeCount, so the tag must not also
                    // have been counted on the other antenna.
                    Assert.Equal(first.Cells["分组" + ant].Value, first.Cells["TimeCount"].Value);
                    // Counter.ReadCount is static and this loop never resets it, so only a lower
                    // bound is checked.
                    Assert.True(Counter.ReadCount >= p.Item3.Length);
                }
                form.CloseConn();
            }
        }

        [Fact]
        public void InventoryWithTidShowsEachTagsTid()
        {
            using (MainFormV4 form = Open("EPC"))
            {
                Assert.True(Read(form, "SendInventoryWithTid", 3));
                // Single fails if Epc1 shows up in more than one row, so this also checks that
                // repeated reads of a tag share one row.
                Assert.Equal("E2801170200020A1B2C00001", Grid(form).Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["EPC"].Value == Epc1).Cells["TID"].Value);
                Assert.DoesNotContain("", Cells(form, "TID"));
                // The chip maker comes from the longest TID prefix in the vendor table ("E2806B9").
                form.OnEncapedTagEpcLog(new Api.DAL.EncapedLogBaseEpcInfo { reader = "chip", logBaseEpcInfo = new Api.Protocol.Gx.LogBaseEpcInfo { Epc = "AA02", Tid = "E2806B9000000001", AntId = 1 } });
                Assert.Equal("Alien", Grid(form).Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["EPC"].Value == "AA02").Cells["ChipType"].Value);
                Ui.Protocol(form, "GB");
                Assert.True(Read(form, "SendInventoryWithTid", 1));
                // Exact equality with one value means only the GB tag's row is left after the
                // protocol switch; the EPC rows read earlier are gone.
                Assert.Equal(new[] { "C1D2000000000101" }, Cells(form, "TID"));
                form.CloseConn();
            }
        }

        [Fact]
        public void StopEndsTheReadAndTheSettingsStopFirstAndWaitForTheReply()
        {
            // Both settings are saved first and restored in the outer finally, since
            // AppConfigControl.Instance is shared with other tests.
            string wait = AppConfigControl.Instance.InventoryWaitingForReturn, stop = AppConfigControl.Instance.BeforeInventoryStop;
            try
            {
                // Not in a using block, so the finally can call Ui.Release before Dispose.
                MainFormV4 form = Open("EPC");
                try
                {
                    Assert.True(Read(form, "SendInventory", 3));
                    Assert.True(Ui.Tip(form, RCL.Val("INV_LANG_004")));
                    Assert.Equal(eReaderState.Connected, Ui.Field<eReaderState>(form, "readerState"));
                    // A condition that is never true turns Ui.Pump into a plain wait of the given
                    // length; TimeCount sampled after 300 ms must still match 600 ms later, so no
                    // read arrived after the stop.
                    Ui.Pump(() => false, 300);
                    long count = (long)Grid(form).Rows[0].Cells["TimeCount"].Value;
                    Ui.Pump(() => false, 600);
                    Assert.Equal(count, (long)Grid(form).Rows[0].Cells["TimeCount"].Value);

                    // "1" (the other window's value) leaves both settings off; "true" turns them on.
                    foreach (string value in new[] { "1", "true" })
                    {
                        AppConfigControl.Instance.InventoryWaitingForReturn = value;
                        AppConfigControl.Instance.BeforeInventoryStop = value;
                        // Init is called again so the window reloads both settings, which the next
                        // two asserts then read back from its fields.
                        Ui.Call(form, "Init");
                        Assert.Equal(value == "true", Ui.Field<bool>(form, "waitForReturn"));
                        Assert.Equal(value == "true", Ui.Field<bool>(form, "stopBeforeInventory"));
                        // No antenna: only a read that waits for the reply shows the reader's refusal.
                        Ui.Antenna(form, 1).Checked = false;
                        Ui.Antenna(form, 2).Checked = false;
                        // Old tips are cleared so a tip from an earlier step cannot satisfy the
                        // check below.
                        Ui.ClearTips(form);
                        Ui.Click(form, "SendInventory");
                        Assert.Equal(value == "true", Ui.Tip(form, "No antenna enabled"));
                        // Antenna 1 is ticked again at the end of each pass, so the final read has
                        // an enabled antenna.
                        Ui.Antenna(form, 1).Checked = true;
                    }
                    Assert.True(Read(form, "SendInventory", 2));
                }
                finally
                {
                    // Release comes before Dispose, in the same order as the other tests that
                    // don't use a using block.
                    Ui.Release(form);
                    form.Dispose();
                }
            }
            finally
            {
                AppConfigControl.Instance.InventoryWaitingForReturn = wait;
                AppConfigControl.Instance.BeforeInventoryStop = stop;
            }
        }

        [Fact]
        public void InputChecksShowTheirTips()
        {
            // Ui.NewMain gives a window that has no connection yet, so the first click hits the
            // not-connected check (message 256).
            using (MainFormV4 form = Ui.NewMain())
            {
                Ui.Click(form, "SendInventory");
                Assert.True(Ui.Tip(form, Ui.Msg(256)));
                // From here on the window is connected to the simulator, so the following tips
                // come from later checks.
                Ui.Open(form, sim);
                // 6B has no EPC-only read; a timeout that is not a number builds no message.
                Ui.Protocol(form, "6B");
                Ui.Click(form, "SendInventory");
                Assert.True(Ui.Tip(form, RCL.Val("id_3263")));
                Ui.Click(form, "ReadUserdataBank");
                // ReadUserdataBank under 6B is refused with its own tip rather than starting a
                // read.
                Assert.True(Ui.Tip(form, RCL.Val("INV_LANG_002")));
                Ui.Protocol(form, "EPC");
                Ui.ClearTips(form);
                Ui.Check(form, "gbCycleInventory", true);
                Ui.Text(form, "numericTextBox", "5s");
                Ui.Click(form, "SendInventoryWithTid");
                Assert.True(Ui.Tip(form, RCL.Val("id_3263")));
                // An empty grid shows the refused cycle read never started.
                Assert.Empty(Grid(form).Rows);
                form.CloseConn();
            }
        }

        [Fact]
        public void CustomReadDialogsEditTheMessageTheWindowSends()
        {
            using (MainFormV4 form = Open("EPC"))
            {
                // The modal handler ticks the dialog's TID box and confirms; the using scope
                // limits it to the dialog the read opens.
                using (Ui.OnModal<FrmEpcCustomRead>(f => { Ui.Check(f, "chkReadTid", true); Ui.Click(f, "btnConfirm_Click"); }))
                {
                    Assert.True(Read(form, "ShowCustomInventoryDialog", 3));
                }
                Assert.Contains("E2801170200020A1B2C00001", Cells(form, "TID"));

                Ui.Protocol(form, "6B");
                // The grid is emptied before each protocol so later column checks see only that
                // protocol's tags.
                Ui.Click(form, "ResetInventoryData");
                using (Ui.OnModal<Frm6bCustomRead>(f => { Ui.Index(f, "cmbArea", 1); Ui.Click(f, "btnConfirm_Click"); }))
                {
                    Assert.True(Read(form, "ShowCustomInventoryDialog", 2));
                }
                Assert.Contains("0102030405060708", Cells(form, "Userdata"));
                // The dialog keeps its choice for the next opening.
                Assert.Equal(1, Ui.Field<ComboBox>(new Frm6bCustomRead(new Api.Protocol.Gx.MsgBaseInventory6b()), "cmbArea").SelectedIndex);

                foreach (string p in new[] { "GB", "GJB" })
                {
                    Ui.Protocol(form, p);
                    Ui.Click(form, "ResetInventoryData");
                    // The filter accepts either the GB or the GJB dialog, whichever the selected
                    // protocol opens.
                    using (Ui.OnModal<Form>(f => { Ui.Check(f, "chkReadTid", true); Ui.Click(f, "btnConfirm_Click"); },
                        f => f is FrmGbCustomRead || f is FrmGJbCustomRead))
                    {
                        Assert.True(Read(form, "ShowCustomInventoryDialog", 1), p);
                    }
                    Assert.DoesNotContain("", Cells(form, "TID"));
                }

                Ui.Protocol(form, "TL");
                Ui.Click(form, "ResetInventoryData");
                using (Ui.OnModal<FrmTlCustomRead>(f => { Ui.Field<RadioButton>(f, "radioButton2").Checked = true; Ui.Click(f, "btnRead_Click"); }))
                {
                    Assert.True(Read(form, "ShowCustomInventoryDialog", 1));
                }
                // Choosing radioButton2 in the TL dialog leaves the window's TL tag type at 1.
                Assert.Equal(1, form.inventoryTlTagType);
                Assert.Equal(new[] { "TL" }, Cells(form, "Type"));

                // Hybrid: every protocol on antenna 1, single round.
                Ui.Click(form, "ResetInventoryData");
                using (Ui.OnModal<FrmHybridRead>(f => { Ui.Text(f, "txtAntenna", "1"); Ui.Index(f, "cmbMode", 0); Ui.Click(f, "btnConfirm_Click"); }))
                {
                    Assert.True(Read(form, "RunHybridInventory", 6));
                }
                // Ordinal sorting puts the digit-led "6b" first and "Gb" before "Gj"; five
                // distinct types are expected from at least six rows, with no 6D entry.
                Assert.Equal(new[] { "6b", "Epc", "Gb", "Gj", "TL" }, Cells(form, "Type").Distinct().OrderBy(t => t, StringComparer.Ordinal));
                form.CloseConn();
            }
        }

        [Fact]
        public void ExportWritesTheVisibleGridToTxtAndXlsAndCancelWritesNothing()
        {
            // A fresh folder per run keeps files from earlier runs from satisfying the File.Exists
            // checks.
            string dir = Path.Combine(Path.GetTempPath(), "dlga-export-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                using (MainFormV4 form = Open("EPC"))
                {
                    Assert.True(Read(form, "SendInventory", 3));
                    foreach (string ext in new[] { "txt", "xls" })
                    {
                        string file = Path.Combine(dir, "tags." + ext);
                        foreach (bool save in new[] { false, true })
                        {
                            // The filter skips the main window so only the save dialog is handled;
                            // a null path cancels it and a path saves to it.
                            using (Ui.OnModal<Form>(f => Ui.SaveAs(f, save ? file : null), f => !(f is MainFormV4)))
                            {
                                Ui.Click(form, ext == "txt" ? "ExportTxtClick" : "ExportExcelClick");
                            }
                            // The cancel pass runs first, before any file exists, so false here
                            // proves cancelling wrote nothing.
                            Assert.Equal(save, File.Exists(file));
                        }
                        string[] lines = ext == "txt" ? File.ReadAllLines(file)
                            : Enumerable.Range(2, 4).Select(i => string.Join(",", new HSSFWorkbook(File.OpenRead(file)).GetSheetAt(0).GetRow(i).Cells.Select(c => c.StringCellValue))).ToArray();
                        // Collapsing doubled commas lets a header with an empty cell after the
                        // first column match the same prefix in both formats.
                        Assert.StartsWith("读写器,类型,", lines[0].Replace(",,", ","));
                        Assert.Equal(4, lines.Length);
                        foreach (string epc in new[] { Epc1, Epc2, Epc3 })
                        {
                            // The surrounding commas require each EPC to fill a whole cell, not
                            // just appear inside a longer value.
                            Assert.Contains(lines, l => l.Contains("," + epc + ","));
                        }
                    }
                    form.CloseConn();
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void SensorReadsRunUntilStoppedAndShowTheirColumn()
        {
            // The sensor tag (tags.txt: 25.34 °C) fills the column; LTU27 shows the raw word, Quanray the user word.
            var reads = new[]
            {
                Tuple.Create("ReadReservedBank", "Humidity", (string)null), Tuple.Create("ReadCtesiusMode1", "CtesiusLTU27", "09E6"),
                Tuple.Create("ReadCtesiusMode2", "CtesiusLTU31", "25.34"), Tuple.Create("ReadMagnusS3", "CtesiusLTU31", "25.34"),
                Tuple.Create("ReadUserAndReservedBanks", "Nvm2d", (string)null), Tuple.Create("ReadUserdataBank", "Nvm2d", (string)null),
                Tuple.Create("ReadQuanrayMode", "Userdata", "09E6")
            };
            using (MainFormV4 form = Open("EPC"))
            {
                // Each read must switch the state to Read at once, show its column and bring in
                // three rows; a null expected value checks only those.
                foreach (var r in reads)
                {
                    Ui.Click(form, r.Item1);
                    Assert.Equal(eReaderState.Read, Ui.Field<eReaderState>(form, "readerState"));
                    Assert.True(Grid(form).Columns[r.Item2].Visible, r.Item1);
                    Assert.True(Ui.Pump(() => Grid(form).Rows.Count == 3, 5000), r.Item1);
                    if (r.Item3 != null)
                    {
                        // Two of the three tags leave the column empty, and sorting puts those
                        // empty strings first.
                        Assert.Equal(new[] { "", "", r.Item3 }, Cells(form, r.Item2).OrderBy(c => c));
                    }
                    Ui.Click(form, "StopInventory");
                }
                form.CloseConn();
            }
        }

        [Fact]
        public void NxpEasAlarmAndJdChannelReportsAreLogged()
        {
            MainFormV4 form = Open("EPC");
            try
            {
                // The message worker is started before any report is sent, so the reports below
                // can reach the log control.
                Ui.Call(form, "StartMessageWorker");
                TextBox log = Ui.Field<TextBox>(form, "logControl");
                // AntennaEnable 2 sets only the bit for antenna 2.
                form.clientConn.SendSynMsg(new Api.Protocol.Gx.MsgBaseNXPChangeEAS { AntennaEnable = 2, ChangeEas = 1 });
                // The JD sorter switched on here is switched off again in the finally block.
                form.clientConn.SendSynMsg(new Api.Protocol.Gx.MsgAppJDSorter { RwType = 1, OnOff = 1 });
                form.clientConn.SendSynMsg(new Api.Protocol.Gx.MsgAppJDSorter { RwType = 1, GkNo = 5 });
                // AntennaEnable 3 sets the bits for antennas 1 and 2, the two Open turns on.
                form.clientConn.SendSynMsg(new Api.Protocol.Gx.MsgBaseInventoryEpc { AntennaEnable = 3, NxpEasAlarm = 1 });
                // The alarm carries the tag's PC and EPC; the channel report is logged as its JSON.
                Assert.True(Ui.Pump(() => log.Lines.Any(l => l.Contains("3000300833B2DDD9014000000003") && !l.Contains("recv:")), 3000));
                Assert.True(Ui.Pump(() => log.Lines.Contains("{\"GkNo\":5,\"AntId\":1,\"Epc\":\"E28011700000020A1B2C0001\"}"), 3000));
            }
            finally
            {
                form.clientConn.SendSynMsg(new Api.Protocol.Gx.MsgAppJDSorter { RwType = 1, OnOff = 0 });
                Ui.Release(form);
                form.Dispose();
            }
        }

        [Fact]
        public void BeepTickedPlaysASoundForTheReads()
        {
            // The sound device for this test: ALSA's file plugin over its null device keeps what is played.
            string dir = Path.Combine(Path.GetTempPath(), "beep-" + Guid.NewGuid().ToString("N")), played = Path.Combine(dir, "played.raw");
            Directory.CreateDirectory(dir);
            // The config routes the default output to a null device while writing the played data
            // to played.raw.
            File.WriteAllText(Path.Combine(dir, "asound.conf"), "pcm.!default { type file slave.pcm { type null } file \"" + played + "\" format raw }\n");
            // The variable is set before the window opens and cleared in finally, together with
            // the folder.
            Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", Path.Combine(dir, "asound.conf"));
            MainFormV4 form = Open("EPC");
            try
            {
                // The beep loop is started by hand; the finally ends it through its running flag
                // and signal fields.
                form.RunKeepReadBeep();
                Ui.Check(form, "soundCheck", true);
                Assert.True(Read(form, "SendInventory", 3));
                // Any non-empty played.raw shows sound was written for the reads.
                Assert.True(Ui.Pump(() => File.Exists(played) && new FileInfo(played).Length > 0, 3000));
            }
            finally
            {
                Ui.EndLoop(form, "soundLoopRunning", "soundSignal");
                form.CloseConn();
                form.Dispose();
                Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", null);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void IdleTimeStopsTheReadAndTheClearIntervalEmptiesTheGrid()
        {
            using (MainFormV4 form = Open("EPC"))
            {
                // The window starts the stop watcher when it loads.
                Ui.Call(form, "StartWorkerOnce");
                Ui.Pump(() => false, 300);
                Ui.Check(form, "stopOnTimeoutCheck", true);
                // An 800 ms idle limit; the read must end on its own, bringing the state back to
                // Connected within the 4000 ms wait.
                Ui.Text(form, "numericTextBox", "800");
                Ui.Click(form, "SendInventory");
                Assert.True(Ui.Pump(() => Ui.Field<eReaderState>(form, "readerState") == eReaderState.Connected, 4000));
                Assert.True(Ui.Tip(form, RCL.Val("INV_LANG_004")));

                Ui.Check(form, "stopOnTimeoutCheck", false);
                Ui.Check(form, "clearCheck", true);
                // With a 1000 ms clear interval the grid fills to three rows, empties, then fills
                // again while the read keeps running.
                Ui.Text(form, "intervalTextBox", "1000");
                Ui.Click(form, "SendInventory");
                Assert.True(Ui.Pump(() => Grid(form).Rows.Count == 3, 3000));
                Assert.True(Ui.Pump(() => Grid(form).Rows.Count == 0, 3000));
                Assert.True(Ui.Pump(() => Grid(form).Rows.Count == 3, 3000));
                Ui.Click(form, "StopInventory");
                form.CloseConn();
            }
        }

        [Fact]
        public void GridHelpersCopyEncodeShowHubPortsAndClear()
        {
            using (MainFormV4 form = Open("EPC"))
            {
                Assert.True(Read(form, "SendInventory", 3));
                DataGridView grid = Grid(form);
                grid.ClearSelection();
                // Only one cell is selected, so the clipboard must hold exactly its value.
                grid.Rows[0].Cells["EPC"].Selected = true;
                Ui.Click(form, "CopySelectedCell");
                Assert.Equal(grid.Rows[0].Cells["EPC"].Value, Clipboard.GetText());

                ToolStripDropDownButton encodings = Ui.Field<ToolStripDropDownButton>(form, "viewDropDown");
                ToolStripItem second = encodings.DropDownItems[2];
                // The handler is called with the item at index 2; only that item ends up checked
                // and tagEncoding becomes 2.
                Ui.Call(form, "EncodingMenuItemClicked", null, new ToolStripItemClickedEventArgs(second));
                Assert.Equal(new[] { false, false, true, false }, encodings.DropDownItems.Cast<ToolStripMenuItem>().Select(i => i.Checked));
                Assert.Equal(2, Convert.ToInt32(Ui.Field<object>(form, "tagEncoding")));

                // Two reads of one tag through hub ports 2 and 3 of antenna 1.
                foreach (byte port in new byte[] { 2, 3 })
                {
                    form.OnEncapedTagEpcLog(new Api.DAL.EncapedLogBaseEpcInfo
                    {
                        reader = "hub",
                        logBaseEpcInfo = new Api.Protocol.Gx.LogBaseEpcInfo { Epc = "AA01", Tid = "BB01", AntId = 1, ChildAntId = port }
                    });
                }
                int antenna1 = grid.Columns["分组1"].Index;
                int ports = 0;
                // Counts cells equal to 1L in the first detail row: each of the two hub ports read
                // once adds one.
                using (Ui.OnModal<FrmAntHubDetail>(f => { ports = Ui.Field<DataGridView>(f, "dgvDetail").Rows[0].Cells.Cast<DataGridViewCell>().Count(c => Equals(c.Value, 1L)); f.Close(); }))
                {
                    // Row index -1 targets the header of antenna 1's column, and a click count of
                    // 2 makes it a double click.
                    Ui.Call(form, "ShowAntennaHubDetail", null, new DataGridViewCellMouseEventArgs(antenna1, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
                }
                Assert.Equal(2, ports);

                Ui.Click(form, "clearCtxTls_Click");
                // Clearing must empty both the grid and dicTagViewRow, the tag-to-row lookup, so
                // the two stay in step.
                Assert.Empty(grid.Rows);
                Assert.Empty(form.dicTagViewRow);
                form.CloseConn();
            }
        }

        [Fact]
        public void SessionAndDebugLogFilesAndLiveReaderEvents()
        {
            // Both log files are deleted first so existence and content checks reflect only this
            // run.
            string session = AppConfigControl.Instance.RootPath + "session.log", run = AppConfigControl.Instance.RootPath + "run.log";
            File.Delete(session);
            File.Delete(run);
            MainFormV4 form = Open("EPC");
            try
            {
                Ui.Check(form, "logCheck", true);
                Ui.Check(form, "gpiLogCheckBox", true);
                Ui.Call(form, "Init");
                Ui.Field<DevComponents.DotNetBar.CheckBoxItem>(form, "optionCheckItemOne").Checked = true;
                form.clientConn.SendSynMsg(new Api.Protocol.Gx.MsgBaseLogOnOff { AntStatusOnOff = 1, RwType = 1 });
                // The session opens once the read has started, so the first reads can come before it.
                Ui.Click(form, "SendInventory");
                Assert.True(Ui.Pump(() => Grid(form).Rows.Count == 3 && File.Exists(session) && File.ReadAllLines(session).Length > 3, 5000));
                Ui.Click(form, "StopInventory");
                Assert.Equal(System.Drawing.Color.Green, Ui.Field<DevComponents.DotNetBar.Controls.CheckBoxX>(form, "antenna1CheckBox").TextColor);
                form.clientConn.SendSynMsg(new Api.Protocol.Gx.MsgAppGetCache());
                // A raw Temperature of 2534 must appear as "25.34℃", so the label shows the value
                // divided by 100.
                form.delegateEncapedMcuTemperature(new Api.DAL.EncapedLogBaseMcuTemperature { logBaseMcuTemperature = new Api.Protocol.Gx.LogBaseMcuTemperature { Temperature = 2534, msgData = new byte[0] } });
                form.OnEncapedIoKey(new Api.DAL.EncapedLogIoKey { logAppIoKey = new Api.Protocol.Gx.LogAppIoKey { KeyCode = 7, KeyValue = 1 } });
                // The single byte 0xAB must be logged as the hex text AB.
                form.OnEncapedNTransport(new Api.DAL.EncapedLogNTransport { logAppNTransport = new Api.Protocol.Gx.LogAppNTransport { Index = 2, TransportData = new byte[] { 0xAB } } });
                // GpiAllState 5 must be logged as " GPIAll:101", its value in binary.
                form.OnEncapedGpiAll(new Api.DAL.EncapedLogBaseGpiAll { reader = "r", logBaseGpiAll = new Api.Protocol.Gx.LogBaseGpiAll { GpiAllState = 5 } });
                Assert.Equal("25.34℃", Ui.Field<Label>(form, "labelMcuTemperature").Text);
                TextBox log = Ui.Field<TextBox>(form, "logControl");
                foreach (string line in new[] { "Cache Tag over", " keyCode:7 keyValue:1", "nTransportData:AB", " GPIAll:101" })
                {
                    Assert.True(Ui.Pump(() => log.Text.Contains(line), 3000), line);
                    // Every line must reach both the log text box and run.log.
                    Assert.True(Ui.Pump(() => File.Exists(run) && File.ReadAllText(run).Contains(line), 3000), line);
                }
                // The session log: its header, then one line per read until the read is over.
                Assert.True(File.ReadAllLines(session).Length > 3);
            }
            finally
            {
                Ui.Release(form);
                form.Dispose();
            }
        }
    }
}
