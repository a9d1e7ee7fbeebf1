/*
 * Tests the Bluetooth side of the main window through the MainWindowTest helpers. Each test plugs
 * played instruments, then starts the window with a description string made of ';'-separated usb,
 * dongle and bt entries. It drives the window by clicking named buttons or calling private
 * handlers through UI.Call. It then checks the BLE master's lists and flags, the instruments in
 * Mode.Instruments, the traffic on the virtual serial port, the export file and the saved XML.
 * Waits go through UI.WaitFor, so checks on background work poll rather than assume timing.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VirtualMux.Tests
{
    /// <summary>Bluetooth instruments and footswitches behind the stand-in's dongle.</summary>
    public class BluetoothTests : MainWindowTest
    {
        /// <summary>
        /// The dongle entry of the start description. Some tests append further comma-separated
        /// fields to it, and bt entries follow it.
        /// </summary>
        private const string Dongle = "dongle,00:00:00:00:00:D0";

        /// <summary>
        /// Builds one entry that begins with ';', so it can be appended directly to the dongle
        /// entry. The last field is the full path of name in the working directory, the same name
        /// given to Plug. Kind takes "instrument" or "footswitch", and pairing takes "paired" or
        /// "unpaired".
        /// </summary>
        private static string Bt(string mac, string name, string kind, string pairing)
        {
            return ";bt," + mac + "," + name + "," + kind + "," + pairing + "," + Path.GetFullPath(name);
        }

        private BLEMaster Master
        {
            // Waits for ComLib to report a first BLE master and returns it. It returns null if the
            // wait gives up, which Scan turns into a failed assertion.
            get { BLEMaster master = null; UI.WaitFor(() => (master = ComLib.Instance.BleMasters.FirstOrDefault()) != null); return master; }
        }

        /// <summary>Scans once the dongle is there.</summary>
        private void Scan()
        {
            Assert.NotNull(Master);
            UI.Get<Button>(form, "btnScan").PerformClick();
        }

        [Fact]
        public void ScanConnectsFoundInstrumentsUpToCapacityAndThenSaysFull()
        {
            Plug("GaugeA", "SY1");
            Plug("GaugeB", "SY2");
            StartWith(Dongle + ",1.50,1" + Bt("00:00:00:00:00:01", "GaugeA", "instrument", "unpaired") + Bt("00:00:00:00:00:02", "GaugeB", "instrument", "unpaired"));
            // With this dongle entry the master reports room for one device, so only one of the
            // two found instruments can be connected.
            Assert.Equal(1, Master.Capacity);
            Scan();
            // The busy label shows "Scanning..." while the scan runs and becomes empty once it
            // ends.
            Assert.True(UI.WaitFor(() => UI.Get<Label>(form, "label_busy").Text == "Scanning..."));
            Instrument instrument = Connected(1, FirstInstrumentName());
            Assert.True(instrument.IsBle);
            Assert.Equal(1, instrument.VirtualPort.VirtualPortNumber);
            Assert.True(UI.WaitFor(() => UI.Get<Label>(form, "label_busy").Text == "", 8000));
            Assert.Single(Mode.Instruments);

            // Arranged before the click because the message box is modal. The handler closes it,
            // and full() returns its text.
            Func<string> full = UI.OnNextModal(message => message.Close());
            Scan();
            Assert.Contains("Every dongle is full", full());
        }

        private string FirstInstrumentName()
        {
            string name = null;
            // Returns channel 1's display name once it is present and differs from "Bridazo". If
            // the wait gives up, the last name read, or null, is returned.
            UI.WaitFor(() => Mode.Instruments.TryGetValue(1, out Instrument i) && (name = i.InstrumentDisplayName) != "Bridazo");
            return name;
        }

        [Fact]
        public void ScanWithoutDongleSaysSo()
        {
            // Starts without any dongle entry, so there is no master to scan with.
            Start();
            Func<string> none = UI.OnNextModal(message => message.Close());
            UI.Get<Button>(form, "btnScan").PerformClick();
            Assert.Contains("No Bluetooth dongle found", none());
        }

        [Fact]
        public void ValuesFlowBothWaysButtonIsExportedAndOpenSettingsPush()
        {
            PlayedInstrument gauge = Plug("GaugeA", "SY1");
            // Answers maps a received command to the reply the gauge sends back.
            gauge.Answers["?"] = "7.25";
            gauge.Answers["SVR1"] = "SVR1";
            gauge.Answers["SVR0"] = "SVR0";
            StartWith(Dongle + Bt("00:00:00:00:00:01", "GaugeA", "instrument", "unpaired"));
            Scan();
            Connected(1, "SY1");
            VMuxSettings.Instance.ExportMode = ExportMode.FILE;
            VMuxSettings.Instance.ExportFilePath = Path.GetFullPath("export.txt");
            SerialPort port = OpenVirtualPort(1);

            // A request sent on virtual port 1 reaches the gauge, and the reply returns ended by
            // "\r". The value from gauge.Press then arrives without any request.
            port.Write("?\r");
            Assert.Equal("7.25\r", port.ReadUntil("\r"));
            gauge.Press("1.75");
            Assert.Equal("1.75\r", port.ReadUntil("\r"));
            // Both values are exported in order, each ending in "\r". This matches the CR end
            // separator that ResetParameters sets and this test leaves unchanged.
            Assert.True(UI.WaitFor(() => File.Exists("export.txt") && File.ReadAllText("export.txt") == "7.25\r1.75\r"));

            // The first Settings click sends SVR1 and sets HasSvrOn. While it is on, the pressed
            // 3.5 appears on the panel but is not exported.
            UI.Get<Button>(form, "btnSettings").PerformClick();
            Assert.Equal("SVR1", WaitCommand(gauge, "SVR1"));
            Assert.True(UI.WaitFor(() => ((BLEDevice)Mode.Instruments[1].Device).HasSvrOn));
            gauge.Press("3.5");
            Assert.True(UI.WaitFor(() => PanelText(1, "lblValue") == "3.5"));
            // A plain 500 ms pause, so an export of 3.5, if there were one, would have time to
            // reach the file.
            UI.WaitFor(() => false, 500);
            Assert.Equal("7.25\r1.75\r", File.ReadAllText("export.txt"));
            UI.Get<Button>(form, "btnSettings").PerformClick();
            Assert.Equal("SVR0", WaitCommand(gauge, "SVR0"));
        }

        private static string WaitCommand(PlayedInstrument instrument, string expected)
        {
            string command;
            // Skips other commands until the expected one arrives. It returns null when
            // NextCommand does, so a missing command shows up as a failed Assert.Equal.
            while ((command = instrument.NextCommand()) != null && command != expected) { }
            return command;
        }

        [Fact]
        public void FootswitchPressDoesWhatTheDataTriggerDoes()
        {
            PlayedInstrument gauge = Plug("inst1");
            PlayedInstrument pedal = Plug("Pedal");
            StartWith("usb," + Path.GetFullPath("inst1") + ";" + Dongle + Bt("00:00:00:00:00:0F", "Pedal", "footswitch", "unpaired"));
            Connected(1, "SY289");
            Scan();
            // The footswitch joins as channel 2, beside the USB gauge on channel 1.
            Assert.True(UI.WaitFor(() => Mode.Instruments.Count == 2 && Mode.Instruments[2].InstrumentDisplayName == "FOOTSWITCH"));
            // The gauge's first command is "ID?". After it is consumed, the next command seen must
            // come from the pedal.
            Assert.Equal("ID?", gauge.NextCommand());
            VMuxSettings.Instance.ExportType = ExportType.ACTIF;
            // With ExportType ACTIF and this channel button clicked, a pedal press makes the USB
            // gauge receive "?".
            UI.Get<Button>(form, "virtualCOM01").PerformClick();

            pedal.Press("x");
            Assert.Equal("?", gauge.NextCommand());
        }

        [Fact]
        public void DroppedInstrumentShowsDisconnectedAndIsReconnectedByAddress()
        {
            Plug("GaugeA", "SY1");
            StartWith(Dongle + Bt("00:00:00:00:00:01", "GaugeA", "instrument", "unpaired"));
            Scan();
            Connected(1, "SY1");
            // Disposing the played instrument drops the link. The panel shows Disconnected, and
            // the master keeps the address in ListScanByAddress.
            toDispose.OfType<PlayedInstrument>().Single().Dispose();
            Assert.True(UI.WaitFor(() => PanelText(1, "lblConnectionStatus") == "Disconnected"));
            Assert.Contains("00:00:00:00:00:01", Master.ListScanByAddress);

            // Plugging it back reconnects it on the same channel rather than adding a second
            // instrument.
            Plug("GaugeA", "SY1");
            Assert.NotNull(Connected(1, "SY1"));
            Assert.True(UI.WaitFor(() => PanelText(1, "lblConnectionStatus") == "Connected", 8000));
            Assert.Single(Mode.Instruments);
        }

        [Fact]
        public void PairedInstrumentReconnectsAtStartAndDeleteDisconnectsWithReset()
        {
            Plug("GaugeA", "SY1");
            StartWith(Dongle + Bt("00:00:00:00:00:01", "GaugeA", "instrument", "paired"));
            Connected(1, "SY1");
            // A paired entry connects at start without a scan. The dongle lists its address
            // followed by ';'.
            Assert.Equal("00:00:00:00:00:01;", ComLib.SY_getPairedDeviceFromDongle(1));

            UI.Get<Button>(form, "btnSettings").PerformClick();
            // After deletion the instrument leaves Mode.Instruments, the master's device list
            // empties, and the dongle reports no paired device.
            UI.Call(Panel(1), "btnDeleteChannel_Click", null, EventArgs.Empty);
            Assert.Empty(Mode.Instruments);
            Assert.True(UI.WaitFor(() => Master.BleDeviceList.Count == 0));
            Assert.Equal("", ComLib.SY_getPairedDeviceFromDongle(1));
        }

        [Fact]
        public void SavedBluetoothInstrumentKeepsDongleBondAndHandleAndReconnectsAtNextStart()
        {
            Plug("GaugeA", "SY1");
            string setting = Dongle + Bt("00:00:00:00:00:01", "GaugeA", "instrument", "unpaired");
            StartWith(setting);
            Scan();
            Instrument instrument = Connected(1, "SY1");
            // After choosing item 2 of the channel list, later starts find this instrument on
            // channel 3.
            Choose(1, "cmbChannelSelection", 2);
            UI.Get<Button>(form, "btnSaveConfig").PerformClick();
            // The saved entry keeps the dongle address, the bond and the device's write handle.
            string xml = File.ReadAllText("VirtualMux.xml");
            Assert.Contains("<Dongle_mac_address>00:00:00:00:00:D0</Dongle_mac_address>", xml);
            Assert.Contains("<Bond>255</Bond>", xml);
            Assert.Contains("<Write_handle>" + ((BLEDevice)instrument.Device).getWriteHandle() + "</Write_handle>", xml);
            UI.Call(form, "Quit");

            // Saved again while out of range, the entry keeps what lets the dongle reconnect it.
            toDispose.OfType<PlayedInstrument>().Single().Dispose();
            StartWith(setting);
            // While the gauge is out of range, the saved instrument still appears on channel 3.
            // Saving again keeps those fields.
            Assert.True(UI.WaitFor(() => Mode.Instruments.ContainsKey(3)));
            UI.Get<Button>(form, "btnSaveConfig").PerformClick();
            UI.Call(form, "Quit");

            Plug("GaugeA", "SY1");
            StartWith(setting);
            // On the third start the gauge is back, and it reconnects on channel 3 as a BLEDevice
            // without a scan.
            Assert.IsType<BLEDevice>(Connected(3, "SY1").Device);
        }

        [Fact]
        public void ConnectFailResumesScanAndOldFirmwareIsFlagged()
        {
            Plug("GaugeA", "SY1");
            Plug("GaugeB", "SY2");
            // With this dongle entry the master reports wrong firmware, and the dongle label
            // mentions it.
            StartWith(Dongle + ",1.30,1" + Bt("00:00:00:00:00:01", "GaugeA", "instrument", "paired") + Bt("00:00:00:00:00:02", "GaugeB", "instrument", "paired"));
            Assert.True(Master.HasWrongFirmware);
            Assert.True(UI.WaitFor(() => UI.Get<Label>(form, "label_dongle").Text.Contains("firmware")));
            // Only one of the two paired instruments connects, and the other waits in
            // ListScanByAddress.
            Assert.True(UI.WaitFor(() => Mode.Instruments.Count == 1));
            BLEMaster master = Master;
            string waiting = master.ListScanByAddress.Single();
            int attempts = 0;
            // Counts each time IsPreparingConnecting turns true. Two attempts, with the same
            // address still waiting and still one instrument, show that the scan resumes after a
            // failed connection.
            master.IsPreparingConnectingChanged += (sender, e) => { if (master.IsPreparingConnecting) attempts++; };
            Assert.True(UI.WaitFor(() => attempts >= 2, 10000));
            Assert.Equal(waiting, master.ListScanByAddress.Single());
            Assert.Single(Mode.Instruments);
        }

        [Fact]
        public void MessageForUnknownMacIsDropped()
        {
            PlayedInstrument gauge = Plug("GaugeA", "SY1");
            StartWith(Dongle + Bt("00:00:00:00:00:01", "GaugeA", "instrument", "unpaired"));
            Scan();
            Instrument instrument = Connected(1, "SY1");
            VMuxSettings.Instance.ExportMode = ExportMode.FILE;
            VMuxSettings.Instance.ExportFilePath = Path.GetFullPath("export.txt");
            // Both a button message and a data message from an address no device has are handled.
            // Neither creates an export file nor sets the instrument's value.
            UI.Call(ComLib.Instance, "HandleMessage", new SyComLibMessage("9.9", "00:00:00:00:00:99", TypeData.DATA_FROM_BUTTON, 1));
            UI.Call(ComLib.Instance, "HandleMessage", new SyComLibMessage("9.9", "00:00:00:00:00:99", TypeData.DATA_MESSAGE, 1));
            Assert.False(File.Exists("export.txt"));
            Assert.Equal("", instrument.TextValue);
        }
    }
}
