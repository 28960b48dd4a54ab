/*
 * Copies a device configuration both ways between this settings form and a Configuration object.
 * GetConfiguration_ reads the form's controls and the day-schedule values held by CalenderVolumes
 * into a new Configuration. ApplyConfiguration_ writes a Configuration back into the same controls
 * and CalenderVolumes values. GetAGC and ApplyAGCConfig_ copy the four AGC values (A, B, Min, Max)
 * between a volume control and an AGC object in opposite directions. Unit conversions are mirrored
 * between the two directions: seconds on screen become milliseconds stored, and hour/minute pairs
 * become minutes since midnight, so a change to one side must be matched on the other.
 */
using System;
using System.Windows.Forms;
using AGPSII;
using AGPSIIProgram;
using AGPSIIUtility;

namespace AGPSIIUtility
{
	public partial class AGPSIIUtitlity:Form
	{
		
		/// <summary>
		/// Builds a fresh Configuration from the current state of the form. It reads values only;
		/// no control is changed. Each field is filled in the same group order that
		/// ApplyConfiguration_ uses to write it back, which makes the pair easy to compare when a
		/// setting is added.
		/// </summary>
		private Configuration GetConfiguration_()
		{
			var cfg = new Configuration();
			
			// SelectedValue is unboxed straight to the enum. The combo boxes must therefore be
			// bound so that each item's value is an APSMode or FDWMode. An item must also be
			// selected, because unboxing a null SelectedValue throws instead of yielding a
			// default.
			cfg.Mode = (Configuration.APSMode)this.comboBoxMode.SelectedValue;
			cfg.fdwMode = (Configuration.FDWMode)this.comboBoxClearanceMode.SelectedValue;
			// NumericUpDown.Value is a decimal, and the int cast drops any fraction toward zero.
			// For example, 12.7 becomes 12. The controls are expected to hold whole numbers.
			cfg.PPBDebounceTime_ms = (int)this.numericUpDownButtonDebounceTime.Value;
			cfg.MinimumClosureTime_ms = (int)this.numericUpDownMinClosure.Value;
			cfg.ConflictResolutionTime_ms = (int)this.numericUpDownConflictResolution.Value;
			cfg.StateDebounceTime_ms = (int)this.numericUpDownStateDebounce.Value;
			cfg.MinimumSyncTime_ms = (int)this.numericUpDownMinSyncTime.Value;
			cfg.MaximumSyncTime_ms = (int)this.numericUpDownMaxSyncTime.Value;
			
			cfg.IRTimeout_ms = (int)this.numericUpDownDelay.Value;
			cfg.IRSlope = (int)this.numericUpDownslope.Value;
			cfg.IRDutyOffset = (int)this.numericUpDownoffset.Value;
			cfg.IROnTime_ms = (int)this.IRontime.Value;
			cfg.IROffTime_ms = (int)this.IRofftime.Value;
			
			// Flags are stored as 1 or 0 integers rather than bools. ApplyConfiguration_ turns
			// them back with Convert.ToBoolean, which reads any non-zero value as true.
			cfg.detect1 = (detect1.Checked) ? 1 : 0;
			cfg.detect2 = (detect2.Checked) ? 1 : 0;
			cfg.detect3 = (detect3.Checked) ? 1 : 0;
			cfg.sensitivity = this.IRSensitivityBar.Value;
			
			// These two controls show whole seconds while the configuration holds milliseconds. A
			// walk timeout of 7 is stored as 7000. The reverse step in ApplyConfiguration_ divides
			// by 1000.
			cfg.WalkTimeout_ms = (int)this.numericUpDownWalkTimeout.Value * 1000;
			cfg.LocatorInterval_ms = (int)this.numericUpDownLocatorPeriod.Value * 1000;
			cfg.ExtendedPressTime_ms = (int)numericUpDownEPTime.Value;
			cfg.VIBIntensity_pct = (int)numericUpDownVIBIntensity.Value;
			cfg.WalkAudioDelay_ms = (int)numericUpDownWalkAudioDelay.Value;
			cfg.FDWAudioDelay_ms = (int)numericUpDownFDWAudioDelay.Value;
			cfg.AckRepeatTime_ms = (int)numericUpDownAckRepeatTime.Value;
			cfg.VibPulseTime_ms = (int)numericUpDownVibPulseTime.Value;
			
			cfg.SyncCall = (checkBoxSyncCall.Checked)?1:0;
			cfg.FreshWalk = (checkBoxfreshwalk.Checked)?1:0;			
			cfg.Recall = (checkBoxrecall.Checked)?1:0;
			cfg.epcf = (checkBoxEpcf.Checked)?1:0;
			cfg.epaps = (checkBoxepaps.Checked)?1:0;
			cfg.vto = (checkBoxVto.Checked)?1:0;
			cfg.agcw = (AGCW.Checked)?1:0;
			cfg.logging = (checkBoxLog.Checked)?1:0;
			cfg.wir = (checkBoxWIR.Checked)?1:0;
			
			cfg.daylightsavingenable = (daylightsavingenable.Checked)?1:0;
			cfg.NightModeEnabled = (checkBoxNightMode.Checked)?1:0;
			// Night mode times are packed as minutes since midnight. For example, 22:30 gives
			// 22*60+30 = 1350. ApplyConfiguration_ unpacks them with / 60 and % 60.
			cfg.NightModeStart = (int)(numericUpDownNMStartHour.Value * 60 + numericUpDownNMStartMinute.Value);
			cfg.NightModeEnd = (int)(numericUpDownNMEndHour.Value * 60 + numericUpDownNMEndMinute.Value);

			// The track bar position is cast directly to AGCSpeed with no range check. The bar's
			// range and the enum's values have to stay aligned.
			cfg.agcSpeed = (Configuration.AGCSpeed)(this.trackBarAGCSensitivity.Value);
			// Fills the AGC objects that cfg already holds rather than assigning new ones. These
			// objects must therefore exist as soon as new Configuration() returns.
			GetAGC(cfg.DayLocatorAGC, this.volumeControlDayLocator);
			GetAGC(cfg.DayNonLocatorAGC, this.volumeControlDayNonLocator);
			GetAGC(cfg.NightLocatorAGC, this.volumeControlNightLocator);
			GetAGC(cfg.NightNonLocatorAGC, this.volumeControlNightNonLocator);
			GetAGC(cfg.WalkMsgAGC, this.WalkVolumeControl);
			GetAGC(cfg.FDWMsgAGC, this.FDWVolumeControl);
			
			cfg.Location     = this.textBoxLocation.Text;
			cfg.Intersection = this.textBoxIntersection.Text;
			cfg.OrderInfo   = this.textBoxCCNum.Text;
			
			// The calendar settings come from CalenderVolumes, not from any control on this form.
			// They hold whatever ApplyConfiguration_ or the calendar dialog last stored there.
			cfg.MonModeEnabled = CalenderVolumes.MonModeEnabled;
			cfg.TueModeEnabled = CalenderVolumes.TueModeEnabled;
			cfg.WedModeEnabled = CalenderVolumes.WedModeEnabled;
			cfg.ThurModeEnabled = CalenderVolumes.ThurModeEnabled;
			cfg.FriModeEnabled = CalenderVolumes.FriModeEnabled;
			cfg.SatModeEnabled = CalenderVolumes.SatModeEnabled;
			cfg.SunModeEnabled = CalenderVolumes.SunModeEnabled;
			cfg.EvryModeEnabled = CalenderVolumes.EvryModeEnabled;
			
			// Each weekday block copies a start value, an end value and two AGC sets (locator and
			// non-locator). It follows the same pattern as the matching block in
			// ApplyConfiguration_.
			cfg.MonModeStart = CalenderVolumes.MonModeStart;
			cfg.MonModeEnd = CalenderVolumes.MonModeEnd;
			cfg.MondayLocatorAGC.A = CalenderVolumes.MondayLocatorAGC_A;
			cfg.MondayLocatorAGC.B = CalenderVolumes.MondayLocatorAGC_B;
			cfg.MondayLocatorAGC.Min = CalenderVolumes.MondayLocatorAGC_Min;
			cfg.MondayLocatorAGC.Max = CalenderVolumes.MondayLocatorAGC_Max;
			cfg.MondayNonLocatorAGC.A = CalenderVolumes.MondayNonLocatorAGC_A;
			cfg.MondayNonLocatorAGC.B = CalenderVolumes.MondayNonLocatorAGC_B;
			cfg.MondayNonLocatorAGC.Min = CalenderVolumes.MondayNonLocatorAGC_Min;
			cfg.MondayNonLocatorAGC.Max = CalenderVolumes.MondayNonLocatorAGC_Max;
			
			cfg.TueModeStart = CalenderVolumes.TueModeStart;
			cfg.TueModeEnd = CalenderVolumes.TueModeEnd;
			cfg.TuesdayLocatorAGC.A = CalenderVolumes.TuesdayLocatorAGC_A;
			cfg.TuesdayLocatorAGC.B = CalenderVolumes.TuesdayLocatorAGC_B;
			cfg.TuesdayLocatorAGC.Min = CalenderVolumes.TuesdayLocatorAGC_Min;
			cfg.TuesdayLocatorAGC.Max = CalenderVolumes.TuesdayLocatorAGC_Max;
			cfg.TuesdayNonLocatorAGC.A = CalenderVolumes.TuesdayNonLocatorAGC_A;
			cfg.TuesdayNonLocatorAGC.B = CalenderVolumes.TuesdayNonLocatorAGC_B;
			cfg.TuesdayNonLocatorAGC.Min = CalenderVolumes.TuesdayNonLocatorAGC_Min;
			cfg.TuesdayNonLocatorAGC.Max = CalenderVolumes.TuesdayNonLocatorAGC_Max;
			
			cfg.WedModeStart = CalenderVolumes.WedModeStart;
			cfg.WedModeEnd = CalenderVolumes.WedModeEnd;
			cfg.WednesdayLocatorAGC.A = CalenderVolumes.WednesdayLocatorAGC_A;
			cfg.WednesdayLocatorAGC.B = CalenderVolumes.WednesdayLocatorAGC_B;
			cfg.WednesdayLocatorAGC.Min = CalenderVolumes.WednesdayLocatorAGC_Min;
			cfg.WednesdayLocatorAGC.Max = CalenderVolumes.WednesdayLocatorAGC_Max;
			cfg.WednesdayNonLocatorAGC.A = CalenderVolumes.WednesdayNonLocatorAGC_A;
			cfg.WednesdayNonLocatorAGC.B = CalenderVolumes.WednesdayNonLocatorAGC_B;
			cfg.WednesdayNonLocatorAGC.Min = CalenderVolumes.WednesdayNonLocatorAGC_Min;
			cfg.WednesdayNonLocatorAGC.Max = CalenderVolumes.WednesdayNonLocatorAGC_Max;
			
			cfg.ThurModeStart = CalenderVolumes.ThurModeStart;
			cfg.ThurModeEnd = CalenderVolumes.ThurModeEnd;
			cfg.ThursdayLocatorAGC.A = CalenderVolumes.ThursdayLocatorAGC_A;
			cfg.ThursdayLocatorAGC.B = CalenderVolumes.ThursdayLocatorAGC_B;
			cfg.ThursdayLocatorAGC.Min = CalenderVolumes.ThursdayLocatorAGC_Min;
			cfg.ThursdayLocatorAGC.Max = CalenderVolumes.ThursdayLocatorAGC_Max;
			cfg.ThursdayNonLocatorAGC.A = CalenderVolumes.ThursdayNonLocatorAGC_A;
			cfg.ThursdayNonLocatorAGC.B = CalenderVolumes.ThursdayNonLocatorAGC_B;
			cfg.ThursdayNonLocatorAGC.Min = CalenderVolumes.ThursdayNonLocatorAGC_Min;
			cfg.ThursdayNonLocatorAGC.Max = CalenderVolumes.ThursdayNonLocatorAGC_Max;
			
			cfg.FriModeStart = CalenderVolumes.FriModeStart;
			cfg.FriModeEnd = CalenderVolumes.FriModeEnd;
			cfg.FridayLocatorAGC.A = CalenderVolumes.FridayLocatorAGC_A;
			cfg.FridayLocatorAGC.B = CalenderVolumes.FridayLocatorAGC_B;
			cfg.FridayLocatorAGC.Min = CalenderVolumes.FridayLocatorAGC_Min;
			cfg.FridayLocatorAGC.Max = CalenderVolumes.FridayLocatorAGC_Max;
			cfg.FridayNonLocatorAGC.A = CalenderVolumes.FridayNonLocatorAGC_A;
			cfg.FridayNonLocatorAGC.B = CalenderVolumes.FridayNonLocatorAGC_B;
			cfg.FridayNonLocatorAGC.Min = CalenderVolumes.FridayNonLocatorAGC_Min;
			cfg.FridayNonLocatorAGC.Max = CalenderVolumes.FridayNonLocatorAGC_Max;
			
			cfg.SatModeStart = CalenderVolumes.SatModeStart;
			cfg.SatModeEnd = CalenderVolumes.SatModeEnd;
			cfg.SaturdayLocatorAGC.A = CalenderVolumes.SaturdayLocatorAGC_A;
			cfg.SaturdayLocatorAGC.B = CalenderVolumes.SaturdayLocatorAGC_B;
			cfg.SaturdayLocatorAGC.Min = CalenderVolumes.SaturdayLocatorAGC_Min;
			cfg.SaturdayLocatorAGC.Max = CalenderVolumes.SaturdayLocatorAGC_Max;
			cfg.SaturdayNonLocatorAGC.A = CalenderVolumes.SaturdayNonLocatorAGC_A;
			cfg.SaturdayNonLocatorAGC.B = CalenderVolumes.SaturdayNonLocatorAGC_B;
			cfg.SaturdayNonLocatorAGC.Min = CalenderVolumes.SaturdayNonLocatorAGC_Min;
			cfg.SaturdayNonLocatorAGC.Max = CalenderVolumes.SaturdayNonLocatorAGC_Max;
			
			cfg.SunModeStart = CalenderVolumes.SunModeStart;
			cfg.SunModeEnd = CalenderVolumes.SunModeEnd;
			cfg.SundayLocatorAGC.A = CalenderVolumes.SundayLocatorAGC_A;
			cfg.SundayLocatorAGC.B = CalenderVolumes.SundayLocatorAGC_B;
			cfg.SundayLocatorAGC.Min = CalenderVolumes.SundayLocatorAGC_Min;
			cfg.SundayLocatorAGC.Max = CalenderVolumes.SundayLocatorAGC_Max;
			cfg.SundayNonLocatorAGC.A = CalenderVolumes.SundayNonLocatorAGC_A;
			cfg.SundayNonLocatorAGC.B = CalenderVolumes.SundayNonLocatorAGC_B;
			cfg.SundayNonLocatorAGC.Min = CalenderVolumes.SundayNonLocatorAGC_Min;
			cfg.SundayNonLocatorAGC.Max = CalenderVolumes.SundayNonLocatorAGC_Max;
			
			cfg.EvryModeStart = CalenderVolumes.EvryModeStart;
			cfg.EvryModeEnd = CalenderVolumes.EvryModeEnd;
			// The off value sits between the everyday times and the everyday AGC sets. It is
			// copied here and in ApplyConfiguration_ at the same point.
			cfg.off = CalenderVolumes.off;
			
			cfg.EverydayLocatorAGC.A = CalenderVolumes.EverydayLocatorAGC_A;
			cfg.EverydayLocatorAGC.B = CalenderVolumes.EverydayLocatorAGC_B;
			cfg.EverydayLocatorAGC.Min = CalenderVolumes.EverydayLocatorAGC_Min;
			cfg.EverydayLocatorAGC.Max = CalenderVolumes.EverydayLocatorAGC_Max;
			cfg.EverydayNonLocatorAGC.A = CalenderVolumes.EverydayNonLocatorAGC_A;
			cfg.EverydayNonLocatorAGC.B = CalenderVolumes.EverydayNonLocatorAGC_B;
			cfg.EverydayNonLocatorAGC.Min = CalenderVolumes.EverydayNonLocatorAGC_Min;
			cfg.EverydayNonLocatorAGC.Max = CalenderVolumes.EverydayNonLocatorAGC_Max;

			
			return cfg;
		}

