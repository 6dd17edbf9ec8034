namespace RRSOAP.RR {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://api.radioreference.com/soap2")]
    public partial class TrsSite : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int siteIdField;
        
        private int sidField;
        
        private int siteNumberField;
        
        private string siteDescrField;
        
        private int zoneNumberField;
        
        private string zoneDescrField;
        
        private int rfssField;
        
        private string nacField;
        
        private string siteNeighborsField;
        
        private string siteLocationField;
        
        private int siteCtidField;
        
        private string siteCtField;
        
        private string siteModulationField;
        
        private string siteNotesField;
        
        private decimal latField;
        
        private decimal lonField;
        
        private decimal rangeField;
        
        private int splinterField;
        
        private int rebandedField;
        
        private TrsSiteLicense[] siteLicensesField;
        
        private TrsSiteFreq[] siteFreqsField;
        
        private trsBandplanDef[] bandplanField;
        
        public int siteId {
            get {
                return this.siteIdField;
            }
            set {
                this.siteIdField = value;
                this.RaisePropertyChanged(nameof(siteId));
            }
        }
        
        public int sid {
            get {
                return this.sidField;
            }
            set {
                this.sidField = value;
                this.RaisePropertyChanged(nameof(sid));
            }
        }
        
        public int siteNumber {
            get {
                return this.siteNumberField;
            }
            set {
                this.siteNumberField = value;
                this.RaisePropertyChanged(nameof(siteNumber));
            }
        }
        
        public string siteDescr {
            get {
                return this.siteDescrField;
            }
            set {
                this.siteDescrField = value;
                this.RaisePropertyChanged(nameof(siteDescr));
            }
        }
        
        public int zoneNumber {
            get {
                return this.zoneNumberField;
            }
            set {
                this.zoneNumberField = value;
                this.RaisePropertyChanged(nameof(zoneNumber));
            }
        }
        
        public string zoneDescr {
            get {
                return this.zoneDescrField;
            }
            set {
                this.zoneDescrField = value;
                this.RaisePropertyChanged(nameof(zoneDescr));
            }
        }
        
        public int rfss {
            get {
                return this.rfssField;
            }
            set {
                this.rfssField = value;
                this.RaisePropertyChanged(nameof(rfss));
            }
        }
        
        public string nac {
            get {
                return this.nacField;
            }
            set {
                this.nacField = value;
                this.RaisePropertyChanged(nameof(nac));
            }
        }
        
        public string siteNeighbors {
            get {
                return this.siteNeighborsField;
            }
            set {
                this.siteNeighborsField = value;
                this.RaisePropertyChanged(nameof(siteNeighbors));
            }
        }
        
        public string siteLocation {
            get {
                return this.siteLocationField;
            }
            set {
                this.siteLocationField = value;
                this.RaisePropertyChanged(nameof(siteLocation));
            }
        }
        
        public int siteCtid {
            get {
                return this.siteCtidField;
            }
            set {
                this.siteCtidField = value;
                this.RaisePropertyChanged(nameof(siteCtid));
            }
        }
        
        public string siteCt {
            get {
                return this.siteCtField;
            }
            set {
                this.siteCtField = value;
                this.RaisePropertyChanged(nameof(siteCt));
            }
        }
        
        public string siteModulation {
            get {
                return this.siteModulationField;
            }
            set {
                this.siteModulationField = value;
                this.RaisePropertyChanged(nameof(siteModulation));
            }
        }
        
        public string siteNotes {
            get {
                return this.siteNotesField;
            }
            set {
                this.siteNotesField = value;
                this.RaisePropertyChanged(nameof(siteNotes));
            }
        }
        
        public decimal lat {
            get {
                return this.latField;
            }
            set {
                this.latField = value;
                this.RaisePropertyChanged(nameof(lat));
            }
        }
        
        public decimal lon {
            get {
                return this.lonField;
            }
            set {
                this.lonField = value;
                this.RaisePropertyChanged(nameof(lon));
            }
        }
        
        public decimal range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
                this.RaisePropertyChanged(nameof(range));
            }
        }
        
        public int splinter {
            get {
                return this.splinterField;
            }
            set {
                this.splinterField = value;
                this.RaisePropertyChanged(nameof(splinter));
            }
        }
        
        public int rebanded {
            get {
                return this.rebandedField;
            }
            set {
                this.rebandedField = value;
                this.RaisePropertyChanged(nameof(rebanded));
            }
        }
        
        public TrsSiteLicense[] siteLicenses {
            get {
                return this.siteLicensesField;
            }
            set {
                this.siteLicensesField = value;
                this.RaisePropertyChanged(nameof(siteLicenses));
            }
        }
        
        public TrsSiteFreq[] siteFreqs {
            get {
                return this.siteFreqsField;
            }
            set {
                this.siteFreqsField = value;
                this.RaisePropertyChanged(nameof(siteFreqs));
            }
        }
        
        public trsBandplanDef[] bandplan {
            get {
                return this.bandplanField;
            }
            set {
                this.bandplanField = value;
                this.RaisePropertyChanged(nameof(bandplan));
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://api.radioreference.com/soap2")]
    public partial class trsBandplanDef : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string baseField;
        
        private string spacingField;
        
        private string offsetField;
        
        public string @base {
            get {
                return this.baseField;
            }
            set {
                this.baseField = value;
                this.RaisePropertyChanged(nameof(@base));
            }
        }
        
        public string spacing {
            get {
                return this.spacingField;
            }
            set {
                this.spacingField = value;
                this.RaisePropertyChanged(nameof(spacing));
            }
        }
        
        public string offset {
            get {
                return this.offsetField;
            }
            set {
                this.offsetField = value;
                this.RaisePropertyChanged(nameof(offset));
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://api.radioreference.com/soap2")]
    public class TrsFleetmap : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string b0Field;
        
        private string b1Field;
        
        private string b2Field;
        
        private string b3Field;
        
        private string b4Field;
        
        private string b5Field;
        
        private string b6Field;
        
        private string b7Field;
        
        public string b0 {
            get {
                return this.b0Field;
            }
            set {
                this.b0Field = value;
                this.RaisePropertyChanged(nameof(b0));
            }
        }
        
        public string b1 {
            get {
                return this.b1Field;
            }
            set {
                this.b1Field = value;
                this.RaisePropertyChanged(nameof(b1));
            }
        }
        
        public string b2 {
            get {
                return this.b2Field;
            }
            set {
                this.b2Field = value;
                this.RaisePropertyChanged(nameof(b2));
            }
        }
        
        public string b3 {
            get {
                return this.b3Field;
            }
            set {
                this.b3Field = value;
                this.RaisePropertyChanged(nameof(b3));
            }
        }
        
        public string b4 {
            get {
                return this.b4Field;
            }
            set {
                this.b4Field = value;
                this.RaisePropertyChanged(nameof(b4));
            }
        }
        
        public string b5 {
            get {
                return this.b5Field;
            }
            set {
                this.b5Field = value;
                this.RaisePropertyChanged(nameof(b5));
            }
        }
        
        public string b6 {
            get {
                return this.b6Field;
            }
            set {
                this.b6Field = value;
                this.RaisePropertyChanged(nameof(b6));
            }
        }
        
        public string b7 {
            get {
                return this.b7Field;
            }
            set {
                this.b7Field = value;
                this.RaisePropertyChanged(nameof(b7));
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://api.radioreference.com/soap2")]
    public partial class trsSysidDef : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string sysidField;
        
        private string ctField;
        
        private string wacnField;
        
        public string sysid {
            get {
                return this.sysidField;
            }
            set {
                this.sysidField = value;
                this.RaisePropertyChanged(nameof(sysid));
            }
        }
        
        public string ct {
            get {
                return this.ctField;
            }
            set {
                this.ctField = value;
                this.RaisePropertyChanged(nameof(ct));
            }
        }
        
        public string wacn {
            get {
                return this.wacnField;
            }
            set {
                this.wacnField = value;
                this.RaisePropertyChanged(nameof(wacn));
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
