using System;
using System.Management;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Win32;

namespace Elvilix.Agent {
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProductsTag {

        private ProductTag[] productTagField;

        [System.Xml.Serialization.XmlElementAttribute("ProductTag")]
        public ProductTag[] ProductTag {
            get {
                return this.productTagField;
            }
            set {
                this.productTagField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class ProductTag {
        private string vendorField;
        private string nameField;
        private string versionField;
        private string installDateField;
        private string installLocationField;
        private string languageField;

        public string Vendor {
            get {
                return this.vendorField;
            }
            set {
                this.vendorField = value;
            }
        }
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        public string InstallDate {
            get {
                return this.installDateField;
            }
            set {
                this.installDateField = value;
            }
        }

        public string InstallLocation {
            get {
                return this.installLocationField;
            }
            set {
                this.installLocationField = value;
            }
        }

        public string Language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }
    }
}
