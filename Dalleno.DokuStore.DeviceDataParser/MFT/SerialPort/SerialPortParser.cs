/*
 * Downloads test results from a tester over a serial port and copies the raw answers to a text
 * stream. GetDeviceData sends single-character commands in a fixed order: "i" for the identity
 * lines, "d" for the first result, "n" for each next result until an answer carries the end text,
 * and "x" to finish. Every command goes through SendCommandAndWaitForAnswer, which opens or
 * reopens the shared _serialPort as needed and collects bytes until the line goes quiet.
 * MFTDataParser.ExtractTestResult parses each answer, and ErrorNo keeps a code for a failure seen
 * along the way.
 */
using System;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Timers;
using System.Collections.Generic;
using Dalleno.DokuStore.DeviceDataModel.MFT;

namespace Dalleno.DokuStore.DeviceDataParser.MFT.SerialPort
{
	public class SerialPortParser
    {
	    /// <summary>
	    /// Saved by GetDeviceData so that every later command can reopen the same port.
	    /// </summary>
	    private string _serialPortName;

		/// <summary>
		/// 1 means the open failed, 2 means close failed, 3 means dispose failed, 4 means no answer
		/// arrived in time, and 5 means another exception or a line error during an exchange.
		/// Successful calls do not reset it, except OpenPort, which resets it on a successful open.
		/// </summary>
		private int _errorNo;
		public int ErrorNo
		{
			get{return _errorNo;}
		}

		/// <summary>
		/// Returns null when the port cannot be opened, when the identity answer is too short, or
		/// when any result fails to parse. Returns data without results when "d" gets no answer.
		/// </summary>
		public MFTDeviceData GetDeviceData(string serialPortName, System.IO.StreamWriter streamWriter)
		{

			_serialPortName = serialPortName;
			if (!OpenPort(_serialPortName))
			{
				return null;
			}

			MFTDeviceData mftDevice = new MFTDeviceData();

			string answer = string.Empty;
			answer = this.SendCommand("i");

			// An answer cut short before the end of its third line counts as no answer.
			if (string.IsNullOrEmpty(answer) || answer.Split('\n').Length < 4)
			{
                DisposePort();
				return null;
			}
						
			//instrument type
			string instrumentType = answer.Substring(0, answer.IndexOf('\n'));
			instrumentType = instrumentType.Replace("Instrument type:", "");
			instrumentType = instrumentType.Replace("\r", "");
			instrumentType = instrumentType.Trim();
			
			answer = answer.Remove(0, answer.IndexOf('\n') + 1);
			string serialNumber = answer.Substring(0, answer.IndexOf('\n'));
			serialNumber = serialNumber.Replace("Serial number:", "");
			serialNumber = serialNumber.Replace("\r", "");
			serialNumber = serialNumber.Trim();
			
			answer = answer.Remove(0, answer.IndexOf('\n') + 1);
			string firmware = answer.Substring(0, answer.IndexOf('\n'));
			firmware = firmware.Replace("Firmware version:", "");
			firmware = firmware.Replace("\r", "");
			firmware = firmware.Trim();

			// The header uses the "# Label = value" form with the same labels FileParser looks
			// for; the date is the download day formatted dd.MM.yyyy.
			streamWriter.WriteLine("# Header");
			streamWriter.WriteLine(string.Format("# Tester = {0}", instrumentType));
			streamWriter.WriteLine(string.Format("# Date = {0}", DateTime.Now.ToString("dd.MM.yyyy")));
			streamWriter.WriteLine(string.Format("# Serial Number = {0}", serialNumber));
			streamWriter.WriteLine();

			mftDevice.MFTModel = instrumentType;
			mftDevice.MFTSerialNumber = serialNumber;
			mftDevice.MFTFirmware = firmware;

			_serialPort.WriteTimeout = 500; // ms
			_serialPort.ReadTimeout = 500; // ms

			//Download results
			answer = SendCommand("d");
			if (string.IsNullOrEmpty(answer))
			{
				DisposePort();
				return mftDevice;
			}

			//Fill the results list
			TestResult tr = null;
			TestResult currentTestResult = null;
                
                try
                {
                    // The first result has no predecessor, so null is passed and a new TestResult
                    // starts here; a parse exception ends the download with null.
                    tr = MFTDataParser.ExtractTestResult(answer, null);
                }
                catch (Exception)
                {
                    DisposePort();
                    return null;
                }
				currentTestResult = tr;

				//add txt data
				this.WriteAnswerToStream(answer, streamWriter);

				//Download next result
                answer = SendCommand("n");

				// Each "n" answer is checked for the end text before parsing. An empty answer, as
				// after a timeout, makes ExtractTestResult return null, so reading its Identifier
				// throws and the download ends with null.
				while (!answer.Contains("All results downloaded"))
				{
				    try
				    {
				        tr = MFTDataParser.ExtractTestResult(answer, currentTestResult);
                        // A changed identifier means tr is new, so the finished previous result is
                        // added now; an equal one means tr is the same object, extended in place.
                        if (!string.Equals(tr.Identifier, currentTestResult.Identifier))
                        {
                            //Add new Test result item
                            mftDevice.TestResults.Add(currentTestResult);
                        }

                        currentTestResult = tr;

                        //add txt data
                        this.WriteAnswerToStream(answer, streamWriter);

                        //Download next result
                        answer = SendCommand("n");
				    }
				    catch (Exception)
				    {
				        DisposePort();
				        return null;
				    }
				}

			    // Adds the result still open when the loop ends, so each TestResult is added once.
			    mftDevice.TestResults.Add(currentTestResult);

				//Finished
				answer = SendCommand("x");

            this.DisposePort();

			//calculate amount of test results
            if (currentTestResult != null && currentTestResult.IndividualTestResults.Count > 0)
            {
                // Only the last TestResult is inspected: if its last reading has TestNo 57, the
                // count is 57.
                mftDevice.TestResultCount = currentTestResult.IndividualTestResults[currentTestResult.IndividualTestResults.Count - 1].TestNo;
            }
            else
            {
                mftDevice.TestResultCount = 0;
            }

			return mftDevice;
		}

