using System.Collections.Generic;

namespace Advance.Data
{
    // Firmware version server analysis json message
    public class FirmwareMessage
    {
        // Firmware message ==  json  object
        public int msgState { get; set; }
        public string error { get; set; }
        public List<Firmware> list {get ; set; }
    }
}
