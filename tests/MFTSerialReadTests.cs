using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Dalleno.DokuStore.DeviceDataModel.MFT;
using Dalleno.DokuStore.DeviceDataParser.MFT.File;
using Dalleno.DokuStore.DeviceDataParser.MFT.SerialPort;
using Dalleno.DokuStore.GUI;
using Dalleno.DokuStore.GUI.GlobalDefinitions;
using Dalleno.DokuStore.GUI.Services;
using Telerik.WinControls.UI;
using Xunit;

namespace Dalleno.DokuStore.Tests
{
    /// <summary>
    /// Reading an MFT1835 over its serial port, behind the demo lock (the wizard keeps
    /// "Einlesen vom Prüfgerät" disabled), against the device stand-in in stubs/MFT1835Device.
    /// </summary>
    public class MFTSerialReadTests
    {
        private const string Blocks =
            "Job: 1\nTest Number: 1\nBoard Number: 1\nCircuit Number: 1\nTest Type: Voltage\nPhase: 1\nMeasured Voltage L-E: 231.4\n\n" +
            "Job: 1\nTest Number: 2\nBoard Number: 1\nCircuit Number: 1\nTest Type: Continuity\nWire: PE\nPhase: 1\nMeasured Resistance: 0.45\n\n" +
            "Job: 1\nTest Number: 3\nBoard Number: 2\nCircuit Number: 4\nTest Type: RCD Auto\nPhase: 3\nRCD Rating: 0.03\nContact Voltage: 1.5\n" +
            "Test Type: RCD Trip Time x1 0 degrees\nMeasured Time: 26.2\n";

        [Fact]
        public void SerialRead_DeviceStandIn_ReadsResultsAndSavesAscThatParsesTheSame()
        {
            // Without it Mono cannot open the stand-in's pty and the dialog would stop in a message box.
            Assert.False(string.IsNullOrEmpty(Environment.GetEnvironmentVariable("MONO_CONFIG")), "run under tests/run.sh, which sets MONO_CONFIG");
            string dataFolder = FileService.GetDataPath(WorkingDirectories.MFT_DEVICEDATA_PATH);
            string[] filesBefore = Directory.GetFiles(dataFolder);
            WithDevice(Blocks, (asc, port) =>
            {
                using (MFTSerialReadDialog dialog = new MFTSerialReadDialog())
                {
                    ReadInDialog(dialog, port);

                    MFTDeviceData read = dialog.MftDeviceData;
                    Assert.NotNull(read);
                    Assert.Equal("3", FormAccess.Field<RadLabel>(dialog, "lblNumberOfTestResults").Text);
                    Assert.Equal(Describe(new FileParser().GetDeviceData(asc)), Describe(read));
                    string saved = Assert.Single(Directory.GetFiles(dataFolder).Except(filesBefore));
                    try
                    {
                        MFTDeviceData reparsed = new FileParser().GetDeviceData(saved);
                        Assert.Equal("101845372", reparsed.MFTSerialNumber);
                        Assert.Equal(Describe(read), Describe(reparsed));
                    }
                    finally
                    {
                        File.Delete(saved);
                    }
                }
            });
        }

        [Fact]
        public void SerialRead_DeviceSendsUnreadableBlock_DialogSaysNoDataWereRead()
        {
            WithDevice("Job: 1\nTest Number: x\nBoard Number: 1\nCircuit Number: 1\nTest Type: Voltage\n\n", (asc, port) =>
            {
                using (MFTSerialReadDialog dialog = new MFTSerialReadDialog())
                {
                    string shown = CustomerMasterDataTests.Answer(() => ReadInDialog(dialog, port), DialogResult.OK);

                    Assert.Equal("Die Daten konnten nicht vom Prüfgerät gelesen werden!", shown);
                    Assert.Null(dialog.MftDeviceData);
                }
            });
        }

