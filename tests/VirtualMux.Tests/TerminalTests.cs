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
        private readonly CommBridazo.Form1 form;
        private readonly string workingDirectory;

        public TerminalTests()
        {
            workingDirectory = UI.NewWorkingDirectory();
            form = new CommBridazo.Form1();
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            System.IO.Directory.Delete(workingDirectory, true);
        }

        private T Control<T>(string name) { return UI.Get<T>(form, name); }

        private void Connect(DevicePty pty)
        {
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
                Assert.Equal("4800", Control<ListBox>("listBox_baudrate").SelectedItem);
                Connect(pty);
                Assert.Equal("Connected! (COM41, 9600, None, 8, 1)", Control<Label>("label_status").Text);
                Assert.False(Control<ListBox>("listBox_comPort").Enabled);
                Control<TextBox>("textBox_inputData").Text = "x";
                Control<TextBox>("textBox_outputData").Text = "y";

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
            Control<ListBox>("listBox_comPort").SelectedItem = "COM42";
            Func<string> shown = UI.OnNextModal(modal => modal.Close());
            Control<Button>("button_ok").PerformClick();
            Assert.StartsWith("Error!", shown());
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
                pty.Device.Write("12.5\r");
                Assert.True(UI.WaitFor(() => port.BytesToRead == 5));

                // The port's own worker thread would raise this: Mono's SerialPort never does.
                Thread worker = new Thread(() => UI.Call(form, "serialPort_communication_DataReceived", port, null));
                worker.Start();
                Assert.True(UI.WaitFor(() => !worker.IsAlive));
                Assert.Equal("12.5[CR]", Control<TextBox>("textBox_inputData").Text);

                Control<Button>("button_clearInputData").PerformClick();
                Assert.Equal("", Control<TextBox>("textBox_inputData").Text);
            }
        }

        [Fact]
        public void SendTurnsMarkersIntoCarriageReturnsAndEnterResendsWithoutStacking()
        {
            using (DevicePty pty = new DevicePty(44))
            {
                Connect(pty);
                TextBox output = Control<TextBox>("textBox_outputData");
                output.Text = "cha1 ?[CR]ID?[CR]";
                Control<Button>("button_sendOutputData").PerformClick();
                Assert.Equal("cha1 ?\rID?\r", pty.ReadUntil("ID?\r"));

                output.Text = "SN?";
                output.SelectionStart = 3;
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
                output.SelectionStart = 1;
                UI.OnNextModal(chart => { UI.Get<ListBox>(chart, "listBox_chars").SelectedIndex = 13; UI.Get<Button>(chart, "button_ok").PerformClick(); });
                Control<Button>("button_ascii").PerformClick();
                Assert.Equal("a[CR]b", output.Text);

                UI.OnNextModal(chart => { UI.Get<ListBox>(chart, "listBox_chars").SelectedIndex = 65; UI.Get<Button>(chart, "button_ok").PerformClick(); });
                Control<Button>("button_ascii").PerformClick();
                Assert.Equal("a[CR]Ab", output.Text);

                UI.OnNextModal(chart => chart.Close());
                Control<Button>("button_ascii").PerformClick();
                Assert.Equal("a[CR]Ab", output.Text);
            }
        }

        [Fact]
        public void QuitClosesTheWindow()
        {
            Control<Button>("button_quit").PerformClick();
            Assert.True(form.IsDisposed);
        }
    }
}
