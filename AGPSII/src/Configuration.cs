/*
 * Holds one device configuration as public fields with defaults and converts it to and from BSON.
 * Encode sends each scalar through a BSONEncoder under a short key, then adds each AGC parameter
 * set as a nested document that AddAGC builds in its own MemoryStream. Decode starts from a new
 * Configuration, so every field first takes its initializer or zero, and then overwrites only the
 * fields whose keys TryRead reports as found. Encode and Decode use the same key strings, and
 * these must stay identical for a value to survive an encode-decode round trip. Enum fields are
 * exchanged as their int values.
 */
using System.Linq;
using System.IO;

namespace AGPSII
{
    /// <summary>
    /// Every field is public and has either an initializer or the int default of zero, and Decode
    /// falls back on exactly those values for any key it does not find.
    /// </summary>
    public class Configuration
    {
        /// <summary>
        /// Exchanged as an int under apsmode, so the numbers, not the names, must stay fixed; the
        /// values are not contiguous (3 jumps to 8, then 255).
        /// </summary>
        public enum APSMode : int
        {
            Off    = 0,
            MUTCD  = 1,
            RRFB   = 2,
            Beacon = 3,
            TAC    = 8,
            Test   = 255,
        }

        /// <summary>
        /// Stored in fdwMode, which has no initializer, so a new Configuration starts at Off (0).
        /// </summary>
        public enum FDWMode : int
        {
            Off               = 0,
            AlwaysOn          = 1,
            DestinationBeacon = 2,
            CountDown         = 3,
        }

        /// <summary>
        /// Same numbers as FDWMode without DestinationBeacon (2), so a value cast between the two
        /// types keeps its meaning; casting 2 into this type gives an unnamed value.
        /// </summary>
        public enum FDWMode_noDestBecaon : int
        {
            Off               = 0,
            AlwaysOn          = 1,
            CountDown         = 3,
        }


        /// <summary>
        /// Exchanged as an int under agcspeed; the agcSpeed field defaults to Med (1).
        /// </summary>
        public enum AGCSpeed : int
        {
            Slow = 0,
            Med  = 1,
            Fast = 2,
        }

        /// <summary>
        /// These three strings are written only when Encode gets option true, but Decode always
        /// looks for them, so a config encoded without them decodes with these default texts.
        /// </summary>
        public string Location = "default location";
        public string Intersection = "default intersection";
        public string OrderInfo = "default order info";

        /// <summary>
        /// Millisecond timings with nonzero defaults; the defaults keep MinimumSyncTime_ms (50)
        /// below MaximumSyncTime_ms (200), and Decode replaces each one only when its key is
        /// present.
        /// </summary>
        public int ConflictResolutionTime_ms = 350;
        public int StateDebounceTime_ms      = 50;
        public int PPBDebounceTime_ms        = 100;
        public int MinimumClosureTime_ms     = 150;
        public int MinimumSyncTime_ms        = 50;
        public int MaximumSyncTime_ms        = 200;
        /// <summary>
        /// No initializer, so it starts at 0; Encode sends 0 unless it is set, and Decode leaves 0
        /// when nmenb is missing.
        /// </summary>
        public int NightModeEnabled;
        public int daylightsavingenable;
        /// <summary>
        /// Sent as raw ints under nmstart and nmend with no conversion in this class; the defaults
        /// are 1200 and 480.
        /// </summary>
        public int NightModeStart            = 1200;
        public int NightModeEnd              = 480;
        
        /// <summary>
        /// Defaults to MUTCD (1) and goes out under apsmode as its int value.
        /// </summary>
        public APSMode Mode                  = APSMode.MUTCD;

        public int ExtendedPressTime_ms      = 1000;
        public int WalkTimeout_ms            = 7000;
        public int LocatorInterval_ms        = 1000;
        public int VIBIntensity_pct          = 60;
        /// <summary>
        /// These ints start at 0 and are sent as-is; several use keys unlike their names, e.g.
        /// AckRepeatTime_ms under audiorepeattime, logging under log, daylightsavingenable under
        /// DST.
        /// </summary>
        public int WalkAudioDelay_ms;
        public int FDWAudioDelay_ms;
        public int AckRepeatTime_ms;
        public int VibPulseTime_ms;
        public int SyncCall;
        public int FreshWalk;
        public int Recall;
        public int epcf;
        public int epaps;
        public int vto;
        public int agcw;
        public int logging;
        public int wir;

