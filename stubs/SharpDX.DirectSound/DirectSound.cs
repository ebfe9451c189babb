// Stand-in for SharpDX.DirectSound, which is not served here. It holds only the members that src/
// calls. This machine has no DirectSound, so GetDevices lists the primary sound driver alone, the
// entry DirectSound's own enumeration always lists first.
using System.Collections.Generic;

namespace SharpDX.DirectSound
{
    public class DeviceInformation
    {
        public string Description { get; set; }
    }

    public class DirectSound
    {
        public static List<DeviceInformation> GetDevices()
        {
            return new List<DeviceInformation> { new DeviceInformation { Description = "Primary Sound Driver" } };
        }
    }
}
