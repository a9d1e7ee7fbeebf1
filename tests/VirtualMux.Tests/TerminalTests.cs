/*
 * Drives the terminal window through its named controls against a device on a pseudo-terminal,
 * covering connect and disconnect, a port that fails to open, received text, sending with
 * carriage-return markers, the ASCII chart and quitting. Each test gets a fresh window and working
 * directory from the constructor, and Dispose removes both, so tests share no state. Connect fills
 * in the port settings and clicks the same button that a second click uses to disconnect. Receive
 * runs the window's receive handler on a worker thread.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace VirtualMux.Tests
{
    /// <summary>The terminal window (CommBridazo.Form1) against a device on a pseudo-terminal.</summary>
    public class TerminalTests : IDisposable
    {
        /// <summary>
        /// A new window per test, shown in the constructor so the tests can click and read its
        /// controls.
        /// </summary>
        private readonly CommBridazo.Form1 form;
        private readonly string workingDirectory;

        public TerminalTests()
        {
            // Created before the window and deleted with all its contents in Dispose.
            workingDirectory = UI.NewWorkingDirectory();
            form = new CommBridazo.Form1();
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            // The true argument also deletes any files the test left in the directory.
            System.IO.Directory.Delete(workingDirectory, true);
        }

        /// <summary>
        /// Looks up a control of the window by its designer name and type.
        /// </summary>
        private T Control<T>(string name) { return UI.Get<T>(form, name); }

        private void Connect(DevicePty pty)
        {
            // Items are chosen by value, so the pty's port name must already be in the list. Data
            // bits is matched with the integer 8 while the other lists take strings.
            Control<ListBox>("listBox_comPort").SelectedItem = pty.PortName;
            Control<ListBox>("listBox_baudrate").SelectedItem = "9600";
            Control<ListBox>("listBox_parity").SelectedItem = "None";
            Control<ListBox>("listBox_dataBits").SelectedItem = 8;
            Control<Button>("button_ok").PerformClick();
        }

        [Fact]
        public void ConnectShowsSettingsAndDisconnectClearsBoxes()
        {
            using (DevicePty pty = new DevicePty(41))
            {
                // The default is 4800, so the 9600 in the status text proves Connect's choice was
                // applied.
                Assert.Equal("4800", Control<ListBox>("listBox_baudrate").SelectedItem);
                Connect(pty);
                // The status lists port, baud rate, parity and data bits, then a last field that
                // Connect never sets.
                Assert.Equal("Connected! (COM41, 9600, None, 8, 1)", Control<Label>("label_status").Text);
                Assert.False(Control<ListBox>("listBox_comPort").Enabled);
                // Both boxes are filled so the disconnect click can be seen to clear them.
                Control<TextBox>("textBox_inputData").Text = "x";
                Control<TextBox>("textBox_outputData").Text = "y";

                // A second click on the same button disconnects.
                Control<Button>("button_ok").PerformClick();
                Assert.Equal("Disconnected!", Control<Label>("label_status").Text);
                Assert.Equal("", Control<TextBox>("textBox_inputData").Text);
                Assert.Equal("", Control<TextBox>("textBox_outputData").Text);
                Assert.False(Control<SerialPort>("serialPort_communication").IsOpen);
            }
        }

        [Fact]
        public void PortThatCannotOpenShowsItsErrorAndStaysDisconnected()
        {
            // No pseudo-terminal is made for COM42 in this test, so opening it fails.
            Control<ListBox>("listBox_comPort").SelectedItem = "COM42";
            // The handler is registered before the click because the error box is modal. Calling
            // shown afterwards returns the text it displayed.
            Func<string> shown = UI.OnNextModal(modal => modal.Close());
            Control<Button>("button_ok").PerformClick();
            Assert.StartsWith("Error!", shown());
            // The button keeps its Connect caption, so the window did not switch to the connected
            // state.
            Assert.Equal("Connect", Control<Button>("button_ok").Text);
            Assert.False(Control<SerialPort>("serialPort_communication").IsOpen);
        }

        [Fact]
        public void ReceivedBytesShowWithCarriageReturnMarkerAndClear()
        {
            using (DevicePty pty = new DevicePty(43))
            {
                Connect(pty);
                SerialPort port = Control<SerialPort>("serialPort_communication");
                TextBox input = Control<TextBox>("textBox_inputData");
                // These are five bytes, matching the count Receive waits for; the trailing \r must
                // appear as the [CR] marker.
                pty.Device.Write("12.5\r");
                Receive(port, 5);
                Assert.True(UI.WaitFor(() => input.Text == "12.5[CR]"), input.Text);

                Control<Button>("button_clearInputData").PerformClick();
                Assert.Equal("", input.Text);

                // A burst larger than the 1024-byte buffer is shown whole.
                pty.Device.Write(new string('7', 1100));
                // The handler runs once, only after all 1100 bytes are waiting, so the whole burst
                // must come out of that single call.
                Receive(port, 1100);
                Assert.True(UI.WaitFor(() => input.Text == new string('7', 1100)), input.Text.Length.ToString());
            }
        }

        /// <summary>
        /// Runs the receive handler on a worker thread, as the port's own thread would (Mono's
        /// SerialPort never does), once the bytes are waiting; fails on what it throws.
        /// </summary>
        private void Receive(SerialPort port, int bytes)
        {
            // Waiting for the exact count makes the handler see the whole write rather than part
            // of it.
            Assert.True(UI.WaitFor(() => port.BytesToRead == bytes));
            // An exception escaping a worker thread would end the process rather than fail the
            // test, so it is caught there and asserted here.
            Exception thrown = null;
            Thread worker = new Thread(() =>
            {
                try { UI.Call(form, "serialPort_communication_DataReceived", port, null); }
                catch (Exception ex) { thrown = ex; }
            });
            worker.Start();
            // The handler must finish within the wait; a handler that never returns fails here.
            Assert.True(UI.WaitFor(() => !worker.IsAlive));
            Assert.Null(thrown);
        }

        [Fact]
        public void SendTurnsMarkersIntoCarriageReturnsAndEnterResendsWithoutStacking()
        {
            using (DevicePty pty = new DevicePty(44))
            {
                Connect(pty);
                TextBox output = Control<TextBox>("textBox_outputData");
                // Each [CR] marker typed in the box must go out as a real \r byte.
                output.Text = "cha1 ?[CR]ID?[CR]";
                Control<Button>("button_sendOutputData").PerformClick();
                Assert.Equal("cha1 ?\rID?\r", pty.ReadUntil("ID?\r"));

                output.Text = "SN?";
                // The caret sits at the end, after "SN?".
                output.SelectionStart = 3;
                // Enter is sent twice. Each press sends the text, but the box gains only one [CR],
                // so the device gets "SN?\r" twice.
                UI.Call(form, "textBox_outputData_KeyPress", output, new KeyPressEventArgs('\r'));
                UI.Call(form, "textBox_outputData_KeyPress", output, new KeyPressEventArgs('\r'));
                Assert.Equal("SN?[CR]", output.Text);
                Assert.Equal("SN?\rSN?\r", pty.ReadUntil("SN?\rSN?\r"));
            }
        }

        [Fact]
        public void AsciiChartInsertsPickedCharacterAtCaret()
        {
            using (DevicePty pty = new DevicePty(45))
            {
                Connect(pty);
                TextBox output = Control<TextBox>("textBox_outputData");
                output.Text = "ab";
                // The caret sits between a and b, where the chart inserts.
                output.SelectionStart = 1;
                // Index 13 is the carriage return, so the marker [CR] goes in at the caret:
                // "a[CR]b".
                UI.OnNextModal(chart => { UI.Get<ListBox>(chart, "listBox_chars").SelectedIndex = 13; UI.Get<Button>(chart, "button_ok").PerformClick(); });
                Control<Button>("button_ascii").PerformClick();
                Assert.Equal("a[CR]b", output.Text);

                // Index 65 is A. It lands after the marker, showing the caret moved past the first
                // insertion.
                UI.OnNextModal(chart => { UI.Get<ListBox>(chart, "listBox_chars").SelectedIndex = 65; UI.Get<Button>(chart, "button_ok").PerformClick(); });
                Control<Button>("button_ascii").PerformClick();
                Assert.Equal("a[CR]Ab", output.Text);

                // Closing the chart without OK leaves the text unchanged.
                UI.OnNextModal(chart => chart.Close());
                Control<Button>("button_ascii").PerformClick();
                Assert.Equal("a[CR]Ab", output.Text);
            }
        }

        [Fact]
        public void QuitClosesTheWindow()
        {
            Control<Button>("button_quit").PerformClick();
            // Quit must dispose the window, not just hide it.
            Assert.True(form.IsDisposed);
        }
    }
}
