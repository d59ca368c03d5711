/*
 * Pairs a result index with its individual results; ITRList starts null.
 */
using System.Collections.Generic;

namespace Dalleno.DokuStore.DeviceDataModel.PAT400
{
    public class ITRContainer
    {
        public int TestResultIndex { get; set; }
        public List<IndividualTestResult> ITRList { get; set; }
    }
}
