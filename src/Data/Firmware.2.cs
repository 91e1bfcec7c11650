/*
 * Holds one firmware entry as auto-properties with no logic; FirmwareMessage collects these in its
 * list. version is a float, while fileSize, id and type are ints.
 */
namespace Advance.Data
{
    /**
     * Firmware json Object
     */ 
    public class Firmware
    {
        // Firmware object

        public string date { get; set; }
        public string fileName { get; set; }
        public int fileSize { get; set; }
        public string fileURL { get; set; }
        public string readme_en { get; set; }
        public int id { get; set; }
        public string readme { get; set; }
        public int type { get; set; }
        public string md5 { get; set; }
        public float version { get; set; }
        public string beta { get; set; }
    }
}
