/*
 * Partial form code that manages the audio slots a station plays. Check box handlers keep feature
 * options mutually exclusive and show the matching volume controls. Each slot's combo box lists
 * the .wav and .opus files of a watched directory, or the .advcount files for the countdown combo.
 * The choice for each combo is kept in audiofiless_ under a slot key, filled by UpdateFileList_ on
 * each rebuild and by audio_combobox_SelectionChangeCommitted when the user picks. A local
 * audio.xml, held in the shared doc field and FILE_AUDIO_XML, maps each station slot name to the
 * source file name it was loaded from. Put_button_Click refreshes that mapping, converts the
 * chosen file on a background worker, and uploads the audio and then audio.xml through agps_.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Drawing;

using AGPSII;
using AGPS;


namespace AGPSIIUtility {
    public partial class AGPSIIUtitlity : Form {

        /// <summary>
        /// Ticking epaps makes it exclusive with Epcf and freshwalk: both are cleared and locked,
        /// and the walk volume control is shown. Unticking epaps only unlocks the other two; they
        /// stay unticked.
        /// </summary>
        private void checkBoxepaps_CheckedChanged(object sender, EventArgs e) {
            if (checkBoxepaps.Checked) {
                WalkVolumeControl.Visible = true;
                checkBoxEpcf.Enabled = false;
                checkBoxEpcf.Checked = false;
                checkBoxfreshwalk.Enabled = false;
                checkBoxfreshwalk.Checked = false;
                return;
            }
            WalkVolumeControl.Visible = false;
            checkBoxEpcf.Enabled = true;
            checkBoxfreshwalk.Enabled = true;
            return;
        }

        /// <summary>
        /// Epcf and epaps exclude each other. When Epcf is ticked, the walk volume control is also
        /// shown, but only in clearance mode index 2. comboBoxClearanceMode_SelectedIndexChanged
        /// keeps that in step when the mode changes later.
        /// </summary>
        private void checkBoxEpcf_CheckedChanged(object sender, EventArgs e) {
            if (checkBoxEpcf.Checked) {
                FDWVolumeControl.Visible = true;
                checkBoxepaps.Enabled = false;
                checkBoxepaps.Checked = false;
                // This check runs after epaps has been cleared. If the handler of that cleared box
                // hides the walk control, it is shown again here.
                if (comboBoxClearanceMode.SelectedIndex == 2) {
                    WalkVolumeControl.Visible = true;
                    return;
                }  
            }
            else{
                FDWVolumeControl.Visible=false;
                WalkVolumeControl.Visible=false;
                // epaps becomes available again only when freshwalk is also unticked.
                // checkBoxfreshwalk_CheckedChanged applies the same rule from its side, so epaps
                // stays locked while either of the two is ticked.
                checkBoxepaps.Enabled=!checkBoxfreshwalk.Checked;
             }
            return;
        }

        /// <summary>
        /// freshwalk excludes epaps in the same way as Epcf, but has no volume control of its own.
        /// </summary>
        private void checkBoxfreshwalk_CheckedChanged(object sender, EventArgs e) {
            if (checkBoxfreshwalk.Checked) {
                checkBoxepaps.Enabled = false;
                checkBoxepaps.Checked = false;
                return;
            }
            checkBoxepaps.Enabled = !checkBoxEpcf.Checked;
            return;
        }

        /// <summary>
        /// recall and Vto exclude each other: ticking one clears and locks the other, and unticking
        /// it unlocks the other again.
        /// </summary>
        private void checkBoxrecall_CheckedChanged(object sender, EventArgs e) {
            if (checkBoxrecall.Checked) {
                checkBoxVto.Enabled = false;
                checkBoxVto.Checked = false;
                return;
            }
            checkBoxVto.Enabled = true;
            return;
        }

        private void checkBoxVto_CheckedChanged(object sender, EventArgs e) {
            if (checkBoxVto.Checked) {
                checkBoxrecall.Enabled = false;
                checkBoxrecall.Checked = false;
                return;
            }
            checkBoxrecall.Enabled = true;
            return;
        }

/// <summary>
/// WIR overrides both recall and Vto, clearing and locking them. Unticking WIR unlocks both and
/// leaves them unticked.
/// </summary>
private void checkBoxWIR_CheckedChanged(object sender, EventArgs e) {
            if (checkBoxWIR.Checked) {
                // Both are cleared first: clearing one re-enables the other.
                checkBoxVto.Checked = false;
                checkBoxrecall.Checked = false;
                checkBoxVto.Enabled = false;
                checkBoxrecall.Enabled = false;
                return;
            }
            checkBoxVto.Enabled = true;
            checkBoxrecall.Enabled = true;
            return;
        }



        /// <summary>
        /// Index 2 is the only clearance mode that shows the two location boxes. With Epcf ticked,
        /// it also shows the walk volume control.
        /// </summary>
        private void comboBoxClearanceMode_SelectedIndexChanged(object sender, EventArgs e) {

            if (comboBoxClearanceMode.SelectedIndex == 2) {
                if (checkBoxEpcf.Checked) {
                    WalkVolumeControl.Visible = true;
                }
                locationBox1.Visible = true;
                locationBox2.Visible = true;
            }
            else {
                // When leaving mode 2, the walk control is hidden unless epaps is ticked, because
                // epaps shows that control on its own.
                if (! checkBoxepaps.Checked) {
                    WalkVolumeControl.Visible = false;
                }
                // The location boxes are unticked before they are hidden, so no hidden option is
                // left selected.
                if (locationBox1.Checked){
                    locationBox1.Checked = false;
                }
                if (locationBox2.Checked) {
                    locationBox2.Checked = false;
                }
                locationBox1.Visible = false;
                locationBox2.Visible = false;
            }
        }

        /// <summary>
        /// Ensures the directory exists, then watches it and rebuilds the combo's list whenever a
        /// file in it changes. The watcher raises its events off the UI thread, so each rebuild is
        /// queued onto the form's thread with BeginInvoke. extension only filters which names raise
        /// events; UpdateFileList_ applies its own patterns when listing. The caller owns the
        /// returned watcher.
        /// </summary>
        FileSystemWatcher _makeDirectoryWatcher(ComboBox cb, string directory, string extension = "*") {
            if (! Directory.Exists(directory)) {
                Directory.CreateDirectory(directory);
            }

            FileSystemWatcher watcher = new FileSystemWatcher(directory, extension) {
                NotifyFilter = (NotifyFilters.Attributes |
                                NotifyFilters.DirectoryName |
                                NotifyFilters.FileName |
                                NotifyFilters.LastWrite |
                                NotifyFilters.Size)
            };
             
            // A single copy or save can raise several of these events, and each one queues a full
            // rebuild of the list.
            watcher.Changed += (_, __) => {
                this.BeginInvoke(new MethodInvoker(() => { UpdateFileList_(cb, directory); }));
            };
            watcher.Renamed += (_, __) => {
                this.BeginInvoke(new MethodInvoker(() => { UpdateFileList_(cb, directory); }));
            };
            watcher.Deleted += (_, __) => {
                this.BeginInvoke(new MethodInvoker(() => { UpdateFileList_(cb, directory); }));
            };
            watcher.Created += (_, __) => {
                this.BeginInvoke(new MethodInvoker(() => { UpdateFileList_(cb, directory); }));
            };
            watcher.EnableRaisingEvents = true;
         
            // Fills the list once now, because the watcher only reports changes made after this
            // point.
            UpdateFileList_(cb, directory);

            return watcher;
        }

        /// <summary>
        /// Writes a default audio.xml into the shared doc and into FILE_AUDIO_XML. There is one
        /// Audio element per station slot: name is the slot, and fullname is the source file that
        /// slot holds, initially the slot name itself. doc must not yet hold a root element, since
        /// an XmlDocument accepts only one.
        /// </summary>
        private void BuildAudiosfullxml(){

            XmlElement audiolist = doc.CreateElement("Audios");
            doc.AppendChild(audiolist);
            XmlElement locator = doc.CreateElement("Audio");
            audiolist.AppendChild(locator);
            locator.SetAttribute("name", "locator.wav");
            locator.SetAttribute("fullname", "locator.wav");

            XmlElement ack = doc.CreateElement("Audio");
            audiolist.AppendChild(ack);
            ack.SetAttribute("name", "ack.wav");
            ack.SetAttribute("fullname", "ack.wav");

            XmlElement lcoation = doc.CreateElement("Audio");
            audiolist.AppendChild(lcoation);
            lcoation.SetAttribute("name", "location.wav");
            lcoation.SetAttribute("fullname", "location.wav");

            XmlElement walk = doc.CreateElement("Audio");
            audiolist.AppendChild(walk);
            walk.SetAttribute("name", "walk.wav");
            walk.SetAttribute("fullname", "walk.wav");

            XmlElement fdw = doc.CreateElement("Audio");
            audiolist.AppendChild(fdw);
            fdw.SetAttribute("name", "fdw.wav");
            fdw.SetAttribute("fullname", "fdw.wav");

            XmlElement clearance = doc.CreateElement("Audio");
            audiolist.AppendChild(clearance);
            clearance.SetAttribute("name", "cntdwn.wav");
            // The countdown slot is the only entry whose fullname differs from its name; its
            // source is a .advcount file.
            clearance.SetAttribute("fullname", "countdown.advcount");
            doc.Save(FILE_AUDIO_XML);
        }

        /// <summary>
        /// Resets the fullname of each known slot in FILE_AUDIO_XML to the default
        /// BuildAudiosfullxml writes, then saves; Audio elements with other names are left as they
        /// are. The first node of the document is taken as the Audios list, and each of its
        /// children must carry both name and fullname attributes.
        /// </summary>
        private void InitAudiofullnamexml(){
            
            try {
                doc.LoadXml(File.ReadAllText(FILE_AUDIO_XML));
                foreach (XmlNode node in doc.FirstChild.ChildNodes)
                {               
                    if (node.Attributes["name"].Value.Equals("locator.wav"))
                    {
                        node.Attributes["fullname"].Value = "locator.wav";
                    }

                    if (node.Attributes["name"].Value.Equals("ack.wav"))
                    {
                        node.Attributes["fullname"].Value = "ack.wav";
                    }
                    if (node.Attributes["name"].Value.Equals("location.wav"))
                    {
                        node.Attributes["fullname"].Value = "location.wav";
                    }
                    if (node.Attributes["name"].Value.Equals("walk.wav"))
                    {
                        node.Attributes["fullname"].Value = "walk.wav";
                    }
                    if (node.Attributes["name"].Value.Equals("fdw.wav"))
                    {
                        node.Attributes["fullname"].Value = "fdw.wav";
                    }
                    if (node.Attributes["name"].Value.Equals("cntdwn.wav"))
                    {
                        node.Attributes["fullname"].Value = "countdown.advcount";
                    }
                }            
                doc.Save(FILE_AUDIO_XML);
            }
            catch (XmlException )
            {
                // Only malformed XML is handled here, by replacing the file with a fresh default
                // one. A missing file makes ReadAllText throw a different exception, which is not
                // caught here.
                if (File.Exists(FILE_AUDIO_XML))
                {
                    File.Delete(FILE_AUDIO_XML);
                    BuildAudiosfullxml();    
                    Console.WriteLine("DELETE AUDIOXML------");
                }
            }


    
        }

        /// <summary>
        /// Sets fullname on every Audio element whose name equals name exactly, then saves. For
        /// example, name "walk.wav" with fullname "beep.wav" records that the walk slot now holds
        /// beep.wav. With no match the file is rewritten unchanged. A malformed file is rebuilt
        /// with defaults, and this update is not applied to it.
        /// </summary>
        private void UpdatesingleAudiofullnamexml(string name,string fullname){
            try
            {
                doc.LoadXml(File.ReadAllText(FILE_AUDIO_XML));
                foreach (XmlNode node in doc.FirstChild.ChildNodes)
                {               
                    if (node.Attributes["name"].Value.Equals(name))
                    {
                        node.Attributes["fullname"].Value = fullname;
                    }

                }            
                doc.Save(FILE_AUDIO_XML);
            }
            catch (XmlException )
            {
                if (File.Exists(FILE_AUDIO_XML))
                {
                    File.Delete(FILE_AUDIO_XML);
                    BuildAudiosfullxml();    
                    Console.WriteLine("DELETE AUDIOXML------");
                }
            }   
        
        }

        /// <summary>
        /// Returns the fullname recorded for a slot. It returns an empty string when no element has
        /// that name, or when the file was malformed and has just been rebuilt. The loop has no
        /// break, so with duplicate names the last match wins.
        /// </summary>
        private string Getaudiofullnamebyxml(string name){
            string result=string.Empty;
            try {
                doc.LoadXml(File.ReadAllText(FILE_AUDIO_XML));
                foreach (XmlNode node in doc.FirstChild.ChildNodes)
                {               
                    if (node.Attributes["name"].Value.Equals(name))
                    {
                        result = node.Attributes["fullname"].Value;
                    }

                }
            }
            catch (XmlException )
            {
                if (File.Exists(FILE_AUDIO_XML))
                {
                    File.Delete(FILE_AUDIO_XML);
                    BuildAudiosfullxml();    
                    Console.WriteLine("DELETE AUDIOXML------");
                }
            }

            return result;
        }
        
        /// <summary>
        /// Rebuilds a slot combo from its directory, then either shows the slot's stored file or
        /// records a default for it. Nothing happens while the combo has focus, so a list the user
        /// is working in is not replaced under them.
        /// </summary>
        void UpdateFileList_(ComboBox cb, string directory) {
            if (cb.Focused == false) {
                cb.Items.Clear();
                FileInfo_FileName fn;

                // Display text must be printable ASCII, from space through tilde, and shorter than
                // 110 characters. The same limits are checked when a file is added through the
                // dialog.
                string validPattern = @"^[\x20-\x7E]+$";

                // The countdown combo lists only .advcount files. Every other combo lists .opus
                // files first and then .wav files.
                if (cb.Name=="comboBoxCountdown") {
                    foreach (string filename in Directory.GetFiles(directory, "*.advcount")) {
                        fn = new FileInfo_FileName(filename);
                        if ((fn.ToString().Length < 110) && (Regex.IsMatch(fn.ToString(), validPattern))) {
                            cb.Items.Add(fn);
                        }
                    }
                }
                else {

                    foreach (string filename in Directory.GetFiles(directory, "*.opus")) {

                        fn = new FileInfo_FileName(filename);
                        // Names whose part before the extension still holds .opus or .wav are
                        // skipped. So "a.wav.wav" is left out, while "beep.wav" is listed.
                        if ((Path.GetFileNameWithoutExtension(filename).IndexOf(".opus") < 0) && (Path.GetFileNameWithoutExtension(filename).IndexOf(".wav") < 0) && (fn.ToString().Length < 110) && (Regex.IsMatch(fn.ToString(), validPattern))) {
                            cb.Items.Add(fn);
                        }
                    }

                    foreach (string filename in Directory.GetFiles(directory, "*.wav")) {

                        fn = new FileInfo_FileName(filename);
                        if ((Path.GetFileNameWithoutExtension(filename).IndexOf(".opus") < 0) && (Path.GetFileNameWithoutExtension(filename).IndexOf(".wav") < 0) &&  (fn.ToString().Length < 110) &&  (Regex.IsMatch(fn.ToString(), validPattern))) {
                            cb.Items.Add(fn);
                        }
                    }
                 }

                // The two markers always close the list. Index 0 is therefore the first listed
                // file, or the NullFile marker when the directory has no valid files.
                cb.Items.Add(new NullFile());
                cb.Items.Add(new AddFile());
                cb.SelectedIndex = 0;

                //initalize the Events audio files
                if ((cb.Name == "comboBoxLocator")  && !(cb.SelectedItem is AddFile) && !(cb.SelectedItem is NullFile)) {

                    // Each combo maps to one key of audiofiless_: Locator, Acknowledgement,
                    // Location for comboBoxExtendedPress, Walk, Clearance and Countdown. With no
                    // entry yet, the first listed file becomes the slot's default; otherwise the
                    // stored choice is shown instead. When only the markers are listed, index 0 is
                    // NullFile, so no block runs and a stored entry is kept but not shown.
                    if (!audiofiless_.ContainsKey("Locator")) {

                        Console.WriteLine(cb.SelectedItem.ToString());
                        audiofiless_.Add("Locator", ((FileInfo_FileName)cb.SelectedItem).FullName());
                    } else {

                            // The stored entry is a full path, and only its file name is matched
                            // against the item text. If that file is no longer listed,
                            // FindStringExact returns -1 and the selection is cleared.
                            cb.SelectedIndex = cb.FindStringExact(Path.GetFileName(audiofiless_["Locator"]));
                    }
                }

                if ((cb.Name == "comboBoxAck") && !(cb.SelectedItem is AddFile) && !(cb.SelectedItem is NullFile)) {

                    if (!audiofiless_.ContainsKey("Acknowledgement")) {
                        audiofiless_.Add("Acknowledgement", ((FileInfo_FileName)cb.SelectedItem).FullName());
                    } else {
                            cb.SelectedIndex = cb.FindStringExact(Path.GetFileName(audiofiless_["Acknowledgement"]));
                    }
                }
                // The key here is Location, not ExtendedPress;
                // audio_combobox_SelectionChangeCommitted uses the same pairing.
                if ((cb.Name == "comboBoxExtendedPress") && !(cb.SelectedItem is AddFile) && !(cb.SelectedItem is NullFile)) {

                    if (!audiofiless_.ContainsKey("Location")) {
                        audiofiless_.Add("Location", ((FileInfo_FileName)cb.SelectedItem).FullName());
                    } else {
                            cb.SelectedIndex = cb.FindStringExact(Path.GetFileName(audiofiless_["Location"]));
                    }
                }
                if ((cb.Name == "comboBoxWalk") && !(cb.SelectedItem is AddFile) && !(cb.SelectedItem is NullFile)) {
                    if (!audiofiless_.ContainsKey("Walk")) {
                        audiofiless_.Add("Walk", ((FileInfo_FileName)cb.SelectedItem).FullName());
                    } else {
                            cb.SelectedIndex = cb.FindStringExact(Path.GetFileName(audiofiless_["Walk"]));
                    }
                }
                if ((cb.Name == "comboBoxClearance") && !(cb.SelectedItem is AddFile) && !(cb.SelectedItem is NullFile)) {
                    if (!audiofiless_.ContainsKey("Clearance")) {
                        audiofiless_.Add("Clearance", ((FileInfo_FileName)cb.SelectedItem).FullName());
                    } else {
                            cb.SelectedIndex = cb.FindStringExact(Path.GetFileName(audiofiless_["Clearance"]));
                
                    }
                }

                if ((cb.Name == "comboBoxCountdown") && !(cb.SelectedItem is AddFile) && !(cb.SelectedItem is NullFile)) {
                    if (!audiofiless_.ContainsKey("Countdown")) {
                        audiofiless_.Add("Countdown", ((FileInfo_FileName)cb.SelectedItem).FullName());
                    } else {
                            cb.SelectedIndex = cb.FindStringExact(Path.GetFileName(audiofiless_["Countdown"]));
                 
                    }
                }
            }
        }



        /// <summary>
        /// Binds one slot's four buttons to that slot's station file name through their Tag. Put
        /// and delete get a Tuple of the name and the slot's combo, the shape Put_button_Click
        /// casts its Tag to; play and save get the name alone. Each call subscribes the handlers
        /// again, so it should run only once per set of buttons.
        /// </summary>
        void SetupAudioButtons_(Button put_button,Button play_button, Button save_button, Button delete_button, string filename,ComboBox cb) {
            put_button.Tag = new Tuple<string, ComboBox>(filename,cb);
            put_button.Click += put_button_Click_;

            play_button.Tag = filename;
            play_button.Click += buttonPlay_Click;

            save_button.Tag = filename;
            save_button.Click += save_button_Click_;

            delete_button.Tag = new Tuple<string, ComboBox>(filename,cb);
            delete_button.Click+=new EventHandler(delete_button_Click_);

        }

        /// <summary>
        /// Hooks a slot combo to the shared handlers. SelectionChangeCommitted is raised by user
        /// choices, not by the SelectedIndex changes UpdateFileList_ makes, so rebuilding a list
        /// does not rewrite audiofiless_ through this path.
        /// </summary>
        void SetupAudioComboBoxes_(List<FileInfo> files, ComboBox cb) {
            cb.SelectionChangeCommitted += audio_combobox_SelectionChangeCommitted;
            cb.MouseWheel += comboBox_MouseWheel;
        }

        /// <summary>
        /// WinForms passes HandledMouseEventArgs for wheel events. Marking the event handled stops
        /// the wheel from stepping through the slot's files.
        /// </summary>
        void comboBox_MouseWheel(object sender, MouseEventArgs e) {
            ((HandledMouseEventArgs)e).Handled = true;
        }

        /// <summary>
        /// Applies a user's pick to audiofiless_ under the combo's slot key. Picking the AddFile
        /// marker first opens a file dialog; a valid file is appended to the list and selected, and
        /// its full path is stored. Cancelling the dialog or choosing an invalid name leaves
        /// AddFile selected, which removes the key just as NullFile does.
        /// </summary>
        void audio_combobox_SelectionChangeCommitted(object sender, EventArgs e) {
            
            ComboBox cb = (ComboBox)sender;
            string file_name = string.Empty;

            
            if (cb.SelectedItem is AddFile) {
                OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
                string validPattern = @"^[\x20-\x7E]+$";

                // The dialog opens in the audio root under the program's base directory. The
                // chosen file may come from anywhere and is not copied there.
                openFileDialog.InitialDirectory = System.AppDomain.CurrentDomain.BaseDirectory+DIRECTORY_AUDIO_ROOT;
                openFileDialog.Multiselect = false;
                openFileDialog.RestoreDirectory = true;
                openFileDialog.CheckFileExists = true;
                if (cb.Name == "comboBoxCountdown") {
                    openFileDialog.Filter = FILTER_STRING_COUNTFILE;
                }
                else {
                    openFileDialog.Filter = FILTER_STRING_WAV;
                }
                if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                    file_name = openFileDialog.FileName;
                    FileInfo_FileName fn = new FileInfo_FileName(file_name);

                    // These are the same name rules as in UpdateFileList_: a base name that still
                    // holds .opus or .wav is refused, and then the length and printable ASCII
                    // limits apply.
                    if ((Path.GetFileNameWithoutExtension(file_name).IndexOf(".opus") >= 0) || (Path.GetFileNameWithoutExtension(file_name).IndexOf(".wav") >= 0)) {
                        MessageBox.Show("Invalid FileName! " + fn.ToString());
                    } else {
                        if ((fn.ToString().Length < 110) && (Regex.IsMatch(fn.ToString(), validPattern))) {

                            // The added item lasts only until the next rebuild of the list. After
                            // that, it is found again only if a file of the same name is listed in
                            // the watched directory.
                            cb.Items.Add(fn);
                            // The new item itself is selected, even when a listed file has the
                            // same name.
                            cb.SelectedItem = fn;
                        } else {
                            MessageBox.Show("Cannot add audio file to the selection list: " + fn.ToString() + "\nMake sure the audio filename has less than 110 valid characters!", "Invalid Filename!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        
                    }
                }
            }

            // From here every combo follows the same pattern with its own key: either marker
            // removes the entry, and a real file stores its full path.
            if (cb.Name == "comboBoxLocator") {
                if (cb.SelectedItem is AddFile) {
                    if (audiofiless_.ContainsKey("Locator")) {
                        audiofiless_.Remove("Locator");
                    }
                } else {
                    if (cb.SelectedItem is NullFile) {
                        if (audiofiless_.ContainsKey("Locator")) {
                            audiofiless_.Remove("Locator");
                        }
                    } else {
                        if (!audiofiless_.ContainsKey("Locator")) {
                            audiofiless_.Add("Locator", ((FileInfo_FileName)cb.SelectedItem).FullName());

                            Console.WriteLine("Value added for key = \"Locator\": {0}", audiofiless_["Locator"]);
                        } else {
                            audiofiless_["Locator"] = ((FileInfo_FileName)cb.SelectedItem).FullName();

                            Console.WriteLine("AAAValue added for key = \"Locator\": {0}", audiofiless_["Locator"]);
                        }
                    }
                }
            }
            if (cb.Name == "comboBoxAck") {
                if (cb.SelectedItem is AddFile) {
                    if (audiofiless_.ContainsKey("Acknowledgement")) {
                        audiofiless_.Remove("Acknowledgement");
                    }
                } else {
                    if (cb.SelectedItem is NullFile) {
                        if (audiofiless_.ContainsKey("Acknowledgement")) {
                            audiofiless_.Remove("Acknowledgement");
                        }
                    } else {
                        if (!audiofiless_.ContainsKey("Acknowledgement")) {
                            audiofiless_.Add("Acknowledgement", ((FileInfo_FileName)cb.SelectedItem).FullName());
                            Console.WriteLine("Value added for key = \"Acknowledgement\": {0}", audiofiless_["Acknowledgement"]);
                        } else {
                            audiofiless_["Acknowledgement"] = ((FileInfo_FileName)cb.SelectedItem).FullName();
                            Console.WriteLine("AAAAAValue added for key = \"Acknowledgement\": {0}", audiofiless_["Acknowledgement"]);
                        }
                    }
                }

            }
            if (cb.Name == "comboBoxExtendedPress") {
                if (cb.SelectedItem is AddFile) {
                    if (audiofiless_.ContainsKey("Location")) {
                        audiofiless_.Remove("Location");
                    }
                } else { 
                    if (cb.SelectedItem is NullFile) {
                        if (audiofiless_.ContainsKey("Location")) {
                            audiofiless_.Remove("Location");
                        }
                    } else {
                        if (!audiofiless_.ContainsKey("Location")) {
                            audiofiless_.Add("Location", ((FileInfo_FileName)cb.SelectedItem).FullName());
                        } else {
                            audiofiless_["Location"] = ((FileInfo_FileName)cb.SelectedItem).FullName();
                        }
                    }
                }
            }
            if (cb.Name == "comboBoxWalk") {
                if (cb.SelectedItem is AddFile) {
                    if (audiofiless_.ContainsKey("Walk")) {
                        audiofiless_.Remove("Walk");
                    }
                } else {
                    if (cb.SelectedItem is NullFile) {
                        if (audiofiless_.ContainsKey("Walk")) {
                            audiofiless_.Remove("Walk");
                        }
                    } else {
                        if (!audiofiless_.ContainsKey("Walk")) {
                            audiofiless_.Add("Walk", ((FileInfo_FileName)cb.SelectedItem).FullName());
                        } else {
                            audiofiless_["Walk"] = ((FileInfo_FileName)cb.SelectedItem).FullName();
                        }
                    }
                }
            }
            if (cb.Name == "comboBoxClearance") {
                if (cb.SelectedItem is AddFile) {
                    if (audiofiless_.ContainsKey("Clearance")) {
                        audiofiless_.Remove("Clearance");
                    }
                } else {
                    if (cb.SelectedItem is NullFile) {
                        if (audiofiless_.ContainsKey("Clearance")) {
                            audiofiless_.Remove("Clearance");
                        }
                    } else {
                        if (!audiofiless_.ContainsKey("Clearance")) {
                            audiofiless_.Add("Clearance", ((FileInfo_FileName)cb.SelectedItem).FullName());
                        } else {
                            audiofiless_["Clearance"] = ((FileInfo_FileName)cb.SelectedItem).FullName();
                        }
                    }
                }
            }
            if (cb.Name == "comboBoxCountdown") {
                if (cb.SelectedItem is AddFile) {
                    if (audiofiless_.ContainsKey("Countdown")) {
                        audiofiless_.Remove("Countdown");
                    }
                } else {
                    if (cb.SelectedItem is NullFile) {
                        if (audiofiless_.ContainsKey("Countdown")) {
                            audiofiless_.Remove("Countdown");
                        }
                    } else {
                        if (!audiofiless_.ContainsKey("Countdown")) {
                            audiofiless_.Add("Countdown", ((FileInfo_FileName)cb.SelectedItem).FullName());
                        } else {
                            audiofiless_["Countdown"] = ((FileInfo_FileName)cb.SelectedItem).FullName();
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Sends the file chosen in the button's combo to the station under the slot name held in
        /// Tag, then sends the updated audio.xml. With no real file selected it does nothing, and
        /// .opus files are refused with a warning.
        /// </summary>
        void Put_button_Click(object sender, EventArgs e) {
            Tuple<string, ComboBox> details = (Tuple<string, ComboBox>)((Button)sender).Tag;

            string filename = string.Empty;
            string shortname = string.Empty;
            bool isopusfile = false;

            if (details.Item2.SelectedItem != null && !(details.Item2.SelectedItem is NullFile) && !(details.Item2.SelectedItem is AddFile)) {
                filename = ((FileInfo_FileName)details.Item2.SelectedItem).FullName();
                shortname = ((FileInfo_FileName)details.Item2.SelectedItem).Name();
                isopusfile = ((FileInfo_FileName)details.Item2.SelectedItem).Name().EndsWith(".opus", StringComparison.CurrentCultureIgnoreCase);
                if (isopusfile) {
                    MessageBox.Show("Cannot send audio file : " + shortname + "\n.opus audio files are not supported by this firmware version!", "audio file format not supported!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                } else {

                    // The station's audio.xml is fetched into FILE_AUDIO_XML first, so the update
                    // below edits the station's current mapping. If the download fails for any
                    // reason, the local file is reset to defaults instead.
                    try {
                        using (FileStream file = new FileStream(FILE_AUDIO_XML, FileMode.OpenOrCreate)) {
                            agps_.GetFile("audio.xml", file, null, 100);
                        }
                    } catch (Exception ) {
                        InitAudiofullnamexml();
                    }

                    // load admin.xml then update the fullname by the filename
                    UpdatesingleAudiofullnamexml(details.Item1,shortname);
                }
            }
            
            // The upload runs only for a real, non-.opus file. By this point the local audio.xml
            // has already been updated, before any conversion has happened.
            if ((filename != string.Empty) && (!isopusfile)) {
                bool normalize_audio = false;

                // A ticked box selects 8-bit samples; otherwise samples are 16-bit.
                int wordsize=(checkBoxAudioFileSize.Checked) ?  8 : 16;
                
                // Normalizing follows the check box, except for the locator and countdown slots,
                // which are never normalized.
                if (! (details.Item1.Contains("locator.wav") || details.Item1.Contains("cntdwn.wav"))) {
                    normalize_audio = checkBoxNormalizeAudio.Checked;
                }

                toolStripStatusLabelStatus.Text = "Uploading " + (details.Item1);

                // Controls are disabled here and re-enabled only in RunWorkerCompleted, which runs
                // both on success and on error.
                DisableUtilityControls();
                toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
                BackgroundWorker bgw = new BackgroundWorker();
                bgw.WorkerReportsProgress = true;
                // This runs off the UI thread. An exception thrown by PutFile ends the work and
                // reaches RunWorkerCompleted as args.Error.
                bgw.DoWork += (_, __) => {
                        string tempfile = "tmp.wav";
                        // Starting at -2 means a conversion that throws leaves a non-zero value,
                        // so nothing is sent.
                        int ret_val = -2;
                        if (!(details.Item1.Contains("cntdwn.wav"))) { //wave file
                            try {
                                // Every slot except the countdown is converted into tmp.wav in the
                                // working directory, as a mono wave at 16000 Hz with the chosen
                                // word size. Only that temporary file is sent.
                                ret_val = convert_to_mono_wave(filename,tempfile, wordsize, 16000, normalize_audio, 100);
                            } catch (InvalidOperationException ee) {
                                                MessageBox.Show("Error converting audio file:\n\n" + ee.Message);
                            }
                            if (ret_val == 0)
                            {
                                    using (FileStream file = new FileStream(tempfile, FileMode.Open)) {
                                        agps_.PutFile(details.Item1, file, (progress) => { bgw.ReportProgress(progress); });
                                    }
                            }
                            //delete tmp file
                            if (File.Exists(tempfile))
                            {
                                File.Delete(tempfile);
                            }
                            // Nothing was sent, so the station keeps its audio.xml.
                            if (ret_val != 0)
                                return;
                        }
                        else {
                            // The countdown slot's file is sent as it is, without conversion.
                            using (FileStream file = new FileStream(filename, FileMode.Open)) {
                                agps_.PutFile(details.Item1, file, (progress) => { bgw.ReportProgress(progress); });
                            }
                        }                    

                    // update the audiofilename of admin.xml                    
                    using (FileStream file = new FileStream(FILE_AUDIO_XML, FileMode.Open)) {
                            // audio.xml is sent last, after the audio itself, and reports into the
                            // same progress bar.
                            agps_.PutFile("audio.xml", file, (progress) => { bgw.ReportProgress(progress); });
                        }
                };

                // This handler runs on the UI thread, so it can set the controls directly.
                bgw.ProgressChanged += (_, args) => {
                    toolStripProgressBar1.Value = args.ProgressPercentage;
                    Progress.Text = "Progress:" + args.ProgressPercentage.ToString() + "%";
                };

                // This runs on success and on error alike. After an error, the status still reads
                // DONE once the message box has been closed.
                bgw.RunWorkerCompleted += (_, args) => {
                    if (args.Error != null) {
                                MessageBox.Show("Error sending file:\n\n" + args.Error.ToString());
                    }
                    toolStripStatusLabelStatus.Text = "DONE";
                    EnableUtilityControls();

                    SetState_(true);

                    toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
                    Progress.Text = "Progress:";
                };
                bgw.RunWorkerAsync();
            }
        }
    }
}
