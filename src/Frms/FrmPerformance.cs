/*
 * Runs three measurement sweeps (tag sensitivity, antenna standing wave and RSSI) over the
 * frequency list lsTagPerformanceX and reports every result as an InvokePerfData passed to Echo.
 * Each sweep sends synchronous messages through clientConn, walks the frequency indices while
 * isRunning stays true, and emits chart points plus one progress point per frequency. Each sweep
 * ends by echoing its own "Over" item with null data and clearing isRunning. Setting isRunning to
 * false stops a sweep at its next loop check, and the same Over item still follows.
 */
namespace DrataVel.Reader.Demo.Frms
{
    using DevComponents.DotNetBar.Charts;
    using DrataVel.Reader.Api.DAL;
    using DrataVel.Reader.Api.Protocol.Gx;
    using DrataVel.Reader.Api.Utils;
    using System;

    public partial class FrmPerformance : FrmBaseDialog
    {
        /// <summary>
        /// Resets the shared lock object and the last-read EPC, 6B and GB tag fields once per type.
        /// </summary>
        static FrmPerformance()
        {
            syncLock = new object();
            lastEpcTag = null;
            last6bTag = null;
            lastGbTag = null;
        }

        /// <summary>
        /// Finds, for each frequency, the lowest transmit power at which one tag of the chosen
        /// tagType is read, and reports that power and the tag's RSSI as chart points.
        /// </summary>
        private void RunTagPerformance(object c)
        {
            try
            {
                // The capabilities message is sent first because MinPower and MaxPower from it
                // bound the power sweep below.
                this.clientConn.SendSynMsg((DrataVel.Reader.Api.Protocol.Gx.Message) this.capabilities);
                // Fallback calibration value; it is only kept if the calibration reply succeeds,
                // since failure ends the run.
                short calibratedPower = 0x44c;
                MsgTestGetRssiCalibration message = new MsgTestGetRssiCalibration();
                this.clientConn.SendSynMsg(message);
                if (message.RtCode == 0)
                {
                    calibratedPower = message.StandardValue;
                }
                else
                {
                    // Without calibration the RSSI points cannot be converted, so the run reports
                    // Over and stops before touching frequencies.
                    this.Echo(new InvokePerfData(eShowPerfType.TagPerformancePointOver, null));
                    this.isRunning = false;
                    return;
                }
                // Frequency range index 9 is selected before the loop so that changeFrequency(i)
                // indexes that range.
                MsgBaseSetFreqRange range = new MsgBaseSetFreqRange {
                    FreqRangeIndex = 9
                };
                this.clientConn.SendSynMsg(range);
                for (int i = 0; (i < this.lsTagPerformanceX.Count) && this.isRunning; i++)
                {
                    // Reset per frequency so a tag read at an earlier frequency does not count as
                    // a hit here.
                    object obj2 = null;
                    if (!this.changeFrequency(i))
                    {
                        // A failed frequency change is reported but the power sweep still runs for
                        // this index.
                        this.Echo(new InvokePerfData(eShowPerfType.Error, string.Copy("修改频率失败")));
                    }
                    int power = this.capabilities.MinPower;
                    // Steps power by one from MinPower; the loop leaves early on the first
                    // successful read, so power then holds the lowest reading power.
                    while ((power <= this.capabilities.MaxPower) && this.isRunning)
                    {
                        if (!this.changePower(power))
                        {
                            this.Echo(new InvokePerfData(eShowPerfType.Error, string.Copy("修改功率失败")));
                        }
                        // Any tagType other than 0, 1 or 2 never reads a tag, so every frequency
                        // ends with the "X" failure points.
                        if (this.tagType == 0)
                        {
                            obj2 = this.ReadSingleEpcTag();
                        }
                        else if (1 == this.tagType)
                        {
                            obj2 = this.ReadSingle6bTag();
                        }
                        else if (2 == this.tagType)
                        {
                            obj2 = this.ReadSingleGbTag();
                        }
                        if (obj2 != null)
                        {
                            break;
                        }
                        power++;
                    }
                    // obj2 is null when every power up to MaxPower failed or when isRunning was
                    // cleared mid-sweep.
                    if (obj2 != null)
                    {
                        SeriesPoint point3 = new SeriesPoint {
                            ValueX = this.lsTagPerformanceX[i]
                        };
                        double v = 0.0;
                        // The chart value is the lowest reading power minus 7, minus a correction
                        // from Util.Lbs for this frequency, tag height and the tagDistance field.
                        // With power 20 and a correction of 3, the point is 10.
                        v = (power - 7) - Util.Lbs((double) this.lsTagPerformanceX[i], this.tagHeight, this.tagDistance);
                        // Rounds to two decimals with halves away from zero, e.g. 3.456 becomes
                        // 3.46.
                        v = Math.Round((double) (v * 100.0), MidpointRounding.AwayFromZero) / 100.0;
                        // Clamps the point to the chart range -40 to 20, so 25.3 is drawn as 20
                        // and -52 as -40.
                        if (v > 20.0)
                        {
                            v = 20.0;
                        }
                        if (v < -40.0)
                        {
                            v = -40.0;
                        }
                        point3.ValueY = new object[] { v };
                        this.Echo(new InvokePerfData(eShowPerfType.TagPerformancePointMinPower, point3));
                        SeriesPoint point = new SeriesPoint {
                            ValueX = this.lsTagPerformanceX[i]
                        };
                        // The cast matches the reader used above for the same tagType, and the raw
                        // Rssi is converted with the calibration value fetched at the start.
                        if (this.tagType == 0)
                        {
                            point.ValueY = new object[] { Util.RssiToBtenths(((EncapedLogBaseEpcInfo) obj2).logBaseEpcInfo.Rssi, calibratedPower) };
                        }
                        else if (1 == this.tagType)
                        {
                            point.ValueY = new object[] { Util.RssiToBtenths(((EncapedLogBase6bInfo) obj2).logBase6bInfo.Rssi, calibratedPower) };
                        }
                        else if (2 == this.tagType)
                        {
                            point.ValueY = new object[] { Util.RssiToBtenths(((EncapedLogBaseGbInfo) obj2).logBaseGbInfo.Rssi, calibratedPower) };
                        }
                        this.Echo(new InvokePerfData(eShowPerfType.TagPerformancePointRSSI, point));
                    }
                    else
                    {
                        // Failure points carry the tag "X", with 0 as the minimum-power value and
                        // -20 as the RSSI value.
                        SeriesPoint point5 = new SeriesPoint {
                            Tag = string.Copy("X"),
                            ValueX = this.lsTagPerformanceX[i]
                        };
                        (point5.ValueY = new object[] { 0.0 })[0] = 0.0;
                        this.Echo(new InvokePerfData(eShowPerfType.TagPerformancePointMinPower, point5));
                        SeriesPoint point6 = new SeriesPoint {
                            Tag = string.Copy("X"),
                            ValueX = this.lsTagPerformanceX[i]
                        };
                        (point6.ValueY = new object[] { -20.0 })[0] = -20.0;
                        this.Echo(new InvokePerfData(eShowPerfType.TagPerformancePointRSSI, point6));
                    }
                    // A progress point is echoed for every frequency, whether or not a tag was
                    // read.
                    SeriesPoint point7 = new SeriesPoint {
                        ValueX = this.lsTagPerformanceX[i]
                    };
                    (point7.ValueY = new object[] { -100.0 })[0] = -100.0;
                    this.Echo(new InvokePerfData(eShowPerfType.TagPerformanceProgress, point7));
                }
            }
            catch (Exception)
            {
            }
            // Also reached after any exception, which is swallowed, so the caller always gets the
            // Over item and isRunning is cleared.
            this.Echo(new InvokePerfData(eShowPerfType.TagPerformancePointOver, null));
            this.isRunning = false;
        }

