/*
 * Checks two library routines: single-line UU encoding, round-tripped at every length a line can
 * hold, and DecodeLog_, which turns a station log into CSV rows. Decode builds the log in memory
 * from a six-word header and records made by Entry, runs the decoder into a StreamWriter and
 * returns the non-empty lines, so each test compares plain row strings.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using AGPSII;
using Xunit;

namespace Tests
{
    public class LibraryTests
    {
        [Fact]
        public void UULinesRoundTripForEveryLength()
        {
            // A line of zero bytes is only its length character, a backtick, and DecodeLine turns
            // that back into an empty array.
            Assert.Equal("`", UUEncoding.EncodeLine(new byte[45], 0));
            Assert.Empty(UUEncoding.DecodeLine("`"));
            // Worked case: the length 3 is written as 3+32 = '#', and 0x41 0x42 0x43 split into
            // the 6-bit groups 16, 20, 9, 3, which plus 32 give '0', '4', ')', '#'.
            Assert.Equal("#04)#", UUEncoding.EncodeLine(Encoding.ASCII.GetBytes("ABC"), 3));
            // Multiplying by 37 spreads the 45 bytes over the byte range, and the loop tries every
            // length from 1 to 45, so lines whose length is not a multiple of three are covered.
            byte[] data = Enumerable.Range(0, 45).Select(i => (byte)(i * 37)).ToArray();
            for (int n = 1; n <= 45; n++)
                Assert.Equal(data.Take(n).ToArray(), UUEncoding.DecodeLine(UUEncoding.EncodeLine(data, n)));
            // An empty line lacks even its length character, and asking for three bytes of a
            // two-byte buffer is refused too.
            Assert.Throws<ArgumentException>(() => UUEncoding.DecodeLine(""));
            Assert.Throws<ArgumentException>(() => UUEncoding.EncodeLine(new byte[2], 3));
        }

        //! A log as the station keeps it: six little-endian header words, then the entries.
        private static string[] Decode(ushort type, ushort count, ushort start, params byte[][] entries)
        {
            // BinaryWriter writes each ushort low byte first, the order the header needs; the
            // stream is rewound before decoding.
            MemoryStream log = new MemoryStream();
            BinaryWriter w = new BinaryWriter(log);
            foreach (ushort v in new ushort[] { type, 12, 0, count, 0, start })
                w.Write(v);
            foreach (byte[] e in entries)
                w.Write(e);
            log.Position = 0;
            MemoryStream csv = new MemoryStream();
            StreamWriter sw = new StreamWriter(csv);
            new AGPSII.AGPSII().DecodeLog_(log, sw);
            sw.Flush();
            // Splitting on both CR and LF with empty entries dropped gives the same rows whatever
            // line ending the writer uses.
            return Encoding.ASCII.GetString(csv.ToArray()).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        //! Hour, day and month bytes, then big-endian 16-bit values starting with the year.
        private static byte[] Entry(byte hour, byte day, byte month, params ushort[] values)
        {
            // Each value goes high byte first: the year 2024 (0x07E8) becomes 0x07, 0xE8, so an
            // entry with a year and five values is 3 + 12 = 15 bytes, the size of the empty slot
            // below.
            return new[] { hour, day, month }.Concat(values.SelectMany(v => new[] { (byte)(v >> 8), (byte)v })).ToArray();
        }

        [Fact]
        public void HourlyLogIsReadAroundTheRingSkippingEmptySlots()
        {
            // Three slots read from slot 1: the 22:00 entry of 3/9, then the all-zero slot, which
            // yields no row, then around to slot 0. A reboot count of 300 needs both bytes of its
            // value.
            string[] rows = Decode(2, 3, 1,
                Entry(5, 10, 3, 2024, 1, 2, 3, 4, 5),
                Entry(22, 9, 3, 2024, 300, 7, 8, 9, 10),
                new byte[15]);
            Assert.Equal(new[] {
                "Date,Hour,Reboots,Conflicts/hr,PPBPresses/hr,SyncCalls/hr,ServicedCalls/hr",
                "3/9/2024,22,300,7,8,9,10",
                "3/10/2024,5,1,2,3,4,5" }, rows);
        }

        [Fact]
        public void SensorPermanentAndUnknownLogs()
        {
            Assert.Equal(new[] { "Date,Hour,AvgAmbValue/hr,AvgDutyCycle/hr,SensorCalls/hr", "12/31/2023,23,512,40,6" },
                Decode(7, 1, 0, Entry(23, 31, 12, 2023, 512, 40, 6)));
            // Log type 1 holds twelve 32-bit big-endian counters; 70000 does not fit in 16 bits,
            // so it shows all four bytes are read. Index 1 skips the header row.
            uint[] counters = { 70000, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12 };
            Assert.Equal("70000,2,3,4,5,6,7,8,9,10,11,12",
                Decode(1, 1, 0, counters.SelectMany(v => new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v }).ToArray())[1]);
            // Type 9 yields no rows, not even a header, and an 11-byte stream, shorter than the
            // 12-byte header, is refused.
            Assert.Empty(Decode(9, 1, 0, new byte[15]));
            Assert.Throws<ArgumentException>(() => new AGPSII.AGPSII().DecodeLog_(new MemoryStream(new byte[11]), new StreamWriter(new MemoryStream())));
        }
    }
}
