/*
 * Loads the export settings from VMuxSettings.Instance into the radio buttons and combo boxes when
 * the form first loads, and lets the user change them in private pending fields. The change
 * handlers for the controls update those fields, and OK writes them back to the shared settings.
 * Closing the window runs the same OK path, so closing also commits the choices. DialogResult
 * tells the caller which export mode was chosen, and the form is hidden rather than closed.
 * Listeners learn about the data trigger and export type only through the two events.
 */
#region

using System;
using System.Windows.Forms;

#endregion

namespace VirtualMux
{
    public partial class Export : Form
    {
        /// <summary>
        /// Signature for DataTriggerChangedEvent, whose argument carries the trigger chosen in
        /// cmbDataTrigger.
        /// </summary>
        public delegate void DataTriggerChangedHandler(object sender, CustomEventArgs<DataTrigger> args);

        /// <summary>
        /// Raised from exportType_CheckedChanged only when All channels or Sequence becomes the
        /// checked option; choosing Active channel changes typeExport without raising it.
        /// </summary>
        public event ExportTypeChangedHandler ExportTypeChangedEvent;

        public delegate void ExportTypeChangedHandler(object sender, CustomEventArgs<ExportType> args);

        /// <summary>
        /// Raised on every pass through button_OK_Click, including the one triggered by closing the
        /// form; the data trigger reaches the rest of the program only through this event, because
        /// OK does not store it in VMuxSettings.
        /// </summary>
        public event DataTriggerChangedHandler DataTriggerChangedEvent;

        /// <summary>
        /// Localized captions stored by setLanguage; in this class they are read only there, to
        /// relabel the controls.
        /// </summary>
        private String strExportActiveChannel;

        private String strExportActiveChannel2;

        private String strExportActiveCOM;

        private String strExportAllChannels;

        private String strExportAskingType;

        private String strExportBrowse;

        private String strExportCancel;

        private String strExportClear;

        private String strExportComma;

        private String strExportDecimal;

        private String strExportEndchar;

        private String strExportExportType;

        private String strExportFile;

        private String strExportFocusedWindow;

        private String strExportMode;

        private String strExportOff;

        private String strExportOK;

        private String strExportOS;

        private String strExportPoint;

        private String strExportSelectedFile;

        private String strExportSelectFile;

        private String strExportSeparator;

        private String strExportSequence;

        private String strExportTitel;

        /// <summary>
        /// Sequence editor opened by button_action; it is one shared instance, so defined sequences
        /// persist between openings until resetAllParameters clears them.
        /// </summary>
        public ShortcutAction shortcutActionMenu = new ShortcutAction();

        /// <summary>
        /// Pending choices. They start at these defaults, are overwritten in Export_Load from the
        /// settings and by the change handlers, and are copied to VMuxSettings only by
        /// button_OK_Click.
        /// </summary>
        private TypeDecimalSeparator decimalSeparator = TypeDecimalSeparator.DEFINED_BY_OS;

        private Separator endSeparator = Separator.CR;

        private DataTrigger dataTrigger = DataTrigger.F9;

        private ExportMode modeExport = ExportMode.OFF;

        private F9Perform f9Perform = F9Perform.F9_DATAREQ;

        private AskingType askingType = AskingType.ACTIF_ASKING;

        private Separator betweenSeparator = Separator.TAB;

        private ExportType typeExport = ExportType.SEQUENCE;

        /// <summary>
        /// "NO_TITLE" is the sentinel for no file chosen: updateBox shows it as an empty box, and
        /// OK in file mode treats it as nothing to export.
        /// </summary>
        private String temp_filename = "NO_TITLE";

        /// <summary>
        /// Full path from the file dialog, checked with File.Exists on OK; temp_filename holds only
        /// the name after the last backslash.
        /// </summary>
        private String temp_filenamePath = "";

        public Export()
        {
            // Builds the controls and selects their designer defaults; the change handlers are
            // attached later, in Export_Load.
            InitializeComponent();
        }