        #region serial communication ways

        private string SendCommand(string command)
        {
            return SendCommandAndWaitForAnswer(command);
        }

        /// <summary>
        /// Each '\n'-separated piece becomes its own line, so an answer ending in '\n' is followed
        /// by an empty line.
        /// </summary>
        private void WriteAnswerToStream(string answer, System.IO.StreamWriter streamWriter)
		{
			if (string.IsNullOrEmpty(answer))
			{
				return;
			}

			string[] saAnswer = answer.Split('\n');

			foreach (string s in saAnswer)
			{
				streamWriter.WriteLine(s);
			}
		}

		/// <summary>
		/// An already open port is returned as it is, with no new settings and no error reset.
		/// Otherwise the port is set to 115200 baud, 8 data bits, no parity, one stop bit and
		/// XOn/XOff, then opened. The next command reopens a port that a timeout closed, and that
		/// open clears the 4 the timeout left in _errorNo.
		/// </summary>
		private bool OpenPort(string portName)
		{
			if (_serialPort == null)
			{
				_serialPort = new System.IO.Ports.SerialPort(portName);
				_serialPort.ErrorReceived += new SerialErrorReceivedEventHandler(_serialPort_ErrorReceived);
			}

			if (_serialPort.IsOpen)
				return true;

			_serialPort.PortName = portName;
			try
			{
				_serialPort.BaudRate = 115200;
				_serialPort.DataBits = 8;
				_serialPort.Parity = Parity.None;
				_serialPort.StopBits = StopBits.One;
				_serialPort.Handshake = Handshake.XOnXOff;
				_serialPort.WriteTimeout = 5000;//ms
				_serialPort.ReadTimeout = 5000; //ms

				_serialPort.Open();
				this._errorNo = 0;
			}
			catch (Exception)
			{
				this._errorNo = 1;
				_serialPort.Close();
				return false;
			}

			return true;
		}

		/// <summary>
		/// Called only after a read timeout; the object stays so the next OpenPort can reopen it.
		/// </summary>
		private void ClosePort()
		{
			try
			{
				if (_serialPort != null && _serialPort.IsOpen)
				{
					_serialPort.Close();
				}
			}
			catch (Exception)
			{
				this._errorNo = 2;
			}
		}

