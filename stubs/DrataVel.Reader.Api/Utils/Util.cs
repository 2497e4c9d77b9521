// Stands in for the reader SDK's conversion helpers (Util): hex, bit and RSSI arithmetic.
using System;
using System.Collections;
using System.Text;
using Newtonsoft.Json;

namespace DrataVel.Reader.Api.Utils
{
    public static class Util
    {
        /// <summary>Upper-case hex without separators; "" for null.</summary>
        public static string BytesToHexString(byte[] data)
        {
            if (data == null)
            {
                return "";
            }
            StringBuilder sb = new StringBuilder(data.Length * 2);
            foreach (byte b in data)
            {
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }

        public static string ConvertByteArrayToHexString(byte[] data)
        {
            return BytesToHexString(data);
        }

        /// <summary>Hex text (white space ignored) to bytes; odd length or a non-hex digit throws FormatException.</summary>
        public static byte[] ConvertHexStringToByteArray(string hex)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in hex)
            {
                if (!char.IsWhiteSpace(c))
                {
                    sb.Append(c);
                }
            }
            if (sb.Length % 2 != 0)
            {
                throw new FormatException("Odd number of hex digits");
            }
            byte[] data = new byte[sb.Length / 2];
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = Convert.ToByte(sb.ToString(i * 2, 2), 16);
            }
            return data;
        }

        /// <summary>Bits of the bytes, most significant bit of each byte first.</summary>
        public static BitArray ConvertByteArrayToBitArray(byte[] data)
        {
            BitArray bits = new BitArray(data.Length * 8);
            for (int i = 0; i < bits.Length; i++)
            {
                bits[i] = (data[i / 8] & (0x80 >> (i % 8))) != 0;
            }
            return bits;
        }

        /// <summary>Packs bits (most significant first) into bytes; a last partial byte is filled with zeros.</summary>
        public static byte[] ConvertBitArrayToByteArray(bool[] bits)
        {
            byte[] data = new byte[(bits.Length + 7) / 8];
            for (int i = 0; i < bits.Length; i++)
            {
                if (bits[i])
                {
                    data[i / 8] |= (byte)(0x80 >> (i % 8));
                }
            }
            return data;
        }

        /// <summary>The low <paramref name="bits"/> bits of the value, most significant first.</summary>
        public static bool[] ConvertIntToBitArray(uint value, int bits)
        {
            bool[] r = new bool[bits];
            for (int i = 0; i < bits; i++)
            {
                r[i] = ((value >> (bits - 1 - i)) & 1) != 0;
            }
            return r;
        }

        /// <summary>The low <paramref name="len"/> bytes of the value, big-endian.</summary>
        public static byte[] ConvertIntToByteArray(uint value, int len)
        {
            byte[] r = new byte[len];
            for (int i = 0; i < len; i++)
            {
                r[len - 1 - i] = i < 4 ? (byte)(value >> (8 * i)) : (byte)0;
            }
            return r;
        }

        /// <summary>Reads <paramref name="width"/> bits from <paramref name="offset"/> (most significant first) and moves the offset past them.</summary>
        public static ulong CalculateVal(ref BitArray bits, ref int offset, int width)
        {
            ulong v = 0;
            for (int i = 0; i < width; i++)
            {
                v = (v << 1) | (bits[offset + i] ? 1UL : 0UL);
            }
            offset += width;
            return v;
        }

        /// <summary>RSSI in dBm: the reported value less the calibration, which is in tenths of a dB.</summary>
        public static double RssiToBtenths(byte rssi, short calibration)
        {
            return rssi - calibration / 10.0;
        }

        /// <summary>Free-space basic transmission loss in dB at the frequency (MHz) over the distance whose two legs (metres) are given.</summary>
        public static double Lbs(double freqMHz, double height, double distance)
        {
            double km = Math.Sqrt(height * height + distance * distance) / 1000.0;
            return 32.45 + 20 * Math.Log10(freqMHz) + 20 * Math.Log10(km);
        }

        /// <summary>A reader value as text (JSON).</summary>
        public static string ParseToString(object value)
        {
            return JsonConvert.SerializeObject(value);
        }
    }
}