        /// <summary>
        /// Drives a carrier wave on transmitAntennaNum at each frequency index, runs a VSWR check,
        /// and reports the forward value, reflected value and their difference.
        /// </summary>
        private void RunAntennaPerformance(object c)
        {
            MsgBaseGetFreqRange range = new MsgBaseGetFreqRange();
            this.clientConn.SendSynMsg(range);
            // On a failed range query the loop is skipped entirely and only the error and Over
            // items are echoed.
            if (range.RtCode != 0)
            {
                this.Echo(new InvokePerfData(eShowPerfType.Error, string.Copy("频率范围查询命令返回失败")));
            }
            else
            {
                // Index 9 is written only when the reader is not already on it.
                if (range.FreqRangeIndex != 9)
                {
                    MsgBaseSetFreqRange range2 = new MsgBaseSetFreqRange {
                        FreqRangeIndex = 9
                    };
                    this.clientConn.SendSynMsg(range2);
                }
                for (int i = 0; (i < this.lsTagPerformanceX.Count) && this.isRunning; i++)
                {
                    // FreqCursor is the loop index cast to byte, so indices above 255 would wrap.
                    MsgTestCarrierWave wave = new MsgTestCarrierWave {
                        AntennaNum = this.transmitAntennaNum,
                        FreqCursor = (byte) i
                    };
                    this.clientConn.SendSynMsg(wave);
                    if (wave.RtCode == 0)
                    {
                        MsgTestVSWRcheck check = new MsgTestVSWRcheck();
                        this.clientConn.SendSynMsg(check);
                        // A failed VSWR check produces no data points, but the progress point
                        // below is still echoed.
                        if (check.RtCode == 0)
                        {
                            SeriesPoint point = new SeriesPoint {
                                ValueX = this.lsTagPerformanceX[i],
                                ValueY = new object[] { (double) check.PreValue }
                            };
                            this.Echo(new InvokePerfData(eShowPerfType.AntPerformancePerfPoint, point));
                            SeriesPoint point2 = new SeriesPoint {
                                ValueX = this.lsTagPerformanceX[i],
                                ValueY = new object[] { (double) check.SufValue }
                            };
                            this.Echo(new InvokePerfData(eShowPerfType.AntPerformanceSuffPoint, point2));
                            // The third point is PreValue minus SufValue, e.g. 30 and 12 give 18.
                            SeriesPoint point3 = new SeriesPoint {
                                ValueX = this.lsTagPerformanceX[i],
                                ValueY = new object[] { (double) (check.PreValue - check.SufValue) }
                            };
                            this.Echo(new InvokePerfData(eShowPerfType.AntPerformanceStandingWare, point3));
                        }
                    }
                    else
                    {
                        this.Echo(new InvokePerfData(eShowPerfType.Error, string.Copy("故障波命令返回失败")));
                        // Skips the progress point for this frequency, so failed carrier waves do
                        // not advance progress.
                        continue;
                    }
                    SeriesPoint point4 = new SeriesPoint {
                        ValueX = this.lsTagPerformanceX[i],
                        ValueY = new object[] { 0.0 }
                    };
                    this.Echo(new InvokePerfData(eShowPerfType.AntPerformanceProgress, point4));
                }
            }
            this.Echo(new InvokePerfData(eShowPerfType.AntPerformancePointOver, null));
            this.isRunning = false;
        }

