/*
 * Reads measurement data from a serial-port test device in a small dialog and exposes the parsed
 * result through MftDeviceData. A click probes the chosen port, creates a fresh BackgroundWorker
 * and starts it on the UI thread with the port name. The worker parses the data into
 * _mftDeviceData and saves the raw data. Completion then restores the controls, updates the result
 * count and reports a failed read. _mftDeviceData is the only state the worker and UI thread
 * share, and the UI side reads it only after the worker has finished.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using Dalleno.DokuStore.DeviceDataModel.MFT;
using Dalleno.DokuStore.DeviceDataParser.MFT.SerialPort;
using Dalleno.DokuStore.GUI.Services;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Dalleno.DokuStore.GUI
{
    public class MFTSerialReadDialog : RadForm
    {
        /// <summary>
        /// Written on the worker thread and overwritten by every read, so a read that returns null
        /// clears the data of an earlier successful read.
        /// </summary>
        private MFTDeviceData _mftDeviceData;
        /// <summary>
        /// Replaced on each click; CreateBackgroundWorker must run before StartReadMFTDeviceData,
        /// which calls RunWorkerAsync on this field.
        /// </summary>
        private BackgroundWorker _worker;

        private IContainer components;
        private RadWaitingBar ReadDataWaitingBar;
        private RadButton btnReadDataFromDevice;
        private RadDropDownList cboTestDeviceCOMPort;
        private RadLabel radLabel1;
        private RadLabel radLabel2;
        private RadLabel radLabel3;
        private RadLabel radLabel4;
        private RadLabel lblNumberOfTestResults;
        private RadLabel lblNumberOfTestResultsText;
        private RadButton btnClose;

        public MFTSerialReadDialog()
        {
            InitializeComponent();
            FillCOMPortComboBox();
        }

        /// <summary>
        /// Get Device-Data from MFT
        /// </summary>
        public MFTDeviceData MftDeviceData
        {
            // Null before any read and after a read that gave no data; callers can still query it
            // after the dialog is closed.
            get { return _mftDeviceData; }
        }

        private void FillCOMPortComboBox()
        {
            // The port list is taken once, at construction, so a port that appears later is not
            // offered until the dialog is opened again.
            cboTestDeviceCOMPort.DataSource = SerialPort.GetPortNames();
        }

        private void CreateBackgroundWorker()
        {
            // Each handler is attached before the worker starts, so no completion event can be
            // missed.
            _worker = new BackgroundWorker();
            _worker.WorkerReportsProgress = true;
            _worker.WorkerSupportsCancellation = true;
            _worker.DoWork += worker_DoWork;
            _worker.ProgressChanged += worker_ProgressChanged;
            _worker.RunWorkerCompleted += worker_RunWorkerCompleted;
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // An exception thrown here is caught by BackgroundWorker and arrives as e.Error in
            // worker_RunWorkerCompleted.
            ReadDataFromMFTDevice((string)e.Argument);
        }

        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Also raised when the read throws, so the buttons are re-enabled and the waiting bar
        /// stops either way. A read that threw or gave no data (the parser returns null when the
        /// device does not answer or sends a block it cannot read) is reported.
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The controls are restored before the message box appears, so the dialog is usable
            // again once the box is dismissed.
            StopReadMFTDeviceData();
            if (e.Error != null || _mftDeviceData == null)
            {
                RadMessageBox.Show("Die Daten konnten nicht vom Prüfgerät gelesen werden!", "Fehler",
                                   MessageBoxButtons.OK,
                                   RadMessageIcon.Error);
            }
        }


        private void StartReadMFTDeviceData()
        {
            // Re-enters on the UI thread when called from another thread, since the controls may
            // only be touched there.
            if (InvokeRequired)
            {
                MethodInvoker method = () => { StartReadMFTDeviceData(); };
                Invoke(method);
                return;
            }

            // Both buttons stay disabled while the worker runs, so a second read cannot start and
            // the dialog cannot be closed mid-read.
            btnClose.Enabled = false;
            btnReadDataFromDevice.Enabled = false;

            ReadDataWaitingBar.ShowText = true;
            ReadDataWaitingBar.Text = "Bitte warten...";
            ReadDataWaitingBar.Visible = true;
            ReadDataWaitingBar.StartWaiting();

            // The port name is read here, on the UI thread, and handed to the worker.
            _worker.RunWorkerAsync(cboTestDeviceCOMPort.Text);
        }

        private void StopReadMFTDeviceData()
        {
            if (InvokeRequired)
            {
                MethodInvoker method = () => { StopReadMFTDeviceData(); };
                Invoke(method);
                return;
            }

            btnClose.Enabled = true;
            btnReadDataFromDevice.Enabled = true;

            ReadDataWaitingBar.StopWaiting();
            ReadDataWaitingBar.Visible = false;

            // The count label changes only when a read produced results; otherwise it keeps its
            // previous value, initially "0".
            if ((_mftDeviceData != null) && (_mftDeviceData.TestResults != null))
            {
                lblNumberOfTestResults.Text = _mftDeviceData.TestResultCount.ToString();
            }
        }

        private void ReadDataFromMFTDevice(string comport)
        {
            // The parser receives the port name and a writer into which it puts the raw data; its
            // parsed return value is stored in the shared field.
            var parser = new SerialPortParser();

            var memoryStream = new MemoryStream();
            var rawDataStreamWriter = new StreamWriter(memoryStream);

            _mftDeviceData = parser.GetDeviceData(comport, rawDataStreamWriter);

            // With no parsed test results, the raw data in memory is discarded and no file is
            // written.
            if ((_mftDeviceData != null) && (_mftDeviceData.TestResults.Count > 0))
            {
                // Flush pushes the writer's buffered text into the memory stream; without it the
                // saved file can lack the last part of the raw data. Raw data is saved only when
                // at least one test result was parsed.
                rawDataStreamWriter.Flush();
                FileService.SaveMFTSerialDataToFile(memoryStream);
            }
            // The writer and stream are released whether or not anything was saved.
            rawDataStreamWriter.Close();
            rawDataStreamWriter.Dispose();
            memoryStream.Close();
        }

        /// <summary>
        /// Probes the port by opening and closing it once, so a busy or invalid port is reported
        /// before the background read starts. On failure it shows a message box and returns false.
        /// </summary>
        private bool TestIfSerialPortAvailable(string portName)
        {
            string exceptionString = null;

            // For example, choosing a port that another program holds open makes Open throw
            // UnauthorizedAccessException, which yields the access-denied text below.
            var testSerialPort = new SerialPort(portName);
            bool isAvailable = false;

            try
            {
                testSerialPort.Open();
                isAvailable = true;
            }
            catch (UnauthorizedAccessException)
            {
                exceptionString = "Zugriff verweigert. Möglicherweise wird er durch eine andere Anwendung blockiert.";
            }
            catch (ArgumentOutOfRangeException)
            {
                exceptionString = "Ungültige Parameter.";
            }
            catch (ArgumentException)
            {
                // This catch must follow the ArgumentOutOfRangeException one, because that type
                // derives from ArgumentException and C# rejects a derived-type catch that a
                // base-type catch above it would make unreachable.
                exceptionString = "Ungültiger Portname.";
            }
            catch (System.IO.IOException)
            {
                exceptionString = "Port befindet sich in einem ungültigen Zustand.";
            }
            catch (InvalidOperationException)
            {
                exceptionString = "Port ist bereits geöffnet.";
            }
            finally
            {
                // Only close a port that actually opened; Dispose runs in every case.
                if (testSerialPort.IsOpen)
                {
                    testSerialPort.Close();
                }

                testSerialPort.Dispose();
            }

            if (!isAvailable)
            {
                // The message names the port, then gives the reason after a line break, e.g. for
                // COM3 the first line reads "COM-Port (COM3) konnte nicht geöffnet werden!".
                string message = string.Format("COM-Port ({0}) konnte nicht geöffnet werden!\n\r{1}",
                                                portName, exceptionString);
                RadMessageBox.Show(message, "Fehler",
                                   MessageBoxButtons.OK,
                                   RadMessageIcon.Exclamation);
            }

            return isAvailable;
        }

        private void btnReadDataFromDevice_Click(object sender, EventArgs e)
        {
            // The probe runs on the UI thread and blocks it briefly; it shows its own message on
            // failure, so nothing else happens here in that case.
            bool comPortIsAvailable = TestIfSerialPortAvailable(cboTestDeviceCOMPort.Text);
            if (comPortIsAvailable)
            {
                // A new worker is created for each read.
                CreateBackgroundWorker();
                StartReadMFTDeviceData();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // OK is returned whatever the outcome of any read, so callers must check MftDeviceData
            // for null themselves.
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes designer-owned components before the base form releases its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed-size layout: three numbered instruction labels, the port list with the
        /// read button, the hidden waiting bar, the result count and the close button.
        /// </summary>
        private void InitializeComponent()
        {
            ReadDataWaitingBar = new RadWaitingBar();
            btnReadDataFromDevice = new RadButton();
            cboTestDeviceCOMPort = new RadDropDownList();
            radLabel1 = new RadLabel();
            radLabel2 = new RadLabel();
            radLabel3 = new RadLabel();
            radLabel4 = new RadLabel();
            lblNumberOfTestResults = new RadLabel();
            lblNumberOfTestResultsText = new RadLabel();
            btnClose = new RadButton();
            ((ISupportInitialize)ReadDataWaitingBar).BeginInit();
            ((ISupportInitialize)btnReadDataFromDevice).BeginInit();
            ((ISupportInitialize)cboTestDeviceCOMPort).BeginInit();
            ((ISupportInitialize)radLabel1).BeginInit();
            ((ISupportInitialize)radLabel2).BeginInit();
            ((ISupportInitialize)radLabel3).BeginInit();
            ((ISupportInitialize)radLabel4).BeginInit();
            ((ISupportInitialize)lblNumberOfTestResults).BeginInit();
            ((ISupportInitialize)lblNumberOfTestResultsText).BeginInit();
            ((ISupportInitialize)btnClose).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            SuspendLayout();
            // 
            // ReadDataWaitingBar
            // 
            ReadDataWaitingBar.Location = new Point(25, 122);
            ReadDataWaitingBar.Name = "ReadDataWaitingBar";
            ReadDataWaitingBar.Size = new Size(302, 24);
            ReadDataWaitingBar.TabIndex = 10;
            ReadDataWaitingBar.Text = "radWaitingBar1";
            ReadDataWaitingBar.Visible = false;
            // 
            // btnReadDataFromDevice
            // 
            btnReadDataFromDevice.Location = new Point(216, 92);
            btnReadDataFromDevice.Name = "btnReadDataFromDevice";
            btnReadDataFromDevice.Size = new Size(110, 24);
            btnReadDataFromDevice.TabIndex = 11;
            btnReadDataFromDevice.Text = "Einlesen";
            btnReadDataFromDevice.Click += btnReadDataFromDevice_Click;
            // 
            // cboTestDeviceCOMPort
            // 
            cboTestDeviceCOMPort.Location = new Point(88, 96);
            cboTestDeviceCOMPort.Name = "cboTestDeviceCOMPort";
            cboTestDeviceCOMPort.Size = new Size(110, 20);
            cboTestDeviceCOMPort.TabIndex = 12;
            // 
            // radLabel1
            // 
            radLabel1.Location = new Point(25, 12);
            radLabel1.Name = "radLabel1";
            radLabel1.Size = new Size(216, 17);
            radLabel1.TabIndex = 14;
            radLabel1.Text = "<html>1. <strong>Rechter Schalter</strong> am Prüfgerät auf <strong>SND</strong></html>";
            // 
            // radLabel2
            // 
            radLabel2.Location = new Point(25, 35);
            radLabel2.Name = "radLabel2";
            radLabel2.Size = new Size(210, 17);
            radLabel2.TabIndex = 15;
            radLabel2.Text = "<html>2. <strong>Bluetooth-Taste</strong> am Prüfgerät drücken</html>";
            // 
            // radLabel3
            // 
            radLabel3.Location = new Point(25, 58);
            radLabel3.Name = "radLabel3";
            radLabel3.Size = new Size(106, 17);
            radLabel3.TabIndex = 16;
            radLabel3.Text = "<html>3. <strong>\"Einlesen\"</strong> klicken</html>";
            // 
            // radLabel4
            // 
            radLabel4.Location = new Point(25, 96);
            radLabel4.Name = "radLabel4";
            radLabel4.Size = new Size(57, 18);
            radLabel4.TabIndex = 17;
            radLabel4.Text = "COM-Port";
            // 
            // lblNumberOfTestResults
            // 
            lblNumberOfTestResults.Location = new Point(25, 152);
            lblNumberOfTestResults.Name = "lblNumberOfTestResults";
            lblNumberOfTestResults.Size = new Size(12, 18);
            lblNumberOfTestResults.TabIndex = 18;
            lblNumberOfTestResults.Text = "0";
            // 
            // lblNumberOfTestResultsText
            // 
            lblNumberOfTestResultsText.Location = new Point(59, 152);
            lblNumberOfTestResultsText.Name = "lblNumberOfTestResultsText";
            lblNumberOfTestResultsText.Size = new Size(118, 18);
            lblNumberOfTestResultsText.TabIndex = 19;
            lblNumberOfTestResultsText.Text = "Datensätze eingelesen";
            // 
            // btnClose
            // 
            btnClose.Location = new Point(109, 184);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(110, 24);
            btnClose.TabIndex = 20;
            btnClose.Text = "Schliessen";
            btnClose.Click += btnClose_Click;
            // 
            // MFTSerialReadDialog
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(338, 220);
            Controls.Add(btnClose);
            Controls.Add(lblNumberOfTestResultsText);
            Controls.Add(lblNumberOfTestResults);
            Controls.Add(radLabel4);
            Controls.Add(radLabel3);
            Controls.Add(radLabel2);
            Controls.Add(radLabel1);
            Controls.Add(cboTestDeviceCOMPort);
            Controls.Add(btnReadDataFromDevice);
            Controls.Add(ReadDataWaitingBar);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "MFTSerialReadDialog";
            RootElement.ApplyShapeToControl = true;
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Daten vom Prüfgerät lesen";
            ThemeName = "ControlDefault";
            ((ISupportInitialize)ReadDataWaitingBar).EndInit();
            ((ISupportInitialize)btnReadDataFromDevice).EndInit();
            ((ISupportInitialize)cboTestDeviceCOMPort).EndInit();
            ((ISupportInitialize)radLabel1).EndInit();
            ((ISupportInitialize)radLabel2).EndInit();
            ((ISupportInitialize)radLabel3).EndInit();
            ((ISupportInitialize)radLabel4).EndInit();
            ((ISupportInitialize)lblNumberOfTestResults).EndInit();
            ((ISupportInitialize)lblNumberOfTestResultsText).EndInit();
            ((ISupportInitialize)btnClose).EndInit();
            ((ISupportInitialize)this).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