        /// <summary>
        /// Stores the 24 captions and copies them onto the controls. The F9/footswitch group, the
        /// data trigger group, their radio buttons and the Define sequence button are not
        /// relabelled here and keep their designer text.
        /// </summary>
        public void setLanguage(String p_titel, String p_selectedFile, String p_focusedWindow, String p_off,
                                String p_file, String p_selectFile, String p_browse, String p_clear, String p_ok,
                                String p_cancel, String p_exportType, String p_activeChannel, String p_allChannels,
                                String p_sequence, String p_decimal, String p_point, String p_comma, String p_os,
                                String p_askingType, String p_activeChannel2, String p_activeCOM, String p_separator,
                                String p_endchar, String p_mode)
        {
            strExportTitel = p_titel;
            strExportSelectedFile = p_selectedFile;
            strExportFocusedWindow = p_focusedWindow;
            strExportOff = p_off;
            strExportFile = p_file;
            strExportSelectFile = p_selectFile;
            strExportBrowse = p_browse;
            strExportClear = p_clear;
            strExportOK = p_ok;
            strExportCancel = p_cancel;
            strExportExportType = p_exportType;
            strExportActiveChannel = p_activeChannel;
            strExportAllChannels = p_allChannels;
            strExportSequence = p_sequence;
            strExportDecimal = p_decimal;
            strExportPoint = p_point;
            strExportComma = p_comma;
            strExportOS = p_os;
            strExportAskingType = p_askingType;
            strExportActiveChannel2 = p_activeChannel2;
            strExportActiveCOM = p_activeCOM;
            strExportSeparator = p_separator;
            strExportEndchar = p_endchar;
            strExportMode = p_mode;

            Text = strExportTitel;
            rbnActif.Text = strExportActiveChannel;
            rbnActifAsk.Text = strExportActiveChannel2;
            rbnAll.Text = strExportAllChannels;
            rbnComma.Text = strExportComma;
            rbnExportOff.Text = strExportOff;
            rbnFocusedWindow.Text = strExportFocusedWindow;
            rbnOS.Text = strExportOS;
            rbnPoint.Text = strExportPoint;
            rbnSelectedFile.Text = strExportSelectedFile;
            rbnSequence.Text = strExportSequence;
            rbnStandart.Text = strExportActiveCOM;
            button_browse.Text = strExportBrowse;
            button_Cancel.Text = strExportCancel;
            button_Clear.Text = strExportClear;
            button_OK.Text = strExportOK;
            // The colon is added here, so p_file is expected without one.
            label_file.Text = strExportFile + ":";
            label_info.Text = strExportSelectFile;
            gbxAsking.Text = strExportAskingType;
            gbxDecimalSeparator.Text = strExportDecimal;
            gbxEndchar.Text = strExportEndchar;
            gbxExport.Text = strExportExportType;
            gbxExportMode.Text = strExportMode;
            gbxSeparator.Text = strExportSeparator;
        }

