namespace RRSOAP.RR {
    using System.Xml.Serialization;
    using System;
    using System.Diagnostics;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://api.radioreference.com/soap2")]
    public partial class Agency : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int aidField;
        
        private string aNameField;
        
        private int aTypeField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        public int aid {
            get {
                return this.aidField;
            }
            set {
                this.aidField = value;
                this.RaisePropertyChanged("aid");
            }
        }
        
        public string aName {
            get {
                return this.aNameField;
            }
            set {
                this.aNameField = value;
                this.RaisePropertyChanged("aName");
            }
        }
        
        public int aType {
            get {
                return this.aTypeField;
            }
            set {
                this.aTypeField = value;
                this.RaisePropertyChanged("aType");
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
