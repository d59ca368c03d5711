/*
 * Maps the total result code of a PAT400 test result to its German report text. Code 1 means
 * passed, code 2 means faulty with repair required, and any other code, such as 0, gives an empty
 * string.
 */
using Dalleno.DokuStore.DeviceDataModel.PAT400;
using PAT400 = Dalleno.DokuStore.ReportModel.PAT400;
using Dalleno.DokuStore.DAL;
using Dalleno.DokuStore.Model;
using Dalleno.DokuStore.ReportModel;

namespace Dalleno.DokuStore.ReportGeneration.ValueMapper
{
    class PAT400TestResultMapper
    {
        internal static string GetTotalResultText(int testResult)
        {
            if (testResult == 1)
            {
                return "Bestanden";
            }
            else if (testResult == 2)
            {
                return "Fehlerhaft, Reparatur erforderlich!";
            }
            else
            {
                return "";
            }
        }
    }
}