		/// <summary>
		/// Copies a volume control's four AGC values into an existing AGC object. It is the inverse
		/// of ApplyAGCConfig_.
		/// </summary>
		private void GetAGC(Configuration.AGC agc, AGPS.VolumeControl vc)
		{
			agc.A = vc.A;
			agc.B = vc.B;
			agc.Min = vc.Min;
			agc.Max = vc.Max;
		}
		
		/// <summary>
		/// Loads a Configuration into the form and into the CalenderVolumes values. Setting a
		/// NumericUpDown or TrackBar value outside its Minimum..Maximum range throws
		/// ArgumentOutOfRangeException. If that happens, the method stops partway, and the controls
		/// earlier in the sequence keep their new values while later ones keep their old values.
		/// </summary>
		private void ApplyConfiguration_(Configuration cfg)
		{
			// The combo boxes are matched by display text against the enum name. If no item text
			// equals the name, FindStringExact returns -1 and the selection is cleared.
			// GetConfiguration_ would then have a null SelectedValue to unbox.
			this.comboBoxMode.SelectedIndex = this.comboBoxMode.FindStringExact(cfg.Mode.ToString());
			this.comboBoxClearanceMode.SelectedIndex = this.comboBoxClearanceMode.FindStringExact(cfg.fdwMode.ToString());
			
			this.numericUpDownButtonDebounceTime.Value = cfg.PPBDebounceTime_ms;
			this.numericUpDownMinClosure.Value = cfg.MinimumClosureTime_ms;
			this.numericUpDownConflictResolution.Value = cfg.ConflictResolutionTime_ms;
			this.numericUpDownStateDebounce.Value = cfg.StateDebounceTime_ms;
			this.numericUpDownMinSyncTime.Value = cfg.MinimumSyncTime_ms;
			this.numericUpDownMaxSyncTime.Value = cfg.MaximumSyncTime_ms;
			
			// Integer division turns milliseconds back into whole seconds, so sub-second parts are
			// lost. For example, 7500 shows as 7, and a later GetConfiguration_ stores 7000.
			this.numericUpDownWalkTimeout.Value = cfg.WalkTimeout_ms/1000;
			this.numericUpDownLocatorPeriod.Value = cfg.LocatorInterval_ms/1000;
			this.numericUpDownEPTime.Value = cfg.ExtendedPressTime_ms;
			this.numericUpDownVIBIntensity.Value = cfg.VIBIntensity_pct;
			this.numericUpDownWalkAudioDelay.Value = cfg.WalkAudioDelay_ms;
			this.numericUpDownFDWAudioDelay.Value = cfg.FDWAudioDelay_ms;
			this.numericUpDownAckRepeatTime.Value = cfg.AckRepeatTime_ms;
			this.numericUpDownVibPulseTime.Value = cfg.VibPulseTime_ms;
			
			// Convert.ToBoolean maps 0 to false and every other value to true.
			this.checkBoxSyncCall.Checked = Convert.ToBoolean(cfg.SyncCall);
			this.daylightsavingenable.Checked = Convert.ToBoolean(cfg.daylightsavingenable);
			this.checkBoxfreshwalk.Checked = Convert.ToBoolean(cfg.FreshWalk);
			this.checkBoxrecall.Checked = Convert.ToBoolean(cfg.Recall);
			this.checkBoxEpcf.Checked = Convert.ToBoolean(cfg.epcf);
			this.checkBoxepaps.Checked = Convert.ToBoolean(cfg.epaps);
			this.checkBoxVto.Checked = Convert.ToBoolean(cfg.vto);
			this.AGCW.Checked = Convert.ToBoolean(cfg.agcw);
			this.checkBoxLog.Checked = Convert.ToBoolean(cfg.logging);
			this.checkBoxWIR.Checked = Convert.ToBoolean(cfg.wir);
			
			this.checkBoxNightMode.Checked = Convert.ToBoolean(cfg.NightModeEnabled);
			// Splits minutes since midnight back into hour and minute. For example, 1350 / 60 = 22
			// and 1350 % 60 = 30.
			this.numericUpDownNMStartHour.Value = cfg.NightModeStart / 60;
			this.numericUpDownNMStartMinute.Value = cfg.NightModeStart % 60;
			this.numericUpDownNMEndHour.Value = cfg.NightModeEnd / 60;
			this.numericUpDownNMEndMinute.Value = cfg.NightModeEnd % 60;

			// TrackBar.Value throws if the enum's integer lies outside the bar's range.
			this.trackBarAGCSensitivity.Value = (int)cfg.agcSpeed;
			this.numericUpDownoffset.Value = cfg.IRDutyOffset;
			this.numericUpDownslope.Value = cfg.IRSlope;
			this.IRontime.Value = cfg.IROnTime_ms;
			this.IRofftime.Value = cfg.IROffTime_ms;
			this.numericUpDownDelay.Value = cfg.IRTimeout_ms;
			
			// Like the track bar above, IRSensitivityBar accepts only values inside its own range.
			this.IRSensitivityBar.Value = cfg.sensitivity;			
			this.detect1.Checked = Convert.ToBoolean(cfg.detect1);
			this.detect2.Checked = Convert.ToBoolean(cfg.detect2);
			this.detect3.Checked = Convert.ToBoolean(cfg.detect3);
			

			// The six volume controls get the same four AGC values that GetConfiguration_ reads
			// from them through GetAGC.
			ApplyAGCConfig_(this.volumeControlDayLocator, cfg.DayLocatorAGC);
			ApplyAGCConfig_(this.volumeControlDayNonLocator, cfg.DayNonLocatorAGC);
			ApplyAGCConfig_(this.volumeControlNightLocator, cfg.NightLocatorAGC);
			ApplyAGCConfig_(this.volumeControlNightNonLocator, cfg.NightNonLocatorAGC);
			ApplyAGCConfig_(this.WalkVolumeControl, cfg.WalkMsgAGC);
			ApplyAGCConfig_(this.FDWVolumeControl, cfg.FDWMsgAGC);
			
			this.textBoxLocation.Text = cfg.Location;
			this.textBoxIntersection.Text = cfg.Intersection;
			this.textBoxCCNum.Text = cfg.OrderInfo;
			
			// Writes the calendar values back into CalenderVolumes. This lets the next
			// GetConfiguration_ read them, and they are there for the calendar dialog.
			CalenderVolumes.MonModeEnabled = cfg.MonModeEnabled;
			CalenderVolumes.TueModeEnabled = cfg.TueModeEnabled;
			CalenderVolumes.WedModeEnabled = cfg.WedModeEnabled;
			CalenderVolumes.ThurModeEnabled = cfg.ThurModeEnabled;
			CalenderVolumes.FriModeEnabled = cfg.FriModeEnabled;
			CalenderVolumes.SatModeEnabled = cfg.SatModeEnabled;
			CalenderVolumes.SunModeEnabled = cfg.SunModeEnabled;
			CalenderVolumes.EvryModeEnabled = cfg.EvryModeEnabled;
			
			CalenderVolumes.MonModeStart = cfg.MonModeStart;
			CalenderVolumes.MonModeEnd = cfg.MonModeEnd;
			CalenderVolumes.MondayLocatorAGC_A = cfg.MondayLocatorAGC.A;
			CalenderVolumes.MondayLocatorAGC_B = cfg.MondayLocatorAGC.B;
			CalenderVolumes.MondayLocatorAGC_Min = cfg.MondayLocatorAGC.Min;
			CalenderVolumes.MondayLocatorAGC_Max = cfg.MondayLocatorAGC.Max;
			CalenderVolumes.MondayNonLocatorAGC_A = cfg.MondayNonLocatorAGC.A;
			CalenderVolumes.MondayNonLocatorAGC_B = cfg.MondayNonLocatorAGC.B;
			CalenderVolumes.MondayNonLocatorAGC_Min = cfg.MondayNonLocatorAGC.Min;
			CalenderVolumes.MondayNonLocatorAGC_Max = cfg.MondayNonLocatorAGC.Max;
			
			CalenderVolumes.TueModeStart = cfg.TueModeStart;
			CalenderVolumes.TueModeEnd = cfg.TueModeEnd;
			CalenderVolumes.TuesdayLocatorAGC_A = cfg.TuesdayLocatorAGC.A;
			CalenderVolumes.TuesdayLocatorAGC_B = cfg.TuesdayLocatorAGC.B;
			CalenderVolumes.TuesdayLocatorAGC_Min = cfg.TuesdayLocatorAGC.Min;
			CalenderVolumes.TuesdayLocatorAGC_Max = cfg.TuesdayLocatorAGC.Max;
			CalenderVolumes.TuesdayNonLocatorAGC_A = cfg.TuesdayNonLocatorAGC.A;
			CalenderVolumes.TuesdayNonLocatorAGC_B = cfg.TuesdayNonLocatorAGC.B;
			CalenderVolumes.TuesdayNonLocatorAGC_Min = cfg.TuesdayNonLocatorAGC.Min;
			CalenderVolumes.TuesdayNonLocatorAGC_Max = cfg.TuesdayNonLocatorAGC.Max;

			CalenderVolumes.WedModeStart = cfg.WedModeStart;
			CalenderVolumes.WedModeEnd = cfg.WedModeEnd;
			CalenderVolumes.WednesdayLocatorAGC_A = cfg.WednesdayLocatorAGC.A;
			CalenderVolumes.WednesdayLocatorAGC_B = cfg.WednesdayLocatorAGC.B;
			CalenderVolumes.WednesdayLocatorAGC_Min = cfg.WednesdayLocatorAGC.Min;
			CalenderVolumes.WednesdayLocatorAGC_Max = cfg.WednesdayLocatorAGC.Max;
			CalenderVolumes.WednesdayNonLocatorAGC_A = cfg.WednesdayNonLocatorAGC.A;
			CalenderVolumes.WednesdayNonLocatorAGC_B = cfg.WednesdayNonLocatorAGC.B;
			CalenderVolumes.WednesdayNonLocatorAGC_Min = cfg.WednesdayNonLocatorAGC.Min;
			CalenderVolumes.WednesdayNonLocatorAGC_Max = cfg.WednesdayNonLocatorAGC.Max;
			
			CalenderVolumes.ThurModeStart = cfg.ThurModeStart;
			CalenderVolumes.ThurModeEnd = cfg.ThurModeEnd;
			CalenderVolumes.ThursdayLocatorAGC_A = cfg.ThursdayLocatorAGC.A;
			CalenderVolumes.ThursdayLocatorAGC_B = cfg.ThursdayLocatorAGC.B;
			CalenderVolumes.ThursdayLocatorAGC_Min = cfg.ThursdayLocatorAGC.Min;
			CalenderVolumes.ThursdayLocatorAGC_Max = cfg.ThursdayLocatorAGC.Max;
			CalenderVolumes.ThursdayNonLocatorAGC_A = cfg.ThursdayNonLocatorAGC.A;
			CalenderVolumes.ThursdayNonLocatorAGC_B = cfg.ThursdayNonLocatorAGC.B;
			CalenderVolumes.ThursdayNonLocatorAGC_Min = cfg.ThursdayNonLocatorAGC.Min;
			CalenderVolumes.ThursdayNonLocatorAGC_Max = cfg.ThursdayNonLocatorAGC.Max;
			
			CalenderVolumes.FriModeStart = cfg.FriModeStart;
			CalenderVolumes.FriModeEnd = cfg.FriModeEnd;
			CalenderVolumes.FridayLocatorAGC_A = cfg.FridayLocatorAGC.A;
			CalenderVolumes.FridayLocatorAGC_B = cfg.FridayLocatorAGC.B;
			CalenderVolumes.FridayLocatorAGC_Min = cfg.FridayLocatorAGC.Min;
			CalenderVolumes.FridayLocatorAGC_Max = cfg.FridayLocatorAGC.Max;
			CalenderVolumes.FridayNonLocatorAGC_A = cfg.FridayNonLocatorAGC.A;
			CalenderVolumes.FridayNonLocatorAGC_B = cfg.FridayNonLocatorAGC.B;
			CalenderVolumes.FridayNonLocatorAGC_Min = cfg.FridayNonLocatorAGC.Min;
			CalenderVolumes.FridayNonLocatorAGC_Max = cfg.FridayNonLocatorAGC.Max;
			
			CalenderVolumes.SatModeStart = cfg.SatModeStart;
			CalenderVolumes.SatModeEnd = cfg.SatModeEnd;
			CalenderVolumes.SaturdayLocatorAGC_A = cfg.SaturdayLocatorAGC.A;
			CalenderVolumes.SaturdayLocatorAGC_B = cfg.SaturdayLocatorAGC.B;
			CalenderVolumes.SaturdayLocatorAGC_Min = cfg.SaturdayLocatorAGC.Min;
			CalenderVolumes.SaturdayLocatorAGC_Max = cfg.SaturdayLocatorAGC.Max;
			CalenderVolumes.SaturdayNonLocatorAGC_A = cfg.SaturdayNonLocatorAGC.A;
			CalenderVolumes.SaturdayNonLocatorAGC_B = cfg.SaturdayNonLocatorAGC.B;
			CalenderVolumes.SaturdayNonLocatorAGC_Min = cfg.SaturdayNonLocatorAGC.Min;
			CalenderVolumes.SaturdayNonLocatorAGC_Max = cfg.SaturdayNonLocatorAGC.Max;
			
			CalenderVolumes.SunModeStart = cfg.SunModeStart;
			CalenderVolumes.SunModeEnd = cfg.SunModeEnd;
			CalenderVolumes.SundayLocatorAGC_A = cfg.SundayLocatorAGC.A;
			CalenderVolumes.SundayLocatorAGC_B = cfg.SundayLocatorAGC.B;
			CalenderVolumes.SundayLocatorAGC_Min = cfg.SundayLocatorAGC.Min;
			CalenderVolumes.SundayLocatorAGC_Max = cfg.SundayLocatorAGC.Max;
			CalenderVolumes.SundayNonLocatorAGC_A = cfg.SundayNonLocatorAGC.A;
			CalenderVolumes.SundayNonLocatorAGC_B = cfg.SundayNonLocatorAGC.B;
			CalenderVolumes.SundayNonLocatorAGC_Min = cfg.SundayNonLocatorAGC.Min;
			CalenderVolumes.SundayNonLocatorAGC_Max = cfg.SundayNonLocatorAGC.Max;
			
			CalenderVolumes.EvryModeStart = cfg.EvryModeStart;
			CalenderVolumes.EvryModeEnd = cfg.EvryModeEnd;
			CalenderVolumes.off = cfg.off;
			
			CalenderVolumes.EverydayLocatorAGC_A = cfg.EverydayLocatorAGC.A;
			CalenderVolumes.EverydayLocatorAGC_B = cfg.EverydayLocatorAGC.B;
			CalenderVolumes.EverydayLocatorAGC_Min = cfg.EverydayLocatorAGC.Min;
			CalenderVolumes.EverydayLocatorAGC_Max = cfg.EverydayLocatorAGC.Max;
			CalenderVolumes.EverydayNonLocatorAGC_A = cfg.EverydayNonLocatorAGC.A;
			CalenderVolumes.EverydayNonLocatorAGC_B = cfg.EverydayNonLocatorAGC.B;
			CalenderVolumes.EverydayNonLocatorAGC_Min = cfg.EverydayNonLocatorAGC.Min;
			CalenderVolumes.EverydayNonLocatorAGC_Max = cfg.EverydayNonLocatorAGC.Max;

			
			// After loading, the minimum closure, minimum sync and maximum sync controls are
			// compared against two exact value triples. The matching location box is ticked:
			// 150/300/400 selects locationBox1 and 350/100/200 selects locationBox2. When neither
			// triple matches, no box is changed, so an earlier tick stays.
			if(this.numericUpDownMinClosure.Value == 150 && this.numericUpDownMinSyncTime.Value == 300 && this.numericUpDownMaxSyncTime.Value == 400)
			{
				this.locationBox1.Checked = true;
			}
			else if(this.numericUpDownMinClosure.Value == 350 && this.numericUpDownMinSyncTime.Value == 100 && this.numericUpDownMaxSyncTime.Value == 200)
			{
				this.locationBox2.Checked = true;
			}
		}

