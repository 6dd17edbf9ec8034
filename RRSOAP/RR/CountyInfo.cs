namespace RRSOAP.RR {
    using System.Xml.Serialization;
    using System;
    using System.Diagnostics;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://api.radioreference.com/soap2")]
    public partial class CountyInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int ctidField;
        
        private string countyNameField;
        
        private string countyHeaderField;
        
        private int stidField;
        
        private decimal latField;
        
        private decimal lonField;
        
        private decimal rangeField;
        
        private string fipsField;
        
        private System.DateTime lastUpdatedField;
        
        private cat[] catsField;
        
        private TrsListDef[] trsListField;
        
        private Agency[] agencyListField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        public int ctid {
            get {
                return this.ctidField;
            }
            set {
                this.ctidField = value;
                this.RaisePropertyChanged("ctid");
            }
        }
        
        public string countyName {
            get {
                return this.countyNameField;
            }
            set {
                this.countyNameField = value;
                this.RaisePropertyChanged("countyName");
            }
        }
        
        public string countyHeader {
            get {
                return this.countyHeaderField;
            }
            set {
                this.countyHeaderField = value;
                this.RaisePropertyChanged("countyHeader");
            }
        }
        
        public int stid {
            get {
                return this.stidField;
            }
            set {
                this.stidField = value;
                this.RaisePropertyChanged("stid");
            }
        }
        
        public decimal lat {
            get {
                return this.latField;
            }
            set {
                this.latField = value;
                this.RaisePropertyChanged("lat");
            }
        }
        
        public decimal lon {
            get {
                return this.lonField;
            }
            set {
                this.lonField = value;
                this.RaisePropertyChanged("lon");
            }
        }
        
        public decimal range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
                this.RaisePropertyChanged("range");
            }
        }
        
        public string fips {
            get {
                return this.fipsField;
            }
            set {
                this.fipsField = value;
                this.RaisePropertyChanged("fips");
            }
        }
        
        public System.DateTime lastUpdated {
            get {
                return this.lastUpdatedField;
            }
            set {
                this.lastUpdatedField = value;
                this.RaisePropertyChanged("lastUpdated");
            }
        }
        
        public cat[] cats {
            get {
                return this.catsField;
            }
            set {
                this.catsField = value;
                this.RaisePropertyChanged("cats");
            }
        }
        
        public TrsListDef[] trsList {
            get {
                return this.trsListField;
            }
            set {
                this.trsListField = value;
                this.RaisePropertyChanged("trsList");
            }
        }
        
        public Agency[] agencyList {
            get {
                return this.agencyListField;
            }
            set {
                this.agencyListField = value;
                this.RaisePropertyChanged("agencyList");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler statePropertyChanged;
                do {
                    statePropertyChanged = handler;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(statePropertyChanged, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, combined, statePropertyChanged);
                }
                while ((object.ReferenceEquals(handler, statePropertyChanged) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler statePropertyChanged;
                do {
                    statePropertyChanged = handler;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(statePropertyChanged, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, combined, statePropertyChanged);
                }
                while ((object.ReferenceEquals(handler, statePropertyChanged) != true));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
