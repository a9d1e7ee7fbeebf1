/*
 * A serial terminal form. The constructor fills list boxes with port names, baud rates, parity,
 * data bits and stop bits, and selects defaults. The Connect button reads those selections, builds
 * and opens a new SerialPort, and updateConnectionStatus switches which controls are usable.
 * Received bytes arrive on a worker thread and are appended to the input box as characters, with
 * byte 13 shown as the text "[CR]". Outgoing text has each "[CR]" turned back into byte 13 before
 * it is written. stopBitsDictionary fills the stop-bits list, maps the selection back in
 * getStopBits and formats the status label, so it must be filled before the boxes.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using VirtualMux;

namespace CommBridazo
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Receive buffer. It grows to fit a larger burst and never shrinks.
        /// </summary>
        private byte[] input_buffer = new byte[1024];
        private byte[] output_buffer = new byte[1024];
        /// <summary>
        /// Every settings list box adds itself here. The whole set is disabled while the port is
        /// open, so settings can't change under a live connection.
        /// </summary>
        private List<ListBox> listBoxList = new List<ListBox>();
        private List<TextBox> textBoxList = new List<TextBox>();
        /// <summary>
        /// Maps each StopBits value to the text shown in the list. The same text is searched in
        /// reverse by getStopBits.
        /// </summary>
        private Dictionary<StopBits, string> stopBitsDictionary = new Dictionary<StopBits, string>();

        /// <summary>
        /// Static, so it is shared by every Form1 instance and serializes their DataReceived
        /// handlers.
        /// </summary>
        private static Mutex mutex = new Mutex();

        private delegate void updateTextBox(char character);

        public Form1()
        {
            InitializeComponent();
            // Must run before initBoxes, because initListBox_stopBits reads the dictionary.
            // initSerialPortnameIndex must run after initBoxes, once the port names exist.
            initDictionaries();
            initBoxes();
            initList();
            initSerialPortnameIndex();
            this.Icon = VirtualMux.Properties.Resources.Vmux_yellow;
            pictureBox1.Image = null;
        }

        private void initSerialPortnameIndex()
        {
            // If the startup name is not in the list, IndexOf gives -1 and the first entry,
            // "COM1", is selected.
            int index = listBox_comPort.Items.IndexOf(Program.startup_serialPortname);
            if (index >= 0)
                listBox_comPort.SelectedIndex = index;
            else
                listBox_comPort.SelectedIndex = 0;
        }

        private void initBoxes()
        {
            initListBox_comPort();
            initListBox_baudrate();
            initListBox_parity();
            initListBox_dataBits();
            initListBox_stopBits();
        }

        private void initList()
        {
            textBoxList.Add(textBox_inputData);
            textBoxList.Add(textBox_outputData);
        }

        private void initDictionaries()
        {
            initStopBitsDictionary();
        }

        private void initStopBitsDictionary()
        {
            stopBitsDictionary.Add(StopBits.None, "0");
            stopBitsDictionary.Add(StopBits.One, "1");
            stopBitsDictionary.Add(StopBits.OnePointFive, "1.5");
            stopBitsDictionary.Add(StopBits.Two, "2");
        }

        private void initListBox_comPort()
        {
            // Lists COM1 to COM255 by name, not only the ports present on the machine.
            for (int i = 1; i <= 255; i++)
                listBox_comPort.Items.Add("COM" + i.ToString());

            listBoxList.Add(listBox_comPort);
        }

        private void initListBox_baudrate()
        {
            // The first three characters of each enum name are dropped. getBaudrate later runs
            // Convert.ToInt32 on what remains, so the rest must be digits.
            string[] names = Enum.GetNames(typeof(GeneralConst.BAUDRATE));
            foreach (string name in names)
                listBox_baudrate.Items.Add(name.Remove(0, 3));

            // The default is the third enum name, trimmed the same way.
            listBox_baudrate.SelectedItem = names[2].Remove(0, 3);
            listBoxList.Add(listBox_baudrate);
        }

        private void initListBox_parity()
        {
            foreach (string name in Enum.GetNames(typeof(Parity)))
                listBox_parity.Items.Add(name);

            // Parity names are listed as text. getParity parses the selected text back with
            // Enum.Parse.
            listBox_parity.SelectedItem = Parity.Even.ToString();
            listBoxList.Add(listBox_parity);
        }

        private void initListBox_dataBits()
        {
            // Values are stored as boxed ints, so selecting the int 7 matches by value. If 7 is
            // not among them, nothing is selected.
            foreach (int value in Enum.GetValues(typeof(GeneralConst.DATA_BITS)))
                listBox_dataBits.Items.Add(value);

            listBox_dataBits.SelectedItem = 7;
            listBoxList.Add(listBox_dataBits);
        }

        private void initListBox_stopBits()
        {
            foreach (KeyValuePair<StopBits, string> entry in stopBitsDictionary)
                listBox_stopBits.Items.Add(entry.Value);

            listBox_stopBits.SelectedItem = stopBitsDictionary[StopBits.One];
            listBoxList.Add(listBox_stopBits);
        }

        /// <summary>
        /// Toggles the connection. Any failure while reading selections, building the port or
        /// opening it lands in the catch. In that case the status and button text stay as they
        /// were.
        /// </summary>
        private void button_ok_Click(object sender, EventArgs e)
        {
            try
            {
                if (!serialPort_communication.IsOpen)
                {
                    string comPort = getComPort();
                    int baudrate = getBaudrate();
                    Parity parity = getParity();
                    int dataBits = getDataBits();
                    StopBits stopBits = getStopBits();

                    Console.WriteLine("START COMMUNICATION");
                    Console.WriteLine("COM: " + comPort);
                    Console.WriteLine("BAUDRATE: " + baudrate);
                    Console.WriteLine("PARITY: " + parity);
                    Console.WriteLine("DATA BITS: " + dataBits);
                    Console.WriteLine("STOP BITS: " + stopBits);

                    // A fresh SerialPort replaces the current instance, so the receive handler is
                    // attached again here. ReadTimeout and WriteTimeout are 200 ms each.
                    serialPort_communication = new SerialPort(comPort, baudrate, parity, dataBits, stopBits);
                    serialPort_communication.DataReceived += new SerialDataReceivedEventHandler(serialPort_communication_DataReceived);
                    serialPort_communication.ReadTimeout = 200;
                    serialPort_communication.WriteTimeout = 200;
                    serialPort_communication.Open();
                    updateConnectionStatus();
                    button_ok.Text = "Disconnect";
                }
                else
                {
                    serialPort_communication.Close();
                    updateConnectionStatus();
                    button_ok.Text = "Connect";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Drives every enabled state from IsOpen. When connected, the send and clear controls are
        /// on and the settings lists are locked. When disconnected, the reverse holds and both text
        /// boxes are cleared.
        /// </summary>
        private void updateConnectionStatus()
        {
            if (serialPort_communication.IsOpen)
            {
                button_clearInputData.Enabled = true;
                button_sendOutputData.Enabled = true;
                button_ascii.Enabled = true;

                foreach (ListBox listBox in listBoxList)
                    listBox.Enabled = false;

                foreach (TextBox textBox in textBoxList)
                    textBox.Enabled = true;

                // The stop bits come from the dictionary lookup, so any StopBits value the port
                // reports must be a key there.
                label_status.Text = "Connected! (" + serialPort_communication.PortName
                                  + ", " + serialPort_communication.BaudRate
                                  + ", " + serialPort_communication.Parity
                                  + ", " + serialPort_communication.DataBits
                                  + ", " + stopBitsDictionary[serialPort_communication.StopBits]
                                  + ")";
                textBox_outputData.Focus();
            }
            else
            {
                button_clearInputData.Enabled = false;
                button_sendOutputData.Enabled = false;
                button_ascii.Enabled = false;

                foreach (ListBox listBox in listBoxList)
                    listBox.Enabled = true;

                foreach (TextBox textBox in textBoxList)
                {
                    textBox.Enabled = false;
                    textBox.Text = "";
                }

                label_status.Text = "Disconnected!";
            }
        }

        private string getComPort()
        {
            return (string)listBox_comPort.SelectedItem;
        }

        private int getBaudrate()
        {
            return Convert.ToInt32(listBox_baudrate.SelectedItem);
        }

        private Parity getParity()
        {
            return (Parity)Enum.Parse(typeof(Parity), (string)listBox_parity.SelectedItem);
        }

        private int getDataBits()
        {
            return Convert.ToInt32(listBox_dataBits.SelectedItem);
        }

        /// <summary>
        /// Finds the key whose display text equals the selection, for example "1.5" gives
        /// OnePointFive. With no selection or no match it falls back to One.
        /// </summary>
        private StopBits getStopBits()
        {
            StopBits stopBits = StopBits.One;
            foreach (KeyValuePair<StopBits, string> entry in stopBitsDictionary)
            {
                if (entry.Value.Equals((string)listBox_stopBits.SelectedItem))
                {
                    stopBits = entry.Key;
                    break;
                }
            }
            return stopBits;
        }

        /// <summary>
        /// Runs on a serial-port worker thread, not the UI thread. Each byte is posted to the UI
        /// thread with BeginInvoke, so a Close on the UI thread never waits on a worker that waits
        /// for it, and the mutex makes overlapping events post their bytes in arrival order.
        /// </summary>
        private void serialPort_communication_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            SerialPort port = (SerialPort)sender;

            mutex.WaitOne();

            // BytesToRead is read once. Read may return fewer bytes, and only bytesRead bytes are
            // used. For example, 1500 pending bytes replace the 1024-byte buffer with a 1500-byte
            // one.
            int bytesToRead = port.BytesToRead;
            // A burst larger than the buffer gets a buffer that holds it whole.
            if (bytesToRead > input_buffer.Length)
                input_buffer = new byte[bytesToRead];
            int bytesRead = port.Read(input_buffer, 0, bytesToRead);

            for (int i = 0; i < bytesRead; i++)
            {
                // On the serial worker thread InvokeRequired is true, so each byte takes the
                // BeginInvoke path. The else branch appends the raw character without the [CR]
                // substitution.
                if (textBox_inputData.InvokeRequired)
                {
                    updateTextBox callback = new updateTextBox(updateInputDataTextBox);
                    // Convert.ToChar on a byte gives the char with the same code, so 0x41 becomes
                    // 'A'.
                    this.BeginInvoke(callback, new object[] { Convert.ToChar(input_buffer[i]) });
                }
                else
                {
                    if (input_buffer[i] == 13)
                        Console.Write("Il y a un [CR]!");

                    textBox_inputData.Text = textBox_inputData.Text + Convert.ToChar(input_buffer[i]);
                }
            }

            mutex.ReleaseMutex();
        }

        private void updateInputDataTextBox(char character)
        {
            // Shows byte 13 as the four-character marker, the reverse of the Replace in the send
            // handler.
            if (Convert.ToInt32(character) == 13)
                textBox_inputData.Text += "[CR]";
            else
                textBox_inputData.Text = textBox_inputData.Text + character;
        }

        private void button_clearInputData_Click(object sender, EventArgs e)
        {
            textBox_inputData.Text = "";
        }

        private void button_sendOutputData_Click(object sender, EventArgs e)
        {
            // The marker is replaced before conversion. For example, "AT[CR]" becomes three
            // characters and is sent as bytes 65, 84, 13.
            string text = textBox_outputData.Text;
            int length = 0;
            string carriageReturn = Convert.ToString(Convert.ToChar(13));

            text = text.Replace("[CR]", carriageReturn);
            // Grows the send buffer when the text is longer, so every character has a slot.
            if (text.Length > output_buffer.Length)
                output_buffer = new byte[text.Length];

            foreach (char character in text)
            {
                // Each character becomes one byte. A character above 255 has none, and the text is
                // not sent.
                if (character > 255)
                {
                    MessageBox.Show("\"" + character + "\" cannot be sent as one byte.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                output_buffer[length] = Convert.ToByte(character);
                length++;
            }

            for (int i = 0; i < length; i++)
                Console.WriteLine("CHAR: " + output_buffer[i] + " (" + i + ")");

            // Writes only the first length bytes. Bytes left in the buffer from an earlier, longer
            // send are not included.
            if (serialPort_communication.IsOpen)
                serialPort_communication.Write(output_buffer, 0, length);
            else
                Console.WriteLine("Serial port " + serialPort_communication.PortName + " is not open!");
        }

        private void button_quit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Inserts at the caret and moves the caret past the new character. Assigning Text resets
        /// the caret, which is why it is set again. For example, "AB" with the caret at 1 becomes
        /// "AxB" with the caret at 2.
        /// </summary>
        public void insertAsciiCharacter(char c)
        {
            string text = textBox_outputData.Text;
            int position = textBox_outputData.SelectionStart;
            text = text.Insert(position, c.ToString());
            textBox_outputData.Text = text;
            textBox_outputData.SelectionStart = position + 1;
        }

        /// <summary>
        /// The dialog signals a picked character with DialogResult.Yes and exposes it as asciiChar.
        /// </summary>
        private void button_ascii_Click(object sender, EventArgs e)
        {
            ASCIIchart chart = new ASCIIchart();
            DialogResult result = chart.ShowDialog();

            if (result == DialogResult.Yes)
            {
                // A carriage return is inserted as the marker, four characters, and each call
                // advances the caret by one.
                if (Convert.ToInt32(chart.asciiChar) == 13)
                {
                    insertAsciiCharacter('[');
                    insertAsciiCharacter('C');
                    insertAsciiCharacter('R');
                    insertAsciiCharacter(']');
                }
                else
                {
                    insertAsciiCharacter(chart.asciiChar);
                }
            }
            else
            {
                Console.WriteLine("NO");
            }
        }

        private void textBox_outputData_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter appends the marker and then sends. For example, "AT" with the caret at the end
            // becomes "AT[CR]" and is sent as 65, 84, 13.
            if (e.KeyChar == '\r')
            {
                // The marker is skipped when the text already ends with "[CR]" and the caret is at
                // the end. A second Enter then resends the same text rather than adding another
                // marker.
                if (!textBox_outputData.Text.EndsWith("[CR]") || textBox_outputData.SelectionStart != textBox_outputData.Text.Length)
                {
                    insertAsciiCharacter('[');
                    insertAsciiCharacter('C');
                    insertAsciiCharacter('R');
                    insertAsciiCharacter(']');
                    // Moves the caret to the end, so the check above sees it there on the next
                    // Enter.
                    textBox_outputData.SelectionStart = textBox_outputData.Text.Length;
                }
                button_sendOutputData_Click(sender, e);
            }
        }
    }
}
