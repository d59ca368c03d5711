/*
 * Names the kinds of test a result can carry; None is first, so default(ETestType) is None.
 */
namespace Dalleno.DokuStore.DeviceDataModel.MFT
{
    public enum ETestType
    {
        None,
        Voltage,
        Continuity,
        Insulation,
        Earth,
        CurrentClamp,
        RCDTripTime,
        RCDRamp,
        RCD12,
        RCDAuto,
        Loop
    }
}