        /// <summary>Reads from the port as "Daten lesen" does and waits until the dialog can be closed again.</summary>
        private static void ReadInDialog(MFTSerialReadDialog dialog, string port)
        {
            dialog.Show();
            FormAccess.Field<RadDropDownList>(dialog, "cboTestDeviceCOMPort").Text = port;
            FormAccess.Call(dialog, "btnReadDataFromDevice_Click", dialog, EventArgs.Empty);
            RadButton btnClose = FormAccess.Field<RadButton>(dialog, "btnClose");
            Assert.False(btnClose.Enabled);
            for (DateTime end = DateTime.Now.AddSeconds(30); !btnClose.Enabled && DateTime.Now < end; Thread.Sleep(20))
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// The dialog probes the port first and shows "COM-Port (...) konnte nicht geöffnet
        /// werden!"; the parser behind it checks the same and gives up before any exchange.
        /// </summary>
        [Fact]
        public void SerialRead_PortCannotBeOpened_ReturnsNullAndWritesNothing()
        {
            SerialPortParser parser = new SerialPortParser();
            MemoryStream raw = new MemoryStream();
            using (StreamWriter writer = new StreamWriter(raw))
            {
                Assert.Null(parser.GetDeviceData(Path.Combine(Path.GetTempPath(), "kein-port-" + Guid.NewGuid().ToString("N")), writer));
                writer.Flush();
                Assert.Equal(1, parser.ErrorNo);
                Assert.Equal(0, raw.Length);
            }
        }

        /// <summary>
        /// A block the parser cannot read ("Test Number: x") gives null, first or later, and the
        /// port is closed and released for the next read.
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void SerialRead_BlockFailsToParse_ReturnsNullAndClosesPort(bool firstBlock)
        {
            string good = "Job: 1\nTest Number: 1\nBoard Number: 1\nCircuit Number: 1\nTest Type: Voltage\n\n";
            string bad = good.Replace("Test Number: 1", "Test Number: x");
            WithDevice(firstBlock ? bad + good : good + bad, (asc, port) =>
            {
                SerialPortParser parser = new SerialPortParser();
                using (StreamWriter writer = new StreamWriter(new MemoryStream()))
                {
                    Assert.Null(parser.GetDeviceData(port, writer));
                }
                Assert.Null(FormAccess.Field<System.IO.Ports.SerialPort>(parser, "_serialPort"));
            });
        }

        /// <summary>
        /// A framing error or overrun raises ErrorReceived on a worker thread, where a throw would end
        /// the program; the parser records it as error 5.
        /// </summary>
        [Fact]
        public void SerialRead_LineError_IsRecordedWithoutThrowing()
        {
            SerialPortParser parser = new SerialPortParser();

            FormAccess.Call(parser, "_serialPort_ErrorReceived", null, null);

            Assert.Equal(5, parser.ErrorNo);
        }

        /// <summary>
        /// Serves the blocks from the device stand-in on a new pty link and runs the read with the
        /// .asc file and the link; stops the stand-in and removes both afterwards.
        /// </summary>
        private static void WithDevice(string blocks, Action<string, string> read)
        {
            string asc = TestPaths.WriteTempFile(".asc", MFTParserTests.Header + blocks);
            string port = Path.Combine(Path.GetTempPath(), "dokustore-ttyMFT-" + Guid.NewGuid().ToString("N"));
            Process device = StartDevice(asc, port);
            try
            {
                read(asc, port);
            }
            finally
            {
                device.Kill();
                device.WaitForExit(5000);
                File.Delete(asc);
                File.Delete(port);
                File.Delete(port + ".mono-config");
            }
        }

        private static Process StartDevice(string asc, string port)
        {
            string script = TestPaths.FindInRepository(Path.Combine("stubs", "MFT1835Device", "mft1835_device.py"));
            ProcessStartInfo start = new ProcessStartInfo("python3", string.Format("\"{0}\" \"{1}\" \"{2}\" 60", script, asc, port));
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            Process device = Process.Start(start);
            // The stand-in prints the link path once the pty is ready.
            System.Threading.Tasks.Task<string> ready = device.StandardOutput.ReadLineAsync();
            Assert.True(ready.Wait(10000), "device stand-in did not start");
            Assert.Equal(port, ready.Result);
            return device;
        }

        private static string Describe(MFTDeviceData data)
        {
            return data.MFTModel + "\n" + string.Join("\n", data.TestResults.Select(r => r.Identifier + ": " +
                string.Join(" | ", r.IndividualTestResults.Select(i => string.Join(",", typeof(IndividualTestResult).GetProperties().Select(p => p.GetValue(i)))))));
        }
    }
}
