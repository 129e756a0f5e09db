using System;
using System.Management;
using System.Xml;
using System.Xml.Serialization;

namespace Elvilix.Agent
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ComputerSystemTag {
        
        private string manufacturerField;
        
        private string modelField;
        
        private string pcSystemTypeField;
        
        private int numberOfProcessorsField;
        
        private int numberOfLogicalProcessorsField;
        
        private string memoryField;
        
        private string timeZoneOffsetField;
        
        private string computerNameField;
        
        private string domainField;
        
        private string domainRoleField;
        
        private string workgroupField;
        
        private string userNameField;
        
        private string adminPasswordStatusField;

        public string Manufacturer {
            get {
                return this.manufacturerField;
            }
            set {
                this.manufacturerField = value;
            }
        }
        
        public string Model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }

        public string PcSystemType {
            get {
                return this.pcSystemTypeField;
            }
            set {
                this.pcSystemTypeField = value;
            }
        }
        
        public int NumberOfProcessors {
            get {
                return this.numberOfProcessorsField;
            }
            set {
                this.numberOfProcessorsField = value;
            }
        }
        
        public int NumberOfLogicalProcessors {
            get {
                return this.numberOfLogicalProcessorsField;
            }
            set {
                this.numberOfLogicalProcessorsField = value;
            }
        }
        
        public string Memory {
            get {
                return this.memoryField;
            }
            set {
                this.memoryField = value;
            }
        }
        
        public string TimeZoneOffset {
            get {
                return this.timeZoneOffsetField;
            }
            set {
                this.timeZoneOffsetField = value;
            }
        }
        
        public string ComputerName {
            get {
                return this.computerNameField;
            }
            set {
                this.computerNameField = value;
            }
        }
        
        public string Domain {
            get {
                return this.domainField;
            }
            set {
                this.domainField = value;
            }
        }

        public string DomainRole {
            get {
                return this.domainRoleField;
            }
            set {
                this.domainRoleField = value;
            }
        }

        public string Workgroup {
            get {
                return this.workgroupField;
            }
            set {
                this.workgroupField = value;
            }
        }

        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }

        public string AdminPasswordStatus {
            get {
                return this.adminPasswordStatusField;
            }
            set {
                this.adminPasswordStatusField = value;
            }
        }
    }
}
