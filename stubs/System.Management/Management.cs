// Stand-in for the System.Management package. WMI runs only on Windows; here the instances come
// from the repository file named by the environment variable WMI_REPOSITORY: one element per
// instance, named by its WMI class, and one child element per property, its text the value as WMI
// gives it. Only the members that the agent calls are here.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml.Linq;

namespace System.Management {

    public class ManagementException : SystemException {

        public ManagementException(string message) : base(message) {
        }
    }

    public class ManagementObject {

        private XElement instanceField;

        // A path such as root\CIMV2:Win32_ComputerSystem.Name="PC01" binds the first instance of
        // its class, since the repository describes one machine.
        public ManagementObject(string path) {
            foreach (XElement instance in Instances(ClassName(path))) {
                this.instanceField = instance;
                return;
            }
            throw new ManagementException("Not found");
        }

        internal ManagementObject(XElement instance) {
            this.instanceField = instance;
        }

        // An empty element is a property with no value; a missing one is a property that the
        // class lacks on this machine, and WMI answers that with "Not found".
        public object this[string propertyName] {
            get {
                XElement property = this.instanceField.Element(propertyName);
                if (property == null) {
                    throw new ManagementException("Not found");
                }
                return property.Value.Length == 0 ? null : property.Value;
            }
        }

        internal static string ClassName(string path) {
            int key = path.IndexOfAny(new char[] { '.', '=' });
            string classPath = key < 0 ? path : path.Substring(0, key);
            return classPath.Substring(classPath.IndexOf(':') + 1);
        }

        internal static IEnumerable<XElement> Instances(string className) {
            string file = Environment.GetEnvironmentVariable("WMI_REPOSITORY");
            if (string.IsNullOrEmpty(file)) {
                throw new ManagementException("WMI_REPOSITORY names no repository file");
            }
            if (!File.Exists(file)) {
                throw new ManagementException("No repository file " + file);
            }
            return XDocument.Load(file).Root.Elements(className);
        }
    }

    public class ManagementClass {

        private string classNameField;

        public ManagementClass(string path) {
            this.classNameField = ManagementObject.ClassName(path);
        }

        public ManagementObjectCollection GetInstances() {
            List<ManagementObject> instances = new List<ManagementObject>();
            foreach (XElement instance in ManagementObject.Instances(this.classNameField)) {
                instances.Add(new ManagementObject(instance));
            }
            return new ManagementObjectCollection(instances);
        }
    }

    public class ManagementObjectCollection : IEnumerable {

        private List<ManagementObject> instancesField;

        internal ManagementObjectCollection(List<ManagementObject> instances) {
            this.instancesField = instances;
        }

        public int Count {
            get {
                return this.instancesField.Count;
            }
        }

        public IEnumerator GetEnumerator() {
            return this.instancesField.GetEnumerator();
        }
    }

    public static class ManagementDateTimeConverter {

        // A DMTF datetime, yyyymmddHHMMSS.mmmmmmsUUU, where sUUU is the offset from UTC in
        // minutes, turned into local time.
        public static DateTime ToDateTime(string dmtfDate) {
            DateTime time = DateTime.ParseExact(dmtfDate.Substring(0, 21), "yyyyMMddHHmmss.ffffff", CultureInfo.InvariantCulture);
            int offset = int.Parse(dmtfDate.Substring(21), CultureInfo.InvariantCulture);
            return new DateTimeOffset(time, TimeSpan.FromMinutes(offset)).LocalDateTime;
        }
    }
}
