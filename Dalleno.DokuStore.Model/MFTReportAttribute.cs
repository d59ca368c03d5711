/*
 * Report attribute whose type is fixed at construction and whose integer CheckState also reads and
 * writes as a three-way nullable boolean through CheckStateBool.
 */
using System;

namespace Dalleno.DokuStore.Model
{
    public class MFTReportAttribute
    {
        /// <summary>
        /// private ctor to prevent creation
        /// </summary>
        private MFTReportAttribute() {}

        /// <summary>
        /// Creates a MFTReportAttribute instance
        /// </summary>
        public MFTReportAttribute(EMFTReportAttributeType attributeType) { AttributeType = attributeType; }


        public int Id { get; set; }

        public int Index { get; set; }

        public string DisplayText { get; set; }


        public int CheckState { get; set; }

        /// <summary>
        /// Defines CheckState as boolean
        /// </summary>
        public bool? CheckStateBool
        {
            // Maps 0 to null and 1 to true; every other value, such as -1 or 5, reads as false.
            get
            {
                // not checked
                if (CheckState == 0) return null;
                // checked
                if (CheckState == 1) return true;

                //negative
                return false;
            }
            // Writes back only 0, 1 or -1, so setting false after CheckState was 5 stores -1, and
            // reading again still gives false.
            set
            {
                // not checked
                if (value == null)
                {
                    CheckState = 0;
                    return;
                }

                // checked
                if (value == true)
                {
                    CheckState = 1;
                    return;
                }

                //negative
                CheckState = -1;
            }
        }

        /// <summary>
        /// Only the public constructor assigns this; an instance made through the private
        /// constructor keeps the default None.
        /// </summary>
        public EMFTReportAttributeType AttributeType { get; private set; }
    }
}
