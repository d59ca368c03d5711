/*
 * Error codes the PAT400 parser stores as int in device data.
 */
namespace Dalleno.DokuStore.DeviceDataParser.PAT400
{
    public enum ParserErrorCode
    {
        None = 0,
        InvalidFirmwareVersion
    }
}
