namespace AGPSIIUtility
{
    partial class CalenderVolumes
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelDay = new System.Windows.Forms.Label();
            this.comboBoxDay = new System.Windows.Forms.ComboBox();
            this.checkBoxEnabled = new System.Windows.Forms.CheckBox();
            this.labelStart = new System.Windows.Forms.Label();
            this.numericUpDownStartHour = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownStartMinute = new System.Windows.Forms.NumericUpDown();
            this.labelEnd = new System.Windows.Forms.Label();
            this.numericUpDownEndHour = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownEndMinute = new System.Windows.Forms.NumericUpDown();
            this.labelLocator = new System.Windows.Forms.Label();
            this.volumeControlLocator = new AGPS.VolumeControl();
            this.labelNonLocator = new System.Windows.Forms.Label();
            this.volumeControlNonLocator = new AGPS.VolumeControl();
            this.checkBoxOff = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEndHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEndMinute)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.labelDay, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxDay, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxEnabled, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelStart, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDownStartHour, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDownStartMinute, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelEnd, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDownEndHour, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDownEndMinute, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelLocator, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.volumeControlLocator, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelNonLocator, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.volumeControlNonLocator, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxOff, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.buttonOK, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.buttonCancel, 2, 7);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(338, 292);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelDay
            // 
            this.labelDay.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDay.AutoSize = true;
            this.labelDay.Location = new System.Drawing.Point(3, 7);
            this.labelDay.Name = "labelDay";
            this.labelDay.Size = new System.Drawing.Size(26, 13);
            this.labelDay.TabIndex = 0;
            this.labelDay.Text = "Day";
            // 
            // comboBoxDay
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.comboBoxDay, 2);
            this.comboBoxDay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDay.Items.AddRange(new object[] {
            "Monday",
            "Tuesday",
            "Wednesday",
            "Thursday",
            "Friday",
            "Saturday",
            "Sunday",
            "Every day"});
            this.comboBoxDay.Location = new System.Drawing.Point(79, 3);
            this.comboBoxDay.Name = "comboBoxDay";
            this.comboBoxDay.Size = new System.Drawing.Size(256, 21);
            this.comboBoxDay.TabIndex = 1;
            this.comboBoxDay.SelectedIndexChanged += new System.EventHandler(this.comboBoxDay_SelectedIndexChanged);
            // 
            // checkBoxEnabled
            // 
            this.checkBoxEnabled.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.checkBoxEnabled, 2);
            this.checkBoxEnabled.Location = new System.Drawing.Point(79, 30);
            this.checkBoxEnabled.Name = "checkBoxEnabled";
            this.checkBoxEnabled.Size = new System.Drawing.Size(65, 17);
            this.checkBoxEnabled.TabIndex = 2;
            this.checkBoxEnabled.Text = "Enabled";
            this.checkBoxEnabled.UseVisualStyleBackColor = true;
            // 
            // labelStart
            // 
            this.labelStart.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelStart.AutoSize = true;
            this.labelStart.Location = new System.Drawing.Point(3, 56);
            this.labelStart.Name = "labelStart";
            this.labelStart.Size = new System.Drawing.Size(64, 13);
            this.labelStart.TabIndex = 3;
            this.labelStart.Text = "Start (h, min)";
            // 
            // numericUpDownStartHour
            // 
            this.numericUpDownStartHour.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericUpDownStartHour.Location = new System.Drawing.Point(79, 53);
            this.numericUpDownStartHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numericUpDownStartHour.Name = "numericUpDownStartHour";
            this.numericUpDownStartHour.Size = new System.Drawing.Size(125, 20);
            this.numericUpDownStartHour.TabIndex = 4;
            // 
            // numericUpDownStartMinute
            // 
            this.numericUpDownStartMinute.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericUpDownStartMinute.Location = new System.Drawing.Point(210, 53);
            this.numericUpDownStartMinute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownStartMinute.Name = "numericUpDownStartMinute";
            this.numericUpDownStartMinute.Size = new System.Drawing.Size(125, 20);
            this.numericUpDownStartMinute.TabIndex = 5;
            // 
            // labelEnd
            // 
            this.labelEnd.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelEnd.AutoSize = true;
            this.labelEnd.Location = new System.Drawing.Point(3, 82);
            this.labelEnd.Name = "labelEnd";
            this.labelEnd.Size = new System.Drawing.Size(61, 13);
            this.labelEnd.TabIndex = 6;
            this.labelEnd.Text = "End (h, min)";
            // 
            // numericUpDownEndHour
            // 
            this.numericUpDownEndHour.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericUpDownEndHour.Location = new System.Drawing.Point(79, 79);
            this.numericUpDownEndHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numericUpDownEndHour.Name = "numericUpDownEndHour";
            this.numericUpDownEndHour.Size = new System.Drawing.Size(125, 20);
            this.numericUpDownEndHour.TabIndex = 7;
            // 
            // numericUpDownEndMinute
            // 
            this.numericUpDownEndMinute.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericUpDownEndMinute.Location = new System.Drawing.Point(210, 79);
            this.numericUpDownEndMinute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownEndMinute.Name = "numericUpDownEndMinute";
            this.numericUpDownEndMinute.Size = new System.Drawing.Size(125, 20);
            this.numericUpDownEndMinute.TabIndex = 8;
            // 
            // labelLocator
            // 
            this.labelLocator.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelLocator.AutoSize = true;
            this.labelLocator.Location = new System.Drawing.Point(3, 122);
            this.labelLocator.Name = "labelLocator";
            this.labelLocator.Size = new System.Drawing.Size(43, 13);
            this.labelLocator.TabIndex = 9;
            this.labelLocator.Text = "Locator";
            // 
            // volumeControlLocator
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.volumeControlLocator, 2);
            this.volumeControlLocator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.volumeControlLocator.Location = new System.Drawing.Point(79, 105);
            this.volumeControlLocator.Name = "volumeControlLocator";
            this.volumeControlLocator.Size = new System.Drawing.Size(256, 46);
            this.volumeControlLocator.TabIndex = 10;
            // 
            // labelNonLocator
            // 
            this.labelNonLocator.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelNonLocator.AutoSize = true;
            this.labelNonLocator.Location = new System.Drawing.Point(3, 174);
            this.labelNonLocator.Name = "labelNonLocator";
            this.labelNonLocator.Size = new System.Drawing.Size(64, 13);
            this.labelNonLocator.TabIndex = 11;
            this.labelNonLocator.Text = "Non-locator";
            // 
            // volumeControlNonLocator
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.volumeControlNonLocator, 2);
            this.volumeControlNonLocator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.volumeControlNonLocator.Location = new System.Drawing.Point(79, 157);
            this.volumeControlNonLocator.Name = "volumeControlNonLocator";
            this.volumeControlNonLocator.Size = new System.Drawing.Size(256, 46);
            this.volumeControlNonLocator.TabIndex = 12;
            // 
            // checkBoxOff
            // 
            this.checkBoxOff.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.checkBoxOff, 2);
            this.checkBoxOff.Location = new System.Drawing.Point(79, 209);
            this.checkBoxOff.Name = "checkBoxOff";
            this.checkBoxOff.Size = new System.Drawing.Size(40, 17);
            this.checkBoxOff.TabIndex = 13;
            this.checkBoxOff.Text = "Off";
            this.checkBoxOff.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(129, 236);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 14;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(260, 236);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 15;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // CalenderVolumes
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(350, 304);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CalenderVolumes";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Volume Schedule";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEndHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEndMinute)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelDay;
        private System.Windows.Forms.ComboBox comboBoxDay;
        private System.Windows.Forms.CheckBox checkBoxEnabled;
        private System.Windows.Forms.Label labelStart;
        private System.Windows.Forms.NumericUpDown numericUpDownStartHour;
        private System.Windows.Forms.NumericUpDown numericUpDownStartMinute;
        private System.Windows.Forms.Label labelEnd;
        private System.Windows.Forms.NumericUpDown numericUpDownEndHour;
        private System.Windows.Forms.NumericUpDown numericUpDownEndMinute;
        private System.Windows.Forms.Label labelLocator;
        private AGPS.VolumeControl volumeControlLocator;
        private System.Windows.Forms.Label labelNonLocator;
        private AGPS.VolumeControl volumeControlNonLocator;
        private System.Windows.Forms.CheckBox checkBoxOff;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