        /// <summary>
        /// Exchanged under iron, iroff, irtimeout, and, unlike their names, IRSlope under slope and
        /// IRDutyOffset under offset.
        /// </summary>
        public int IROnTime_ms = 5;
        public int IROffTime_ms = 7;
        public int IRTimeout_ms = 100;
        public int IRSlope = 11000;
        public int IRDutyOffset = 30;

        /// <summary>
        /// detect1 and detect2 start at 1 and detect3 at 0; all three are sent and read under their
        /// own names.
        /// </summary>
        public int sensitivity = 3;
        public int detect1 = 1;
        public int detect2 = 1;
        public int detect3;

        public FDWMode fdwMode;

        public AGCSpeed agcSpeed = AGCSpeed.Med;

        /// <summary>
        /// Per-day enable flags plus start and end ints, exchanged under short keys such as mmenb,
        /// mmstart and mmend for Monday and evrymenb, evrymstart and evrymend for the everyday set.
        /// </summary>
        public int MonModeEnabled;
        public int TueModeEnabled;
        public int WedModeEnabled;
        public int ThurModeEnabled;
        public int FriModeEnabled;
        public int SatModeEnabled;
        public int SunModeEnabled;
        public int EvryModeEnabled;
        public int MonModeStart;
        public int MonModeEnd;

        public int MondayLocatorAGC_A;
        public int MondayLocatorAGC_B;
        public int MondayLocatorAGC_Min;
        public int MondayLocatorAGC_Max;

        public int MondayNonLocatorAGC_A;
        public int MondayNonLocatorAGC_B;
        public int MondayNonLocatorAGC_Min;
        public int MondayNonLocatorAGC_Max;

        public int TueModeStart;
        public int TueModeEnd;

        public int TuesdayLocatorAGC_A;
        public int TuesdayLocatorAGC_B;
        public int TuesdayLocatorAGC_Min;
        public int TuesdayLocatorAGC_Max;

        public int TuesdayNonLocatorAGC_A;
        public int TuesdayNonLocatorAGC_B;
        public int TuesdayNonLocatorAGC_Min;
        public int TuesdayNonLocatorAGC_Max;

        public int WedModeStart;
        public int WedModeEnd;

        public int WednesdayLocatorAGC_A;
        public int WednesdayLocatorAGC_B;
        public int WednesdayLocatorAGC_Min;
        public int WednesdayLocatorAGC_Max;

        public int WednesdayNonLocatorAGC_A;
        public int WednesdayNonLocatorAGC_B;
        public int WednesdayNonLocatorAGC_Min;
        public int WednesdayNonLocatorAGC_Max;

        public int ThurModeStart;
        public int ThurModeEnd;

        public int ThursdayLocatorAGC_A;
        public int ThursdayLocatorAGC_B;
        public int ThursdayLocatorAGC_Min;
        public int ThursdayLocatorAGC_Max;

        public int ThursdayNonLocatorAGC_A;
        public int ThursdayNonLocatorAGC_B;
        public int ThursdayNonLocatorAGC_Min;
        public int ThursdayNonLocatorAGC_Max;

        public int FriModeStart;
        public int FriModeEnd;

        public int FridayLocatorAGC_A;
        public int FridayLocatorAGC_B;
        public int FridayLocatorAGC_Min;
        public int FridayLocatorAGC_Max;

        public int FridayNonLocatorAGC_A;
        public int FridayNonLocatorAGC_B;
        public int FridayNonLocatorAGC_Min;
        public int FridayNonLocatorAGC_Max;

        public int SatModeStart;
        public int SatModeEnd;

        public int SaturdayLocatorAGC_A;
        public int SaturdayLocatorAGC_B;
        public int SaturdayLocatorAGC_Min;
        public int SaturdayLocatorAGC_Max;

        public int SaturdayNonLocatorAGC_A;
        public int SaturdayNonLocatorAGC_B;
        public int SaturdayNonLocatorAGC_Min;
        public int SaturdayNonLocatorAGC_Max;

        public int SunModeStart;
        public int SunModeEnd;

        public int SundayLocatorAGC_A;
        public int SundayLocatorAGC_B;
        public int SundayLocatorAGC_Min;
        public int SundayLocatorAGC_Max;

        public int SundayNonLocatorAGC_A;
        public int SundayNonLocatorAGC_B;
        public int SundayNonLocatorAGC_Min;
        public int SundayNonLocatorAGC_Max;

        public int EvryModeStart;
        public int EvryModeEnd;

