/*
 * Reads the machine's operating-system record through WMI: the constructor enumerates the class
 * and keeps the first instance, and each property reads one value from it on every access. Numbers
 * go through System.Convert. The two time properties go through ToDateTime, which turns the DMTF
 * text into a local DateTime, or into DateTime.MinValue when the value is missing.
 */
using System;
using System.Management;

namespace Elvilix.Agent.ROOT.CIMV2 {

    // Win32_OperatingSystem, as the managed-class generator writes it, with only the members that
    // Program reads.
    // System.Convert turns a null value into 0, so a numeric property with no value reads
    // as 0.
    public class OperatingSystem {

        private static string CreatedWmiNamespace = "root\\CIMV2";

        private static string CreatedClassName = "Win32_OperatingSystem";

        private ManagementObject curObj;

        // Binds the machine's one instance of Win32_OperatingSystem.
        public OperatingSystem() {
            // The loop breaks after the first instance, so any others are ignored; with none,
            // curObj stays null and every property read throws NullReferenceException.
            foreach (ManagementObject obj in new ManagementClass(CreatedWmiNamespace + ":" + CreatedClassName).GetInstances()) {
                this.curObj = obj;
                break;
            }
        }

        public string Manufacturer {
            get {
                return ((string)(this.curObj["Manufacturer"]));
            }
        }

        public string Caption {
            get {
                return ((string)(this.curObj["Caption"]));
            }
        }

        public string OSArchitecture {
            get {
                return ((string)(this.curObj["OSArchitecture"]));
            }
        }

        public string CSDVersion {
            get {
                return ((string)(this.curObj["CSDVersion"]));
            }
        }

        public string SystemDrive {
            get {
                return ((string)(this.curObj["SystemDrive"]));
            }
        }

        /// <summary>
        /// Read as a plain number: the tests' 2097152 is shown as 2048 MB, so it counts kilobytes.
        /// </summary>
        public ulong FreePhysicalMemory {
            get {
                return System.Convert.ToUInt64(this.curObj["FreePhysicalMemory"]);
            }
        }

        public ulong FreeVirtualMemory {
            get {
                return System.Convert.ToUInt64(this.curObj["FreeVirtualMemory"]);
            }
        }

        public string CountryCode {
            get {
                return ((string)(this.curObj["CountryCode"]));
            }
        }

        /// <summary>
        /// Read as a number, unlike Product.Language, which stays text.
        /// </summary>
        public uint OSLanguage {
            get {
                return System.Convert.ToUInt32(this.curObj["OSLanguage"]);
            }
        }

        public DateTime LastBootUpTime {
            get {
                return this.ToDateTime("LastBootUpTime");
            }
        }

        public DateTime LocalDateTime {
            get {
                return this.ToDateTime("LocalDateTime");
            }
        }

        public uint NumberOfUsers {
            get {
                return System.Convert.ToUInt32(this.curObj["NumberOfUsers"]);
            }
        }

        // A DMTF datetime read as local time; a property with no value reads as DateTime.MinValue.
        private DateTime ToDateTime(string propertyName) {
            // The value is read twice, once for the test and once to convert. For
            // 20261213090000.000000+060, which is 09:00 at 60 minutes east of UTC, the result is
            // 08:00 UTC expressed in the local zone.
            if ((this.curObj[propertyName] != null)) {
                return ManagementDateTimeConverter.ToDateTime(((string)(this.curObj[propertyName])));
            }
            // A missing time yields MinValue instead of an exception.
            return DateTime.MinValue;
        }
    }
}
