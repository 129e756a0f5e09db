using System;
using System.Management;
using System.Xml.Serialization;
using System.Xml;

namespace Elvilix.Agent
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProcessorsTag {
        
        private ProcessorTag[] processorTagField;
        
        [System.Xml.Serialization.XmlElementAttribute("ProcessorTag")]
        public ProcessorTag[] ProcessorTag {
            get {
                return this.processorTagField;
            }
            set {
                this.processorTagField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class ProcessorTag {
        
        private string addressWidthField;
        
        private string architectureField;
        
        private string familyField;
        
        private string l2CacheSizeField;
        
        private string l3CacheSizeField;
        
        private string manufacturerField;
        
        private int numberOfCoresField;
        
        private int numberOfLogicalProcessorsField;
        
        private string upgradeMethodField;

        public string AddressWidth {
            get {
                return this.addressWidthField;
            }
            set {
                this.addressWidthField = value;
            }
        }
        
        public string Architecture {
            get {
                return this.architectureField;
            }
            set {
                this.architectureField = value;
            }
        }
        
        public string Family {
            get {
                return this.familyField;
            }
            set {
                this.familyField = value;
            }
        }
        
        public string L2CacheSize {
            get {
                return this.l2CacheSizeField;
            }
            set {
                this.l2CacheSizeField = value;
            }
        }
        
        public string L3CacheSize {
            get {
                return this.l3CacheSizeField;
            }
            set {
                this.l3CacheSizeField = value;
            }
        }
        
        public string Manufacturer {
            get {
                return this.manufacturerField;
            }
            set {
                this.manufacturerField = value;
            }
        }

        public int NumberOfCores {
            get {
                return this.numberOfCoresField;
            }
            set {
                this.numberOfCoresField = value;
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

        public string UpgradeMethod {
            get {
                return this.upgradeMethodField;
            }
            set {
                this.upgradeMethodField = value;
            }
        }
    }
    

}
