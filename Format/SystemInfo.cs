/*
 * Exposes the entries of a bound system's Persist collection as properties, both to dynamic
 * callers and to designers such as a property grid. Dynamic member access reads and writes the
 * Value of the Persist entry named by the member. The ICustomTypeDescriptor side builds one
 * PersistDescriptor per entry on each GetProperties call. Each descriptor keeps the bound system
 * and looks its entry up by name at call time, so it always shows the live value. The
 * PropertyChanged event keeps its handler list in a private field that is updated without locks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Dynamic;
using System.Collections.Concurrent;
using System.Threading;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using Types;

namespace Format
{
    public class SystemInfo : DynamicObject, INotifyPropertyChanged, ICustomTypeDescriptor
    {
        /// <summary>
        /// The bound system whose Persist entries every member of this class reads and writes; it
        /// is set once by the constructor.
        /// </summary>
        Types.System Bind { set; get; }
        public SystemInfo(Types.System system)
        {
            Bind = system;
        }
        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            string name = binder.Name;
            // A missing name returns false with result set to an empty string, so the runtime
            // binder treats the member as absent.
            bool success = Bind.Persist.TryGetValue(name, out Property value);
            result = success ? value.Value : string.Empty;
            return success;
        }
        public override bool TrySetMember(SetMemberBinder binder, object value)
        {
            string name = binder.Name;
            // Only string values are stored. Any other type returns false, which makes the dynamic
            // assignment fail at the binder and leaves the entry unchanged.
            if (value is string)
            {
                Bind.Persist[name].Value = (value as string);
                return true;
            }
            else
            {
                return false;
            }
        }
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler handler;
                PropertyChangedEventHandler newHandler;
                PropertyChangedEventHandler current = this.handler;
                // Lock-free update: read the current list, combine the new handler into it, and
                // publish the result with CompareExchange only if no other thread replaced the
                // field in the meantime. Otherwise the loop retries with the newer list.
                do
                {
                    handler = current;
                    newHandler = (PropertyChangedEventHandler)Delegate.Combine(handler, value);
                    current = Interlocked.CompareExchange(ref this.handler, newHandler, handler);
                }
                while (current != handler);
            }
            remove
            {
                PropertyChangedEventHandler handler;
                PropertyChangedEventHandler newHandler;
                PropertyChangedEventHandler current = this.handler;
                do
                {
                    handler = current;
                    // Same retry loop as in add, except that the handler is removed from the list
                    // instead of added.
                    newHandler = (PropertyChangedEventHandler)Delegate.Remove(handler, value);
                    current = Interlocked.CompareExchange(ref this.handler, newHandler, handler);
                }
                while (current != handler);
            }
        }
        void Notify(string property)
        {
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(property));
            }
        }
        private PropertyChangedEventHandler handler;
        #region ICustomTypeDescriptor
        class PersistDescriptor : global::System.ComponentModel.PropertyDescriptor
        {
            public PersistDescriptor(Types.System Bind, string name, Type type, string description, Attribute[] attrs) :
                base(name, attrs)
            {
                // The category (the bound system's Protocol as text) and the description replace
                // the attribute array that was passed to the base constructor.
                base.AttributeArray =
                new Attribute[] { new CategoryAttribute(Bind.Protocol.ToString()), new DescriptionAttribute(description) };
                _type = type;
                _Bind = Bind;
            }
            private readonly Type _type;
            private readonly Types.System _Bind;
            public override bool CanResetValue(object component)
            {
                return true;
            }
            public override Type ComponentType
            {
                get { return typeof(Types.System); }
            }
            public override object GetValue(object component)
            {
                // The component argument is ignored; the value is looked up on the captured system
                // by this descriptor's Name.
                return _Bind.Persist[Name].Value;
            }
            public override bool IsReadOnly
            {
                get { return false; }
            }
            public override Type PropertyType
            {
                get { return _type; }
            }
            public override void ResetValue(object component)
            {
            }
            public override bool ShouldSerializeValue(object component)
            {
                return false;
            }
            public override void SetValue(object component, object value)
            {
                // Values that are not strings are stored as null because of the as cast.
                _Bind.Persist[Name].Value = value as string;
            }

        }
        AttributeCollection ICustomTypeDescriptor.GetAttributes()
        {
            return new AttributeCollection(new Attribute[0]);
        }

        string ICustomTypeDescriptor.GetClassName()
        {
            return this.GetType().Name;
        }

        string ICustomTypeDescriptor.GetComponentName()
        {
            return this.GetType().Name;
        }

        TypeConverter ICustomTypeDescriptor.GetConverter()
        {
            // The whole object converts to and from text through StringConverter.
            return new StringConverter();
        }

        EventDescriptor ICustomTypeDescriptor.GetDefaultEvent()
        {
            return null;
        }

        PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty()
        {
            return null;
        }

        object ICustomTypeDescriptor.GetEditor(Type editorBaseType)
        {
            return null;
        }

        EventDescriptorCollection ICustomTypeDescriptor.GetEvents()
        {
            return new EventDescriptorCollection(new EventDescriptor[0]);
        }

        EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes)
        {
            return new EventDescriptorCollection(new EventDescriptor[0]);
        }

        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
        {
            return (this as ICustomTypeDescriptor).GetProperties(new Attribute[0]);
        }

        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes)
        {
            List<PersistDescriptor> properties = new List<PersistDescriptor>();
            foreach (Property p in Bind.Persist.Values)
            {
                // The descriptor's name is the entry's Label, and GetValue later looks the entry
                // up by that name, so this works when each Label matches its key in Persist. The
                // property type is the runtime type of the entry's current Value.
                properties.Add(new PersistDescriptor(Bind, p.Label, p.Value.GetType(), p.Description, attributes));
            }
            PropertyDescriptor[] arr = properties.ToArray();
            return new PropertyDescriptorCollection(arr);
        }

        object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd)
        {
            // Every property reports the bound system as its owner, not this wrapper.
            return Bind;
        }
        #endregion
    }
}
