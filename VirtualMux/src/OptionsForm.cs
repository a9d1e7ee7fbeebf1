/*
 * Lets the user edit the application's options through an OptionViewModel, which the form reads
 * from and writes to directly. The constructor refreshes the view model from the current
 * configuration. The Load handler then copies its values into the controls and subscribes the
 * radio-group and combo handlers. From then on, each control change writes its value straight back
 * into the view model. OK validates the export file and password, then calls SaveAllParameter and
 * opens the export file when file mode is chosen; Cancel only closes the form, so SaveAllParameter
 * is not called.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace VirtualMux
{
    public partial class OptionsForm : Form
    {
        /// <summary>
        /// The view model shared with the caller; every handler mutates it in place, so changes are
        /// visible to whoever holds the same instance even before OK is pressed.
        /// </summary>
        private OptionViewModel _viewModel;

        public OptionsForm( OptionViewModel viewModel)
        {
            // The password label and boxes are hidden until chkPassword is checked. CheckedChanged
            // only fires on a real change, so they stay hidden when protection is off at load.
            InitializeComponent();
            lblNewPassword.Visible = false;
            lblRepeatPassword.Visible = false;
            txtNewPassword.Visible = false;
            txtRepeatPassword.Visible = false;
            // Refreshing here, before the Load event, means frmOptions_Load copies current
            // settings rather than stale view-model values.
            _viewModel = viewModel;
            // Update the current state
            _viewModel.UpdateFieldWithCurrentConfig();
            GeneralConst.AppliedGoodIcon(this);
        }

        private void chkKeepInTaskbar_CheckedChanged(object sender, EventArgs e)
        {
            // Each checkbox handler copies the box state into the view model. Load's assignments
            // also trigger these handlers, which write the same value back.
            this._viewModel.MustKeepInTaskbar = chkKeepInTaskbar.Checked;

        }

        private void chkRunAtStartup_CheckedChanged(object sender, EventArgs e)
        {
            this._viewModel.MustRunVmuxAtStartUp = chkRunAtStartup.Checked;

        }

        private void chkCloseRedCross_CheckedChanged(object sender, EventArgs e)
        {
            this._viewModel.HasToQuitVMUXOnRedCrossClick = chkCloseRedCross.Checked;

        }

        // Fermer VMUX quand déconnexion de Windows
        private void chkCloseVmuxLogOff_CheckedChanged(object sender, EventArgs e)
        {
            this._viewModel.HasToQuitVMUXWhenLogOff = chkCloseVmuxLogOff.Checked;

        }

        private void chkSendInstrID_CheckedChanged(object sender, EventArgs e)
        {
            this._viewModel.MustExportInstumentId = chkSendInstrID.Checked;

        }

        private void chkSendChannelID_CheckedChanged(object sender, EventArgs e)
        {
            this._viewModel.MustExportChannelId = chkSendChannelID.Checked;

        }

        private void chkSendDateTime_CheckedChanged(object sender, EventArgs e)
        {
            this._viewModel.MustExportDateTime = chkSendDateTime.Checked;

        }

        private void chkSendTol_CheckedChanged(object sender, EventArgs e)
        {
            this._viewModel.MustExportToleranceSigne = chkSendTol.Checked;

        }


        private void chkPassword_CheckedChanged(object sender, EventArgs e)
        {
            _viewModel.HasPasswordProtection = chkPassword.Checked;
            // Visibility follows the view-model flag just set, so the password inputs appear and
            // disappear together with the checkbox.
            lblNewPassword.Visible = _viewModel.HasPasswordProtection;
            lblRepeatPassword.Visible = _viewModel.HasPasswordProtection;
            txtNewPassword.Visible = _viewModel.HasPasswordProtection;
            txtRepeatPassword.Visible = _viewModel.HasPasswordProtection;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // Seeding the dialog with the current path reopens it at the previous file; on Cancel
            // nothing in the view model or text box changes.
            opfExportFilename.FileName = txtExportFilename.Text;
            DialogResult result = opfExportFilename.ShowDialog();
            if (result == DialogResult.OK)
            {
                string filename = opfExportFilename.FileName;
                // Both the full path and the bare name are kept. The OK check tests the name for
                // emptiness and the path for existence, so both must be set together.
                _viewModel.ExportFilePath = filename;
                _viewModel.ExportFilename = Path.GetFileName(filename);
                txtExportFilename.Text = filename;
            }
        }

        private void btnDefineSequence_Click(object sender, EventArgs e)
        {
            // Opens a modal editor on the view model's sequence sub-model; its dialog result is
            // ignored here, so any edits stay in that sub-model.
            SequenceConfig sequenceConfig = new SequenceConfig(_viewModel.SequenceViewModel);
            sequenceConfig.ShowDialog();

        }

        private void cmbDataTrigger_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            // The cast only holds because frmOptions_Load replaces the designer's text items with
            // ITriggerSource objects before this handler can fire.
            _viewModel.DataTrigger = (ITriggerSource)cmb.SelectedItem;
        }

        private void cmbSeparator_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            // The selected index is cast directly to Separator, so the order of the combo's items
            // must match the enum's integer values. For example, index 0 ("None") maps to the enum
            // value 0. The designer also subscribes this handler, and Load adds it again, so one
            // change invokes it twice with the same result.
            _viewModel.BetweenSeparator = (Separator)cmb.SelectedIndex;
        }



        private void cmbEndchar_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            // Same index-to-enum mapping as the between-separator combo; this list has two extra
            // trailing items, so the enum needs values for those indexes too.
            _viewModel.EndSeparator = (Separator)cmb.SelectedIndex;
        }

        private void exportMode_CheckedChanged (object sender, EventArgs e)
        {
            // Every handler in a radio group reads which button is now checked rather than the
            // sender. Unchecking one button and checking its sibling therefore both yield the same
            // stored value.
            if (rbnSelectedFile.Checked)
            {
                _viewModel.ExportMode = ExportMode.FILE;
            }
            else if (rbnFocusedWindow.Checked)
            {
                _viewModel.ExportMode = ExportMode.FOCUSEDWDNW;
            }
            else if (rbnExportOff.Checked)
            {
                _viewModel.ExportMode = ExportMode.OFF;
            }
            //Visible ou pas le contenu du groupe parents
            txtExportFilename.Visible = rbnSelectedFile.Checked;
            // The file name, browse button and hint are shown only in file mode, since they have
            // no meaning for window export or off.
            btnBrowse.Visible = rbnSelectedFile.Checked;
            lblInfos.Visible = rbnSelectedFile.Checked;
        }

        private void decimalSeparator_CheckedChanged(object sender, EventArgs e)
        {
            if (rbnComma.Checked)
            {
                // Selecting a decimal separator radio maps directly to one TypeDecimalSeparator
                // value; if none is checked the view model keeps its previous value.
                _viewModel.DecimalSeparator = TypeDecimalSeparator.DECIMAL_COMMA; ;
            }
            else if (rbnPoint.Checked)
            {
                _viewModel.DecimalSeparator = TypeDecimalSeparator.DECIMAL_POINT;
            }
            else if (rbnOS.Checked)
            {
                _viewModel.DecimalSeparator = TypeDecimalSeparator.DEFINED_BY_OS;
            }
        }

        private void askingType_CheckedChanged(object sender, EventArgs e)
        {
            if (rbnActifAsk.Checked)
            {
                // Two-way choice; the designer starts with the active-channel button checked, so
                // Load only changes it when the view model holds the other value.
                _viewModel.AskingType = AskingType.ACTIF_ASKING;
            }
            else if (rbnStandart.Checked)
            {
                _viewModel.AskingType = AskingType.ACTIVE_COM;
            }
        }

        private void f9Perform_CheckedChanged(object sender, EventArgs e)
        {
            if (rbnF9DataReq.Checked)
            {
                _viewModel.F9Perform = F9Perform.F9_DATAREQ;
                // The sequence editor button is usable only while F9 runs a sequence; the designer
                // starts it disabled to match the default data-request choice.
                btnDefineSequence.Enabled = false;
            }
            else if (rbnF9Sequence.Checked)
            {
                _viewModel.F9Perform = F9Perform.F9_SEQUENCE;
                btnDefineSequence.Enabled = true;
            }

        }

        private void exportType_CheckedChanged(object sender, EventArgs e)
        {
            if (rbnActif.Checked)
            {
                // Maps the checked export-type button to ExportType; the three branches are
                // exclusive because the buttons share one group box.
                _viewModel.ExportType = ExportType.ACTIF;
            }
            else if (rbnAll.Checked)
            {
                _viewModel.ExportType = ExportType.ALL;
            }
            else if (rbnSequence.Checked)
            {
                _viewModel.ExportType = ExportType.SEQUENCE;
            }
        }


        private void displayName_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbId.Checked)
            {
                // Six display-name choices map one-to-one onto DisplayName values; the radio Tags
                // use the same spelled names, which Load relies on to preselect.
                this._viewModel.ChoosenDisplayName = DisplayName.ID;
            }
            else if (rdbSerialNumber.Checked)
            {
                this._viewModel.ChoosenDisplayName = DisplayName.SERIAL_NUMBER;
            }
            else if (rdbDefaultName.Checked)
            {
                this._viewModel.ChoosenDisplayName = DisplayName.DEFAULT_NAME;
            }
            else if (rdbCustomNumber.Checked)
            {
                this._viewModel.ChoosenDisplayName = DisplayName.CUSTOM_NUMBER;
            }
            else if (rdbCustomName.Checked)
            {
                this._viewModel.ChoosenDisplayName = DisplayName.CUSTOM_NAME;
            }
            else if (rdbUniqueName.Checked)
            {
                this._viewModel.ChoosenDisplayName = DisplayName.UNIQUE_NAME;
            }
        }

        private void frmOptions_Load(object sender, EventArgs e)
        {
            // General
            chkCloseRedCross.Checked = _viewModel.HasToQuitVMUXOnRedCrossClick;
            // These assignments fire the designer-wired checkbox handlers, which write the same
            // values back into the view model.
            chkCloseVmuxLogOff.Checked = _viewModel.HasToQuitVMUXWhenLogOff;
            chkRunAtStartup.Checked = _viewModel.MustRunVmuxAtStartUp;
            chkKeepInTaskbar.Checked = _viewModel.MustKeepInTaskbar;
            // Info
            chkSendInstrID.Checked = _viewModel.MustExportInstumentId;
            chkSendChannelID.Checked = _viewModel.MustExportChannelId;
            chkSendDateTime.Checked = _viewModel.MustExportDateTime;
            chkSendTol.Checked = _viewModel.MustExportToleranceSigne;
            // Password
            chkPassword.Checked = _viewModel.HasPasswordProtection;
            // Both boxes get the stored password, so pressing OK without editing passes the match
            // check in btnOk_Click.
            txtNewPassword.Text = _viewModel.DefinedPassword;
            txtRepeatPassword.Text = _viewModel.DefinedPassword;
            // Export
            txtExportFilename.Text = _viewModel.ExportFilePath;
            // Data Trigger, collecte les infos du TriggerManager.
            cmbDataTrigger.Items.Clear();
            // Replaces the designer's placeholder strings with the registered trigger objects. The
            // data-trigger handler and the selection loop below both depend on this replacement.
            foreach (ITriggerSource trigger in TriggerManager.Instance.Triggers.ToArray())
            {
                cmbDataTrigger.Items.Add(trigger);
            }
            //ExportType
            foreach (Control ctrl in gbxExport.Controls)
            {
                if (ctrl is RadioButton)
                {
                    Console.WriteLine(ctrl.Text + " is RadioButton");
                    RadioButton rbn = (RadioButton)ctrl;
                    // The handler is attached before Checked is set, so preselecting a button also
                    // pushes its value through the handler. For example, ExportType.ACTIF gives
                    // "actif", which contains rbnActif's Tag "actif", so that button is checked.
                    rbn.CheckedChanged += exportType_CheckedChanged;
                    // Matching uses a case-insensitive substring of the enum's name, so a Tag that
                    // is a substring of another value's name would match both.
                    if (_viewModel.ExportType.ToString("G").ToLower().Contains(rbn.Tag.ToString().ToLower()))
                    {
                        rbn.Checked = true;
                    }
                }
            }
            // DecimalSeparator
            foreach (Control ctrl in gbxDecimalSeparator.Controls)
            {
                if (ctrl is RadioButton)
                {
                    RadioButton rbn = (RadioButton)ctrl;
                    rbn.CheckedChanged += decimalSeparator_CheckedChanged;
                    if (_viewModel.DecimalSeparator.ToString("G").ToLower().Contains(rbn.Tag.ToString().ToLower()))
                    {
                        rbn.Checked = true;
                    }
                }
            }
            // AskingType
            foreach (Control ctrl in gbxAsking.Controls)
            {
                if (ctrl is RadioButton)
                {
                    RadioButton rbn = (RadioButton)ctrl;
                    rbn.CheckedChanged += askingType_CheckedChanged;
                    if (_viewModel.AskingType.ToString("G").ToLower().Contains(rbn.Tag.ToString().ToLower()))
                    {
                        rbn.Checked = true;
                    }
                }
            }
            // ExportMode
            foreach (Control ctrl in gbxExportMode.Controls)
            {
                if (ctrl is RadioButton)
                {
                    RadioButton rbn = (RadioButton)ctrl;
                    rbn.CheckedChanged += exportMode_CheckedChanged;
                    // If the stored mode is FILE, rbnSelectedFile is already checked by the
                    // designer, no change event fires, and the file controls keep their default
                    // visible state.
                    if (_viewModel.ExportMode.ToString("G").ToLower().Contains(rbn.Tag.ToString().ToLower()))
                    {
                        rbn.Checked = true;
                    }
                }
            }
            // F9Perform
            foreach (Control ctrl in gbxF9Perform.Controls)
            {
                if (ctrl is RadioButton)
                {
                    RadioButton rbn = (RadioButton)ctrl;
                    rbn.CheckedChanged += f9Perform_CheckedChanged;
                    if (_viewModel.F9Perform.ToString("G").ToLower().Contains(rbn.Tag.ToString().ToLower()))
                    {
                        rbn.Checked = true;
                    }
                }
            }

            // Separator
            foreach (Control ctrl in gbxSeparator.Controls)
            {
                if (ctrl is ComboBox)
                {
                    ComboBox cmb = (ComboBox)ctrl;
                    // Subscribes a second time on top of the designer wiring before the index is
                    // set, so the preselection also flows back to the view model.
                    cmb.SelectedIndexChanged += cmbSeparator_SelectedIndexChanged;
                    foreach (Separator itemSep in Enum.GetValues(typeof(Separator)))
                    {
                        if (_viewModel.BetweenSeparator.ToString("G").ToLower().Equals(itemSep.ToString("G").ToLower()))
                        {
                            // The index comes from the enum's integer value, relying on the same
                            // item-order mapping as the handler; if no name matches, the selection
                            // is left as the designer set it.
                            cmb.SelectedIndex = (int)itemSep;
                            break;
                        }
                    }
                }
            }
            // Endchar
            foreach (Control ctrl in gbxEndchar.Controls)
            {
                if (ctrl is ComboBox)
                {
                    ComboBox cmb = (ComboBox)ctrl;
                    cmb.SelectedIndexChanged += cmbEndchar_SelectedIndexChanged;
                    foreach (Separator itemSep in Enum.GetValues(typeof(Separator)))
                    {
                        // Unlike the between-separator block, the end separator is read from
                        // VMuxSettings.Instance, not from the view model.
                        if (VMuxSettings.Instance.EndSeparator.ToString("G").ToLower().Equals(itemSep.ToString("G").ToLower()))
                        {
                            cmb.SelectedIndex = (int)itemSep;
                            break;
                        }
                    }
                }
            }
            // DataTrigger
            foreach (Control ctrl in gbxDataTrigger.Controls)
            {
                if (ctrl is ComboBox)
                {
                    ComboBox cmb = (ComboBox)ctrl;
                    cmb.SelectedIndexChanged += cmbDataTrigger_SelectedIndexChanged;
                    foreach (Object item in cmb.Items)
                    {
                        ITriggerSource source = (ITriggerSource)item;
                        // Triggers are matched by Name against the stored trigger, since the items
                        // are the manager's own objects; if no name matches, no item is selected.
                        if (source.Name.Equals(VMuxSettings.Instance.DataTrigger.Name))
                        {
                            cmb.SelectedItem = item;
                            break;
                        }
                    }
                }
            }
            // DisplayedName
            foreach (Control ctrl in gbxDisplayName.Controls)
            {
                if (ctrl is RadioButton)
                {
                    RadioButton rbn = (RadioButton)ctrl;
                    rbn.CheckedChanged += displayName_CheckedChanged;
                    if (_viewModel.ChoosenDisplayName.ToString("G").ToLower().Contains(rbn.Tag.ToString().ToLower()))
                    {
                        rbn.Checked = true;
                    }
                }
            }
        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Collects the outcome of every check, so several error boxes can appear in one click
            // before the form decides whether to save.
            bool go = true;
            if (_viewModel.ExportMode == ExportMode.FILE)
            {
                // File mode needs a chosen file name, and the full path must already exist on
                // disk.
                if (_viewModel.ExportFilename == "")
                {
                    MessageBox.Show("Select a file or change the export mode.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    go = false;
                }
                else
                {
                    if (!File.Exists(_viewModel.ExportFilePath))
                    {
                        MessageBox.Show("File don't exist, please select an existing file.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        go = false;
                    }
                }
            }
            // If password protection, verify the password
            if (_viewModel.HasPasswordProtection)
            {
                // With protection on, a non-empty password that equals its repeat is required;
                // only then is the view model's password replaced.
                if (!string.IsNullOrEmpty(txtNewPassword.Text))
                {
                    if (txtNewPassword.Text != txtRepeatPassword.Text)
                    {
                        MessageBox.Show("The password and the repeated password aren't the same.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        go = false;
                    }
                    else
                    {
                        _viewModel.DefinedPassword = txtNewPassword.Text;
                    }
                }
                else
                {
                    MessageBox.Show("You haven't enter a password.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    go = false;
                }
            }
            if (go)
            {
                // Settings are saved before the export file is opened; the open call takes no path
                // argument.
                _viewModel.SaveAllParameter();
                // Open new file
                if (_viewModel.ExportMode == ExportMode.FILE)
                {
                    // A failure to open is reported and logged, but the settings stay saved and
                    // the form still closes.
                    if (!ExportNew.Instance.OpenFile())
                    {
                        MessageBox.Show("Problem when trying to open the file \"" + _viewModel.ExportFilename + "\".", "Open file error"
                            , MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Write to log file
                        LogFile.Instance.WriteToLogFile("Problem when trying to open the file \"" + _viewModel.ExportFilename + "\".");
                    }
                }
                Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without calling SaveAllParameter, but values already written into the shared
            // view model by the handlers remain there.
            Close();
        }
    }
}