        public int EverydayLocatorAGC_A;
        public int EverydayLocatorAGC_B;
        public int EverydayLocatorAGC_Min;
        public int EverydayLocatorAGC_Max;

        public int EverydayNonLocatorAGC_A;
        public int EverydayNonLocatorAGC_B;
        public int EverydayNonLocatorAGC_Min;
        public int EverydayNonLocatorAGC_Max;

        public int off;



        /// <summary>
        /// Four-int parameter set exchanged as a nested BSON document with keys a, b, min and max;
        /// every instance starts at A 65, B 100, Min 39, Max 100, and keeps those values when
        /// Decode finds no sub-document for it.
        /// </summary>
        public class  AGC
        {
            public int A   = 65;
            public int B   = 100;
            public int Min = 39;
            public int Max = 100;
        }

        /// <summary>
        /// Each field owns its own AGC instance, so changing one set leaves the others alone;
        /// ReadAGC writes into these existing objects in place instead of replacing them.
        /// </summary>
        public AGC DayLocatorAGC = new AGC();
        public AGC DayNonLocatorAGC = new AGC();
        public AGC WalkMsgAGC = new AGC();
        public AGC FDWMsgAGC = new AGC();
        public AGC NightLocatorAGC = new AGC();
        public AGC NightNonLocatorAGC = new AGC();
        public AGC MondayLocatorAGC = new AGC();
        public AGC MondayNonLocatorAGC = new AGC();
        public AGC TuesdayLocatorAGC = new AGC();
        public AGC TuesdayNonLocatorAGC = new AGC();
        public AGC WednesdayLocatorAGC = new AGC();
        public AGC WednesdayNonLocatorAGC = new AGC();
        public AGC ThursdayLocatorAGC = new AGC();
        public AGC ThursdayNonLocatorAGC = new AGC();
        public AGC FridayLocatorAGC = new AGC();
        public AGC FridayNonLocatorAGC = new AGC();
        public AGC SaturdayLocatorAGC = new AGC();
        public AGC SaturdayNonLocatorAGC = new AGC();
        public AGC SundayLocatorAGC = new AGC();
        public AGC SundayNonLocatorAGC = new AGC();
        public AGC EverydayLocatorAGC = new AGC();
        public AGC EverydayNonLocatorAGC = new AGC();


        /// <summary>
        /// All defaults come from the field initializers; Decode relies on this constructor to
        /// supply them before it overwrites anything.
        /// </summary>
        public Configuration()
        {

        }

