/*
 * Pairs a device model, defaulting to None, with a name.
 */
namespace Dalleno.DokuStore.Model
{
    public class TestingDevice
    {
        public ETestingDeviceModel DeviceModel { get; set; }
        public string Name { get; set; }

    }
}
