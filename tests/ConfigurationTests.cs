/*
 * Checks that Configuration survives an Encode/Decode round trip, and that decoding a BSON
 * document with few keys keeps the defaults for the rest. Reflection gives every public int,
 * string and AGC field a distinct value, so a field written under one key and read from another
 * shows up as a mismatch.
 */
using System.IO;
using AGPSII;
using Xunit;

namespace Tests
{
    public class ConfigurationTests
    {
        /// <summary>
        /// Rewinding between Encode and Decode is needed, since Decode reads from the stream's
        /// current position.
        /// </summary>
        private static Configuration RoundTrip(Configuration c, bool location)
        {
            MemoryStream ms = new MemoryStream();
            c.Encode(ms, location);
            ms.Position = 0;
            return Configuration.Decode(ms);
        }

        [Fact]
        public void EncodeThenDecodeGivesBackEveryValue()
        {
            Configuration c = new Configuration();
            // Each int, string or AGC part takes the next number, so no two fields share a value.
            int n = 1;
            foreach (var f in typeof(Configuration).GetFields())
            {
                // The per-day ..._A/_B/_Min/_Max ints are not part of the document.
                if (f.Name.Contains("AGC_")) continue;
                if (f.FieldType == typeof(int)) f.SetValue(c, n++);
                else if (f.FieldType == typeof(string)) f.SetValue(c, "s" + n++);
                else if (f.FieldType == typeof(Configuration.AGC))
                    f.SetValue(c, new Configuration.AGC { A = n++, B = n++, Min = n++, Max = n++ });
            }
            // The loop does not fill the enum fields, so they are set here to non-default values.
            c.Mode = Configuration.APSMode.Test;
            c.fdwMode = (Configuration.FDWMode)2;
            c.agcSpeed = Configuration.AGCSpeed.Fast;
            Configuration d = RoundTrip(c, true);
            foreach (var f in typeof(Configuration).GetFields())
            {
                if (f.Name.Contains("AGC_")) continue;
                object a = f.GetValue(c), b = f.GetValue(d);
                if (a is Configuration.AGC)
                {
                    var x = (Configuration.AGC)a; var y = (Configuration.AGC)b;
                    Assert.Equal(new[] { x.A, x.B, x.Min, x.Max }, new[] { y.A, y.B, y.Min, y.Max });
                }
                else Assert.Equal(a, b);
            }
            // Without the location flag, Location decodes to a new Configuration's value, while
            // other fields such as wir still round trip.
            Configuration e = RoundTrip(c, false);
            Assert.Equal(new Configuration().Location, e.Location);
            Assert.Equal(c.wir, e.wir);
        }

        [Fact]
        public void DocumentMissingKeysKeepsDefaults()
        {
            MemoryStream ms = new MemoryStream();
            // A document holding only the key "iron", which decodes into IROnTime_ms.
            BSON.BSONEncoder b = new BSON.BSONEncoder(ms);
            b.Write("iron", 9);
            b.Finish();
            ms.Position = 0;
            Configuration d = Configuration.Decode(ms), def = new Configuration();
            Assert.Equal(9, d.IROnTime_ms);
            Assert.Equal(def.IROffTime_ms, d.IROffTime_ms);
            Assert.Equal(def.Mode, d.Mode);
            Assert.Equal(def.agcSpeed, d.agcSpeed);
            Assert.Equal(def.DayLocatorAGC.Min, d.DayLocatorAGC.Min);
        }
    }
}
