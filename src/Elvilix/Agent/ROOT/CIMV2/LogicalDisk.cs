/*
 * Lists the machine's logical disks through WMI: the static GetInstances asks the class for all
 * its instances and hands them to LogicalDiskCollection, whose enumerator wraps each object in a
 * LogicalDisk only as it is reached. Each LogicalDisk keeps its one object and reads a property
 * from it on every access, converting numbers with System.Convert and casting codes to the nested
 * enums. Size and FreeSpace are byte counts held as ulong.
 */
using System.Collections;
using System.Management;

namespace Elvilix.Agent.ROOT.CIMV2 {

    // Win32_LogicalDisk, as the managed-class generator writes it, with only the members that
    // Program reads.
    // System.Convert turns a null value into 0, so a numeric property with no value reads
    // as 0.
    public class LogicalDisk {

        /// <summary>
        /// Joined with CreatedClassName by a colon into root\CIMV2:Win32_LogicalDisk, which is the
        /// path GetInstances opens.
        /// </summary>
        private static string CreatedWmiNamespace = "root\\CIMV2";

        private static string CreatedClassName = "Win32_LogicalDisk";

        private ManagementObject curObj;

        /// <summary>
        /// Takes the object as given; LogicalDiskCollection's enumerator calls this once per
        /// instance.
        /// </summary>
        public LogicalDisk(ManagementObject theObject) {
            this.curObj = theObject;
        }

        /// <summary>
        /// Each call builds a new ManagementClass and asks it for all instances anew, so nothing is
        /// kept between calls.
        /// </summary>
        public static LogicalDiskCollection GetInstances() {
            ManagementClass clsObject = new ManagementClass(CreatedWmiNamespace + ":" + CreatedClassName);
            return new LogicalDiskCollection(clsObject.GetInstances());
        }

        public string Name {
            get {
                return ((string)(this.curObj["Name"]));
            }
        }

        public string FileSystem {
            get {
                return ((string)(this.curObj["FileSystem"]));
            }
        }

        public string VolumeName {
            get {
                return ((string)(this.curObj["VolumeName"]));
            }
        }

        /// <summary>
        /// In the tests, 107374182400 bytes is shown as 102400 MB, that is, divided by 1048576; a
        /// null value reads as 0.
        /// </summary>
        public ulong Size {
            get {
                return System.Convert.ToUInt64(this.curObj["Size"]);
            }
        }

        public ulong FreeSpace {
            get {
                return System.Convert.ToUInt64(this.curObj["FreeSpace"]);
            }
        }

        /// <summary>
        /// Codes 0 to 6 each have a member, with 3 being Local_Disk and 2 Removable_Disk; any other
        /// code prints as its number.
        /// </summary>
        public DriveTypeValues DriveType {
            get {
                return ((DriveTypeValues)(System.Convert.ToInt32(this.curObj["DriveType"])));
            }
        }

        /// <summary>
        /// Codes 0 to 22 each have a member; the tests' two disks carry 12 and 11.
        /// </summary>
        public MediaTypeValues MediaType {
            get {
                return ((MediaTypeValues)(System.Convert.ToInt32(this.curObj["MediaType"])));
            }
        }

        public enum DriveTypeValues {

            Unknown = 0,

            No_Root_Directory = 1,

            Removable_Disk = 2,

            Local_Disk = 3,

            Network_Drive = 4,

            Compact_Disc = 5,

            RAM_Disk = 6,
        }

        public enum MediaTypeValues {

            Format_is_unknown = 0,

            Val_5_1_4_Inch_Floppy_Disk_1_2_MB_512_bytes_sector = 1,

            Val_3_1_2_Inch_Floppy_Disk_1_44_MB_512_bytes_sector = 2,

            Val_3_1_2_Inch_Floppy_Disk_2_88_MB_512_bytes_sector = 3,

            Val_3_1_2_Inch_Floppy_Disk_20_8_MB_512_bytes_sector = 4,

            Val_3_1_2_Inch_Floppy_Disk_720_KB_512_bytes_sector = 5,

            Val_5_1_4_Inch_Floppy_Disk_360_KB_512_bytes_sector = 6,

            Val_5_1_4_Inch_Floppy_Disk_320_KB_512_bytes_sector = 7,

            Val_5_1_4_Inch_Floppy_Disk_320_KB_1024_bytes_sector = 8,

            Val_5_1_4_Inch_Floppy_Disk_180_KB_512_bytes_sector = 9,

            Val_5_1_4_Inch_Floppy_Disk_160_KB_512_bytes_sector = 10,

            Removable_media_other_than_floppy = 11,

            Fixed_hard_disk_media = 12,

            Val_3_1_2_Inch_Floppy_Disk_120_MB_512_bytes_sector = 13,

            Val_3_1_2_Inch_Floppy_Disk_640_KB_512_bytes_sector = 14,

            Val_5_1_4_Inch_Floppy_Disk_640_KB_512_bytes_sector = 15,

            Val_5_1_4_Inch_Floppy_Disk_720_KB_512_bytes_sector = 16,

            Val_3_1_2_Inch_Floppy_Disk_1_2_MB_512_bytes_sector = 17,

            Val_3_1_2_Inch_Floppy_Disk_1_23_MB_1024_bytes_sector = 18,

            Val_5_1_4_Inch_Floppy_Disk_1_23_MB_1024_bytes_sector = 19,

            Val_3_1_2_Inch_Floppy_Disk_128_MB_512_bytes_sector = 20,

            Val_3_1_2_Inch_Floppy_Disk_230_MB_512_bytes_sector = 21,

            Val_8_Inch_Floppy_Disk_256_KB_128_bytes_sector = 22,
        }

        // Enumerates the instances of the class, each wrapped in a LogicalDisk, in WMI's order.
        public class LogicalDiskCollection {

            private ManagementObjectCollection privColObj;

            public LogicalDiskCollection(ManagementObjectCollection objCollection) {
                this.privColObj = objCollection;
            }

            public int Count {
                get {
                    return this.privColObj.Count;
                }
            }

            /// <summary>
            /// The class does not implement IEnumerable, yet foreach finds this public
            /// GetEnumerator by pattern. The iterator is lazy and makes a new LogicalDisk for each
            /// element on every pass. Elements come out typed as object, so a foreach needs an
            /// explicit LogicalDisk loop variable, which casts each one.
            /// </summary>
            public IEnumerator GetEnumerator() {
                foreach (ManagementObject obj in this.privColObj) {
                    yield return new LogicalDisk(obj);
                }
            }
        }
    }
}