        /// <summary>
        /// For each group, the change handler is attached before the stored value is selected.
        /// Selecting then fires the handler, so the pending field and the control agree before the
        /// user changes anything.
        /// </summary>
        private void Export_Load(Object sender, EventArgs e)
        {
            Console.WriteLine("ENDCHAR: " + VMuxSettings.Instance.EndSeparator);
            Console.WriteLine("SEPARATOR: " + VMuxSettings.Instance.BetweenSeparator);

            // Replaces the designer's list, so item i is the i-th value that Enum.GetValues
            // returns; cmbDataTrigger_SelectedIndexChanged relies on this.
            cmbDataTrigger.Items.Clear();

            Array a = Enum.GetValues(typeof(DataTrigger));

            foreach (DataTrigger value in a)
            {
                // Underscores are shown as plus signs, so a value named A_B appears as "A+B".
                cmbDataTrigger.Items.Add(value.ToString().Replace("_", "+"));
            }

            for (Int32 i = 0; i < gbxExport.Controls.Count; i++)
            {
                if (gbxExport.Controls[i] is RadioButton)
                {
                    Console.WriteLine(gbxExport.Controls[i].Text + " is RadioButton");
                    var rbn = (RadioButton) gbxExport.Controls[i];
                    rbn.CheckedChanged += exportType_CheckedChanged;

                    // A radio is selected when its Tag is a case-insensitive substring of the
                    // stored enum name. With ExportType.ALL, the name "all" contains the tag
                    // "all", so rbnAll is checked. If several tags matched, the last one checked
                    // would win, because the radios in a group exclude each other.
                    if (VMuxSettings.Instance.ExportType.ToString("G").ToLower().Contains(rbn.Tag.ToString().ToLower()))
                    {
                        typeExport = VMuxSettings.Instance.ExportType;
                        Console.WriteLine("Rbn " + rbn.Name);
                        rbn.Checked = true;
                    }
                }
            }

            for (Int32 i = 0; i < gbxDecimalSeparator.Controls.Count; i++)
            {
                if (gbxDecimalSeparator.Controls[i] is RadioButton)
                {
                    var rbn = (RadioButton) gbxDecimalSeparator.Controls[i];
                    rbn.CheckedChanged += decimalSeparator_CheckedChanged;

                    // The Tags here are POINT, COMMA and DEFAULT_BY_OS. "decimal_point" contains
                    // "point", but "defined_by_os" does not contain "default_by_os". For an OS
                    // setting no radio is set here: rbnOS stays checked from the designer, and the
                    // field keeps its DEFINED_BY_OS initializer.
                    if (VMuxSettings.Instance.DecimalSeparator.ToString("G").ToLower().Contains(
                        rbn.Tag.ToString().ToLower()))
                    {
                        decimalSeparator = VMuxSettings.Instance.DecimalSeparator;
                        Console.WriteLine("Rbn " + rbn.Name);
                        rbn.Checked = true;
                    }
                }
            }

            for (Int32 i = 0; i < gbxAsking.Controls.Count; i++)
            {
                if (gbxAsking.Controls[i] is RadioButton)
                {
                    var rbn = (RadioButton) gbxAsking.Controls[i];
                    rbn.CheckedChanged += askingType_CheckedChanged;

                    if (VMuxSettings.Instance.AskingType.ToString("G").ToLower().Contains(rbn.Tag.ToString().ToLower()))
                    {
                        askingType = VMuxSettings.Instance.AskingType;
                        Console.WriteLine("Rbn " + rbn.Name);
                        rbn.Checked = true;
                    }
                }
            }

            for (Int32 i = 0; i < gbxExportMode.Controls.Count; i++)
            {
                if (gbxExportMode.Controls[i] is RadioButton)
                {
                    var rbn = (RadioButton) gbxExportMode.Controls[i];
                    rbn.CheckedChanged += exportMode_CheckedChanged;

                    // The Tags match the ExportMode names OFF, FOCUSEDWDNW and FILE. Checking one
                    // fires exportMode_CheckedChanged, which also enables or disables the file
                    // controls.
                    if (VMuxSettings.Instance.ExportMode.ToString("G").ToLower().Contains(rbn.Tag.ToString().ToLower()))
                    {
                        modeExport = VMuxSettings.Instance.ExportMode;
                        Console.WriteLine("Rbn " + rbn.Name);
                        rbn.Checked = true;
                    }
                }
            }

            for (Int32 i = 0; i < gbxF9Perform.Controls.Count; i++)
            {
                if (gbxF9Perform.Controls[i] is RadioButton)
                {
                    var rbn = (RadioButton) gbxF9Perform.Controls[i];
                    rbn.CheckedChanged += f9Perform_CheckedChanged;

                    // Checking rbnF9Sequence here runs f9Perform_CheckedChanged, which enables the
                    // Define sequence button.
                    if (VMuxSettings.Instance.F9Perform.ToString("G").ToLower().Contains(rbn.Tag.ToString().ToLower()))
                    {
                        f9Perform = VMuxSettings.Instance.F9Perform;
                        Console.WriteLine("Rbn " + rbn.Name);
                        rbn.Checked = true;
                    }
                }
            }

            for (Int32 i = 0; i < gbxSeparator.Controls.Count; i++)
            {
                if (gbxSeparator.Controls[i] is ComboBox)
                {
                    var cmb = (ComboBox) gbxSeparator.Controls[i];
                    cmb.SelectedIndexChanged += comboBox_separator_SelectedIndexChanged;

                    // The loop compares names, so in practice it finds the stored value itself;
                    // the loop only decides when to set the selection.
                    foreach (Separator separator in Enum.GetValues(typeof(Separator)))
                    {
                        if (VMuxSettings.Instance.BetweenSeparator.ToString("G").ToLower().Equals(
                            separator.ToString("G").ToLower()))
                        {
                            betweenSeparator = VMuxSettings.Instance.BetweenSeparator;
                            // The enum's number is used as the item position, so the list order
                            // must follow the Separator numbering. The same mapping is used in
                            // reverse in comboBox_separator_SelectedIndexChanged. Setting the
                            // index fires that handler, which already attached.
                            cmb.SelectedIndex = (Int32) separator;
                            Console.WriteLine("Separator: " + cmb.SelectedItem.ToString());
                            Console.WriteLine("Separator selected index: " + cmb.SelectedIndex);
                            break;
                        }
                    }
                }
            }

            for (Int32 i = 0; i < gbxEndchar.Controls.Count; i++)
            {
                if (gbxEndchar.Controls[i] is ComboBox)
                {
                    var cmb = (ComboBox) gbxEndchar.Controls[i];
                    cmb.SelectedIndexChanged += comboBox_endchar_SelectedIndexChanged;

                    foreach (Separator separator in Enum.GetValues(typeof(Separator)))
                    {
                        if (VMuxSettings.Instance.EndSeparator.ToString("G").ToLower().Equals(
                            separator.ToString("G").ToLower()))
                        {
                            endSeparator = VMuxSettings.Instance.EndSeparator;
                            // Same position mapping as the separator list; the handler attached
                            // above sets endSeparator again.
                            cmb.SelectedIndex = (Int32) separator;
                            Console.WriteLine("EndChar: " + cmb.SelectedItem.ToString());
                            Console.WriteLine("EndChar selected index: " + cmb.SelectedIndex);
                            break;
                        }
                    }
                }
            }

            for (Int32 i = 0; i < gbxDataTrigger.Controls.Count; i++)
            {
                if (gbxDataTrigger.Controls[i] is ComboBox)
                {
                    var cmb = (ComboBox) gbxDataTrigger.Controls[i];
                    cmb.SelectedIndexChanged += cmbDataTrigger_SelectedIndexChanged;

                    foreach (DataTrigger separator in Enum.GetValues(typeof(DataTrigger)))
                    {
                        if (VMuxSettings.Instance.DataTrigger.ToString("G").ToLower().Equals(
                            separator.ToString("G").ToLower()))
                        {
                            dataTrigger = VMuxSettings.Instance.DataTrigger;
                            // This cast and the reverse cast in
                            // cmbDataTrigger_SelectedIndexChanged give the right item only when
                            // DataTrigger's numbers run 0, 1, 2 in the order that GetValues lists
                            // them.
                            cmb.SelectedIndex = (Int32) separator;
                            Console.WriteLine("EndChar: " + cmb.SelectedItem.ToString());
                            Console.WriteLine("EndChar selected index: " + cmb.SelectedIndex);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the defaults straight to the shared settings and to the pending fields, so a later
        /// OK does not write the old choices back. The radio buttons keep their current check.
        /// </summary>
        public void resetAllParameters()
        {
            VMuxSettings.Instance.ExportType = ExportType.SEQUENCE;
            VMuxSettings.Instance.DecimalSeparator = TypeDecimalSeparator.DEFINED_BY_OS;
            VMuxSettings.Instance.AskingType = AskingType.ACTIF_ASKING;
            VMuxSettings.Instance.ExportMode = ExportMode.OFF;
            VMuxSettings.Instance.BetweenSeparator = Separator.TAB;
            VMuxSettings.Instance.EndSeparator = Separator.CR;
            VMuxSettings.Instance.F9Perform = F9Perform.F9_DATAREQ;
            VMuxSettings.Instance.DataTrigger = DataTrigger.F9;
            VMuxSettings.Instance.ExportFilename = "NO_TITLE";
            VMuxSettings.Instance.ExportFilePath = "";
            typeExport = ExportType.SEQUENCE;
            decimalSeparator = TypeDecimalSeparator.DEFINED_BY_OS;
            askingType = AskingType.ACTIF_ASKING;
            modeExport = ExportMode.OFF;
            betweenSeparator = Separator.TAB;
            endSeparator = Separator.CR;
            f9Perform = F9Perform.F9_DATAREQ;
            dataTrigger = DataTrigger.F9;
            temp_filename = "NO_TITLE";
            temp_filenamePath = "";
            // An empty string and "NO_TITLE" both give an empty box in updateBox.
            updateBox("");
            // Also clears the sequences kept in the shared shortcut menu.
            shortcutActionMenu.resetAllSequences();
        }

        private void Export_Shown(Object sender, EventArgs e)
        {
            // Reloads the file name from the settings, so the box shows the committed file rather
            // than a name left over from a cancelled edit.
            temp_filename = VMuxSettings.Instance.ExportFilename;
            temp_filenamePath = VMuxSettings.Instance.ExportFilePath;
            updateBox(temp_filename);
        }

        private void button_browse_Click(Object sender, EventArgs e)
        {
            // Seeds the dialog with the displayed name only, not the stored full path.
            openExportFileDialog.FileName = textBox_exportFilename.Text;
            DialogResult result = openExportFileDialog.ShowDialog();
            
            if (result == DialogResult.OK)
            {
                // Cancelling the dialog leaves both file fields unchanged.
                temp_filenamePath = openExportFileDialog.FileName;
                // Splits at the last backslash: "C:\data\out.txt" gives "out.txt". If the path has
                // no backslash, only the path changes and temp_filename keeps its previous value.
                int pos = temp_filenamePath.LastIndexOf('\\');
                if (pos >= 0)
                {
                    temp_filename = temp_filenamePath.Substring(pos + 1);
                }
                updateBox(temp_filename);
            }
        }

        private void button_Clear_Click(Object sender, EventArgs e)
        {
            // Only the pending fields are reset; the settings keep the old file until OK.
            temp_filename = "NO_TITLE";
            temp_filenamePath = "";
            updateBox(temp_filename);
        }

        /// <summary>
        /// The settings are written before the result is decided, so they are committed even when
        /// the file check below fails and the form stays open. Closing the window also calls this
        /// with null arguments, which this method never reads.
        /// </summary>
        private void button_OK_Click(Object sender, EventArgs e)
        {
            VMuxSettings.Instance.ExportType = typeExport;
            VMuxSettings.Instance.DecimalSeparator = decimalSeparator;
            VMuxSettings.Instance.AskingType = askingType;
            VMuxSettings.Instance.ExportMode = modeExport;
            VMuxSettings.Instance.BetweenSeparator = betweenSeparator;
            VMuxSettings.Instance.EndSeparator = endSeparator;
            VMuxSettings.Instance.F9Perform = f9Perform;
            VMuxSettings.Instance.ExportFilename = temp_filename;
            VMuxSettings.Instance.ExportFilePath = temp_filenamePath;

            if (DataTriggerChangedEvent != null)
                DataTriggerChangedEvent(this, new CustomEventArgs<DataTrigger>(dataTrigger));

            if (modeExport == ExportMode.OFF)
            {
                // The export modes map to results as follows: Off gives No, focused window gives
                // Yes, and file gives OK only when a file is set and exists.
                DialogResult = DialogResult.No;
                Hide();
            }
            else if (modeExport == ExportMode.FOCUSEDWDNW)
            {
                DialogResult = DialogResult.Yes;
                Hide();
            }
            else
            {
                // File mode with no file chosen is reported as No, the same result as Off.
                if (temp_filename == "NO_TITLE")
                {
                    DialogResult = DialogResult.No;
                    Hide();
                }
                else
                {
                    // A name that is set but whose path does not exist shows an error and leaves
                    // the form open, so the user can browse again.
                    if (System.IO.File.Exists(temp_filenamePath))
                    {
                        DialogResult = DialogResult.OK;
                        Hide();
                    }
                    else
                        MessageBox.Show("File don't exist!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private void button_Cancel_Click(Object sender, EventArgs e)
        {
            // Hides without writing settings. The pending fields keep the user's edits, so a later
            // OK or closing the form would still commit them.
            DialogResult = DialogResult.Cancel;
            Hide();
        }

        /// <summary>
        /// Maps the "NO_TITLE" sentinel to an empty box; any other text is shown as given.
        /// </summary>
        private void updateBox(String text)
        {
            if (text == "NO_TITLE")
            {
                textBox_exportFilename.Text = "";
            }
            else
            {
                textBox_exportFilename.Text = text;
            }
        }

        /// <summary>
        /// Radio buttons raise CheckedChanged both when they are checked and when they are
        /// unchecked, so this can run more than once per switch. It reads all three states rather
        /// than the sender, and listeners may get the same value again.
        /// </summary>
        private void exportType_CheckedChanged(Object sender, EventArgs e)
        {
            if (rbnActif.Checked)
            {
                typeExport = ExportType.ACTIF;
            }
            else if (rbnAll.Checked)
            {
                typeExport = ExportType.ALL;

                if (ExportTypeChangedEvent != null)
                    ExportTypeChangedEvent(this, new CustomEventArgs<ExportType>(typeExport));
            }
            else if (rbnSequence.Checked)
            {
                typeExport = ExportType.SEQUENCE;
                if (ExportTypeChangedEvent != null)
                    ExportTypeChangedEvent(this, new CustomEventArgs<ExportType>(typeExport));
            }
        }

        private void decimalSeparator_CheckedChanged(Object sender, EventArgs e)
        {
            if (rbnComma.Checked)
            {
                decimalSeparator = TypeDecimalSeparator.DECIMAL_COMMA;
            }
            else if (rbnPoint.Checked)
            {
                decimalSeparator = TypeDecimalSeparator.DECIMAL_POINT;
            }
            else if (rbnOS.Checked)
            {
                decimalSeparator = TypeDecimalSeparator.DEFINED_BY_OS;
            }
        }

        /// <summary>
        /// rbnStandart carries the tag ACTIVE_COM and maps to AskingType.ACTIVE_COM.
        /// </summary>
        private void askingType_CheckedChanged(Object sender, EventArgs e)
        {
            if (rbnActifAsk.Checked)
            {
                askingType = AskingType.ACTIF_ASKING;
            }
            else if (rbnStandart.Checked)
            {
                askingType = AskingType.ACTIVE_COM;
            }
        }

        private void f9Perform_CheckedChanged(Object sender, EventArgs e)
        {
            if (rbnF9DataReq.Checked)
            {
                f9Perform = F9Perform.F9_DATAREQ;
                // The sequence editor is reachable only while the F9/footswitch key performs a
                // sequence.
                button_action.Enabled = false;
            }
            else if (rbnF9Sequence.Checked)
            {
                f9Perform = F9Perform.F9_SEQUENCE;
                button_action.Enabled = true;
            }
        }

        private void exportMode_CheckedChanged(Object sender, EventArgs e)
        {
            if (rbnSelectedFile.Checked)
            {
                // The file box and its buttons are usable only in file mode; the pending file name
                // is kept while they are disabled.
                modeExport = ExportMode.FILE;
                textBox_exportFilename.Enabled = true;
                button_browse.Enabled = true;
                button_Clear.Enabled = true;
            }
            else if (rbnFocusedWindow.Checked)
            {
                modeExport = ExportMode.FOCUSEDWDNW;
                textBox_exportFilename.Enabled = false;
                button_browse.Enabled = false;
                button_Clear.Enabled = false;
            }
            else if (rbnExportOff.Checked)
            {
                modeExport = ExportMode.OFF;
                textBox_exportFilename.Enabled = false;
                button_browse.Enabled = false;
                button_Clear.Enabled = false;
            }
        }

        private void comboBox_endchar_SelectedIndexChanged(Object sender, EventArgs e)
        {
            var temp_comboBox = (ComboBox) sender;
            // The item position is cast straight to the enum, so the list order must match the
            // Separator numbering used in Export_Load.
            endSeparator = (Separator) temp_comboBox.SelectedIndex;
        }

        private void comboBox_separator_SelectedIndexChanged(Object sender, EventArgs e)
        {
            var temp_comboBox = (ComboBox) sender;
            betweenSeparator = (Separator) temp_comboBox.SelectedIndex;
        }

        private void button_action_Click(Object sender, EventArgs e)
        {
            // Opens the shared sequence editor modally; nothing in this form reads its result.
            DialogResult result = shortcutActionMenu.ShowDialog();
        }

        private void Export_FormClosed(Object sender, FormClosedEventArgs e)
        {
            // Routes every close through the OK logic, so closing the window commits the pending
            // choices and raises DataTriggerChangedEvent. If the chosen file is missing, the error
            // box still appears.
            button_OK_Click(null, null);
        }

        private void cmbDataTrigger_SelectedIndexChanged(Object sender, EventArgs e)
        {
            var temp_comboBox = (ComboBox) sender;
            // Uses the same position-to-value mapping set up when Export_Load rebuilt the list.
            dataTrigger = (DataTrigger) temp_comboBox.SelectedIndex;
        }
    }
}
