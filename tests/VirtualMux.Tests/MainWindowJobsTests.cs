/*
 * Drives the main window through its own jobs and checks what each leaves behind: channel rows and
 * output ports, the redirect port, options and password, saved and loaded configuration, reset,
 * the terminal, closing, session events, and help. Each test plugs played instruments, starts the
 * window, waits with Connected until every instrument is named on its channel, then acts through
 * button clicks, handlers called by reflection, and modal watchers from UI.OnNextModal. A modal
 * watcher is always set up before the click that opens the window, because the click returns only
 * when that window closes.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace VirtualMux.Tests
{
    /// <summary>The main window's own jobs: settings panel, channels, options, configuration, closing.</summary>
    public class MainWindowJobsTests : MainWindowTest
    {
        private void Click(string button)
        {
            // PerformClick runs the button's Click handlers at once, so any modal they open must
            // already be watched for.
            UI.Get<Button>(form, button).PerformClick();
        }

        [Fact]
        public void SettingsPanelOpensWithRowsAndPollsWhileOpen()
        {
            PlayedInstrument gauge = Plug("inst1");
            gauge.Answers["?"] = "+3.25";
            Start("inst1");
            Connected(1, "SY289");
            Assert.Equal("ID?", gauge.NextCommand());
            // The window is started with the settings panel closed, so after ID? no query may
            // reach the instrument for a second.
            Assert.Null(gauge.NextCommand(1000));

            Click("btnSettings");
            Assert.Equal("Settings <<", UI.Get<Button>(form, "btnSettings").Text);
            // Opening the panel starts the polling: the row's value label shows the played "?"
            // answer "+3.25".
            Assert.True(UI.WaitFor(() => PanelText(1, "lblValue") == "+3.25"));
            Assert.Equal("COM101", PanelText(1, "lblInputCom"));

            Click("btnSettings");
            Assert.Equal("Settings >>", UI.Get<Button>(form, "btnSettings").Text);
            // The idle second lets a query already under way land, and the loop drains it, so the
            // last check tests only what the closed panel sends.
            UI.WaitFor(() => false, 1000);
            while (gauge.NextCommand(0) != null) { }
            Assert.Null(gauge.NextCommand(1500));
        }

        [Fact]
        public void RowMovesChannelAndPortAndUsedChannelIsRefused()
        {
            Plug("inst1");
            Plug("inst2", "SY2");
            Start("inst1", "inst2");
            Instrument first = Connected(1, "SY289");
            Connected(2, "SY2");

            Func<string> refused = UI.OnNextModal(modal => modal.Close());
            // Index 1 is channel 2, which inst2 holds, so the move is refused with a message box
            // and the instrument stays on channel 1.
            Choose(1, "cmbChannelSelection", 1);
            Assert.Contains("already used", refused());
            Assert.Equal(1, first.ChannelNumber);

            // Index 4 is channel 5: the instrument and its row are keyed by the new channel, and
            // channel 1 is left empty.
            Choose(1, "cmbChannelSelection", 4);
            Assert.Equal(5, first.ChannelNumber);
            Assert.Same(first, Mode.Instruments[5]);
            Assert.False(Mode.Instruments.ContainsKey(1));

            // The row now lives under channel 5, and index 6 of its output list is COM7; the COM1
            // link is removed as the COM7 link is made.
            Choose(5, "cmbOutputCom", 6);
            Assert.Equal(7, first.VirtualPort.VirtualPortNumber);
            Assert.True(File.Exists("COM7"));
            Assert.False(File.Exists("COM1"));
        }

        [Fact]
        public void DeleteFreesChannelAndPort()
        {
            Plug("inst1");
            Start("inst1");
            Connected(1, "SY289");
            // The handler is called directly with a null sender, as the click would call it.
            UI.Call(Panel(1), "btnDeleteChannel_Click", null, EventArgs.Empty);
            Assert.Empty(Mode.Instruments);
            Assert.False(File.Exists("COM1"));
            // The freed channel button goes back to the plain control colour.
            Assert.Equal(SystemColors.Control, UI.Get<Button>(form, "virtualCOM01").BackColor);
        }

        [Fact]
        public void ChannelButtonAndAutoSelectionSetActiveChannel()
        {
            Plug("inst1");
            PlayedInstrument moving = Plug("inst2", "SY2");
            moving.Answers["?"] = "1.00";
            Start("inst1", "inst2");
            Connected(1, "SY289");
            Connected(2, "SY2");
            Assert.Equal(1, Mode.CurrentActiveChannel);
            // Channel buttons set the active channel, even for a channel with no instrument.
            Click("virtualCOM03");
            Assert.Equal(3, Mode.CurrentActiveChannel);

            // Waiting for ID? first keeps the queue in step, so the next command is the
            // auto-selection query.
            Assert.Equal("ID?", moving.NextCommand());
            UI.Get<CheckBox>(form, "chkActiveAutoSelect").Checked = true;
            Assert.True(VMuxSettings.Instance.HasChannelAutoSelection);
            Assert.Equal("?", moving.NextCommand());
            UI.WaitFor(() => false, 1000);
            // While the answer stays "1.00", auto-selection leaves the channel chosen by hand
            // active.
            Assert.Equal(3, Mode.CurrentActiveChannel);
            // The lock matches the player thread's own, which reads Answers while it answers.
            lock (moving.Answers)
                moving.Answers["?"] = "1.50";
            // A changed value makes the instrument's channel, 2, the active one.
            Assert.True(UI.WaitFor(() => Mode.CurrentActiveChannel == 2));
        }

        [Fact]
        public void RedirectAllSendsEveryInstrumentToOnePortAndBack()
        {
            Plug("inst1");
            PlayedInstrument second = Plug("inst2", "SY2");
            second.Answers["?"] = "4.5";
            Start("inst1", "inst2");
            Instrument first = Connected(1, "SY289");
            Instrument other = Connected(2, "SY2");
            ComboBox redirect = UI.Get<ComboBox>(form, "comboBox_outputPort");
            // The first instrument gets COM5 of its own, so the port it must go back to differs
            // from its channel number.
            Choose(1, "cmbOutputCom", 4);

            // Index 9 of the redirect list is COM9, and every instrument is moved onto it.
            redirect.SelectedIndex = 9;
            UI.Call(form, "comboBox_outputPort_SelectionChangeCommitted", redirect, EventArgs.Empty);
            Assert.Equal(9, first.VirtualPort.VirtualPortNumber);
            Assert.Equal(9, other.VirtualPort.VirtualPortNumber);
            SerialPort port = OpenVirtualPort(9);
            // On the shared port the "cha2" prefix routes the query to channel 2, whose played
            // answer is 4.5.
            port.Write("cha2 ?\r");
            Assert.Equal("4.5\r", port.ReadUntil("\r"));
            port.Close();

            // Saved and loaded while redirected, each keeps its own port to go back to.
            Click("btnSaveConfig");
            // The saved port is the instrument's own COM5, not the COM9 it is redirected to.
            Assert.Contains("<Virtual_port_number>5</Virtual_port_number>", File.ReadAllText("VirtualMux.xml"));
            UI.Call(form, "LoadConfiguration", Path.GetFullPath("VirtualMux.xml"));
            // The instruments are fetched again after loading, which may put new objects on the
            // channels.
            first = Connected(1, "SY289");
            other = Connected(2, "SY2");

            // Index 0 ends the redirect: each instrument goes back to its own port (5 and 2), the
            // COM9 link is removed and the info label is cleared.
            redirect.SelectedIndex = 0;
            UI.Call(form, "comboBox_outputPort_SelectionChangeCommitted", redirect, EventArgs.Empty);
            Assert.Equal(5, first.VirtualPort.VirtualPortNumber);
            Assert.Equal(2, other.VirtualPort.VirtualPortNumber);
            Assert.False(File.Exists("COM9"));
            Assert.Equal("", UI.Get<Label>(form, "lblInfos").Text);
        }

        [Fact]
        public void OptionsAskPasswordThenOkSavesAndReasksDisplayName()
        {
            PlayedInstrument gauge = Plug("inst1");
            gauge.Answers["SN?"] = "SN77";
            Start("inst1");
            Connected(1, "SY289");
            // Set after start, so the window is already up with the password off.
            VMuxSettings.Instance.HasPasswordProtection = true;
            VMuxSettings.Instance.DefinedPassword = "secret";

            // The password dialog gets a wrong word; the message box that follows is watched for
            // before OK is pressed, as pressing OK blocks until that box is closed.
            Func<string> wrong = UI.OnNextModal(dialog =>
            {
                dialog.Controls.OfType<TextBox>().First().Text = "guess";
                UI.OnNextModal(message => message.Close());
                dialog.AcceptButton.PerformClick();
            });
            Click("btnOptions");
            // No "answer failed" shows that the dialog held a text box and an accept button, and
            // no options window opened.
            Assert.DoesNotContain("answer failed", wrong());
            Assert.Empty(Application.OpenForms.OfType<OptionsForm>());

            // Cancelling the password ends the job quietly: had any message box been left open,
            // the fixture's watchdog would have closed and counted it.
            UI.OnNextModal(dialog => dialog.CancelButton.PerformClick());
            Click("btnOptions");
            Assert.Equal(0, closedMessageBoxes);

            // With the right password the options window follows, and its own watcher, set up
            // before OK, picks the serial number as display name and turns on the channel ID
            // export.
            UI.OnNextModal(dialog =>
            {
                dialog.Controls.OfType<TextBox>().First().Text = "secret";
                UI.OnNextModal(options =>
                {
                    UI.Get<RadioButton>(options, "rdbSerialNumber").Checked = true;
                    UI.Get<CheckBox>(options, "chkSendChannelID").Checked = true;
                    UI.Get<Button>(options, "btnOk").PerformClick();
                });
                dialog.AcceptButton.PerformClick();
            });
            Click("btnOptions");
            Assert.Equal(DisplayName.SERIAL_NUMBER, VMuxSettings.Instance.ChoosenDisplayName);
            Assert.True(VMuxSettings.Instance.MustExportChannelId);
            // The display-name change asks the instrument again, and the played "SN?" answer
            // becomes its name.
            Assert.NotNull(Connected(1, "SN77"));
        }

        [Fact]
        public void OptionsCancelKeepsSettings()
        {
            Start();
            // After the fixture's reset no password is asked, so the first modal is the options
            // window itself.
            UI.OnNextModal(options =>
            {
                UI.Get<CheckBox>(options, "chkSendChannelID").Checked = true;
                UI.Get<Button>(options, "btnCancel").PerformClick();
            });
            Click("btnOptions");
            Assert.False(VMuxSettings.Instance.MustExportChannelId);
        }

        [Fact]
        public void SavedConfigurationReturnsInstrumentsToTheirChannelAtStart()
        {
            PlayedInstrument gauge = Plug("inst1");
            Start("inst1");
            Instrument instrument = Connected(1, "SY289");
            // Index 5 is channel 6; the output port stays COM1.
            Choose(1, "cmbChannelSelection", 5);
            VMuxSettings.Instance.MustExportDateTime = true;
            Click("btnSaveConfig");
            string xml = File.ReadAllText("VirtualMux.xml");
            Assert.Contains("<Num_voie>6</Num_voie>", xml);
            Assert.Contains("<Virtual_port_number>1</Virtual_port_number>", xml);
            UI.Call(form, "Quit");

            // Clearing the settings in memory shows that the next start reads them back from
            // VirtualMux.xml in the working directory.
            VMuxSettings.Instance.ResetParameters();
            Start("inst1");
            Assert.True(VMuxSettings.Instance.MustExportDateTime);
            // The saved entry returns the instrument to channel 6 at start, not to the first free
            // channel.
            Assert.Equal(6, Connected(6, "SY289").ChannelNumber);
            Assert.Single(Mode.Instruments);
            Assert.True(File.Exists("COM1"));
        }

        [Fact]
        public void LoadedConfigurationShowsInstrumentDisconnectedUntilItsDeviceAppears()
        {
            string device = Path.GetFullPath("inst1");
            File.WriteAllText("other.xml", "<?xml version=\"1.0\"?><VMuxSettings><SavedInfo><SavedInfos>"
                + "<Virtual_port_number>7</Virtual_port_number><Num_voie>4</Num_voie><UniqueId>" + device + "</UniqueId>"
                + "</SavedInfos></SavedInfo></VMuxSettings>");
            // inst1 is named in the setting but not yet plugged, so no link exists at its path.
            Start("inst1");
            UI.Call(form, "LoadConfiguration", Path.GetFullPath("other.xml"));
            // The loaded entry makes a row on channel 4 that shows the instrument as disconnected.
            Assert.True(UI.WaitFor(() => PanelText(4, "lblConnectionStatus") == "Disconnected"));
            Assert.Equal(GeneralConst.COLOR_DISCONNECTED, UI.Get<Button>(form, "virtualCOM04").BackColor);

            // Making the device link lets the instrument connect onto its saved channel 4 and port
            // 7.
            Plug("inst1");
            Instrument instrument = Connected(4, "SY289");
            Assert.Equal(7, instrument.VirtualPort.VirtualPortNumber);
            Assert.True(UI.WaitFor(() => File.Exists("COM7")));
        }

        [Fact]
        public void DamagedConfigurationGivesMessageAndResetRestoresDefaults()
        {
            // Cut-off XML, which the window reports at start in a message box.
            File.WriteAllText("VirtualMux.xml", "<VMuxSettings><SavedInfo>");
            Func<string> message = UI.OnNextModal(modal => modal.Close());
            Plug("inst1");
            Start("inst1");
            Assert.True(UI.WaitFor(() => message() != null));
            // The instrument still connects after the damaged file.
            Connected(1, "SY289");

            VMuxSettings.Instance.ExportMode = ExportMode.FILE;
            // Closing the reset question without Yes leaves the instrument in place.
            UI.OnNextModal(question => question.Close());
            Click("btnResetConfig");
            Assert.Single(Mode.Instruments);
            // Only the button labelled Yes confirms: instruments are removed and the export mode
            // goes back to OFF.
            UI.OnNextModal(question => ((Button)UI.AllControls(question).First(c => c is Button && c.Text.Contains("Yes"))).PerformClick());
            Click("btnResetConfig");
            Assert.Empty(Mode.Instruments);
            Assert.Equal(ExportMode.OFF, VMuxSettings.Instance.ExportMode);
        }

        [Fact]
        public void TerminalOpensOnActiveChannelPort()
        {
            Plug("inst1");
            Plug("inst2", "SY2");
            Start("inst1", "inst2");
            Connected(1, "SY289");
            Connected(2, "SY2");
            Click("virtualCOM02");
            Click("btnTerminal");
            // The terminal window is not modal, so it is found among the open forms and handed to
            // the fixture to dispose.
            CommBridazo.Form1 terminal = Application.OpenForms.OfType<CommBridazo.Form1>().Single();
            toDispose.Add(terminal);
            Assert.Equal("COM2", UI.Get<ListBox>(terminal, "listBox_comPort").SelectedItem);

            Click("virtualCOM03");
            Click("btnTerminal");
            // Last picks the second terminal; with no instrument on channel 3 it starts on COM1.
            terminal = Application.OpenForms.OfType<CommBridazo.Form1>().Last();
            toDispose.Add(terminal);
            Assert.Equal("COM1", UI.Get<ListBox>(terminal, "listBox_comPort").SelectedItem);
        }

        [Fact]
        public void RedCrossMinimisesUnlessSetAndQuitRemovesPorts()
        {
            Plug("inst1");
            Start("inst1");
            Instrument instrument = Connected(1, "SY289");
            // By default the red cross hides the window out of the taskbar instead of closing it.
            form.Close();
            Assert.False(form.IsDisposed);
            Assert.False(form.ShowInTaskbar);

            VMuxSettings.Instance.HasToQuitVMUXOnRedCrossClick = true;
            // With the setting on, closing quits: the port link goes and the instrument's device
            // is told to quit.
            form.Close();
            Assert.True(form.IsDisposed);
            Assert.False(File.Exists("COM1"));
            Assert.True(instrument.Device.HasQuit);
        }

        [Fact]
        public void UserSwitchQuitsWhenSetAndStartupSettingWritesRunKey()
        {
            Start();
            // Without the log-off setting a session lock leaves the window open.
            UI.Call(form, "SystemEvents_SessionSwitch", null, new SessionSwitchEventArgs(SessionSwitchReason.SessionLock));
            UI.WaitFor(() => false, 300);
            Assert.False(form.IsDisposed);

            VMuxSettings.Instance.MustRunVmuxAtStartUp = true;
            // The Run key value "Vmux" is written with the executable path and removed again when
            // the setting is off.
            UI.Call(form, "ApplyRunAtStartup");
            using (RegistryKey run = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run"))
                Assert.Equal(Application.ExecutablePath, run.GetValue("Vmux"));
            VMuxSettings.Instance.MustRunVmuxAtStartUp = false;
            UI.Call(form, "ApplyRunAtStartup");
            using (RegistryKey run = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run"))
                Assert.Null(run.GetValue("Vmux"));

            VMuxSettings.Instance.HasToQuitVMUXWhenLogOff = true;
            // With the setting on, the same lock closes the window.
            UI.Call(form, "SystemEvents_SessionSwitch", null, new SessionSwitchEventArgs(SessionSwitchReason.SessionLock));
            Assert.True(UI.WaitFor(() => form.IsDisposed));
        }

        [Fact]
        public void HelpLicenseAndBusyLabel()
        {
            Start();
            Func<string> help = UI.OnNextModal(window => window.Close());
            Click("btnHelp");
            // Help and license each open a modal window whose gathered texts are searched.
            Assert.Contains("Close & quit", help());
            Func<string> license = UI.OnNextModal(window => window.Close());
            Click("btnLicense");
            Assert.Contains("Vmux 1.0.0", license());
            Label busy = UI.Get<Label>(form, "label_busy");
            // The busy label is shown only while its text is not empty.
            Assert.False(busy.Visible);
            busy.Text = "Scanning...";
            Assert.True(busy.Visible);
            busy.Text = "";
            Assert.False(busy.Visible);
        }
    }
}
