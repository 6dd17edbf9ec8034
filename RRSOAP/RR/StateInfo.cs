namespace RRSOAP.RR {
    using System.Xml.Serialization;
    using System;
    using System.Diagnostics;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://api.radioreference.com/soap2")]
    public partial class StateInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int stidField;
        
        private string stateNameField;
        
        private string stateEntityTypeField;
        
        private TrsListDef[] trsListField;
        
        private Agency[] agencyListField;
        
        private County[] countyListField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        public int stid {
            get {
                return this.stidField;
            }
            set {
                this.stidField = value;
                this.RaisePropertyChanged("stid");
            }
        }
        
        public string stateName {
            get {
                return this.stateNameField;
            }
            set {
                this.stateNameField = value;
                this.RaisePropertyChanged("stateName");
            }
        }
        
        public string stateEntityType {
            get {
                return this.stateEntityTypeField;
            }
            set {
                this.stateEntityTypeField = value;
                this.RaisePropertyChanged("stateEntityType");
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
        
        public County[] countyList {
            get {
                return this.countyListField;
            }
            set {
                this.countyListField = value;
                this.RaisePropertyChanged("countyList");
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
