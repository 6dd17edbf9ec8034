namespace RRSOAP.RR {
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="agency", Namespace="http://api.radioreference.com/soap2")]
    public partial class Agency {
        
        private ushort countyidField;
        
        private string descrField;
        
        private double latField;
        
        private short levelField;
        
        private double lonField;
        
        private string nameField;
        
        private byte rangeField;
        
        private string typeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ushort countyid {
            get {
                return this.countyidField;
            }
            set {
                this.countyidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string descr {
            get {
                return this.descrField;
            }
            set {
                this.descrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double lat {
            get {
                return this.latField;
            }
            set {
                this.latField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short level {
            get {
                return this.levelField;
            }
            set {
                this.levelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double lon {
            get {
                return this.lonField;
            }
            set {
                this.lonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public byte range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AgencyInfo", Namespace="http://api.radioreference.com/soap2")]
    public partial class AgencyInfo {
        
        private int aidField;
        
        private ushort countyidField;
        
        private County countyInfoField;
        
        private double latField;
        
        private string nameField;
        
        private int rangeField;
        
        private trsFlavorDef[] trsFlavorField;
        
        private TrsSiteFreq[] trsSiteFreqField;
        
        private string typeField;
        
        private TrsSiteLicense[] trsSiteLicenseField;
        
        private TrsListDef[] trsField;
        
        private byte descriptionflagField;
        
        private TrsSite[] trsSiteField;
        
        private double lonField;
        
        private trsTypeDef[] trsTypeField;
        
        private trsVoiceDef[] trsVoiceField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int aid {
            get {
                return this.aidField;
            }
            set {
                this.aidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ushort countyid {
            get {
                return this.countyidField;
            }
            set {
                this.countyidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public County countyInfo {
            get {
                return this.countyInfoField;
            }
            set {
                this.countyInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double lat {
            get {
                return this.latField;
            }
            set {
                this.latField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("trsFlavor", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public trsFlavorDef[] trsFlavor {
            get {
                return this.trsFlavorField;
            }
            set {
                this.trsFlavorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("trsSiteFreq", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TrsSiteFreq[] trsSiteFreq {
            get {
                return this.trsSiteFreqField;
            }
            set {
                this.trsSiteFreqField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("trsSiteLicense", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TrsSiteLicense[] trsSiteLicense {
            get {
                return this.trsSiteLicenseField;
            }
            set {
                this.trsSiteLicenseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("trs", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TrsListDef[] trs {
            get {
                return this.trsField;
            }
            set {
                this.trsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public byte descriptionflag {
            get {
                return this.descriptionflagField;
            }
            set {
                this.descriptionflagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("trsSite", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TrsSite[] trsSite {
            get {
                return this.trsSiteField;
            }
            set {
                this.trsSiteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double lon {
            get {
                return this.lonField;
            }
            set {
                this.lonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("trsType", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public trsTypeDef[] trsType {
            get {
                return this.trsTypeField;
            }
            set {
                this.trsTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("trsVoice", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public trsVoiceDef[] trsVoice {
            get {
                return this.trsVoiceField;
            }
            set {
                this.trsVoiceField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Metro", Namespace="http://api.radioreference.com/soap2")]
    public partial class Metro {
        
        private int aidField;
        
        private double latField;
        
        private double lonField;
        
        private int midField;
        
        private string nameField;
        
        private byte rangeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int aid {
            get {
                return this.aidField;
            }
            set {
                this.aidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double lat {
            get {
                return this.latField;
            }
            set {
                this.latField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double lon {
            get {
                return this.lonField;
            }
            set {
                this.lonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int mid {
            get {
                return this.midField;
            }
            set {
                this.midField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public byte range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="tag", Namespace="http://api.radioreference.com/soap2")]
    public partial class tag {
        
        private int idField;
        
        private string descrField;
        
        private string tagDescrField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string descr {
            get {
                return this.descrField;
            }
            set {
                this.descrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tagDescr {
            get {
                return this.tagDescrField;
            }
            set {
                this.tagDescrField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ctid", Namespace="http://api.radioreference.com/soap2")]
    public partial class ctid {
        
        private ushort ctidField;
        
        private string descrField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ushort ctid1 {
            get {
                return this.ctidField;
            }
            set {
                this.ctidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string descr {
            get {
                return this.descrField;
            }
            set {
                this.descrField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="stid", Namespace="http://api.radioreference.com/soap2")]
    public partial class stid {
        
        private ushort stidField;
        
        private string descrField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ushort stid1 {
            get {
                return this.stidField;
            }
            set {
                this.stidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string descr {
            get {
                return this.descrField;
            }
            set {
                this.descrField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="mode", Namespace="http://api.radioreference.com/soap2")]
    public partial class mode {
        
        private int idField;
        
        private string nameField;
        
        private string shortNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string shortName {
            get {
                return this.shortNameField;
            }
            set {
                this.shortNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="subcat", Namespace="http://api.radioreference.com/soap2")]
    public partial class subcat {
        
        private int scidField;
        
        private string aliasField;
        
        private string descrField;
        
        private decimal latField;
        
        private decimal lonField;
        
        private short rangeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int scid {
            get {
                return this.scidField;
            }
            set {
                this.scidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string alias {
            get {
                return this.aliasField;
            }
            set {
                this.aliasField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string descr {
            get {
                return this.descrField;
            }
            set {
                this.descrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal lat {
            get {
                return this.latField;
            }
            set {
                this.latField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal lon {
            get {
                return this.lonField;
            }
            set {
                this.lonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Country", Namespace="http://api.radioreference.com/soap2")]
    public partial class Country {
        
        private short coidField;
        
        private string nameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short coid {
            get {
                return this.coidField;
            }
            set {
                this.coidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="County", Namespace="http://api.radioreference.com/soap2")]
    public partial class County {
        
        private ushort ctidField;
        
        private double latField;
        
        private string nameField;
        
        private int rangeField;
        
        private trsFlavorDef[] trsFlavorField;
        
        private TrsSiteFreq[] trsSiteFreqField;
        
        private TrsSiteLicense[] trsSiteLicenseField;
        
        private TrsListDef[] trsField;
        
        private TrsSite[] trsSiteField;
        
        private double lonField;
        
        private trsTypeDef[] trsTypeField;
        
        private trsVoiceDef[] trsVoiceField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ushort ctid {
            get {
                return this.ctidField;
            }
            set {
                this.ctidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double lat {
            get {
                return this.latField;
            }
            set {
                this.latField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("trsFlavor", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public trsFlavorDef[] trsFlavor {
            get {
                return this.trsFlavorField;
            }
            set {
                this.trsFlavorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("trsSiteFreq", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TrsSiteFreq[] trsSiteFreq {
            get {
                return this.trsSiteFreqField;
            }
            set {
                this.trsSiteFreqField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("trsSiteLicense", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TrsSiteLicense[] trsSiteLicense {
            get {
                return this.trsSiteLicenseField;
            }
            set {
                this.trsSiteLicenseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("trs", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TrsListDef[] trs {
            get {
                return this.trsField;
            }
            set {
                this.trsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("trsSite", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TrsSite[] trsSite {
            get {
                return this.trsSiteField;
            }
            set {
                this.trsSiteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double lon {
            get {
                return this.lonField;
            }
            set {
                this.lonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("trsType", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public trsTypeDef[] trsType {
            get {
                return this.trsTypeField;
            }
            set {
                this.trsTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("trsVoice", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public trsVoiceDef[] trsVoice {
            get {
                return this.trsVoiceField;
            }
            set {
                this.trsVoiceField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="State", Namespace="http://api.radioreference.com/soap2")]
    public partial class State {
        
        private short stidField;
        
        private string nameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short stid {
            get {
                return this.stidField;
            }
            set {
                this.stidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CountryInfo", Namespace="http://api.radioreference.com/soap2")]
    public partial class CountryInfo {
        
        private short coidField;
        
        private string nameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short coid {
            get {
                return this.coidField;
            }
            set {
                this.coidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="StateInfo", Namespace="http://api.radioreference.com/soap2")]
    public partial class StateInfo {
        
        private ushort hasCountiesField;
        
        private short hasFreqsField;
        
        private short hasTrsField;
        
        private string nameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ushort hasCounties {
            get {
                return this.hasCountiesField;
            }
            set {
                this.hasCountiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short hasFreqs {
            get {
                return this.hasFreqsField;
            }
            set {
                this.hasFreqsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short hasTrs {
            get {
                return this.hasTrsField;
            }
            set {
                this.hasTrsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CountyInfo", Namespace="http://api.radioreference.com/soap2")]
    public partial class CountyInfo {
        
        private int hasFreqsField;
        
        private int hasTrsField;
        
        private string nameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int hasFreqs {
            get {
                return this.hasFreqsField;
            }
            set {
                this.hasFreqsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int hasTrs {
            get {
                return this.hasTrsField;
            }
            set {
                this.hasTrsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="fccCallsignDetails", Namespace="http://api.radioreference.com/soap2")]
    public partial class fccCallsignDetails {
        
        private string applDescrField;
        
        private string callsignField;
        
        private string entityTypeField;
        
        private fccLocation[] locsField;
        
        private string radioServiceField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string applDescr {
            get {
                return this.applDescrField;
            }
            set {
                this.applDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string callsign {
            get {
                return this.callsignField;
            }
            set {
                this.callsignField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string entityType {
            get {
                return this.entityTypeField;
            }
            set {
                this.entityTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public fccLocation[] locs {
            get {
                return this.locsField;
            }
            set {
                this.locsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string radioService {
            get {
                return this.radioServiceField;
            }
            set {
                this.radioServiceField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="fccLocation", Namespace="http://api.radioreference.com/soap2")]
    public partial class fccLocation {
        
        private string typeField;
        
        private string rawAddrField;
        
        private fccFrequency[] freqsField;
        
        private string identField;
        
        private decimal latField;
        
        private decimal lonField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string rawAddr {
            get {
                return this.rawAddrField;
            }
            set {
                this.rawAddrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public fccFrequency[] freqs {
            get {
                return this.freqsField;
            }
            set {
                this.freqsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ident {
            get {
                return this.identField;
            }
            set {
                this.identField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal lat {
            get {
                return this.latField;
            }
            set {
                this.latField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal lon {
            get {
                return this.lonField;
            }
            set {
                this.lonField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="fccFrequency", Namespace="http://api.radioreference.com/soap2")]
    public partial class fccFrequency {
        
        private string clasField;
        
        private decimal freqField;
        
        public decimal freq
        {
        	get
        	{
        		return System.Math.Round(freqField, 8);
        	}
            set {
            	freqField = value;
            	
            }
        }
        
        public string clas {
            get {
                return this.clasField;
            }
            set {
                this.clasField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="fccRadioServiceCode", Namespace="http://api.radioreference.com/soap2")]
    public partial class fccRadioServiceCode {
        
        private string codeField;
        
        private string descrField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string descr {
            get {
                return this.descrField;
            }
            set {
                this.descrField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="trsVoiceDef", Namespace="http://api.radioreference.com/soap2")]
    public partial class trsVoiceDef {
        
        private int idField;
        
        private string nameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="trsBandplanDef", Namespace="http://api.radioreference.com/soap2")]
    public partial class trsBandplanDef {
        
        private int idField;
        
        private string nameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TrsListDef", Namespace="http://api.radioreference.com/soap2")]
    public partial class TrsListDef {
        
        private string descrField;
        
        private string sysidField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string descr {
            get {
                return this.descrField;
            }
            set {
                this.descrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sysid {
            get {
                return this.sysidField;
            }
            set {
                this.sysidField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TrsSite", Namespace="http://api.radioreference.com/soap2")]
    public partial class TrsSite {
        
        private string nameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TalkgroupCat", Namespace="http://api.radioreference.com/soap2")]
    public partial class TalkgroupCat {
        
        private ushort cidField;
        
        private string descrField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ushort cid {
            get {
                return this.cidField;
            }
            set {
                this.cidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string descr {
            get {
                return this.descrField;
            }
            set {
                this.descrField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Talkgroup", Namespace="http://api.radioreference.com/soap2")]
    public partial class Talkgroup {
        
        private int tgTagField;
        
        private string tgEncTypeField;
        
        private string tgEncIdField;
        
        private string tgAlphaTagField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int tgTag {
            get {
                return this.tgTagField;
            }
            set {
                this.tgTagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tgEncType {
            get {
                return this.tgEncTypeField;
            }
            set {
                this.tgEncTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tgEncId {
            get {
                return this.tgEncIdField;
            }
            set {
                this.tgEncIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tgAlphaTag {
            get {
                return this.tgAlphaTagField;
            }
            set {
                this.tgAlphaTagField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="trsTypeDef", Namespace="http://api.radioreference.com/soap2")]
    public partial class trsTypeDef {
        
        private int idField;
        
        private string nameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="trsFlavorDef", Namespace="http://api.radioreference.com/soap2")]
    public partial class trsFlavorDef {
        
        private int idField;
        
        private string nameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TrsSiteLicense", Namespace="http://api.radioreference.com/soap2")]
    public partial class TrsSiteLicense {
        
        private byte isPrimaryField;
        
        private string isActiveField;
        
        private string callsignField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public byte isPrimary {
            get {
                return this.isPrimaryField;
            }
            set {
                this.isPrimaryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string callsign {
            get {
                return this.callsignField;
            }
            set {
                this.callsignField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="trsSysidDef", Namespace="http://api.radioreference.com/soap2")]
    public partial class trsSysidDef {
        
        private string sysidsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sysids {
            get {
                return this.sysidsField;
            }
            set {
                this.sysidsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Trs", Namespace="http://api.radioreference.com/soap2")]
    public partial class Trs {
        
        private int clientIdField;
        
        private trsFlavorDef[] flavorField;
        
        private string idField;
        
        private string modifiedField;
        
        private string notesField;
        
        private State stateField;
        
        private TalkgroupCat[] tgCatsField;
        
        private Talkgroup[] tgsField;
        
        private string typeField;
        
        private ushort typeFlagsField;
        
        private trsVoiceDef[] voiceField;
        
        private int sTypeField;
        
        private int sFlavorField;
        
        private string sNameField;
        
        private trsSysidDef[] sysidField;
        
        private TrsFleetmap fleetmapField;
        
        private trsBandplanDef[] bandplanField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int clientId {
            get {
                return this.clientIdField;
            }
            set {
                this.clientIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("flavor", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public trsFlavorDef[] flavor {
            get {
                return this.flavorField;
            }
            set {
                this.flavorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string modified {
            get {
                return this.modifiedField;
            }
            set {
                this.modifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public State state {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("catFor", IsNullable=false)]
        public TalkgroupCat[] tgCats {
            get {
                return this.tgCatsField;
            }
            set {
                this.tgCatsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("talkgroup", IsNullable=false)]
        public Talkgroup[] tgs {
            get {
                return this.tgsField;
            }
            set {
                this.tgsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ushort typeFlags {
            get {
                return this.typeFlagsField;
            }
            set {
                this.typeFlagsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("voice", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public trsVoiceDef[] voice {
            get {
                return this.voiceField;
            }
            set {
                this.voiceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int sType {
            get {
                return this.sTypeField;
            }
            set {
                this.sTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int sFlavor {
            get {
                return this.sFlavorField;
            }
            set {
                this.sFlavorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sName {
            get {
                return this.sNameField;
            }
            set {
                this.sNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("sysid", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public trsSysidDef[] sysid {
            get {
                return this.sysidField;
            }
            set {
                this.sysidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TrsFleetmap fleetmap {
            get {
                return this.fleetmapField;
            }
            set {
                this.fleetmapField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("bandplan", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public trsBandplanDef[] bandplan {
            get {
                return this.bandplanField;
            }
            set {
                this.bandplanField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="userFeedBroadcast", Namespace="http://api.radioreference.com/soap2")]
    public partial class userFeedBroadcast {
        
        private int broadcast_idField;
        
        private int trs_idField;
        
        private string feed_nameField;
        
        private string shared_nameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int broadcast_id {
            get {
                return this.broadcast_idField;
            }
            set {
                this.broadcast_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int trs_id {
            get {
                return this.trs_idField;
            }
            set {
                this.trs_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string feed_name {
            get {
                return this.feed_nameField;
            }
            set {
                this.feed_nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string shared_name {
            get {
                return this.shared_nameField;
            }
            set {
                this.shared_nameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="sid", Namespace="http://api.radioreference.com/soap2")]
    public partial class sid {
        
        private int sidField;
        
        private ushort countyidField;
        
        private string descrField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int sid1 {
            get {
                return this.sidField;
            }
            set {
                this.sidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ushort countyid {
            get {
                return this.countyidField;
            }
            set {
                this.countyidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string descr {
            get {
                return this.descrField;
            }
            set {
                this.descrField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="freq", Namespace="http://api.radioreference.com/soap2")]
    public partial class freq {
        
        private decimal inputField;
        
        private decimal outputField;
        
        private string modeField;
        
        private decimal rangeField;
        
        private string descrField;
        
        private string toneField;
        
        private string notesField;
        
        private string aliasField;
        
        private subcat subcatField;
        
        private sid[] tagField;
        
        private string txTagsField;
        

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal input {
        	get {
                return this.inputField;
            }
            set {
                this.inputField = System.Math.Round(value, 8);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal output {
            get {
                return this.outputField;
            }
            set {
                this.outputField = System.Math.Round(value, 8);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string descr {
            get {
                return this.descrField;
            }
            set {
                this.descrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tone {
            get {
                return this.toneField;
            }
            set {
                this.toneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string alias {
            get {
                return this.aliasField;
            }
            set {
                this.aliasField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public subcat subcat {
            get {
                return this.subcatField;
            }
            set {
                this.subcatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("sid", IsNullable=false)]
        public sid[] tags {
            get {
                return this.tagField;
            }
            set {
                this.tagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string txTags {
            get {
                return this.txTagsField;
            }
            set {
                this.txTagsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="searchFreqResult", Namespace="http://api.radioreference.com/soap2")]
    public partial class searchFreqResult {
        
        private string clasField;
        
        private Metro metroField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string clas {
            get {
                return this.clasField;
            }
            set {
                this.clasField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Metro metro {
            get {
                return this.metroField;
            }
            set {
                this.metroField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="proxCallsignResult", Namespace="http://api.radioreference.com/soap2")]
    public partial class proxCallsignResult {
        
        private decimal distanceField;
        
        private decimal rangeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal distance {
            get {
                return this.distanceField;
            }
            set {
                this.distanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TrsSiteFreq", Namespace="http://api.radioreference.com/soap2")]
    public partial class TrsSiteFreq {
        
        private decimal inputField;
        
        private decimal outputField;
        
        private decimal rangeField;
        
        private string clasField;
        
        private string frIdField;
        
        private string toneField;
        
        private string typeField;
        
        private string txNacField;
        
        private string rxNacField;
        
        private string loField;
        
        private string notesField;
        
        private subcat subcatField;
        
        private sid[] tagField;
        
        private string txTagsField;
        
        private string modeField;
        
        private int lcnField;
        
        private decimal freqField;
        
        private string useField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal input {
            get {
                return this.inputField;
            }
            set {
            	this.inputField = System.Math.Round(value, 8);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal output {
            get {
                return this.outputField;
            }
            set {
                this.outputField = System.Math.Round(value, 8);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string clas {
            get {
                return this.clasField;
            }
            set {
                this.clasField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string frId {
            get {
                return this.frIdField;
            }
            set {
                this.frIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tone {
            get {
                return this.toneField;
            }
            set {
                this.toneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string txNac {
            get {
                return this.txNacField;
            }
            set {
                this.txNacField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string rxNac {
            get {
                return this.rxNacField;
            }
            set {
                this.rxNacField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lo {
            get {
                return this.loField;
            }
            set {
                this.loField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public subcat subcat {
            get {
                return this.subcatField;
            }
            set {
                this.subcatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("sid", IsNullable=false)]
        public sid[] tags {
            get {
                return this.tagField;
            }
            set {
                this.tagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string txTags {
            get {
                return this.txTagsField;
            }
            set {
                this.txTagsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int lcn {
            get {
                return this.lcnField;
            }
            set {
                this.lcnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal freq {
            get {
                return this.freqField;
            }
            set {
                this.freqField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string use {
            get {
                return this.useField;
            }
            set {
                this.useField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="UserInfo", Namespace="http://api.radioreference.com/soap2")]
    public partial class UserInfo {
        
        private string corpUsernameField;
        
        private int exipresField;
        
        private string expireDateField;
        
        private bool isCorpSubField;
        
        private object lastLoginField;
        
        private object nameField;
        
        private bool rrpremField;
        
        private bool showAdsField;
        
        private string usernameField;
        
        private string subExpireDateField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string corpUsername {
            get {
                return this.corpUsernameField;
            }
            set {
                this.corpUsernameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int exipres {
            get {
                return this.exipresField;
            }
            set {
                this.exipresField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string expireDate {
            get {
                return this.expireDateField;
            }
            set {
                this.expireDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool isCorpSub {
            get {
                return this.isCorpSubField;
            }
            set {
                this.isCorpSubField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public object lastLogin {
            get {
                return this.lastLoginField;
            }
            set {
                this.lastLoginField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public object name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool rrprem {
            get {
                return this.rrpremField;
            }
            set {
                this.rrpremField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool showAds {
            get {
                return this.showAdsField;
            }
            set {
                this.showAdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string subExpireDate {
            get {
                return this.subExpireDateField;
            }
            set {
                this.subExpireDateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZipInfo", Namespace="http://api.radioreference.com/soap2")]
    public partial class ZipInfo {
        
        private int cityIdField;
        
        private int cityTypeField;
        
        private decimal latField;
        
        private decimal lonField;
        
        private int zipCodeField;
        
        private string nameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int cityId {
            get {
                return this.cityIdField;
            }
            set {
                this.cityIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int cityType {
            get {
                return this.cityTypeField;
            }
            set {
                this.cityTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal lat {
            get {
                return this.latField;
            }
            set {
                this.latField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal lon {
            get {
                return this.lonField;
            }
            set {
                this.lonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int zipCode {
            get {
                return this.zipCodeField;
            }
            set {
                this.zipCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("authInfo", Namespace="http://api.radioreference.com/soap2")]
    public partial class authInfo {
        
        private string appKeyField;
        
        private string usernameField;
        
        private string passwordField;
        
        private string versionField;
        
        private string styleField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string appKey {
            get {
                return this.appKeyField;
            }
            set {
                this.appKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string style {
            get {
                return this.styleField;
            }
            set {
                this.styleField = value;
            }
        }
    }
}
