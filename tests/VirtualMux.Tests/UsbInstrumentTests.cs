/*
 * Plugs in scripted instruments, starts the main window on them and checks that each reaches a
 * numbered channel and virtual COM port. It also checks that lines written to that port are passed
 * on as commands and answered in the format the settings choose, and that button presses reach the
 * port, an export file or the focused window. Tests call Plug, Start, Connected and
 * OpenVirtualPort in that order. Settings go through the VMuxSettings singleton: some tests change
 * them before Start, others after Connected.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace VirtualMux.Tests
{
    /// <summary>USB instruments reach their channel and virtual COM port.</summary>
    public class UsbInstrumentTests : MainWindowTest
    {
        [Fact]
        public void StartDetectsInstrumentOnFirstChannelWithPortAndName()
        {
            // Plugs an instrument with a name and the identity it reports.
            PlayedInstrument gauge = Plug("inst1", "SY1234");
            Start("inst1");
            // Waits for channel 1 to connect with the expected name and returns its instrument.
            Instrument instrument = Connected(1, "SY1234");
            // With the default display setting, the first command sent is the identification
            // query.
            Assert.Equal("ID?", gauge.NextCommand());
            Assert.Equal(1, instrument.VirtualPort.VirtualPortNumber);
            // The virtual port exists as a file named COM1 in the working directory.
            Assert.True(File.Exists("COM1"));
            // The name label is updated later, so the test waits for it.
            Assert.True(UI.WaitFor(() => PanelText(1, "lblCustomNameInstr") == "SY1234"));
            Assert.Equal("Connected", PanelText(1, "lblConnectionStatus"));
            Assert.Equal(GeneralConst.COLOR_CONNECTED, UI.Get<Button>(form, "virtualCOM01").BackColor);
        }

        [Fact]
        public void SerialNumberSettingAsksSN()
        {
            // Set before Start so identification asks for the serial number instead.
            VMuxSettings.Instance.ChoosenDisplayName = DisplayName.SERIAL_NUMBER;
            PlayedInstrument gauge = Plug("inst1");
            gauge.Answers["SN?"] = "SN0042";
            Start("inst1");
            Connected(1, "SN0042");
            Assert.Equal("SN?", gauge.NextCommand());
        }

        [Fact]
        public void RequestFromVirtualPortComesBackFramedAfterExportSettings()
        {
            PlayedInstrument gauge = Plug("inst1");
            // The instrument's answer to the measurement query.
            gauge.Answers["?"] = "+12.345<";
            Start("inst1");
            Instrument instrument = Connected(1, "SY289");
            // Set after connecting; they apply when a request is answered. Traced: +12.345 times
            // factor 2 gives +24.690, the comma setting makes +24,690, then CHA1 and SY289 go
            // before it, the tolerance sign < goes after it, all joined by colons and ended by \r.
            VMuxSettings.Instance.MustExportChannelId = true;
            VMuxSettings.Instance.MustExportInstumentId = true;
            VMuxSettings.Instance.MustExportToleranceSigne = true;
            VMuxSettings.Instance.BetweenSeparator = Separator.DDOT;
            VMuxSettings.Instance.DecimalSeparator = TypeDecimalSeparator.DECIMAL_COMMA;
            instrument.MultiplicationFactor = 2;
            SerialPort port = OpenVirtualPort(1);

            // "cha1" addresses channel 1, and the instrument receives "?".
            port.Write("cha1 ?\r");
            Assert.Equal("CHA1:SY289:+24,690:<\r", port.ReadUntil("\r"));
        }

        [Fact]
        public void LineForAnotherChannelIsIgnoredAndNonNumericReplyIsNotExported()
        {
            PlayedInstrument gauge = Plug("inst1");
            gauge.Answers["?"] = "ERR2";
            Start("inst1");
            Connected(1, "SY289");
            // Discards the identification query so the next command read is from the port.
            gauge.NextCommand();
            VMuxSettings.Instance.ExportMode = ExportMode.FILE;
            VMuxSettings.Instance.ExportFilePath = Path.GetFullPath("export.txt");
            SerialPort port = OpenVirtualPort(1);

            port.Write("cha2 ?\r");
            // A line for channel 2 sends nothing to this instrument within 1.5 seconds.
            Assert.Null(gauge.NextCommand(1500));
            // A different prefix with channel number 1 still reaches channel 1.
            port.Write("adn1 ?\r");
            Assert.Equal("?", gauge.NextCommand());
            // The non-numeric reply comes back as-is, and no export file is written.
            Assert.Equal("ERR2\r", port.ReadUntil("\r"));
            Assert.False(File.Exists("export.txt"));
        }

        [Fact]
        public void ActiveComEmptyReadReplaysThatPortsLastRequest()
        {
            VMuxSettings.Instance.AskingType = AskingType.ACTIVE_COM;
            PlayedInstrument first = Plug("inst1");
            PlayedInstrument second = Plug("inst2");
            Start("inst1", "inst2");
            Instrument one = Connected(1, "SY289");
            Connected(2, "SY289");
            // Both instruments are identified before the port requests.
            Assert.Equal("ID?", first.NextCommand());
            Assert.Equal("ID?", second.NextCommand());
            OpenVirtualPort(1).Write("cha1 ?\r");
            Assert.Equal("?", first.NextCommand());
            OpenVirtualPort(2).Write("cha2 ?\r");
            Assert.Equal("?", second.NextCommand());

            // Port 1 raises its event with no new text: its own last request goes out again.
            one.ReceiveFromVirtualPort(null, null);
            Assert.Equal("?", first.NextCommand());
        }

        [Fact]
        public void RefreshTurnedOffAndOnWhilePollingNeverStallsTheSender()
        {
            PlayedInstrument gauge = Plug("inst1");
            gauge.Answers["?"] = "+1.00";
            Start("inst1");
            CommDevice device = Connected(1, "SY289").Device;
            // Turning refresh on starts polling with "?".
            device.NeedRefresh = true;
            Assert.True(UI.WaitFor(() => gauge.Commands.Contains("?")));

            // Settings opened and closed over and over while the sender re-queues the poll.
            Thread toggler = new Thread(() =>
            {
                // Flips refresh off and on for two seconds while the sender keeps polling.
                for (System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew(); watch.ElapsedMilliseconds < 2000;)
                {
                    device.NeedRefresh = false;
                    device.NeedRefresh = true;
                }
            }) { IsBackground = true };
            toggler.Start();
            Assert.True(UI.WaitFor(() => !toggler.IsAlive, 10000));
            // Empties the queued commands so the next one must be a new poll, proving the sender
            // still runs.
            while (gauge.Commands.TryTake(out _)) { }
            Assert.Equal("?", gauge.NextCommand());
        }

        [Fact]
        public void ButtonValueGoesToVirtualPortAndExportFile()
        {
            PlayedInstrument gauge = Plug("inst1");
            Start("inst1");
            Connected(1, "SY289");
            VMuxSettings.Instance.ExportMode = ExportMode.FILE;
            VMuxSettings.Instance.ExportFilePath = Path.GetFullPath("export.txt");
            VMuxSettings.Instance.MustExportChannelId = true;
            SerialPort port = OpenVirtualPort(1);

            // The port gets the tab-separated line with the sign kept and the trailing = dropped.
            // The export file gets 1.50 with no plus sign but keeps the minus on -0.25.
            gauge.Press("+1.50=");
            Assert.Equal("CHA1\t+1.50\r", port.ReadUntil("\r"));
            gauge.Press("-0.25");
            Assert.Equal("CHA1\t-0.25\r", port.ReadUntil("\r"));
            Assert.True(UI.WaitFor(() => File.Exists("export.txt") && File.ReadAllText("export.txt") == "CHA1\t1.50\rCHA1\t-0.25\r"));
        }

        [Fact]
        public void FocusedWindowExportTypesIntoTheTerminal()
        {
            PlayedInstrument gauge = Plug("inst1");
            Start("inst1");
            Connected(1, "SY289");
            // Values are typed into the focused window; with no end separator nothing follows
            // them.
            VMuxSettings.Instance.ExportMode = ExportMode.FOCUSEDWDNW;
            VMuxSettings.Instance.EndSeparator = Separator.NONE;
            CommBridazo.Form1 terminal = new CommBridazo.Form1();
            // Added to toDispose so the terminal is cleaned up after the test.
            toDispose.Add(terminal);
            terminal.Show();
            UI.Get<ListBox>(terminal, "listBox_comPort").SelectedItem = "COM1";
            UI.Get<Button>(terminal, "button_ok").PerformClick();
            TextBox output = UI.Get<TextBox>(terminal, "textBox_outputData");
            // Brings the window titled Terminal to the front so the typed value reaches its output
            // box.
            UI.FocusWindow("Terminal");
            output.Focus();

            gauge.Press("+7.5");
            // The plus sign is dropped, leaving 7.5.
            Assert.True(UI.WaitFor(() => output.Text == "7.5"), output.Text);
        }

        [Fact]
        public void UnpluggedInstrumentShowsDisconnectedAndNextOneTakesNextChannelAndPort()
        {
            PlayedInstrument first = Plug("inst1");
            Start("inst1", "inst2");
            Connected(1, "SY289");
            // Disposing the instrument unplugs it.
            first.Dispose();
            Assert.True(UI.WaitFor(() => PanelText(1, "lblConnectionStatus") == "Disconnected"));
            Assert.Equal(GeneralConst.COLOR_DISCONNECTED, UI.Get<Button>(form, "virtualCOM01").BackColor);

            // The next instrument takes channel 2 and COM2 rather than reusing channel 1.
            Plug("inst2", "SY5678");
            Instrument second = Connected(2, "SY5678");
            Assert.Equal(2, second.VirtualPort.VirtualPortNumber);
            Assert.True(File.Exists("COM2"));
        }
    }
}
