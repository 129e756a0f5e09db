using System;
using System.IO;
using System.Management;
using System.Xml;
using System.Xml.Serialization;

namespace Elvilix.Agent {    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LogicalDisksTag {
        
        private LogicalDiskTag[] logicalDiskTagField;
        
        [System.Xml.Serialization.XmlElementAttribute("LogicalDiskTag")]
        public LogicalDiskTag[] LogicalDiskTag {
            get {
                return this.logicalDiskTagField;
            }
            set {
                this.logicalDiskTagField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LogicalDiskTag {
        
        private string diskNameField;
        
        private string fileSystemField;
        
        private string volumeNameField;
        
        private string diskSizeField;
        
        private string freeSpaceField;
        
        private string driveTypeField;
        
        private string mediaTypeField;

        public string DiskName {
            get {
                return this.diskNameField;
            }
            set {
                this.diskNameField = value;
            }
        }
        
        public string FileSystem {
            get {
                return this.fileSystemField;
            }
            set {
                this.fileSystemField = value;
            }
        }
        
        public string VolumeName {
            get {
                return this.volumeNameField;
            }
            set {
                this.volumeNameField = value;
            }
        }
        
        public string DiskSize {
            get {
                return this.diskSizeField;
            }
            set {
                this.diskSizeField = value;
            }
        }
        
        public string FreeSpace {
            get {
                return this.freeSpaceField;
            }
            set {
                this.freeSpaceField = value;
            }
        }
        
        public string DriveType {
            get {
                return this.driveTypeField;
            }
            set {
                this.driveTypeField = value;
            }
        }
        
        public string MediaType {
            get {
                return this.mediaTypeField;
            }
            set {
                this.mediaTypeField = value;
            }
        }
    }
}
