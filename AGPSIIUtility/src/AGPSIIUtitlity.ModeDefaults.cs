/*
 * Brings the form and the device configuration in line with the APS mode picked in comboBoxMode.
 * It first makes every mode's hidden controls visible again and turns every greyed control black,
 * then hides and greys only the controls listed for the chosen mode. For each mode it reads the
 * configuration with GetConfiguration_, writes either fixed defaults (first visit) or values from
 * that mode's s-prefixed object (later visits), and sends the result back with
 * ApplyConfiguration_. It then fills audiofiless_ with default message file paths, refreshes the
 * six file comboboxes and sets "No file" for the message slots the mode does not use.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Collections.Generic;
using AGPSII;
using System.Linq;

namespace AGPSIIUtility
{
    public partial class AGPSIIUtitlity : Form
    {
        /// <summary>
        /// Runs the whole mode switch in one pass, so any change to one mode's defaults, files or
        /// blanked slots belongs in its case and in the matching reset block after the switch. The
        /// *_init flags and prevapsmode, both shared with the rest of the form, are updated here.
        /// </summary>
        private void APSModeSetActiveItems()
        {
            // Conflict resolution value written to numericUpDownConflictResolution for every mode
            // except RRFB.
            const int DEFAULT_CONFLICT_RESOLUTION = 350;

            // Every mode's lists are restored before the switch, so only the chosen mode's
            // controls end up hidden or silver. Without this, controls hidden by an earlier mode
            // would stay hidden. Test and TAC have no grey list, so they only hide controls.
            hidden_in_mode_test_.ForEach(a => a.Visible = true);
            hidden_in_mode_off_.ForEach(a => a.Visible = true);
            grey_in_mode_off_.ForEach(a => a.ForeColor = Color.Black);
            hidden_in_mode_beacon_.ForEach(a => a.Visible = true);
            grey_in_mode_beacon_.ForEach(a => a.ForeColor = Color.Black);
            hidden_in_mode_mutcd_.ForEach(a => a.Visible = true);
            grey_in_mode_mutcd_.ForEach(a => a.ForeColor = Color.Black);
            hidden_in_mode_rrfb_.ForEach(a => a.Visible = true);
            grey_in_mode_rrfb_.ForEach(a => a.ForeColor = Color.Black);
            hidden_in_mode_tac_.ForEach(a => a.Visible = true);
            // The list is reset to the full FDWMode set on every call. BEACON and TAC then replace
            // it with the FDWMode_noDestBecaon set, and all other modes keep the full one. Each
            // item holds the enum value as an int in Key and its name in Value.
            comboBoxClearanceMode.DataSource =
                Enum.GetValues(typeof(AGPSII.Configuration.FDWMode))
                    .Cast<AGPSII.Configuration.FDWMode>()
                    .Select(p => new { Key = (int)p, Value = p.ToString() })
                            .ToList();
            
            // Stays 350 unless the RRFB case raises it to 1000. An index that matches no case also
            // leaves it at 350.
            int ConflictResolution = DEFAULT_CONFLICT_RESOLUTION;
            // Compares the combobox index directly with APSMODE_TYPE values, so the mode combobox
            // items must be in enum order. An index of -1 or an unmatched value runs no case: the
            // configuration is not touched, but the controls are still reset and the file lists
            // refreshed below.
            switch (comboBoxMode.SelectedIndex)
            {
                // OFF changes only the day locator and day non-locator AGC blocks. Every other
                // configuration field keeps what GetConfiguration_ returned.
                case (int)APSMODE_TYPE.APS_OFF:
                    hidden_in_mode_off_.ForEach(a => a.Visible = false);
                    grey_in_mode_off_.ForEach(a => a.ForeColor = Color.Silver);
                    // OFF starts from an empty slot map, so only the acknowledgement entry found
                    // below is present after this case.
                    audiofiless_.Clear();
                    prevapsmode = (int)APSMODE_TYPE.APS_OFF;
                    // Takes the first file in the acknowledgement directory whose name equals
                    // DeeDa.opus, ignoring case, and stops there. If none matches, no
                    // Acknowledgement entry is added. Directory.GetFiles throws if the directory
                    // does not exist.
                    foreach (var file in Directory.GetFiles(DIRECTORY_MESSAGE_ACK, "*"))
                    {
                        var finfo_ = new FileInfo_FileName(file);
                        if (string.Equals(finfo_.Name(), "DeeDa.opus", StringComparison.OrdinalIgnoreCase))
                        {
                            audiofiless_["Acknowledgement"] = finfo_.FullName();
                            break;
                        }
                    }

                    // Picks fixed numbers the first time and the values held in soff afterwards.
                    // The choice depends on off_init, which is set only through loadapsmode below.
                    if (!off_init)
                    {
                        var conf = GetConfiguration_();
                        // Example: a first OFF visit after loading sets both AGC blocks to A=60,
                        // B=60, Max=70, Min=45.
                        conf.DayLocatorAGC.A = 60;
                        conf.DayLocatorAGC.B = 60;
                        conf.DayLocatorAGC.Max = 70;
                        conf.DayLocatorAGC.Min = 45;
                        conf.DayNonLocatorAGC.A = 60;
                        conf.DayNonLocatorAGC.B = 60;
                        conf.DayNonLocatorAGC.Max = 70;
                        conf.DayNonLocatorAGC.Min = 45;
                        // The visit while the form is built stores nothing when left (loadapsmode
                        // is still false), so it does not count as the first.
                        off_init = loadapsmode;
                        ApplyConfiguration_(conf);
                    }
                    else
                    {
                        // Later OFF visits copy the same eight AGC fields from soff instead of the
                        // fixed numbers. As in the first branch, nothing else in the configuration
                        // is changed.
                        var conf = GetConfiguration_();
                        conf.DayLocatorAGC.A = soff.DayLocatorAGC.A;
                        conf.DayLocatorAGC.B = soff.DayLocatorAGC.B;
                        conf.DayLocatorAGC.Max = soff.DayLocatorAGC.Max;
                        conf.DayLocatorAGC.Min = soff.DayLocatorAGC.Min;
                        conf.DayNonLocatorAGC.A = soff.DayNonLocatorAGC.A;
                        conf.DayNonLocatorAGC.B = soff.DayNonLocatorAGC.B;
                        conf.DayNonLocatorAGC.Max = soff.DayNonLocatorAGC.Max;
                        conf.DayNonLocatorAGC.Min = soff.DayNonLocatorAGC.Min;
                        ApplyConfiguration_(conf);
                    }
                    break;
                // BEACON clears the slot map and later keeps only the Walk and Clearance entries.
                // It also swaps the clearance mode list for the FDWMode_noDestBecaon values.
                case (int)APSMODE_TYPE.APS_BEACON:
                    hidden_in_mode_beacon_.ForEach(a => a.Visible = false);
                    grey_in_mode_beacon_.ForEach(a => a.ForeColor = Color.Silver);
                    audiofiless_.Clear();
                    // This assignment replaces the full FDWMode list that was set just before the
                    // switch.
                    comboBoxClearanceMode.DataSource =
                        Enum.GetValues(typeof(AGPSII.Configuration.FDWMode_noDestBecaon))
                            .Cast<AGPSII.Configuration.FDWMode_noDestBecaon>()
                            .Select(p => new { Key = (int)p, Value = p.ToString() })
                                    .ToList();
                    // beacon_init is set inside this branch, so the fixed values below are applied
                    // once. Every later BEACON visit copies from sbeacon instead.
                    if (!beacon_init)
                    {
                        var conf = GetConfiguration_();

                        // First BEACON visit: 1000 ms extended press, 7000 ms walk timeout, no
                        // walk or FDW audio delay, and both day AGC blocks set to A=65, B=100,
                        // Max=100, Min=39.
                        conf.ExtendedPressTime_ms = 1000;
                        conf.WalkTimeout_ms = 7000;
                        conf.WalkAudioDelay_ms = 0;
                        conf.FDWAudioDelay_ms = 0;
                        conf.DayLocatorAGC.A = 65;
                        conf.DayLocatorAGC.B = 100;
                        conf.DayLocatorAGC.Max = 100;
                        conf.DayLocatorAGC.Min = 39;
                        conf.DayNonLocatorAGC.A = 65;
                        conf.DayNonLocatorAGC.B = 100;
                        conf.DayNonLocatorAGC.Max = 100;
                        conf.DayNonLocatorAGC.Min = 39;
                        beacon_init = true;
                        ApplyConfiguration_(conf);
                    }
                    else
                    {
                        // Copies the same twelve fields that the first-visit branch sets, so both
                        // branches touch exactly the same part of the configuration.
                        var conf = GetConfiguration_();
                        conf.ExtendedPressTime_ms = sbeacon.ExtendedPressTime_ms;
                        conf.WalkTimeout_ms = sbeacon.WalkTimeout_ms;
                        conf.WalkAudioDelay_ms = sbeacon.WalkAudioDelay_ms;
                        conf.FDWAudioDelay_ms = sbeacon.FDWAudioDelay_ms;
                        conf.DayLocatorAGC.A = sbeacon.DayLocatorAGC.A;
                        conf.DayLocatorAGC.B = sbeacon.DayLocatorAGC.B;
                        conf.DayLocatorAGC.Max = sbeacon.DayLocatorAGC.Max;
                        conf.DayLocatorAGC.Min = sbeacon.DayLocatorAGC.Min;
                        conf.DayNonLocatorAGC.A = sbeacon.DayNonLocatorAGC.A;
                        conf.DayNonLocatorAGC.B = sbeacon.DayNonLocatorAGC.B;
                        conf.DayNonLocatorAGC.Max = sbeacon.DayNonLocatorAGC.Max;
                        conf.DayNonLocatorAGC.Min = sbeacon.DayNonLocatorAGC.Min;
                        ApplyConfiguration_(conf);
                    }

                    // In BEACON the walk slot gets Walk_Sign_is_ON_to_Cross.opus and the clearance
                    // slot gets Destination_Beacon.opus. Each search takes the first
                    // case-insensitive name match and leaves the slot unset if there is none.
                    foreach (var file in Directory.GetFiles(DIRECTORY_MESSAGE_WALK, "*"))
                    {
                        var finfo_ = new FileInfo_FileName(file);
                        if (string.Equals(finfo_.Name(), "Walk_Sign_is_ON_to_Cross.opus", StringComparison.OrdinalIgnoreCase))
                        {
                            audiofiless_["Walk"] = finfo_.FullName();
                            break;
                        }
                    }

                    foreach (var file in Directory.GetFiles(DIRECTORY_MESSAGE_CLEARANCE, "*"))
                    {
                        var finfo_ = new FileInfo_FileName(file);
                        if (string.Equals(finfo_.Name(), "Destination_Beacon.opus", StringComparison.OrdinalIgnoreCase))
                        {
                            audiofiless_["Clearance"] = finfo_.FullName();
                            break;
                        }
                    }

                    // prevapsmode is set only at the end of the case that actually ran, so after
                    // this call it always names the last mode handled here.
                    prevapsmode = (int)APSMODE_TYPE.APS_BEACON;
                    break;
                // MUTCD does not clear audiofiless_. Keys it does not set below keep whatever an
                // earlier mode stored, except Countdown, which the reset block after the switch
                // removes.
                case (int)APSMODE_TYPE.APS_MUTCD:
                    hidden_in_mode_mutcd_.ForEach(a => a.Visible = false);
                    grey_in_mode_mutcd_.ForEach(a => a.ForeColor = Color.Silver);
                    // The configuration is read and applied only when loadapsmode is true. On a
                    // call where it is still false, this case only sets the flag and picks files,
                    // so the device settings stay as they are.
                    if (loadapsmode)
                    {
                        var conf = GetConfiguration_();
                        // mutcd_init becomes true only inside this branch, which itself runs only
                        // after loadapsmode is set. So the fixed MUTCD values are first applied on
                        // the first MUTCD visit after loading, not on the one that sets the flag.
                        if (!mutcd_init)
                        {
                            conf.ExtendedPressTime_ms = 1000;
                            conf.LocatorInterval_ms = 1000;
                            conf.WalkTimeout_ms = 7000;
                            conf.AckRepeatTime_ms = 0;
                            conf.VibPulseTime_ms = 0;
                            conf.VIBIntensity_pct = 60;
                            conf.DayLocatorAGC.A = 65;
                            conf.DayLocatorAGC.B = 100;
                            conf.DayLocatorAGC.Max = 100;
                            conf.DayLocatorAGC.Min = 39;
                            conf.DayNonLocatorAGC.A = 65;
                            conf.DayNonLocatorAGC.B = 100;
                            conf.DayNonLocatorAGC.Max = 100;
                            conf.DayNonLocatorAGC.Min = 39;
                            // IR defaults shared with RRFB's first visit: duty offset 30,
                            // sensitivity 3, 100 ms timeout, slope 11000, only detect2 on, 5 ms on
                            // and 7 ms off.
                            conf.IRDutyOffset = 30;
                            conf.sensitivity = 3;
                            conf.IRTimeout_ms = 100;
                            conf.IRSlope = 11000;
                            conf.detect1 = 0;
                            conf.detect2 = 1;
                            conf.detect3 = 0;
                            conf.IROnTime_ms = 5;
                            conf.IROffTime_ms = 7;
                            mutcd_init = true;
                        }
                        else
                        {
                            // The later-visit branch restores more than the first visit sets.
                            // SyncCall, Recall, FreshWalk, epaps, epcf, vto, agcw and the walk and
                            // FDW message AGC blocks come only from smutcd.
                            conf.ExtendedPressTime_ms = smutcd.ExtendedPressTime_ms;
                            conf.LocatorInterval_ms = smutcd.LocatorInterval_ms;
                            conf.WalkTimeout_ms = smutcd.WalkTimeout_ms;
                            conf.AckRepeatTime_ms = smutcd.AckRepeatTime_ms;
                            conf.VibPulseTime_ms = smutcd.VibPulseTime_ms;
                            conf.VIBIntensity_pct = smutcd.VIBIntensity_pct;
                            conf.SyncCall = smutcd.SyncCall;
                            conf.Recall = smutcd.Recall;
                            conf.FreshWalk = smutcd.FreshWalk;
                            conf.epaps = smutcd.epaps;
                            conf.epcf = smutcd.epcf;
                            conf.vto = smutcd.vto;
                            conf.agcw = smutcd.agcw;
                            conf.WalkMsgAGC.A = smutcd.WalkMsgAGC.A;
                            conf.WalkMsgAGC.B = smutcd.WalkMsgAGC.B;
                            conf.WalkMsgAGC.Max = smutcd.WalkMsgAGC.Max;
                            conf.WalkMsgAGC.Min = smutcd.WalkMsgAGC.Min;
                            conf.FDWMsgAGC.A = smutcd.FDWMsgAGC.A;
                            conf.FDWMsgAGC.B = smutcd.FDWMsgAGC.B;
                            conf.FDWMsgAGC.Max = smutcd.FDWMsgAGC.Max;
                            conf.FDWMsgAGC.Min = smutcd.FDWMsgAGC.Min;
                            conf.DayLocatorAGC.A = smutcd.DayLocatorAGC.A;
                            conf.DayLocatorAGC.B = smutcd.DayLocatorAGC.B;
                            conf.DayLocatorAGC.Max = smutcd.DayLocatorAGC.Max;
                            conf.DayLocatorAGC.Min = smutcd.DayLocatorAGC.Min;
                            conf.DayNonLocatorAGC.A = smutcd.DayNonLocatorAGC.A;
                            conf.DayNonLocatorAGC.B = smutcd.DayNonLocatorAGC.B;
                            conf.DayNonLocatorAGC.Max = smutcd.DayNonLocatorAGC.Max;
                            conf.DayNonLocatorAGC.Min = smutcd.DayNonLocatorAGC.Min;
                            // IR values come from smutcd.irconfig under other names: offset goes
                            // to IRDutyOffset, delay to IRTimeout_ms, slopeInv to IRSlope, iron to
                            // IROnTime_ms and iroff to IROffTime_ms.
                            conf.detect1 = smutcd.irconfig.detect1;
                            conf.detect2 = smutcd.irconfig.detect2;
                            conf.detect3 = smutcd.irconfig.detect3;
                            conf.IRDutyOffset = smutcd.irconfig.offset;
                            conf.sensitivity = smutcd.irconfig.sensitivity;
                            conf.IRTimeout_ms = smutcd.irconfig.delay;
                            conf.IRSlope = smutcd.irconfig.slopeInv;
                            conf.IROnTime_ms = smutcd.irconfig.iron;
                            conf.IROffTime_ms = smutcd.irconfig.iroff;
                            // The two volume controls are only made visible here, and only when
                            // the flag equals 1. This method never hides them again when the flag
                            // is 0.
                            if (conf.epaps == 1)
                            {
                                WalkVolumeControl.Visible = true;
                            }
                            if (conf.epcf == 1)
                            {
                                FDWVolumeControl.Visible = true;
                            }
                        }
                        // A single apply covers both branches, and the controls may already have
                        // been shown above before the configuration is sent.
                        ApplyConfiguration_(conf);
                    }
                    // Only the first MUTCD pass sets this flag. The OFF case reads it to decide
                    // whether its own first visit counts.
                    if (!loadapsmode)
                    {
                        loadapsmode = true;
                    }
                    // MUTCD fills five slots: locator tone, Wait.opus as acknowledgement,
                    // Wait_to_Cross.opus as location, plus the same walk and clearance files as
                    // BEACON. Each search takes the first case-insensitive name match.
                    foreach (var file in Directory.GetFiles(DIRECTORY_MESSAGE_LOCATOR, "*"))
                    {
                        var finfo_ = new FileInfo_FileName(file);
                        if (string.Equals(finfo_.Name(), "Tone_880Hz_100ms_quiet.opus", StringComparison.OrdinalIgnoreCase))
                        {
                            audiofiless_["Locator"] = finfo_.FullName();
                            break;
                        }
                    }

                    // Overwrites any acknowledgement file left from an earlier mode. The entry is
                    // left unchanged if Wait.opus is not present.
                    foreach (var file in Directory.GetFiles(DIRECTORY_MESSAGE_ACK, "*"))
                    {
                        var finfo_ = new FileInfo_FileName(file);
                        if (string.Equals(finfo_.Name(), "Wait.opus", StringComparison.OrdinalIgnoreCase))
                        {
                            audiofiless_["Acknowledgement"] = finfo_.FullName();
                            break;
                        }
                    }

                    foreach (var file in Directory.GetFiles(DIRECTORY_MESSAGE_LOCATION, "*"))
                    {
                        var finfo_ = new FileInfo_FileName(file);
                        if (string.Equals(finfo_.Name(), "Wait_to_Cross.opus", StringComparison.OrdinalIgnoreCase))
                        {
                            audiofiless_["Location"] = finfo_.FullName();
                            break;
                        }
                    }

                    foreach (var file in Directory.GetFiles(DIRECTORY_MESSAGE_WALK, "*"))
                    {
                        var finfo_ = new FileInfo_FileName(file);
                        if (string.Equals(finfo_.Name(), "Walk_Sign_is_ON_to_Cross.opus", StringComparison.OrdinalIgnoreCase))
                        {
                            audiofiless_["Walk"] = finfo_.FullName();
                            break;
                        }
                    }

                    foreach (var file in Directory.GetFiles(DIRECTORY_MESSAGE_CLEARANCE, "*"))
                    {
                        var finfo_ = new FileInfo_FileName(file);
                        if (string.Equals(finfo_.Name(), "Destination_Beacon.opus", StringComparison.OrdinalIgnoreCase))
                        {
                            audiofiless_["Clearance"] = finfo_.FullName();
                            break;
                        }
                    }

                    prevapsmode = (int)APSMODE_TYPE.APS_MUTCD;
                    break;
                // RRFB is the only mode that changes ConflictResolution. It does not clear
                // audiofiless_, so a Locator entry from an earlier mode can remain, because
                // neither this case nor its reset block touches that key.
                case (int)APSMODE_TYPE.APS_RRFB:
                    hidden_in_mode_rrfb_.ForEach(a => a.Visible = false);
                    grey_in_mode_rrfb_.ForEach(a => a.ForeColor = Color.Silver);
                    // Read once and applied once after either branch, so fields not assigned here
                    // keep the values GetConfiguration_ returned.
                    var conf_ = GetConfiguration_();
                    if (!rrfb_init)
                    {
                        conf_.ExtendedPressTime_ms = 1000;
                        conf_.LocatorInterval_ms = 1000;
                        conf_.WalkAudioDelay_ms = 0;
                        // First RRFB visit: 4000 ms walk timeout instead of the 7000 ms used by
                        // the other modes, vibration off and SyncCall 0, with the same AGC and IR
                        // defaults as MUTCD.
                        conf_.WalkTimeout_ms = 4000;
                        conf_.VIBIntensity_pct = 0;
                        conf_.VibPulseTime_ms = 0;
                        conf_.SyncCall = 0;
                        conf_.DayLocatorAGC.A = 65;
                        conf_.DayLocatorAGC.B = 100;
                        conf_.DayLocatorAGC.Max = 100;
                        conf_.DayLocatorAGC.Min = 39;
                        conf_.DayNonLocatorAGC.A = 65;
                        conf_.DayNonLocatorAGC.B = 100;
                        conf_.DayNonLocatorAGC.Max = 100;
                        conf_.DayNonLocatorAGC.Min = 39;
                        conf_.IRDutyOffset = 30;
                        conf_.sensitivity = 3;
                        conf_.IRTimeout_ms = 100;
                        conf_.IRSlope = 11000;
                        conf_.detect1 = 0;
                        conf_.detect2 = 1;
                        conf_.detect3 = 0;
                        conf_.IROnTime_ms = 5;
                        conf_.IROffTime_ms = 7;
                        rrfb_init = true;
                    }
                    else
                    {
                        // Later RRFB visits restore the same timing, vibration, AGC and IR fields
                        // from srrfb, mapping the irconfig names the same way as the MUTCD case.
                        conf_.ExtendedPressTime_ms = srrfb.ExtendedPressTime_ms;
                        conf_.LocatorInterval_ms = srrfb.LocatorInterval_ms;
                        conf_.WalkTimeout_ms = srrfb.WalkTimeout_ms;
                        conf_.VibPulseTime_ms = srrfb.VibPulseTime_ms;
                        conf_.VIBIntensity_pct = srrfb.VIBIntensity_pct;
                        conf_.WalkAudioDelay_ms = srrfb.WalkAudioDelay_ms;
                        conf_.SyncCall = srrfb.SyncCall;
                        conf_.DayLocatorAGC.A = srrfb.DayLocatorAGC.A;
                        conf_.DayLocatorAGC.B = srrfb.DayLocatorAGC.B;
                        conf_.DayLocatorAGC.Max = srrfb.DayLocatorAGC.Max;
                        conf_.DayLocatorAGC.Min = srrfb.DayLocatorAGC.Min;
                        conf_.DayNonLocatorAGC.A = srrfb.DayNonLocatorAGC.A;
                        conf_.DayNonLocatorAGC.B = srrfb.DayNonLocatorAGC.B;
                        conf_.DayNonLocatorAGC.Max = srrfb.DayNonLocatorAGC.Max;
                        conf_.DayNonLocatorAGC.Min = srrfb.DayNonLocatorAGC.Min;
                        conf_.detect1 = srrfb.irconfig.detect1;
                        conf_.detect2 = srrfb.irconfig.detect2;
                        conf_.detect3 = srrfb.irconfig.detect3;
                        conf_.IRDutyOffset = srrfb.irconfig.offset;
                        conf_.sensitivity = srrfb.irconfig.sensitivity;
                        conf_.IRTimeout_ms = srrfb.irconfig.delay;
                        conf_.IRSlope = srrfb.irconfig.slopeInv;
                        conf_.IROnTime_ms = srrfb.irconfig.iron;
                        conf_.IROffTime_ms = srrfb.irconfig.iroff;
                    }
                    ApplyConfiguration_(conf_);
                    // Replaces the 350 default. It is written to numericUpDownConflictResolution
                    // after the switch, and NumericUpDown.Value throws if 1000 is outside the
                    // control's Minimum to Maximum range.
                    ConflictResolution = 1000;

                    foreach (var file in Directory.GetFiles(DIRECTORY_MESSAGE_ACK, "*"))
                    {
                        var finfo_ = new FileInfo_FileName(file);
                        if (string.Equals(finfo_.Name(), "DeeDa.opus", StringComparison.OrdinalIgnoreCase))
                        {
                            audiofiless_["Acknowledgement"] = finfo_.FullName();
                            break;
                        }
                    }

                    // Both the acknowledgement and location slots point to DeeDa.opus, but each is
                    // searched in its own directory, so they can resolve to different paths, or
                    // one can stay unset.
                    foreach (var file in Directory.GetFiles(DIRECTORY_MESSAGE_LOCATION, "*"))
                    {
                        var finfo_ = new FileInfo_FileName(file);
                        if (string.Equals(finfo_.Name(), "DeeDa.opus", StringComparison.OrdinalIgnoreCase))
                        {
                            audiofiless_["Location"] = finfo_.FullName();
                            break;
                        }
                    }

                    // RRFB's walk slot uses Yellow_lights_are_Flashing.opus. RRFB adds no
                    // clearance entry, and its reset block removes any that an earlier mode left.
                    foreach (var file in Directory.GetFiles(DIRECTORY_MESSAGE_WALK, "*"))
                    {
                        var finfo_ = new FileInfo_FileName(file);
                        if (string.Equals(finfo_.Name(), "Yellow_lights_are_Flashing.opus", StringComparison.OrdinalIgnoreCase))
                        {
                            audiofiless_["Walk"] = finfo_.FullName();
                            break;
                        }
                    }
                    prevapsmode = (int)APSMODE_TYPE.APS_RRFB;
                    break;

                // TAC hides controls but greys none. Like BEACON, it limits the clearance mode
                // list to FDWMode_noDestBecaon values.
                case (int)APSMODE_TYPE.APS_TAC:
                    hidden_in_mode_tac_.ForEach(a => a.Visible = false);
                    comboBoxClearanceMode.DataSource =
                        Enum.GetValues(typeof(AGPSII.Configuration.FDWMode_noDestBecaon))
                            .Cast<AGPSII.Configuration.FDWMode_noDestBecaon>()
                            .Select(p => new { Key = (int)p, Value = p.ToString() })
                                    .ToList();
                    var conf_tac = GetConfiguration_();
                    // The first-visit values differ from the other modes: 3000 ms extended press,
                    // SyncCall and FreshWalk on, and their own IR tuning.
                    if (!tac_init)
                    {
                        conf_tac.WalkTimeout_ms = 7000;
                        conf_tac.ExtendedPressTime_ms = 3000;
                        conf_tac.AckRepeatTime_ms = 0;
                        conf_tac.VIBIntensity_pct = 60;
                        conf_tac.VibPulseTime_ms = 0;
                        conf_tac.SyncCall = 1;
                        conf_tac.FreshWalk = 1;
                        conf_tac.DayLocatorAGC.A = 65;
                        conf_tac.DayLocatorAGC.B = 100;
                        conf_tac.DayLocatorAGC.Max = 100;
                        conf_tac.DayLocatorAGC.Min = 39;
                        conf_tac.DayNonLocatorAGC.A = 65;
                        conf_tac.DayNonLocatorAGC.B = 100;
                        conf_tac.DayNonLocatorAGC.Max = 100;
                        conf_tac.DayNonLocatorAGC.Min = 39;
                        // TAC IR defaults: duty offset 10, sensitivity 8, slope 15000, only
                        // detect1 on, 20 ms on and 30 ms off.
                        conf_tac.IRDutyOffset = 10;
                        conf_tac.sensitivity = 8;
                        conf_tac.IRTimeout_ms = 100;
                        conf_tac.IRSlope = 15000;
                        conf_tac.detect1 = 1;
                        conf_tac.detect2 = 0;
                        conf_tac.detect3 = 0;
                        conf_tac.IROnTime_ms = 20;
                        conf_tac.IROffTime_ms = 30;
                        tac_init = true;
                    }
                    else
                    {
                        // Copies the same fields back from stac, with irconfig names mapped as in
                        // MUTCD and RRFB.
                        conf_tac.WalkTimeout_ms = stac.WalkTimeout_ms;
                        conf_tac.ExtendedPressTime_ms = stac.ExtendedPressTime_ms;
                        conf_tac.AckRepeatTime_ms = stac.AckRepeatTime_ms;
                        conf_tac.VIBIntensity_pct = stac.VIBIntensity_pct;
                        conf_tac.VibPulseTime_ms = stac.VibPulseTime_ms;
                        conf_tac.SyncCall = stac.SyncCall;
                        conf_tac.FreshWalk = stac.FreshWalk;
                        conf_tac.DayLocatorAGC.A = stac.DayLocatorAGC.A;
                        conf_tac.DayLocatorAGC.B = stac.DayLocatorAGC.B;
                        conf_tac.DayLocatorAGC.Max = stac.DayLocatorAGC.Max;
                        conf_tac.DayLocatorAGC.Min = stac.DayLocatorAGC.Min;
                        conf_tac.DayNonLocatorAGC.A = stac.DayNonLocatorAGC.A;
                        conf_tac.DayNonLocatorAGC.B = stac.DayNonLocatorAGC.B;
                        conf_tac.DayNonLocatorAGC.Max = stac.DayNonLocatorAGC.Max;
                        conf_tac.DayNonLocatorAGC.Min = stac.DayNonLocatorAGC.Min;
                        conf_tac.detect1 = stac.irconfig.detect1;
                        conf_tac.detect2 = stac.irconfig.detect2;
                        conf_tac.detect3 = stac.irconfig.detect3;
                        conf_tac.IRDutyOffset = stac.irconfig.offset;
                        conf_tac.sensitivity = stac.irconfig.sensitivity;
                        conf_tac.IRTimeout_ms = stac.irconfig.delay;
                        conf_tac.IRSlope = stac.irconfig.slopeInv;
                        conf_tac.IROnTime_ms = stac.irconfig.iron;
                        conf_tac.IROffTime_ms = stac.irconfig.iroff;
                    }
                    ApplyConfiguration_(conf_tac);

                    // TAC fills the locator, acknowledgement, location and walk slots. Its reset
                    // block removes clearance and countdown, so those two never come from this
                    // mode.
                    foreach (var file in Directory.GetFiles(DIRECTORY_MESSAGE_LOCATOR, "*"))
                    {
                        var finfo_ = new FileInfo_FileName(file);
                        if (string.Equals(finfo_.Name(), "Tone_880Hz_100ms_quiet.opus", StringComparison.OrdinalIgnoreCase))
                        {
                            audiofiless_["Locator"] = finfo_.FullName();
                            break;
                        }
                    }

                    foreach (var file in Directory.GetFiles(DIRECTORY_MESSAGE_ACK, "*"))
                    {
                        var finfo_ = new FileInfo_FileName(file);
                        if (string.Equals(finfo_.Name(), "DeeDa.opus", StringComparison.OrdinalIgnoreCase))
                        {
                            audiofiless_["Acknowledgement"] = finfo_.FullName();
                            break;
                        }
                    }

                    // TAC's location slot uses DoubleBeep.opus and its walk slot uses
                    // Percussive_Tone.opus, found with the same first case-insensitive match rule.
                    foreach (var file in Directory.GetFiles(DIRECTORY_MESSAGE_LOCATION, "*"))
                    {
                        var finfo_ = new FileInfo_FileName(file);
                        if (string.Equals(finfo_.Name(), "DoubleBeep.opus", StringComparison.OrdinalIgnoreCase))
                        {
                            audiofiless_["Location"] = finfo_.FullName();
                            break;
                        }
                    }

                    foreach (var file in Directory.GetFiles(DIRECTORY_MESSAGE_WALK, "*"))
                    {
                        var finfo_ = new FileInfo_FileName(file);
                        if (string.Equals(finfo_.Name(), "Percussive_Tone.opus", StringComparison.OrdinalIgnoreCase))
                        {
                            audiofiless_["Walk"] = finfo_.FullName();
                            break;
                        }
                    }
                    prevapsmode = (int)APSMODE_TYPE.APS_TAC;
                    break;

                // Test mode changes only timing and vibration fields. AGC and IR settings stay as
                // the previous mode left them.
                case (int)APSMODE_TYPE.APS_TEST:
                    hidden_in_mode_test_.ForEach(a => a.Visible = false);
                    var conf_test = GetConfiguration_();
                    // test_init is set in the first branch, so fixed values are used once and
                    // stest supplies them on every later Test visit.
                    if (!test_init)
                    {
                        conf_test.ExtendedPressTime_ms = 1000;
                        conf_test.LocatorInterval_ms = 1000;
                        conf_test.WalkTimeout_ms = 7000;
                        conf_test.WalkAudioDelay_ms = 0;
                        conf_test.FDWAudioDelay_ms = 0;
                        conf_test.VibPulseTime_ms = 0;
                        conf_test.VIBIntensity_pct = 60;
                        test_init = true;
                    }
                    else
                    {
                        conf_test.ExtendedPressTime_ms = stest.ExtendedPressTime_ms;
                        conf_test.LocatorInterval_ms = stest.LocatorInterval_ms;
                        conf_test.WalkTimeout_ms = stest.WalkTimeout_ms;
                        conf_test.WalkAudioDelay_ms = stest.WalkAudioDelay_ms;
                        conf_test.FDWAudioDelay_ms = stest.FDWAudioDelay_ms;
                        conf_test.VibPulseTime_ms = stest.VibPulseTime_ms;
                        conf_test.VIBIntensity_pct = stest.VIBIntensity_pct;
                    }
                    ApplyConfiguration_(conf_test);
                    // Only the locator slot is filled here. The Test block after the switch
                    // removes the other message slots that an earlier mode may have left.
                    foreach (var file in Directory.GetFiles(DIRECTORY_MESSAGE_LOCATOR, "*"))
                    {
                        var finfo_ = new FileInfo_FileName(file);
                        if (string.Equals(finfo_.Name(), "Tone_880Hz_100ms_quiet.opus", StringComparison.OrdinalIgnoreCase))
                        {
                            audiofiless_["Locator"] = finfo_.FullName();
                            break;
                        }
                    }
                    prevapsmode = (int)APSMODE_TYPE.APS_TEST;
                    break;
                    
            }

            // Runs for every mode after the switch, so each file combobox is rebuilt from its
            // directory before the "No file" selections below. The extended press combobox reads
            // the location directory and corresponds to the "Location" key in audiofiless_.
            UpdateFileList_(comboBoxLocator, DIRECTORY_MESSAGE_LOCATOR);
            UpdateFileList_(comboBoxAck, DIRECTORY_MESSAGE_ACK);
            UpdateFileList_(comboBoxExtendedPress, DIRECTORY_MESSAGE_LOCATION);
            UpdateFileList_(comboBoxWalk, DIRECTORY_MESSAGE_WALK);
            UpdateFileList_(comboBoxClearance, DIRECTORY_MESSAGE_CLEARANCE);
            UpdateFileList_(comboBoxCountdown, DIRECTORY_MESSAGE_COUNTDOWN);
            // Writes 350, or 1000 for RRFB, every time the mode is applied, overwriting any value
            // the user entered earlier.
            numericUpDownConflictResolution.Value = ConflictResolution;

            // These selections run after the UpdateFileList_ calls, so they replace whatever those
            // calls left selected. The locator combobox is left alone in Test mode.
            if (comboBoxMode.SelectedIndex == (int)APSMODE_TYPE.APS_TEST)
            {
                // FindString returns the first item that starts with "No file", ignoring case, or
                // -1 if none does. In that case the assignment clears the selection.
                int idx = comboBoxAck.FindString("No file");
                comboBoxAck.SelectedIndex = idx;
                idx = comboBoxClearance.FindString("No file");
                comboBoxClearance.SelectedIndex = idx;
                idx = comboBoxWalk.FindString("No file");
                comboBoxWalk.SelectedIndex = idx;
                idx = comboBoxCountdown.FindString("No file");
                comboBoxCountdown.SelectedIndex = idx;
                idx = comboBoxExtendedPress.FindString("No file");
                comboBoxExtendedPress.SelectedIndex = idx;
                
                // Test mode removes the acknowledgement, location, walk, clearance and countdown
                // slots and keeps the locator slot.
                if (audiofiless_.ContainsKey("Acknowledgement"))
                {
                    audiofiless_.Remove("Acknowledgement");
                }
                if (audiofiless_.ContainsKey("Location"))
                {
                    audiofiless_.Remove("Location");
                }
                if (audiofiless_.ContainsKey("Walk"))
                {
                    audiofiless_.Remove("Walk");
                }
                if (audiofiless_.ContainsKey("Clearance"))
                {
                    audiofiless_.Remove("Clearance");
                }
                if (audiofiless_.ContainsKey("Countdown"))
                {
                    audiofiless_.Remove("Countdown");
                }
            }

            // OFF blanks every file combobox except acknowledgement, which keeps DeeDa.opus, and
            // removes the matching slots.
            if (comboBoxMode.SelectedIndex == (int)APSMODE_TYPE.APS_OFF)
            {
                int idx = comboBoxLocator.FindString("No file");
                comboBoxLocator.SelectedIndex = idx;
                idx = comboBoxClearance.FindString("No file");
                comboBoxClearance.SelectedIndex = idx;
                idx = comboBoxWalk.FindString("No file");
                comboBoxWalk.SelectedIndex = idx;
                idx = comboBoxCountdown.FindString("No file");
                comboBoxCountdown.SelectedIndex = idx;
                idx = comboBoxExtendedPress.FindString("No file");
                comboBoxExtendedPress.SelectedIndex = idx;
                // Removing an absent key is skipped by ContainsKey, so these lines do nothing for
                // slots this mode never filled.
                if (audiofiless_.ContainsKey("Locator"))
                {
                    audiofiless_.Remove("Locator");
                }
                if (audiofiless_.ContainsKey("Location"))
                {
                    audiofiless_.Remove("Location");
                }
                if (audiofiless_.ContainsKey("Walk"))
                {
                    audiofiless_.Remove("Walk");
                }
                if (audiofiless_.ContainsKey("Clearance"))
                {
                    audiofiless_.Remove("Clearance");
                }
                if (audiofiless_.ContainsKey("Countdown"))
                {
                    audiofiless_.Remove("Countdown");
                }
            }

            // Reset locator, location, acknowledgement and countdown comboboxes to "No file" if BEACON mode.
            if (comboBoxMode.SelectedIndex == (int)APSMODE_TYPE.APS_BEACON)
            {
                // Walk and Clearance are left alone, matching the two files chosen in the BEACON
                // case.
                int idx = comboBoxLocator.FindString("No file");
                comboBoxLocator.SelectedIndex = idx;
                idx = comboBoxExtendedPress.FindString("No file");
                comboBoxExtendedPress.SelectedIndex = idx;
                idx = comboBoxAck.FindString("No file");
                comboBoxAck.SelectedIndex = idx;
                idx = comboBoxCountdown.FindString("No file");
                comboBoxCountdown.SelectedIndex = idx;
                if (audiofiless_.ContainsKey("Locator"))
                {
                    audiofiless_.Remove("Locator");
                }
                if (audiofiless_.ContainsKey("Location"))
                {
                    audiofiless_.Remove("Location");
                }
                if (audiofiless_.ContainsKey("Acknowledgement"))
                {
                    audiofiless_.Remove("Acknowledgement");
                }
                if (audiofiless_.ContainsKey("Countdown"))
                {
                    audiofiless_.Remove("Countdown");
                }
            }

            // Reset combobox for countdown mode to "none" selected if MUTCD mode.
            if (comboBoxMode.SelectedIndex == (int)APSMODE_TYPE.APS_MUTCD)
            {
                // MUTCD keeps its five other slots. Only the countdown combobox and entry are
                // blanked.
                int idx = comboBoxCountdown.FindString("No file");
                comboBoxCountdown.SelectedIndex = idx;
                if (audiofiless_.ContainsKey("Countdown"))
                {
                    audiofiless_.Remove("Countdown");
                }
            }

            // Reset clearance and countdown comboboxes to "No file" if TAC mode.
            if (comboBoxMode.SelectedIndex == (int)APSMODE_TYPE.APS_TAC)
            {
                // Locator, acknowledgement, location and walk keep the TAC files chosen in the
                // switch.
                int idx = comboBoxClearance.FindString("No file");
                comboBoxClearance.SelectedIndex = idx;
                idx = comboBoxCountdown.FindString("No file");
                comboBoxCountdown.SelectedIndex = idx;
                if (audiofiless_.ContainsKey("Clearance"))
                {
                    audiofiless_.Remove("Clearance");
                }
                if (audiofiless_.ContainsKey("Countdown"))
                {
                    audiofiless_.Remove("Countdown");
                }
            }

            // Reset clearance and countdown comboboxes to "No file" if RRFB mode.
            if (comboBoxMode.SelectedIndex == (int)APSMODE_TYPE.APS_RRFB)
            {
                // RRFB keeps acknowledgement, location and walk, plus any locator entry already
                // present.
                int idx = comboBoxClearance.FindString("No file");
                comboBoxClearance.SelectedIndex = idx;
                idx = comboBoxCountdown.FindString("No file");
                comboBoxCountdown.SelectedIndex = idx;
                if (audiofiless_.ContainsKey("Clearance"))
                {
                    audiofiless_.Remove("Clearance");
                }
                if (audiofiless_.ContainsKey("Countdown"))
                {
                    audiofiless_.Remove("Countdown");
                }
            }
        }
    }
}