		/// <summary>
		/// Setting _serialPort to null makes the next OpenPort build a new port and hook
		/// ErrorReceived again.
		/// </summary>
		private void DisposePort()
		{
			try
			{
				if (_serialPort != null)
				{
					if (_serialPort.IsOpen)
					{
						_serialPort.Close();
					}

					_serialPort.ErrorReceived -= new SerialErrorReceivedEventHandler(_serialPort_ErrorReceived);
					_serialPort.Dispose();
					_serialPort = null;
				}
			}
			catch (Exception)
			{
				this._errorNo = 3;
			}
		}

        /// <summary>
        /// Discards stale input so no leftover bytes become part of this answer, writes the
        /// command, waits 300 ms, then allows 5 s for the first byte. Each byte becomes one char of
        /// the same value, for example 0x41 gives 'A'.
        /// </summary>
        private string SendCommandAndWaitForAnswer(string command)
        {
            string sAnswer = string.Empty;

            try
            {
                if (!OpenPort(_serialPortName))
                {
                    return string.Empty;
                }
                _serialPort.WriteTimeout = 1000;//ms
                _serialPort.ReadTimeout = 5000; //ms

                _serialPort.DiscardInBuffer();

                _serialPort.Write(command);
                System.Threading.Thread.Sleep(300);

                int b = -1;
                try
                {
                    b = _serialPort.ReadByte();
                }
                catch (TimeoutException)
                {
                    // No first byte within 5 s sets 4, closes the port and returns an empty
                    // answer.
                    _errorNo = 4;
                    ClosePort();
                    return string.Empty;
                }

                // Later bytes get only 100 ms each, so any pause longer than that ends the answer.
                _serialPort.ReadTimeout = 100; //ms
                while (b > -1)
                {
                    sAnswer += Convert.ToString(Convert.ToChar(b));
 
                    try
                    {
                        b = _serialPort.ReadByte();
                    }
                    catch (TimeoutException)
                    {
                        b = -1;
                    }
                }
            }
            catch (Exception)
            {
                // Any other exception sets 5 and returns the bytes collected so far.
                _errorNo = 5;
            }

            return sAnswer;
        }

        private string SendCommandAndWaitForAnswerAsync(string command)
		{
			string sAnswer = string.Empty;

			try
			{
				//timer
				if (_timeOutTimer == null)
				{
					_timeOutTimer = new System.Timers.Timer();
					_timeOutTimer.Elapsed += new ElapsedEventHandler(_timeOutTimer_Elapsed);
					_timeOutTimer.Interval = 1000; //ms
				}

                //serial port
				if (!OpenPort(_serialPortName))
				{
				    return string.Empty;
				}

				this._dataReceived = false;
				this._timeOut = false;

				_serialPort.DataReceived += new SerialDataReceivedEventHandler(_serialPort_DataReceived);

				_serialPort.ReadExisting();

				_serialPort.Write(command);

				_timeOutTimer.Enabled = true;

				//to less performance, but no other solution
				do
				{
				} while (!this._dataReceived && !this._timeOut);

				//Set timer off
				_timeOutTimer.Enabled = false;

				if (_timeOut)
				{
					_errorNo = 4;
					return string.Empty;
				}

				sAnswer = _serialPort.ReadExisting();

				//stop events
				_serialPort.DataReceived -= new SerialDataReceivedEventHandler(_serialPort_DataReceived);

				_timeOutTimer.Elapsed -= new ElapsedEventHandler(_timeOutTimer_Elapsed);
				_timeOutTimer.Dispose();
				_timeOutTimer = null;
			}
			catch (Exception)
			{
                _errorNo = 5;
			}

			return sAnswer;
		}

		private void _timeOutTimer_Elapsed(object sender, ElapsedEventArgs e)
		{
			_timeOut = true;
		}

		private void _serialPort_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
		{
			// This runs on a SerialPort worker thread, where an exception would end the process, so
			// the line error is only recorded.
			_errorNo = 5;
		}

		private void _serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
		{
		    Thread.Sleep(200);
			this._dataReceived = true;
		}
		#endregion


        #region private variables

        /// <summary>
        /// Created by OpenPort and set to null by DisposePort; every command of one download shares
        /// it.
        /// </summary>
        private System.IO.Ports.SerialPort _serialPort;
        private bool _dataReceived;
        private bool _timeOut;
        private System.Timers.Timer _timeOutTimer;

	#endregion
    }
}
