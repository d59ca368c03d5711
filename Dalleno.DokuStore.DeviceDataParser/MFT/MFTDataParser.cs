/*
 * Turns one block of "Label: value" lines from a tester into a TestResult with its individual
 * readings. ExtractTestResult reads job, test number, board and circuit from the first four lines
 * and builds a job-board-circuit identifier. It starts a new TestResult, or extends the one passed
 * in when the identifier matches. The first "Test Type" line chooses the path: an RCD Auto block
 * can hold several readings and goes to FillRCDAutoTestResult, and any other block yields one
 * IndividualTestResult filled row by row. GetTestType and GetKeyValuePair map a row's text to an
 * ETestType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalleno.DokuStore.DeviceDataModel.MFT;

namespace Dalleno.DokuStore.DeviceDataParser.MFT
{
    class MFTDataParser
    {
        internal static TestResult ExtractTestResult(string result, TestResult currentTestResult)
        {
            // Null or empty text returns null without touching currentTestResult.
            if (string.IsNullOrEmpty(result))
                return null;

            
            // Lines are read by position: 0 Job, 1 Test Number, 2 Board Number, 3 Circuit Number.
            // A number stays 0 when its line lacks the expected label.
            string[] saAnswer = result.Split('\n');

            int job = 0, board = 0, circuit = 0, testno = 0;
            if (saAnswer[0].Contains("Job"))
            {
                // The value is everything after the first colon, trimmed. Convert.ToInt16 accepts
                // -32768 to 32767, throws OverflowException beyond that range and FormatException
                // on non-digits, and these exceptions reach the caller.
                job = Convert.ToInt16(saAnswer[0].Remove(0, saAnswer[0].IndexOf(':') + 1).Trim());
            }
            if (saAnswer[1].Contains("Test Number"))
            {
                testno = Convert.ToInt32(saAnswer[1].Remove(0, saAnswer[1].IndexOf(':') + 1).Trim());
            }
            if (saAnswer[2].Contains("Board Number"))
            {
                board = Convert.ToInt16(saAnswer[2].Remove(0, saAnswer[2].IndexOf(':') + 1).Trim());
            }
            if (saAnswer[3].Contains("Circuit Number"))
            {
                circuit = Convert.ToInt16(saAnswer[3].Remove(0, saAnswer[3].IndexOf(':') + 1).Trim());
            }

            TestResult tr = null;
            ETestType testType = ETestType.None;

            // The test number is not part of the key, so job 3, board 1, circuit 12 gives "3-1-12"
            // for every test on that circuit, and consecutive blocks for it add readings to one
            // TestResult.
            string identifier = string.Format("{0}-{1}-{2}", job, board, circuit);

            // Only the immediately preceding result is compared, so a circuit that reappears after
            // a different one gets a second TestResult.
            if (currentTestResult == null ||
                !string.Equals(currentTestResult.Identifier, identifier))
            {
                tr = new TestResult();
                tr.Job = job;
                tr.Board = board;
                tr.Circuit = circuit;
                tr.Identifier = identifier;
            }
            else
            {
                tr = currentTestResult;
            }

            testType = ExtractTestType(saAnswer);

            if (testType == ETestType.RCDAuto)
            {
                MFTDataParser.FillRCDAutoTestResult(tr, testno, saAnswer);
            

            }
            else
            {

                // Every other type makes exactly one reading per block, filled from the rows
                // below.
                IndividualTestResult itr = new IndividualTestResult();
                itr.TestNo = testno;

                foreach (string resultRow in saAnswer)
                {
                    if (!string.IsNullOrEmpty(resultRow))
                    {
                        // Assigned on each non-empty row, but it is the same block-wide type every
                        // time.
                        itr.TestType = (int)testType;

                        // Each row goes to the first label it contains and gets the text after its
                        // first colon, e.g. "Measured Resistance: 0.25" gives "0.25". Rows with no
                        // listed label, such as Job or Board Number, are ignored, and a repeated
                        // label overwrites the earlier value.
                        if (resultRow.Contains("Wire"))
                        {
                            itr.Wire = resultRow.Remove(0, resultRow.IndexOf(':') + 1).Trim();
                        }
                        else if (resultRow.Contains("Phase"))
                        {
                            itr.Phase = resultRow.Remove(0, resultRow.IndexOf(':') + 1).Trim();
                        }
                        else if (resultRow.Contains("Test Type"))
                        {
                            itr.TestTypeName = resultRow.Remove(0, resultRow.IndexOf(':') + 1).Trim();
                        }
                        else if (resultRow.Contains("Set Voltage"))
                        {
                            itr.SetVoltage = resultRow.Remove(0, resultRow.IndexOf(':') + 1).Trim();
                        }
                        else if (resultRow.Contains("Measured Resistance"))
                        {
                            itr.MeasuredResistance = resultRow.Remove(0, resultRow.IndexOf(':') + 1).Trim();
                        }
                        else if (resultRow.Contains("Measured Frequency"))
                        {
                            itr.MeasuredFrequency = resultRow.Remove(0, resultRow.IndexOf(':') + 1).Trim();
                        }
                        else if (resultRow.Contains("Measured Voltage L-E"))
                        {
                            itr.MeasuredVoltage_L_E = resultRow.Remove(0, resultRow.IndexOf(':') + 1).Trim();
                        }
                        else if (resultRow.Contains("Measured Voltage L-N"))
                        {
                            itr.MeasuredVoltage_L_N = resultRow.Remove(0, resultRow.IndexOf(':') + 1).Trim();
                        }
                        else if (resultRow.Contains("Measured Voltage N-E"))
                        {
                            itr.MeasuredVoltage_N_E = resultRow.Remove(0, resultRow.IndexOf(':') + 1).Trim();
                        }
                        else if (resultRow.Contains("PFC"))
                        {
                            itr.PFC = resultRow.Remove(0, resultRow.IndexOf(':') + 1).Trim();
                        }
                        else if (resultRow.Contains("RCD Rating"))
                        {
                            itr.RCDRating = resultRow.Remove(0, resultRow.IndexOf(':') + 1).Trim();
                        }
                        else if (resultRow.Contains("Measured Time"))
                        {
                            itr.MeasuredTime = resultRow.Remove(0, resultRow.IndexOf(':') + 1).Trim();
                        }
                        else if (resultRow.Contains("Contact Voltage"))
                        {
                            itr.ContactVoltage = resultRow.Remove(0, resultRow.IndexOf(':') + 1).Trim();
                        }
                        else if (resultRow.Contains("Voltage Limit"))
                        {
                            itr.VoltageLimit = resultRow.Remove(0, resultRow.IndexOf(':') + 1).Trim();
                        }
                        else if (resultRow.Contains("Measured Current"))
                        {
                            itr.MeasuredCurrent = resultRow.Remove(0, resultRow.IndexOf(':') + 1).Trim();
                        }
                    }
                }

                // The reading is appended to tr, which may already hold readings from earlier
                // blocks with the same identifier.
                tr.IndividualTestResults.Add(itr);
            }

            return tr;
        }

        /// <summary>
        /// Handles a block with several readings, each opened by a "Test Type" row. A reading is
        /// closed and appended when the next Test Type row arrives or when the rows end. Measured
        /// Time rows go to the open reading, which has to exist, since itr is null before the first
        /// Test Type row.
        /// </summary>
        private static void FillRCDAutoTestResult(TestResult testResult, int testNo, string[] answerArray)
        {
            IndividualTestResult itr = null;
            // For example, if the result already holds 4 readings and this block adds 3, the final
            // loop updates indexes 4 to 6 only.
            int firstReadingOfBlock = testResult.IndividualTestResults.Count;

            string sRCDRating = "";
            string contactVoltage = "";
            // Wire and Phase are kept across readings and never reset, so each reading takes the
            // latest values seen before it was closed, and later readings inherit them.
            string phase = null;
	        string wire = null;

            foreach (string resultRow in answerArray)
            {
                if (!string.IsNullOrEmpty(resultRow))
                {
                    if (resultRow.Contains("Test Type"))
                    {
                        if (itr != null)
                        {
                            itr.Phase = phase;
                            itr.Wire = wire;
                            testResult.IndividualTestResults.Add(itr);
                        }

                        itr = new IndividualTestResult();
                        itr.TestNo = testNo;

                        // The sub-type comes from this row, so a row naming "RCD Ramp" gives
                        // RCDRamp even inside an RCD Auto block. Only the text up to a second
                        // colon is kept as the name.
                        KeyValuePair<string, string> testTypeEntry = GetKeyValuePair(resultRow);

                        itr.TestType = (int)GetTestType(testTypeEntry);
                        itr.TestTypeName = testTypeEntry.Value;
                    }
                    else if (resultRow.Contains("Measured Time"))
                    {
                        itr.MeasuredTime = resultRow.Remove(0, resultRow.IndexOf(':') + 1).Trim();
                    }
                    else if (resultRow.Contains("Wire"))
                    {
                        wire = resultRow.Remove(0, resultRow.IndexOf(':') + 1).Trim();
                    }
                    else if (resultRow.Contains("Phase"))
                    {
                        phase = resultRow.Remove(0, resultRow.IndexOf(':') + 1).Trim();
                    }
                    else if (resultRow.Contains("Contact Voltage"))
                    {
                        // Contact Voltage and RCD Rating keep only the last value in the block,
                        // which the final loop copies to every reading of this block.
                        contactVoltage = resultRow.Remove(0, resultRow.IndexOf(':') + 1).Trim();
                    }
                    else if (resultRow.Contains("RCD Rating"))
                    {
                        sRCDRating = resultRow.Remove(0, resultRow.IndexOf(':') + 1).Trim();
                    }
                }
            }

            // Closes the last open reading; a block with no Test Type row adds nothing.
            if (itr != null)
            {
                itr.Phase = phase;
                itr.Wire = wire;
                testResult.IndividualTestResults.Add(itr);
            }

            // Only the readings of this block take its ContactVoltage and RCDRating; readings from
            // earlier blocks merged under the same identifier keep their own values.
            foreach (IndividualTestResult itrTmp in testResult.IndividualTestResults.Skip(firstReadingOfBlock))
            {
                itrTmp.ContactVoltage = contactVoltage;
                itrTmp.RCDRating = sRCDRating;
            }
        }

        /// <summary>
        /// Takes only the first "Test Type" row; any later ones are ignored here.
        /// </summary>
        private static ETestType ExtractTestType(string[] resultArray)
        {
            // If no "Test Type" line exists, the value stays empty and GetTestType returns
            // None.
            KeyValuePair<string, string> testTypeEntry = new KeyValuePair<string, string>("", "");

            foreach (string resultRow in resultArray)
            {
                if (resultRow.Contains("Test Type"))
                {
                    testTypeEntry = GetKeyValuePair(resultRow);
                    break;
                }
            }

            return GetTestType(testTypeEntry);
        }

        /// <summary>
        /// Voltage, Continuity and Insulation need an exact match, and the rest match by substring.
        /// The order decides overlaps. For example, any value containing "Earth" becomes Earth
        /// even if it also contains "Loop".
        /// </summary>
        private static ETestType GetTestType(KeyValuePair<string, string> testTypeEntry)
        {
            // A value that matches none of the cases, such as an empty one, gives None and so goes
            // through the single-reading path.
            ETestType retVal = ETestType.None;
            if (testTypeEntry.Value.Equals("Voltage"))
            {
                retVal = ETestType.Voltage;
            }
            else if (testTypeEntry.Value.Equals("Continuity"))
            {
                retVal = ETestType.Continuity;
            }
            else if (testTypeEntry.Value.Equals("Insulation"))
            {
                retVal = ETestType.Insulation;
            }
            else if (testTypeEntry.Value.Contains("Earth"))
            {
                retVal = ETestType.Earth;
            }
            else if (testTypeEntry.Value.Contains("Current Clamp"))
            {
                retVal = ETestType.CurrentClamp;
            }
            else if (testTypeEntry.Value.Contains("RCD Trip Time"))
            {
                retVal = ETestType.RCDTripTime;
            }
            else if (testTypeEntry.Value.Contains("RCD Ramp"))
            {
                retVal = ETestType.RCDRamp;
            }
            else if (testTypeEntry.Value.Contains("RCD 1/2"))
            {
                retVal = ETestType.RCD12;
            }
            else if (testTypeEntry.Value.Contains("RCD Auto"))
            {
                retVal = ETestType.RCDAuto;
            }
            else if (testTypeEntry.Value.Contains("Loop"))
            {
                retVal = ETestType.Loop;
            }

            return retVal;
        }

        /// <summary>
        /// Splits on every colon: the key is the part before the first colon and the value the part
        /// between the first and second, both trimmed. For example, "Test Type: RCD Auto" gives
        /// ("Test Type", "RCD Auto"). With no colon the value is null, and an empty key yields
        /// (null, null).
        /// </summary>
        private static KeyValuePair<string, string> GetKeyValuePair(string resultRow)
        {
            string key = null;
            string value = null;
            string[] resultRowItems;

            if (!string.IsNullOrEmpty(resultRow))
            {
                resultRowItems = resultRow.Split(':');

                if (resultRowItems.Length > 0)
                {
                    key = resultRowItems[0].Trim();
                }

                if (resultRowItems.Length > 1)
                {
                    value = resultRowItems[1].Trim();
                }
            }

            if (!string.IsNullOrEmpty(key))
            {
                return new KeyValuePair<string, string>(key, value);
            }

            return new KeyValuePair<string, string>(null, null);
        }
    }
}