		/// <summary>
		/// Copies an AGC object's four values into a volume control. It is the inverse of GetAGC.
		/// </summary>
		private void ApplyAGCConfig_(AGPS.VolumeControl vc, Configuration.AGC agc)
		{
			vc.A = agc.A;
			vc.B = agc.B;
			vc.Min = agc.Min;
			vc.Max = agc.Max;
		}
		
		/// <summary>
		/// Enables the night volume controls and the night start/end fields only while night mode
		/// is checked. Disabled controls keep their values, and GetConfiguration_ still reads them
		/// either way.
		/// </summary>
		private void checkBoxNightMode_CheckedChanged(object sender, EventArgs e)
		{
			this.volumeControlNightLocator.Enabled = this.checkBoxNightMode.Checked;
			this.volumeControlNightNonLocator.Enabled = this.checkBoxNightMode.Checked;
			this.numericUpDownNMStartHour.Enabled = this.checkBoxNightMode.Checked;
			this.numericUpDownNMStartMinute.Enabled = this.checkBoxNightMode.Checked;
			this.numericUpDownNMEndHour.Enabled = this.checkBoxNightMode.Checked;
			this.numericUpDownNMEndMinute.Enabled = this.checkBoxNightMode.Checked;
		}
		
		/// <summary>
		/// Opens the calendar volume dialog modally and disposes it when it closes. The dialog
		/// result is not checked. The calendar values reach a Configuration only when
		/// GetConfiguration_ next reads them from CalenderVolumes.
		/// </summary>
		void volumeconfig_Click(object sender, EventArgs e)
		{
			using (CalenderVolumes volconfig = new CalenderVolumes())
			{
				volconfig.ShowDialog();
			}
		}
	
	}
}
