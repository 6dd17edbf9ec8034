namespace RRSOAP.RR {
    using System.Xml.Serialization;
    using System;
    using System.Diagnostics;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://api.radioreference.com/soap2")]
    public partial class TrsListDef : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int sidField;
        
        private string sNameField;
        
        private int sTypeField;
        
        private int sFlavorField;
        
        private int sVoiceField;
        
        private string sCityField;
        
        private System.DateTime lastUpdatedField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        public int sid {
            get {
                return this.sidField;
            }
            set {
                this.sidField = value;
                this.RaisePropertyChanged("sid");
            }
        }
        
        public string sName {
            get {
                return this.sNameField;
            }
            set {
                this.sNameField = value;
                this.RaisePropertyChanged("sName");
            }
        }
        
        public int sType {
            get {
                return this.sTypeField;
            }
            set {
                this.sTypeField = value;
                this.RaisePropertyChanged("sType");
            }
        }
        
        public int sFlavor {
            get {
                return this.sFlavorField;
            }
            set {
                this.sFlavorField = value;
                this.RaisePropertyChanged("sFlavor");
            }
        }
        
        public int sVoice {
            get {
                return this.sVoiceField;
            }
            set {
                this.sVoiceField = value;
                this.RaisePropertyChanged("sVoice");
            }
        }
        
        public string sCity {
            get {
                return this.sCityField;
            }
            set {
                this.sCityField = value;
                this.RaisePropertyChanged("sCity");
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
