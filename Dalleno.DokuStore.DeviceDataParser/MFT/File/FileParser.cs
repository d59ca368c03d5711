/*
 * Reads a tester result file into an MFTDeviceData. GetDeviceData first scans the header lines up
 * to the first line containing "Job" for the tester model and serial number. It then cuts the
 * remaining lines into blocks that each begin with a Job line. ExtractValues joins each block into
 * text for MFTDataParser.ExtractTestResult and passes the previous TestResult along, so
 * consecutive blocks with the same job, board and circuit merge into one entry. ErrorNo explains a
 * null return when the file could not be opened.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Dalleno.DokuStore.DeviceDataModel.MFT;

namespace Dalleno.DokuStore.DeviceDataParser.MFT.File
{
    public class FileParser
    {
        /// <summary>
        /// Set to 1 when the file is not found and to 2 for any other IOException while opening. It
        /// is never reset, so it only means something after GetDeviceData has returned null.
        /// </summary>
        private int _errorNo;

        public int ErrorNo
        {
            get { return _errorNo; }
        }

        public MFTDeviceData GetDeviceData(string file)
        {
		    StreamReader srFile = null;

            try
            {
                // FileNotFoundException derives from IOException, so it has to be caught first to
                // get its own code; DirectoryNotFoundException falls through to code 2.
                srFile = new StreamReader(file);
            }
            catch (FileNotFoundException)
            {
                _errorNo = 1;
                return null;
            }
            catch (IOException)
            {
                _errorNo = 2;
                return null;
            }

            MFTDeviceData deviceData = new MFTDeviceData();

            string line = srFile.ReadLine();
            // The header ends at the first line containing "Job" anywhere, matched
            // case-sensitively; that line stays in line and starts the first data block.
            while (line != null && !line.Contains("Job"))
            {
                if (line.Contains("Tester"))
                {
                    //This is the Tester (or its Model)
                    string sTester = line;
                    sTester = sTester.Replace("Tester =", "");
                    sTester = sTester.Replace("#", "");
                    sTester = sTester.Trim();

                    deviceData.MFTModel = sTester;
                }

                if (line.Contains("Serial Number"))
                {
                    //This is the serial number of the Tester
                    string sSerialNumber = line;
                    sSerialNumber = sSerialNumber.Replace("Serial Number =", "");
                    sSerialNumber = sSerialNumber.Replace("#", "");
                    sSerialNumber = sSerialNumber.Trim();

                    deviceData.MFTSerialNumber = sSerialNumber;
                }

                if (line.Contains("Date"))
                {
                    //This is the download date
                    string date = line;
                    date = date.Replace("Date =", "");
                    date = date.Replace("#", "");
                    date = date.Trim();

                    Convert.ToDateTime(date);
                }

                line = srFile.ReadLine();
            }

            //No firmware in file
            deviceData.MFTFirmware = "-";

            // A file without any Job line yields only header data and no test results.
            if (line == null)
            {
                srFile.Close();
                return deviceData;
            }

            TestResult tr = null;
            string line2 = null;

            IList<string> dataBlockLines = new List<string>();
		    dataBlockLines.Add(line.Trim());

            do
            {
                line2 = srFile.ReadLine();
                if (line2 != null)
                {
                    // A line beginning with "JOB" in any case closes the collected block before it
                    // starts the next one.
                    if (line2.ToUpper().StartsWith("JOB"))
                    {
                        tr = ExtractValues(dataBlockLines, deviceData, tr);
                        dataBlockLines = new List<string>();
                    }

                    // Blank lines are dropped so the Job, Test Number, Board Number and Circuit
                    // Number lines keep positions 0 to 3, where ExtractTestResult reads them by
                    // index.
                    if (!string.IsNullOrEmpty(line2.Trim()))
                    {
                        dataBlockLines.Add(line2.Trim());
                    }
                }
            } while (line2 != null);

            //save last work order
            if (dataBlockLines.Count > 0)
            {
                this.ExtractValues(dataBlockLines, deviceData, tr);
            }

            srFile.Close();
            srFile.Dispose();
            srFile = null;

            return deviceData;
        }

        /// <summary>
        /// Joins the block as text, ending each line with "\n"; for example "Job: 1" and "Test
        /// Number: 4" become "Job: 1\nTest Number: 4\n". A result is added to deviceData only when
        /// it is new, because a matching identifier means ExtractTestResult extended the TestResult
        /// already in the list. The returned result becomes the current one for the next block.
        /// </summary>
        private TestResult ExtractValues(IList<string> dataBlockLines, MFTDeviceData deviceData, TestResult currentTestResult)
        {
            string dataBlockText = null;
            
            foreach (string line in dataBlockLines)
            {
                if (!string.IsNullOrEmpty(line))
                {
                    dataBlockText += line + "\n";
                }
            }

            TestResult tr = MFTDataParser.ExtractTestResult(dataBlockText, currentTestResult);
            if (currentTestResult == null)
            {
                deviceData.TestResults.Add(tr);
            }
            else if (!string.Equals(tr.Identifier, currentTestResult.Identifier))
            {
                deviceData.TestResults.Add(tr);
            }

            return tr;
        }
    }
}
