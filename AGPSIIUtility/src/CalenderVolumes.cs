/*
 * Edits a weekday volume schedule that lives in public static fields. The constructor reads every
 * day's fields into values_ through reflection. Switching days saves the on-screen controls into
 * the row of the day being left, then loads the chosen day's row. OK saves the current day and
 * writes all eight rows and the off flag back into the static fields. Field_ builds each field's
 * name, so the field names, days_ and fields_ must stay in step.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace AGPSIIUtility
{
    /// <summary>
    /// The weekday volume schedule. The static fields keep the schedule between openings; the
    /// dialog edits a copy of them and writes it back only on OK.
    /// </summary>
    public partial class CalenderVolumes : Form
    {
        /// <summary>
        /// Flags are kept as 0 or 1. The dialog treats any nonzero value as enabled and writes back
        /// only 1 or 0.
        /// </summary>
        public static int MonModeEnabled, TueModeEnabled, WedModeEnabled, ThurModeEnabled, FriModeEnabled, SatModeEnabled, SunModeEnabled, EvryModeEnabled;
        /// <summary>
        /// Minutes after midnight, as the night mode times: 22:30 is 22*60+30 = 1350.
        /// </summary>
        public static int MonModeStart, MonModeEnd;
        public static int TueModeStart, TueModeEnd;
        public static int WedModeStart, WedModeEnd;
        public static int ThurModeStart, ThurModeEnd;
        public static int FriModeStart, FriModeEnd;
        public static int SatModeStart, SatModeEnd;
        public static int SunModeStart, SunModeEnd;
        public static int EvryModeStart, EvryModeEnd;
        /// <summary>
        /// Each curve starts at the Configuration.AGC defaults 65, 100, 39 and 100.
        /// </summary>
        public static int MondayLocatorAGC_A = 65, MondayLocatorAGC_B = 100, MondayLocatorAGC_Min = 39, MondayLocatorAGC_Max = 100;
        public static int MondayNonLocatorAGC_A = 65, MondayNonLocatorAGC_B = 100, MondayNonLocatorAGC_Min = 39, MondayNonLocatorAGC_Max = 100;
        public static int TuesdayLocatorAGC_A = 65, TuesdayLocatorAGC_B = 100, TuesdayLocatorAGC_Min = 39, TuesdayLocatorAGC_Max = 100;
        public static int TuesdayNonLocatorAGC_A = 65, TuesdayNonLocatorAGC_B = 100, TuesdayNonLocatorAGC_Min = 39, TuesdayNonLocatorAGC_Max = 100;
        public static int WednesdayLocatorAGC_A = 65, WednesdayLocatorAGC_B = 100, WednesdayLocatorAGC_Min = 39, WednesdayLocatorAGC_Max = 100;
        public static int WednesdayNonLocatorAGC_A = 65, WednesdayNonLocatorAGC_B = 100, WednesdayNonLocatorAGC_Min = 39, WednesdayNonLocatorAGC_Max = 100;
        public static int ThursdayLocatorAGC_A = 65, ThursdayLocatorAGC_B = 100, ThursdayLocatorAGC_Min = 39, ThursdayLocatorAGC_Max = 100;
        public static int ThursdayNonLocatorAGC_A = 65, ThursdayNonLocatorAGC_B = 100, ThursdayNonLocatorAGC_Min = 39, ThursdayNonLocatorAGC_Max = 100;
        public static int FridayLocatorAGC_A = 65, FridayLocatorAGC_B = 100, FridayLocatorAGC_Min = 39, FridayLocatorAGC_Max = 100;
        public static int FridayNonLocatorAGC_A = 65, FridayNonLocatorAGC_B = 100, FridayNonLocatorAGC_Min = 39, FridayNonLocatorAGC_Max = 100;
        public static int SaturdayLocatorAGC_A = 65, SaturdayLocatorAGC_B = 100, SaturdayLocatorAGC_Min = 39, SaturdayLocatorAGC_Max = 100;
        public static int SaturdayNonLocatorAGC_A = 65, SaturdayNonLocatorAGC_B = 100, SaturdayNonLocatorAGC_Min = 39, SaturdayNonLocatorAGC_Max = 100;
        public static int SundayLocatorAGC_A = 65, SundayLocatorAGC_B = 100, SundayLocatorAGC_Min = 39, SundayLocatorAGC_Max = 100;
        public static int SundayNonLocatorAGC_A = 65, SundayNonLocatorAGC_B = 100, SundayNonLocatorAGC_Min = 39, SundayNonLocatorAGC_Max = 100;
        public static int EverydayLocatorAGC_A = 65, EverydayLocatorAGC_B = 100, EverydayLocatorAGC_Min = 39, EverydayLocatorAGC_Max = 100;
        public static int EverydayNonLocatorAGC_A = 65, EverydayNonLocatorAGC_B = 100, EverydayNonLocatorAGC_Min = 39, EverydayNonLocatorAGC_Max = 100;
        /// <summary>
        /// Same 0/1 form as the enabled flags. It is loaded into checkBoxOff and written back on
        /// OK.
        /// </summary>
        public static int off;

        /// <summary>
        /// Field name prefixes of the comboBoxDay entries, in its order: the first for the Mode
        /// fields, the second for the AGC fields.
        /// </summary>
        private static readonly string[,] days_ = { { "Mon", "Monday" }, { "Tue", "Tuesday" }, { "Wed", "Wednesday" }, { "Thur", "Thursday" }, { "Fri", "Friday" }, { "Sat", "Saturday" }, { "Sun", "Sunday" }, { "Evry", "Everyday" } };
        /// <summary>
        /// Its order sets the columns of values_ and the index lists in
        /// comboBoxDay_SelectedIndexChanged and Store_. Field_ uses the short day prefix for the
        /// first three entries. Type.GetField returns null for a name that does not exist, so a
        /// name with no matching field fails on its first GetValue.
        /// </summary>
        private static readonly string[] fields_ = { "ModeEnabled", "ModeStart", "ModeEnd", "LocatorAGC_A", "LocatorAGC_B", "LocatorAGC_Min", "LocatorAGC_Max", "NonLocatorAGC_A", "NonLocatorAGC_B", "NonLocatorAGC_Min", "NonLocatorAGC_Max" };

        /// <summary>
        /// The values being edited, one row per day, one column per entry of fields_.
        /// </summary>
        private int[,] values_ = new int[8, 11];

        /// <summary>
        /// -1 means no day is shown yet. It keeps the first selection from storing the controls'
        /// designer values over row 0.
        /// </summary>
        private int day_ = -1;

        public CalenderVolumes()
        {
            InitializeComponent();
            // Copies each static field into the edit table, so changes stay local until OK.
            for (int d = 0; d < 8; d++)
                for (int i = 0; i < 11; i++)
                    values_[d, i] = (int)Field_(d, i).GetValue(null);
            checkBoxOff.Checked = Convert.ToBoolean(off);
            // Must come after values_ is filled. The change from no selection to 0 raises
            // SelectedIndexChanged, which shows Monday's row without storing anything.
            comboBoxDay.SelectedIndex = 0;
        }

        private static FieldInfo Field_(int day, int i)
        {
            // For example, day 3 with i 1 gives "Thur" + "ModeStart" = ThurModeStart. Day 3 with i
            // 4 gives "Thursday" + "LocatorAGC_B".
            return typeof(CalenderVolumes).GetField(days_[day, i < 3 ? 0 : 1] + fields_[i]);
        }

        /// <summary>
        /// Keeps the edits of the day being left and shows the chosen one.
        /// </summary>
        private void comboBoxDay_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs before day_ is replaced, so the edits land in the row being left rather than
            // the one being shown.
            if (day_ >= 0)
                Store_();
            day_ = comboBoxDay.SelectedIndex;
            checkBoxEnabled.Checked = Convert.ToBoolean(values_[day_, 0]);
            // Splits minutes after midnight into hours and minutes: 1350 gives 22 and 30.
            numericUpDownStartHour.Value = values_[day_, 1] / 60;
            numericUpDownStartMinute.Value = values_[day_, 1] % 60;
            numericUpDownEndHour.Value = values_[day_, 2] / 60;
            numericUpDownEndMinute.Value = values_[day_, 2] % 60;
            // The VolumeControl setters throw for values outside 0 to 100, so a stored value out
            // of that range stops the day from loading.
            volumeControlLocator.A = values_[day_, 3];
            volumeControlLocator.B = values_[day_, 4];
            volumeControlLocator.Min = values_[day_, 5];
            volumeControlLocator.Max = values_[day_, 6];
            volumeControlNonLocator.A = values_[day_, 7];
            volumeControlNonLocator.B = values_[day_, 8];
            volumeControlNonLocator.Min = values_[day_, 9];
            volumeControlNonLocator.Max = values_[day_, 10];
        }

        private void Store_()
        {
            // Entries follow the column order of fields_. Hours are turned back into minutes: 22
            // and 30 give 22*60+30 = 1350.
            int[] v = {
                checkBoxEnabled.Checked ? 1 : 0,
                (int)(numericUpDownStartHour.Value * 60 + numericUpDownStartMinute.Value),
                (int)(numericUpDownEndHour.Value * 60 + numericUpDownEndMinute.Value),
                volumeControlLocator.A, volumeControlLocator.B, volumeControlLocator.Min, volumeControlLocator.Max,
                volumeControlNonLocator.A, volumeControlNonLocator.B, volumeControlNonLocator.Min, volumeControlNonLocator.Max };
            for (int i = 0; i < 11; i++)
                values_[day_, i] = v[i];
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Saves the day still on screen, which no selection change has stored yet. day_ is 0
            // or more here because the constructor already selected a day.
            Store_();
            for (int d = 0; d < 8; d++)
                for (int i = 0; i < 11; i++)
                    Field_(d, i).SetValue(null, values_[d, i]);
            // The off flag has no per-day row and goes straight from the checkbox.
            off = checkBoxOff.Checked ? 1 : 0;
        }
    }
}
