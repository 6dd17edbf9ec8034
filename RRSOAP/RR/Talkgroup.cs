/*
 * Holds one talkgroup record read from the service's SOAP-encoded reply; the SoapType attribute
 * ties it to that XML namespace. Each value lives in a private field behind a public property. The
 * serializer fills the object through the setters, and each setter stores its value and then
 * raises PropertyChanged with the property's name, so data-bound views refresh as values are
 * assigned.
 */
namespace RRSOAP.RR {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.SoapTypeAttribute(Namespace="http://api.radioreference.com/soap2")]
    public partial class Talkgroup : object, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Backing fields keep their defaults until assigned: 0 for the integers, false for tgLtr,
        /// and null for the strings and the tags array.
        /// </summary>
        private int tgIdField;
        
        private int tgDecField;
        
        private string tgSubfleetField;
        
        private bool tgLtrField;
        
        private string tgDescrField;
        
        private string tgAlphaField;
        
        private string tgModeField;
        
        private tag[] tagsField;
        
        private int tgCidField;
        
        private int tgSortField;
        
        /// <summary>
        /// If the reply never assigns a date, this stays at DateTime.MinValue, which callers can
        /// test for.
        /// </summary>
        private System.DateTime tgDateField;

        public int tgId {
            get {
                return this.tgIdField;
            }
            set {
                this.tgIdField = value;
                // The event is raised after the store and without comparing old and new values, so
                // assigning the same number again still notifies listeners. The same holds for
                // every setter below.
                this.RaisePropertyChanged("tgId");
            }
        }
        
        public int tgDec {
            get {
                return this.tgDecField;
            }
            set {
                this.tgDecField = value;
                this.RaisePropertyChanged("tgDec");
            }
        }
        
        public string tgSubfleet {
            get {
                return this.tgSubfleetField;
            }
            set {
                this.tgSubfleetField = value;
                this.RaisePropertyChanged("tgSubfleet");
            }
        }
        
        public bool tgLtr {
            get {
                return this.tgLtrField;
            }
            set {
                this.tgLtrField = value;
                this.RaisePropertyChanged("tgLtr");
            }
        }
        
        public string tgDescr {
            get {
                return this.tgDescrField;
            }
            set {
                this.tgDescrField = value;
                this.RaisePropertyChanged("tgDescr");
            }
        }
        
        public string tgAlpha {
            get {
                return this.tgAlphaField;
            }
            set {
                this.tgAlphaField = value;
                this.RaisePropertyChanged("tgAlpha");
            }
        }
        
        public string tgMode {
            get {
                return this.tgModeField;
            }
            set {
                this.tgModeField = value;
                this.RaisePropertyChanged("tgMode");
            }
        }
        
        public tag[] tags {
            get {
                return this.tagsField;
            }
            set {
                // Only the array reference is stored. Changing an element inside the array changes
                // what callers see but raises no event; only assigning a new array goes through
                // this setter.
                this.tagsField = value;
                this.RaisePropertyChanged("tags");
            }
        }
        
        public int tgCid {
            get {
                return this.tgCidField;
            }
            set {
                this.tgCidField = value;
                this.RaisePropertyChanged("tgCid");
            }
        }
        
        public int tgSort {
            get {
                return this.tgSortField;
            }
            set {
                this.tgSortField = value;
                this.RaisePropertyChanged("tgSort");
            }
        }
        
        public System.DateTime tgDate {
            get {
                return this.tgDateField;
            }
            set {
                this.tgDateField = value;
                this.RaisePropertyChanged("tgDate");
            }
        }
        
        /// <summary>
        /// Listeners receive this instance as sender and the name passed by the setter, which
        /// matches the property's own name in each case.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // Copying the delegate to a local first means that a handler removed on another thread
            // between the null check and the call cannot cause a NullReferenceException.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            // With no subscribers, no event args are allocated, so a setter costs only the field
            // store.
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
