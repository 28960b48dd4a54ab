/*
 * When the mode selection changes, this handler copies the values in the form's controls into the
 * settings object of the previously selected mode, then refreshes the form for the new mode. The
 * same controls (press time, walk timeout, day AGC, IR settings) feed several mode objects, so the
 * copy runs before APSModeSetActiveItems is called. Saving depends on loadapsmode and on a
 * per-mode init flag. The isfromloadprofile flag skips the refresh for one call and is then
 * cleared.
 */
using System;
using System.Windows.Forms;
using AGPSII;
using AGPS;
using AGPSIIProgram;
using System.IO.Compression;

namespace AGPSIIUtility
{
	public partial class AGPSIIUtitlity : Form
	{
		/// <summary>
		/// Runs for every selection change, including ones triggered from code. Which object is
		/// written depends on prevapsmode, not on the newly selected index.
		/// </summary>
		private void comboBoxMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			// When loadapsmode is false, no mode object is written and only the refresh step at
			// the end can run.
			if (loadapsmode)
			{
				// prevapsmode is an int compared against the APSMODE_TYPE values. A value matching
				// no case stores nothing.
				switch (prevapsmode)
				{
				case (int)APSMODE_TYPE.APS_BEACON:
					// An uninitialised beacon object is left untouched. Breaking early here has
					// the same effect as the guarded blocks in the other cases.
					if (!beacon_init)
					{
						break;
					}
					// Millisecond controls are copied as they are. The (int) cast on the decimal
					// Value drops any fraction.
					sbeacon.ExtendedPressTime_ms = (int)numericUpDownEPTime.Value;
					sbeacon.FDWAudioDelay_ms = (int)numericUpDownFDWAudioDelay.Value;
					sbeacon.WalkAudioDelay_ms = (int)numericUpDownWalkAudioDelay.Value;
					// The walk timeout control holds seconds, so it is scaled to milliseconds; for
					// example, 30 becomes 30000.
					sbeacon.WalkTimeout_ms = (int)numericUpDownWalkTimeout.Value * 1000;
					// Each AGC set is copied field by field: A, B, Max and Min.
					sbeacon.DayLocatorAGC.A = volumeControlDayLocator.A;
					sbeacon.DayLocatorAGC.B = volumeControlDayLocator.B;
					sbeacon.DayLocatorAGC.Max = volumeControlDayLocator.Max;
					sbeacon.DayLocatorAGC.Min = volumeControlDayLocator.Min;
					sbeacon.DayNonLocatorAGC.A = volumeControlDayNonLocator.A;
					sbeacon.DayNonLocatorAGC.B = volumeControlDayNonLocator.B;
					sbeacon.DayNonLocatorAGC.Max = volumeControlDayNonLocator.Max;
					sbeacon.DayNonLocatorAGC.Min = volumeControlDayNonLocator.Min;
					break;
				case (int)APSMODE_TYPE.APS_OFF:
					// Off mode keeps only the two day AGC sets. Its timing, vibration and IR
					// controls are not read.
					if (off_init)
					{
						soff.DayLocatorAGC.A = volumeControlDayLocator.A;
						soff.DayLocatorAGC.B = volumeControlDayLocator.B;
						soff.DayLocatorAGC.Max = volumeControlDayLocator.Max;
						soff.DayLocatorAGC.Min = volumeControlDayLocator.Min;
						soff.DayNonLocatorAGC.A = volumeControlDayNonLocator.A;
						soff.DayNonLocatorAGC.B = volumeControlDayNonLocator.B;
						soff.DayNonLocatorAGC.Max = volumeControlDayNonLocator.Max;
						soff.DayNonLocatorAGC.Min = volumeControlDayNonLocator.Min;
					}
					break;
				case (int)APSMODE_TYPE.APS_MUTCD:
					if (mutcd_init)
					{
						smutcd.ExtendedPressTime_ms = (int)numericUpDownEPTime.Value;
						// The locator period control is in seconds; for example, 2 becomes
						// LocatorInterval_ms 2000.
						smutcd.LocatorInterval_ms = (int)numericUpDownLocatorPeriod.Value * 1000;
						smutcd.WalkTimeout_ms = (int)numericUpDownWalkTimeout.Value * 1000;
						smutcd.AckRepeatTime_ms = (int)numericUpDownAckRepeatTime.Value;
						smutcd.VIBIntensity_pct = (int)numericUpDownVIBIntensity.Value;
						smutcd.VibPulseTime_ms = (int)numericUpDownVibPulseTime.Value;
						// Checkbox states are stored as ints, with 1 for checked and 0 for
						// unchecked.
						smutcd.Recall = (checkBoxrecall.Checked ? 1 : 0);
						smutcd.SyncCall = (checkBoxSyncCall.Checked ? 1 : 0);
						smutcd.epcf = (checkBoxEpcf.Checked ? 1 : 0);
						smutcd.epaps = (checkBoxepaps.Checked ? 1 : 0);
						smutcd.vto = (checkBoxVto.Checked ? 1 : 0);
						smutcd.agcw = (AGCW.Checked ? 1 : 0);
						smutcd.FreshWalk = (checkBoxfreshwalk.Checked ? 1 : 0);
						smutcd.DayLocatorAGC.A = volumeControlDayLocator.A;
						smutcd.DayLocatorAGC.B = volumeControlDayLocator.B;
						smutcd.DayLocatorAGC.Max = volumeControlDayLocator.Max;
						smutcd.DayLocatorAGC.Min = volumeControlDayLocator.Min;
						smutcd.DayNonLocatorAGC.A = volumeControlDayNonLocator.A;
						smutcd.DayNonLocatorAGC.B = volumeControlDayNonLocator.B;
						smutcd.DayNonLocatorAGC.Max = volumeControlDayNonLocator.Max;
						smutcd.DayNonLocatorAGC.Min = volumeControlDayNonLocator.Min;
						// Of all the cases, only MUTCD also stores the walk and FDW message AGC
						// sets.
						smutcd.WalkMsgAGC.A = WalkVolumeControl.A;
						smutcd.WalkMsgAGC.B = WalkVolumeControl.B;
						smutcd.WalkMsgAGC.Max = WalkVolumeControl.Max;
						smutcd.WalkMsgAGC.Min = WalkVolumeControl.Min;
						smutcd.FDWMsgAGC.A = FDWVolumeControl.A;
						smutcd.FDWMsgAGC.B = FDWVolumeControl.B;
						smutcd.FDWMsgAGC.Max = FDWVolumeControl.Max;
						smutcd.FDWMsgAGC.Min = FDWVolumeControl.Min;
						// The IR settings come from the same controls as the RRFB and TAC cases.
						// Sensitivity is taken from the bar's int Value without a cast, and each
						// detect flag is stored as 1 or 0.
						smutcd.irconfig.offset = (int)numericUpDownoffset.Value;
						smutcd.irconfig.slopeInv = (int)numericUpDownslope.Value;
						smutcd.irconfig.delay = (int)numericUpDownDelay.Value;
						smutcd.irconfig.sensitivity = IRSensitivityBar.Value;
						smutcd.irconfig.detect1 = (detect1.Checked ? 1 : 0);
						smutcd.irconfig.detect2 = (detect2.Checked ? 1 : 0);
						smutcd.irconfig.detect3 = (detect3.Checked ? 1 : 0);
						smutcd.irconfig.iron = (int)IRontime.Value;
						smutcd.irconfig.iroff = (int)IRofftime.Value;
					}
					break;
				// RRFB stores WalkAudioDelay, but not AckRepeatTime, Recall, FreshWalk or the
				// message AGC sets.
				case (int)APSMODE_TYPE.APS_RRFB:
					if (rrfb_init)
					{
						srrfb.ExtendedPressTime_ms = (int)numericUpDownEPTime.Value;
						srrfb.LocatorInterval_ms = (int)numericUpDownLocatorPeriod.Value * 1000;
						srrfb.WalkTimeout_ms = (int)numericUpDownWalkTimeout.Value * 1000;
						srrfb.WalkAudioDelay_ms = (int)numericUpDownWalkAudioDelay.Value;
						srrfb.VIBIntensity_pct = (int)numericUpDownVIBIntensity.Value;
						srrfb.VibPulseTime_ms = (int)numericUpDownVibPulseTime.Value;
						srrfb.SyncCall = (checkBoxSyncCall.Checked ? 1 : 0);
						srrfb.DayLocatorAGC.A = volumeControlDayLocator.A;
						srrfb.DayLocatorAGC.B = volumeControlDayLocator.B;
						srrfb.DayLocatorAGC.Max = volumeControlDayLocator.Max;
						srrfb.DayLocatorAGC.Min = volumeControlDayLocator.Min;
						srrfb.DayNonLocatorAGC.A = volumeControlDayNonLocator.A;
						srrfb.DayNonLocatorAGC.B = volumeControlDayNonLocator.B;
						srrfb.DayNonLocatorAGC.Max = volumeControlDayNonLocator.Max;
						srrfb.DayNonLocatorAGC.Min = volumeControlDayNonLocator.Min;
						srrfb.irconfig.offset = (int)numericUpDownoffset.Value;
						srrfb.irconfig.slopeInv = (int)numericUpDownslope.Value;
						srrfb.irconfig.delay = (int)numericUpDownDelay.Value;
						srrfb.irconfig.sensitivity = IRSensitivityBar.Value;
						srrfb.irconfig.detect1 = (detect1.Checked ? 1 : 0);
						srrfb.irconfig.detect2 = (detect2.Checked ? 1 : 0);
						srrfb.irconfig.detect3 = (detect3.Checked ? 1 : 0);
						srrfb.irconfig.iron = (int)IRontime.Value;
						srrfb.irconfig.iroff = (int)IRofftime.Value;
					}
					break;
				// TAC stores AckRepeatTime and FreshWalk like MUTCD, but not Recall, epcf, epaps,
				// vto, agcw or the message AGC sets.
				case (int)APSMODE_TYPE.APS_TAC:
					if (tac_init)
					{
						stac.ExtendedPressTime_ms = (int)numericUpDownEPTime.Value;
						stac.LocatorInterval_ms = (int)numericUpDownLocatorPeriod.Value * 1000;
						stac.WalkTimeout_ms = (int)numericUpDownWalkTimeout.Value * 1000;
						stac.AckRepeatTime_ms = (int)numericUpDownAckRepeatTime.Value;
						stac.VIBIntensity_pct = (int)numericUpDownVIBIntensity.Value;
						stac.VibPulseTime_ms = (int)numericUpDownVibPulseTime.Value;
						stac.FreshWalk = (checkBoxfreshwalk.Checked ? 1 : 0);
						stac.SyncCall = (checkBoxSyncCall.Checked ? 1 : 0);
						stac.DayLocatorAGC.A = volumeControlDayLocator.A;
						stac.DayLocatorAGC.B = volumeControlDayLocator.B;
						stac.DayLocatorAGC.Max = volumeControlDayLocator.Max;
						stac.DayLocatorAGC.Min = volumeControlDayLocator.Min;
						stac.DayNonLocatorAGC.A = volumeControlDayNonLocator.A;
						stac.DayNonLocatorAGC.B = volumeControlDayNonLocator.B;
						stac.DayNonLocatorAGC.Max = volumeControlDayNonLocator.Max;
						stac.DayNonLocatorAGC.Min = volumeControlDayNonLocator.Min;
						stac.irconfig.offset = (int)numericUpDownoffset.Value;
						stac.irconfig.slopeInv = (int)numericUpDownslope.Value;
						stac.irconfig.delay = (int)numericUpDownDelay.Value;
						stac.irconfig.sensitivity = IRSensitivityBar.Value;
						stac.irconfig.detect1 = (detect1.Checked ? 1 : 0);
						stac.irconfig.detect2 = (detect2.Checked ? 1 : 0);
						stac.irconfig.detect3 = (detect3.Checked ? 1 : 0);
						stac.irconfig.iron = (int)IRontime.Value;
						stac.irconfig.iroff = (int)IRofftime.Value;
					}
					break;
				// Test mode stores only timing and vibration values; its AGC and IR settings are
				// not read from the form.
				case (int)APSMODE_TYPE.APS_TEST:
					if (test_init)
					{
						stest.ExtendedPressTime_ms = (int)numericUpDownEPTime.Value;
						stest.LocatorInterval_ms = (int)numericUpDownLocatorPeriod.Value * 1000;
						stest.WalkTimeout_ms = (int)numericUpDownWalkTimeout.Value * 1000;
						stest.WalkAudioDelay_ms = (int)numericUpDownWalkAudioDelay.Value;
						stest.FDWAudioDelay_ms = (int)numericUpDownFDWAudioDelay.Value;
						stest.VIBIntensity_pct = (int)numericUpDownVIBIntensity.Value;
						stest.VibPulseTime_ms = (int)numericUpDownVibPulseTime.Value;
					}
					break;
				}
			}
			// After a profile load, the refresh is skipped once, so APSModeSetActiveItems does not
			// run for that selection change.
			if (!isfromloadprofile)
			{
				APSModeSetActiveItems();
			}
			else
			{
				// Clearing the flag makes the next selection change refresh the controls again.
				isfromloadprofile = false;
			}
		}
	}
}
