using System.Xml.Serialization;

namespace Elvilix.Agent
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Computer 
    {   
        private ComputerSystemTag computerSystemTagField;
            
        private ProcessorsTag processorsTagField;
            
        private LogicalDisksTag logicalDisksTagField;
            
        private OperatingSystemTag operatingSystemTagField;

        private ProductsTag productsTagField;


        public ComputerSystemTag ComputerSystemTag {
            get {
                return this.computerSystemTagField;
            }
            set {
                this.computerSystemTagField = value;
            }
        }

        public ProcessorsTag ProcessorsTag {
            get {
                return this.processorsTagField;
            }
            set {
                this.processorsTagField = value;
            }
        }

        public LogicalDisksTag LogicalDisksTag {
            get {
                return this.logicalDisksTagField;
            }
            set {
                this.logicalDisksTagField = value;
            }
        }

        public OperatingSystemTag OperatingSystemTag {
            get {
                return this.operatingSystemTagField;
            }
            set {
                this.operatingSystemTagField = value;
            }
        }

        public ProductsTag ProductsTag
        {
            get { return this.productsTagField; }
            set { this.productsTagField = value; }
        }
    }
}
