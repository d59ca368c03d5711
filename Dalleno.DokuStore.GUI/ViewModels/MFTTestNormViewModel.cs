/*
 * Loads the test-norm report attributes and pads the list up to a fixed number of entries, giving
 * each added entry default text for its position. SaveChanges writes the loaded entries and the
 * padded entries back together.
 */
using Dalleno.DokuStore.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalleno.DokuStore.GUI.ViewModels
{
    internal class MFTTestNormViewModel
    {
        /// <summary>
        /// The number of test-norm entries the list is padded to. GetDefaultDisplayTextByIndex has
        /// a text only for positions 1 to this value.
        /// </summary>
        private const int NUMBER_OF_ATTRIBUTES = 6;


        internal MFTTestNormViewModel()
        {
            TestAttributes = DAL.MFTReportAttributeDAL.GetList(EMFTReportAttributeType.TestNorm);
            // Padding runs right after loading, so TestAttributes always has at least this many
            // entries when the constructor returns.
            FillMissingTestAttributes();

        }

        private void FillMissingTestAttributes()
        {
            // This also covers a list with more than six entries, because the loop below runs no
            // times in that case.
            if (TestAttributes.Count == NUMBER_OF_ATTRIBUTES)
                return;

            // This assumes the loaded entries take positions 1 to Count. For example, 4 loaded
            // entries lead to new entries at index 5 and index 6.
            for (int j = TestAttributes.Count + 1; j <= NUMBER_OF_ATTRIBUTES; j++)
            {
                MFTReportAttribute testAttribute = new MFTReportAttribute(EMFTReportAttributeType.TestNorm);
                testAttribute.Id = -1;
                testAttribute.Index = j;
                testAttribute.DisplayText = GetDefaultDisplayTextByIndex(testAttribute.Index);
                testAttribute.CheckState = 1;
                TestAttributes.Add(testAttribute);
            }

        }

        public List<MFTReportAttribute> TestAttributes { get; private set; }

        public void SaveChanges()
        {
            DAL.MFTReportAttributeDAL.Save(TestAttributes);
        }

        /// <summary>
        /// Positions 1 to 5 get fixed norm names, position 6 gets an empty string, and any other
        /// index gets null.
        /// </summary>
        private string GetDefaultDisplayTextByIndex(int index)
        {
            string displayText = null;
            switch (index)
            {
                case 1:
                    displayText = "DIN VDE 0100-600";
                    break;
                case 2:
                    displayText = "DIN VDE 0105-100";
                    break;
                case 3:
                    displayText = "DGUV Vorschrift 3 (BGV A3)";
                    break;
                case 4:
                    displayText = "Betr.SichV";
                    break;
                case 5:
                    displayText = "E-CHECK";
                    break;
                case 6:
                    displayText = "";
                    break;
                default:
                    displayText = null;
                    break;
            }
            return displayText;
        }
    }
}
