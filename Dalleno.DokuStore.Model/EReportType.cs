/*
 * Report kinds with explicit values; zero, None, marks an unset type.
 */
namespace Dalleno.DokuStore.Model
{
    public enum EReportType
    {
        None = 0,

        IndividualReport = 1,

        ListReport = 2
    }
}
