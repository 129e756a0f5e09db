/*
 * Lists installed products through WMI: GetInstances asks the class for all its instances, and
 * ProductCollection's enumerator wraps each in a Product only as it is reached. Every property is
 * text read from the object on each access, with no conversion, so a value with no content comes
 * back as null, as the tests' empty InstallLocation does.
 */
using System.Collections;
using System.Management;

namespace Elvilix.Agent.ROOT.CIMV2 {

    // Win32_Product, as the managed-class generator writes it, with only the members that
    // Program reads.
    public class Product {

        private static string CreatedWmiNamespace = "root\\CIMV2";

        private static string CreatedClassName = "Win32_Product";

        private ManagementObject curObj;

        public Product(ManagementObject theObject) {
            this.curObj = theObject;
        }

        /// <summary>
        /// Each call asks for all instances anew; nothing is kept between calls.
        /// </summary>
        public static ProductCollection GetInstances() {
            ManagementClass clsObject = new ManagementClass(CreatedWmiNamespace + ":" + CreatedClassName);
            return new ProductCollection(clsObject.GetInstances());
        }

        public string Vendor {
            get {
                return ((string)(this.curObj["Vendor"]));
            }
        }

        public string Name {
            get {
                return ((string)(this.curObj["Name"]));
            }
        }

        public string Version {
            get {
                return ((string)(this.curObj["Version"]));
            }
        }

        public string InstallDate {
            get {
                // Kept as the text given, such as 20260301 in the tests; no date is parsed.
                return ((string)(this.curObj["InstallDate"]));
            }
        }

        public string InstallLocation {
            get {
                return ((string)(this.curObj["InstallLocation"]));
            }
        }

        /// <summary>
        /// Text, unlike OSLanguage on OperatingSystem, which is read as a number.
        /// </summary>
        public string Language {
            get {
                return ((string)(this.curObj["Language"]));
            }
        }

        // Enumerates the instances of the class, each wrapped in a Product, in WMI's order.
        public class ProductCollection {

            private ManagementObjectCollection privColObj;

            public ProductCollection(ManagementObjectCollection objCollection) {
                this.privColObj = objCollection;
            }

            public int Count {
                get {
                    return this.privColObj.Count;
                }
            }

            /// <summary>
            /// Lazy: each Product is made as foreach reaches it, and comes out typed as object.
            /// </summary>
            public IEnumerator GetEnumerator() {
                foreach (ManagementObject obj in this.privColObj) {
                    yield return new Product(obj);
                }
            }
        }
    }
}