        /// <summary>
        /// Writes every scalar field and then every AGC sub-document into one BSON document on s;
        /// option adds the three descriptive strings at the front.
        /// </summary>
        public void Encode(Stream s, bool option = false)
        {
            // The encoder wraps the caller's stream; Encode neither rewinds nor closes it, so the
            // caller must position s before calling and rewind it before decoding.
            BSON.BSONEncoder b = new BSON.BSONEncoder(s);

            // Without option the document has no location, intersection or orderinfo keys, and
            // Decode then keeps its own defaults for them.
            if (option)
            {
                b.Write("location", Location);
                b.Write("intersection", Intersection);
                b.Write("orderinfo", OrderInfo);
            }
            b.Write("conflictrestime", ConflictResolutionTime_ms);
            b.Write("statebouncetime", StateDebounceTime_ms);
            b.Write("ppbdebouncetime", PPBDebounceTime_ms);
            b.Write("minclosure", MinimumClosureTime_ms);
            b.Write("minsync", MinimumSyncTime_ms);
            b.Write("maxsync", MaximumSyncTime_ms);
            b.Write("eptime", ExtendedPressTime_ms);

            b.Write("locatorinterval", LocatorInterval_ms);
            b.Write("walktimeout", WalkTimeout_ms);
            b.Write("vibintensity", VIBIntensity_pct);
            b.Write("walkaudiodelay", WalkAudioDelay_ms);
            b.Write("fdwaudiodelay", FDWAudioDelay_ms);
            b.Write("audiorepeattime", AckRepeatTime_ms);
            b.Write("vibpulsetime", VibPulseTime_ms);
            b.Write("synccall", SyncCall);
            b.Write("freshwalk", FreshWalk);
            b.Write("epcf", epcf);
            b.Write("epaps", epaps);
            b.Write("vto", vto);
            b.Write("agcw", agcw);
            b.Write("recall", Recall);
            b.Write("log", logging);
            b.Write("wir", wir);
            // Decode reads these keys in another order, e.g. DST right after synccall, and each of
            // its TryRead calls names its own key.
            b.Write("DST", daylightsavingenable);
            // Enums go out as their int values, so Decode must cast them back.
            b.Write("apsmode", (int)Mode);
            b.Write("fdwmode", (int)fdwMode);

            b.Write("nmenb", NightModeEnabled);
            b.Write("nmstart", NightModeStart);
            b.Write("nmend", NightModeEnd);
            b.Write("agcspeed", (int)agcSpeed);

            b.Write("iron", IROnTime_ms);
            b.Write("iroff", IROffTime_ms);
            b.Write("offset", IRDutyOffset);
            b.Write("slope", IRSlope);
            b.Write("irtimeout", IRTimeout_ms);
            b.Write("sensitivity", sensitivity);

            b.Write("detect1", detect1);
            b.Write("detect2", detect2);
            b.Write("detect3", detect3);

            b.Write("mmenb", MonModeEnabled);
            b.Write("mmstart", MonModeStart);
            b.Write("mmend", MonModeEnd);
            b.Write("tmenb", TueModeEnabled);
            b.Write("tmstart", TueModeStart);
            b.Write("tmend", TueModeEnd);
            b.Write("wedmenb", WedModeEnabled);
            b.Write("wedmstart", WedModeStart);
            b.Write("wedmend", WedModeEnd);
            b.Write("thurmenb", ThurModeEnabled);
            b.Write("thurmstart", ThurModeStart);
            b.Write("thurmend", ThurModeEnd);
            b.Write("frimenb", FriModeEnabled);
            b.Write("frimstart", FriModeStart);
            b.Write("frimend", FriModeEnd);
            b.Write("satmenb", SatModeEnabled);
            b.Write("satmstart", SatModeStart);
            b.Write("satmend", SatModeEnd);
            b.Write("sunmenb", SunModeEnabled);
            b.Write("sunmstart", SunModeStart);
            b.Write("sunmend", SunModeEnd);
            b.Write("evrymenb", EvryModeEnabled);
            b.Write("evrymstart", EvryModeStart);
            b.Write("evrymend", EvryModeEnd);

            b.Write("off", off);

            // Each set becomes its own sub-document under a lowercase name; Decode's ReadAGC calls
            // use the same names.
            AddAGC(b, "daylocatoragc", DayLocatorAGC);
            AddAGC(b, "daynonlocatoragc", DayNonLocatorAGC);
            AddAGC(b, "walkmsgagc", WalkMsgAGC);
            AddAGC(b, "fdwmsgagc", FDWMsgAGC);
            AddAGC(b, "nightlocatoragc", NightLocatorAGC);
            AddAGC(b, "nightnonlocatoragc", NightNonLocatorAGC);
            AddAGC(b, "mondaylocatoragc", MondayLocatorAGC);
            AddAGC(b, "mondaynonlocatoragc", MondayNonLocatorAGC);
            AddAGC(b, "tuesdaylocatoragc", TuesdayLocatorAGC);
            AddAGC(b, "tuesdaynonlocatoragc", TuesdayNonLocatorAGC);
            AddAGC(b, "wednesdaylocatoragc", WednesdayLocatorAGC);
            AddAGC(b, "wednesdaynonlocatoragc", WednesdayNonLocatorAGC);
            AddAGC(b, "thursdaylocatoragc", ThursdayLocatorAGC);
            AddAGC(b, "thursdaynonlocatoragc", ThursdayNonLocatorAGC);
            AddAGC(b, "fridaylocatoragc", FridayLocatorAGC);
            AddAGC(b, "fridaynonlocatoragc", FridayNonLocatorAGC);
            AddAGC(b, "saturdaylocatoragc", SaturdayLocatorAGC);
            AddAGC(b, "saturdaynonlocatoragc", SaturdayNonLocatorAGC);
            AddAGC(b, "sundaylocatoragc", SundayLocatorAGC);
            AddAGC(b, "sundaynonlocatoragc", SundayNonLocatorAGC);
            AddAGC(b, "everydaylocatoragc", EverydayLocatorAGC);
            AddAGC(b, "everydaynonlocatoragc", EverydayNonLocatorAGC);

            // Called once, after the last sub-document, so the document is completed with all
            // fields inside it.
            b.Finish();
        }



