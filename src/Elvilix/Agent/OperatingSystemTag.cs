using System;
using System.Management;
using System.Xml;
using System.Xml.Serialization;

namespace Elvilix.Agent
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OperatingSystemTag {
        
        private string manufacturerField;
        
        private string captionField;
        
        private string osArchitectureField;
        
        private string csdVersionField;
        
        private string systemDriveField;
        
        private string freePhysicalMemoryField;
        
        private string freeVirtualMemoryField;
        
        private string countryCodeField;
        
        private int osLanguageField;
        
        private System.DateTime lastBootUpTimeField;
        
        private System.DateTime localDataTimeField;
        
        private int numberOfUsersField;

        public string Manufacturer {
            get {
                return this.manufacturerField;
            }
            set {
                this.manufacturerField = value;
            }
        }

        public string Caption {
            get {
                return this.captionField;
            }
            set {
                this.captionField = value;
            }
        }
        
        public string OsArchitecture {
            get {
                return this.osArchitectureField;
            }
            set {
                this.osArchitectureField = value;
            }
        }
        
        public string CsdVersion {
            get {
                return this.csdVersionField;
            }
            set {
                this.csdVersionField = value;
            }
        }
        
        public string SystemDrive {
            get {
                return this.systemDriveField;
            }
            set {
                this.systemDriveField = value;
            }
        }
        
        public string FreePhysicalMemory {
            get {
                return this.freePhysicalMemoryField;
            }
            set {
                this.freePhysicalMemoryField = value;
            }
        }
        
        public string FreeVirtualMemory {
            get {
                return this.freeVirtualMemoryField;
            }
            set {
                this.freeVirtualMemoryField = value;
            }
        }
        
        public string CountryCode {
            get {
                return this.countryCodeField;
            }
            set {
                this.countryCodeField = value;
            }
        }
        
        public int OsLanguage {
            get {
                return this.osLanguageField;
            }
            set {
                this.osLanguageField = value;
            }
        }
        
        public System.DateTime LastBootUpTime {
            get {
                return this.lastBootUpTimeField;
            }
            set {
                this.lastBootUpTimeField = value;
            }
        }
        
        public System.DateTime LocalDataTime {
            get {
                return this.localDataTimeField;
            }
            set {
                this.localDataTimeField = value;
            }
        }
        
        public int NumberOfUsers {
            get {
                return this.numberOfUsersField;
            }
            set {
                this.numberOfUsersField = value;
            }
        }
    }

}
