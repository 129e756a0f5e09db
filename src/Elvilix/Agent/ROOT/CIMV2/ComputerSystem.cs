/*
 * Reads the machine's computer-system record through WMI: the constructor binds one object by a
 * Name key, and each property reads one value from that object on every access, with nothing
 * cached here. Text comes back as it is or as null. Numbers pass through System.Convert, and codes
 * are cast to the nested enums, so a code with no member still converts and prints as its number.
 */
using System.Management;

namespace Elvilix.Agent.ROOT.CIMV2 {

    // Win32_ComputerSystem, as the managed-class generator writes it, with only the members that
    // Program reads.
    // System.Convert turns a null value into 0, so a numeric property with no value reads
    // as 0.
    public class ComputerSystem {

        /// <summary>
        /// Joined with CreatedClassName by a colon into the path prefix
        /// root\CIMV2:Win32_ComputerSystem.
        /// </summary>
        private static string CreatedWmiNamespace = "root\\CIMV2";

        private static string CreatedClassName = "Win32_ComputerSystem";

        private ManagementObject curObj;

        // Binds Win32_ComputerSystem.Name="keyName".
        public ComputerSystem(string keyName) {
            // For keyName PC01 the path is root\CIMV2:Win32_ComputerSystem.Name="PC01".
            this.curObj = new ManagementObject(CreatedWmiNamespace + ":" + CreatedClassName + ".Name=\"" + keyName + "\"");
        }

        public string Manufacturer {
            get {
                return ((string)(this.curObj["Manufacturer"]));
            }
        }

        public string Model {
            get {
                return ((string)(this.curObj["Model"]));
            }
        }

        public PCSystemTypeValues PCSystemType {
            get {
                // Codes 0 to 8 each have a member, and 2 is Mobile, as the tests expect; a null
                // value reads as 0, which is Unspecified.
                return ((PCSystemTypeValues)(System.Convert.ToInt32(this.curObj["PCSystemType"])));
            }
        }

        public uint NumberOfProcessors {
            get {
                return System.Convert.ToUInt32(this.curObj["NumberOfProcessors"]);
            }
        }

        public uint NumberOfLogicalProcessors {
            get {
                return System.Convert.ToUInt32(this.curObj["NumberOfLogicalProcessors"]);
            }
        }

        /// <summary>
        /// A byte count: the tests' 8589934592 is shown as 8192 MB, that is, divided by 1048576.
        /// </summary>
        public ulong TotalPhysicalMemory {
            get {
                return System.Convert.ToUInt64(this.curObj["TotalPhysicalMemory"]);
            }
        }

        /// <summary>
        /// Convert.ToInt16 keeps a negative value and throws OverflowException outside -32768 to
        /// 32767.
        /// </summary>
        public short CurrentTimeZone {
            get {
                return System.Convert.ToInt16(this.curObj["CurrentTimeZone"]);
            }
        }

        public string DNSHostName {
            get {
                return ((string)(this.curObj["DNSHostName"]));
            }
        }

        public bool PartOfDomain {
            get {
                // Convert.ToBoolean reads a null value as false and parses the text true or false
                // without regard to case.
                return System.Convert.ToBoolean(this.curObj["PartOfDomain"]);
            }
        }

        public string Domain {
            get {
                return ((string)(this.curObj["Domain"]));
            }
        }

        public DomainRoleValues DomainRole {
            get {
                // The tests map 1 to Member_Workstation; a null value reads as 0, which is
                // Standalone_Workstation.
                return ((DomainRoleValues)(System.Convert.ToInt32(this.curObj["DomainRole"])));
            }
        }

        public string Workgroup {
            get {
                return ((string)(this.curObj["Workgroup"]));
            }
        }

        public string UserName {
            get {
                return ((string)(this.curObj["UserName"]));
            }
        }

        public AdminPasswordStatusValues AdminPasswordStatus {
            get {
                // A null value reads as 0, which is Disabled rather than Unknown (3).
                return ((AdminPasswordStatusValues)(System.Convert.ToInt32(this.curObj["AdminPasswordStatus"])));
            }
        }

        public enum PCSystemTypeValues {

            Unspecified = 0,

            Desktop = 1,

            Mobile = 2,

            Workstation = 3,

            Enterprise_Server = 4,

            SOHO_Server = 5,

            Appliance_PC = 6,

            Performance_Server = 7,

            Maximum = 8,
        }

        public enum DomainRoleValues {

            Standalone_Workstation = 0,

            Member_Workstation = 1,

            Standalone_Server = 2,

            Member_Server = 3,

            Backup_Domain_Controller = 4,

            Primary_Domain_Controller = 5,
        }

        public enum AdminPasswordStatusValues {

            Disabled = 0,

            Enabled = 1,

            Not_Implemented = 2,

            Unknown = 3,
        }
    }
}