        /// <summary>
        /// Builds the sub-document separately because its bytes must exist in full before the outer
        /// encoder can add them under name.
        /// </summary>
        private void AddAGC(BSON.BSONEncoder b, string name, AGC agc)
        {
            MemoryStream buffer = new MemoryStream();
            BSON.BSONEncoder encoder = new BSON.BSONEncoder(buffer);

            encoder.Write("a", agc.A);
            encoder.Write("b", agc.B);
            encoder.Write("min", agc.Min);
            encoder.Write("max", agc.Max);
            // Completes the inner document before the buffer is rewound and handed over.
            encoder.Finish();

            // After writing, the buffer sits at its end, so it is rewound to let WriteDocument
            // take the sub-document from its first byte.
            buffer.Seek(0, SeekOrigin.Begin);

            b.WriteDocument(name, buffer);
        }

        /// <summary>
        /// Fills the given AGC in place from the sub-document called name; any missing key, or the
        /// whole sub-document being absent, leaves the current values untouched.
        /// </summary>
        private static void ReadAGC(BSON.BSONDecoder b, string name, AGC agc)
        {
            BSON.BSONDecoder agcd;
            // Only when the nested document exists is a decoder for it returned in agcd.
            if (b.TryRead(name, out agcd))
            {
                agcd.TryRead("a", ref agc.A);
                agcd.TryRead("b", ref agc.B);
                agcd.TryRead("min", ref agc.Min);
                agcd.TryRead("max", ref agc.Max);
            }
        }

