/*
 * Holds path and file name constants; startup puts the base path under the common application data
 * folder and the database file inside it.
 */
namespace Dalleno.DokuStore.GUI.GlobalDefinitions
{
    class WorkingDirectories
    {
        public const string BASE_DATA_PATH = @"Dalleno\dokuSTORE";
        public const string DATABASE_NAME = "DallenoDoku.s3db";

        public const string PAT_DEVICEDATA_PATH = @"Data-PAT";
        public const string PAT_REPORTDATA_PATH = @"Reports-PAT";
        public const string MFT_DEVICEDATA_PATH = @"Data-MFT";
        public const string MFT_REPORTDATA_PATH = @"Reports-MFT";

    }
}