        /// <summary>
        /// Reads a detected RSSI on rssiAntennaNum at each frequency and reports it converted with
        /// the reader's calibration value.
        /// </summary>
        private void RunRssiPerformance(object c)
        {
            MsgTestGetRssiCalibration message = new MsgTestGetRssiCalibration();
            this.clientConn.SendSynMsg(message);
            // Unlike the tag sweep, a failed calibration reply does not stop the run;
            // rssiCalibrationValue keeps whatever value it held before.
            if (message.RtCode == 0)
            {
                this.rssiCalibrationValue = message.StandardValue;
            }
            MsgBaseSetFreqRange range = new MsgBaseSetFreqRange {
                FreqRangeIndex = 9
            };
            this.clientConn.SendSynMsg(range);
            for (int i = 0; (i < this.lsTagPerformanceX.Count) && this.isRunning; i++)
            {
                // The error is reported but the detection still runs at this index.
                if (!this.changeFrequency(i))
                {
                    this.Echo(new InvokePerfData(eShowPerfType.Error, string.Copy("修改频率失败")));
                }
                MsgTestRssiDetection detection = new MsgTestRssiDetection {
                    AntennaNum = this.rssiAntennaNum,
                    FreqCursor = (byte) i
                };
                this.clientConn.SendSynMsg(detection);
                if (detection.RtCode == 0)
                {
                    SeriesPoint point = new SeriesPoint {
                        ValueX = this.lsTagPerformanceX[i],
                        ValueY = new object[] { Util.RssiToBtenths(detection.Rssi, this.rssiCalibrationValue) }
                    };
                    this.Echo(new InvokePerfData(eShowPerfType.RssiPerformancePoint, point));
                }
                // The progress point is echoed each iteration, including when detection failed and
                // no data point was sent.
                SeriesPoint point2 = new SeriesPoint {
                    ValueX = this.lsTagPerformanceX[i],
                    ValueY = new object[] { -150.0 }
                };
                this.Echo(new InvokePerfData(eShowPerfType.RssiPerformanceProgress, point2));
            }
            this.Echo(new InvokePerfData(eShowPerfType.RssiPerformancePointOver, null));
            this.isRunning = false;
        }
    }

    /// <summary>
    /// Pairs an eShowPerfType with its payload, which in the sweeps is a SeriesPoint, an error
    /// string, or null for the Over items.
    /// </summary>
    public class InvokePerfData
    {
        private object obj;
        private eShowPerfType type;

        public InvokePerfData(eShowPerfType type, object data)
        {
            this.type = type;
            this.obj = data;
        }

        public object Data
        {
            get
            {
                return this.obj;
            }
            set
            {
                this.obj = value;
            }
        }

        public eShowPerfType Type
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
            }
        }
    }
}