        /// <summary>
        /// Builds a new Configuration and overwrites its defaults with whatever keys the BSON
        /// document on s holds; any key not present keeps the default.
        /// </summary>
        public static Configuration Decode(Stream s)
        {
            Configuration c = new Configuration();

            // Reads from the stream's current position, so s must point at the start of a document
            // written by Encode.
            BSON.BSONDecoder b = new BSON.BSONDecoder(s);

            // Read unconditionally, even though Encode writes these only with option true.
            b.TryRead("location", ref c.Location);
            b.TryRead("intersection", ref c.Intersection);
            b.TryRead("orderinfo", ref c.OrderInfo);
            b.TryRead("conflictrestime", ref c.ConflictResolutionTime_ms);
            b.TryRead("statebouncetime", ref c.StateDebounceTime_ms);
            b.TryRead("ppbdebouncetime", ref c.PPBDebounceTime_ms);
            b.TryRead("minclosure", ref c.MinimumClosureTime_ms);
            b.TryRead("minsync", ref c.MinimumSyncTime_ms);
            b.TryRead("maxsync", ref c.MaximumSyncTime_ms);
            b.TryRead("eptime", ref c.ExtendedPressTime_ms);

            b.TryRead("locatorinterval", ref c.LocatorInterval_ms);
            b.TryRead("walktimeout", ref c.WalkTimeout_ms);
            b.TryRead("vibintensity", ref c.VIBIntensity_pct);
            b.TryRead("walkaudiodelay", ref c.WalkAudioDelay_ms);
            b.TryRead("fdwaudiodelay", ref c.FDWAudioDelay_ms);
            b.TryRead("audiorepeattime", ref c.AckRepeatTime_ms);
            b.TryRead("vibpulsetime", ref c.VibPulseTime_ms);
            b.TryRead("synccall", ref c.SyncCall);
            b.TryRead("DST", ref c.daylightsavingenable);
            b.TryRead("freshwalk", ref c.FreshWalk);
            b.TryRead("recall", ref c.Recall);
            b.TryRead("epcf", ref c.epcf);
            b.TryRead("epaps", ref c.epaps);
            b.TryRead("vto", ref c.vto);
            b.TryRead("agcw", ref c.agcw);
            b.TryRead("log", ref c.logging);
            b.TryRead("wir", ref c.wir);
            b.TryRead("iron", ref c.IROnTime_ms);
            b.TryRead("iroff", ref c.IROffTime_ms);
            b.TryRead("offset", ref c.IRDutyOffset);
            b.TryRead("slope", ref c.IRSlope);
            b.TryRead("irtimeout", ref c.IRTimeout_ms);
            b.TryRead("sensitivity", ref c.sensitivity);

            b.TryRead("detect1", ref c.detect1);
            b.TryRead("detect2", ref c.detect2);
            b.TryRead("detect3", ref c.detect3);

            // Enums go through a temporary int because the enum fields can't be passed by ref as
            // ints; the field is assigned only when the key was found.
            int _mode = 0;
            if (b.TryRead("apsmode", ref _mode))
            {
                // The cast keeps any integer, so a number with no matching member passes through
                // unchanged.
                c.Mode = (APSMode)_mode;
            }
            int _fdwmode = 0;
            if (b.TryRead("fdwmode", ref _fdwmode))
            {
                c.fdwMode = (FDWMode)_fdwmode;
            }
            b.TryRead("nmenb", ref c.NightModeEnabled);
            b.TryRead("nmstart", ref c.NightModeStart);
            b.TryRead("nmend", ref c.NightModeEnd);
            // Starts at 1, the value of AGCSpeed.Med and the field default; agcSpeed changes only
            // when TryRead reports the key was read.
            int _agcmode = 1;
            if (b.TryRead("agcspeed", ref _agcmode))
            {
                c.agcSpeed = (AGCSpeed)_agcmode;
            }

            b.TryRead("mmenb", ref c.MonModeEnabled);
            b.TryRead("mmstart", ref c.MonModeStart);
            b.TryRead("mmend", ref c.MonModeEnd);

            b.TryRead("tmenb", ref c.TueModeEnabled);
            b.TryRead("tmstart", ref c.TueModeStart);
            b.TryRead("tmend", ref c.TueModeEnd);

            b.TryRead("wedmenb", ref c.WedModeEnabled);
            b.TryRead("wedmstart", ref c.WedModeStart);
            b.TryRead("wedmend", ref c.WedModeEnd);

            b.TryRead("thurmenb", ref c.ThurModeEnabled);
            b.TryRead("thurmstart", ref c.ThurModeStart);
            b.TryRead("thurmend", ref c.ThurModeEnd);

            b.TryRead("frimenb", ref c.FriModeEnabled);
            b.TryRead("frimstart", ref c.FriModeStart);
            b.TryRead("frimend", ref c.FriModeEnd);

            b.TryRead("satmenb", ref c.SatModeEnabled);
            b.TryRead("satmstart", ref c.SatModeStart);
            b.TryRead("satmend", ref c.SatModeEnd);

            b.TryRead("sunmenb", ref c.SunModeEnabled);
            b.TryRead("sunmstart", ref c.SunModeStart);
            b.TryRead("sunmend", ref c.SunModeEnd);

            b.TryRead("evrymenb", ref c.EvryModeEnabled);
            b.TryRead("evrymstart", ref c.EvryModeStart);
            b.TryRead("evrymend", ref c.EvryModeEnd);

            b.TryRead("off", ref c.off);

            // Each call writes into the AGC objects the new Configuration already created, so a
            // missing sub-document leaves that set at 65, 100, 39, 100.
            ReadAGC(b, "daylocatoragc", c.DayLocatorAGC);
            ReadAGC(b, "daynonlocatoragc", c.DayNonLocatorAGC);
            ReadAGC(b, "walkmsgagc", c.WalkMsgAGC);
            ReadAGC(b, "fdwmsgagc", c.FDWMsgAGC);
            ReadAGC(b, "nightlocatoragc", c.NightLocatorAGC);
            ReadAGC(b, "nightnonlocatoragc", c.NightNonLocatorAGC);
            ReadAGC(b, "mondaylocatoragc", c.MondayLocatorAGC);
            ReadAGC(b, "mondaynonlocatoragc", c.MondayNonLocatorAGC);
            ReadAGC(b, "tuesdaylocatoragc", c.TuesdayLocatorAGC);
            ReadAGC(b, "tuesdaynonlocatoragc", c.TuesdayNonLocatorAGC);
            ReadAGC(b, "wednesdaylocatoragc", c.WednesdayLocatorAGC);
            ReadAGC(b, "wednesdaynonlocatoragc", c.WednesdayNonLocatorAGC);
            ReadAGC(b, "thursdaylocatoragc", c.ThursdayLocatorAGC);
            ReadAGC(b, "thursdaynonlocatoragc", c.ThursdayNonLocatorAGC);
            ReadAGC(b, "fridaylocatoragc", c.FridayLocatorAGC);
            ReadAGC(b, "fridaynonlocatoragc", c.FridayNonLocatorAGC);
            ReadAGC(b, "saturdaylocatoragc", c.SaturdayLocatorAGC);
            ReadAGC(b, "saturdaynonlocatoragc", c.SaturdayNonLocatorAGC);
            ReadAGC(b, "sundaylocatoragc", c.SundayLocatorAGC);
            ReadAGC(b, "sundaynonlocatoragc", c.SundayNonLocatorAGC);
            ReadAGC(b, "everydaylocatoragc", c.EverydayLocatorAGC);
            ReadAGC(b, "everydaynonlocatoragc", c.EverydayNonLocatorAGC);




            return c;
        }
    }
}
