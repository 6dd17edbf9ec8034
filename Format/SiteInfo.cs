/*
 * Presents a Site's Persist entries as if they were properties of one object, for dynamic code and
 * for property grids. Dynamic member access and the custom type descriptor both look entries up by
 * key in Bind.Persist, so a grid row, a dynamic read and a dynamic write reach the same Property
 * object. GetProperties builds one PropertyDescriptorApp per entry. Each descriptor holds the Site
 * and reads or writes Persist by its own name.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;
using Types;

namespace Format
{
    public class SiteInfo : DynamicObject, INotifyPropertyChanged, ICustomTypeDescriptor
    {
        private Types.Site _bind;
        private event PropertyChangedEventHandler _propertyChanged;
        private Types.Site Bind { get => _bind; set => _bind = value; }

        public SiteInfo(Types.Site bind) => Bind = bind;

        /// <summary>
        /// Reads a Persist entry by member name. An unknown name sets result to an empty string and
        /// returns false, so the dynamic binder treats the member as missing.
        /// </summary>
        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            var name = binder.Name;

            var valid = Bind.Persist.TryGetValue(name, out Property property);

            result = valid ? property.Value : string.Empty;

            return valid;
        }

        public override bool TrySetMember(SetMemberBinder binder, object value)
        {
            Property property;
            var name = binder.Name;

            // Only string values are stored, so any other type, including null, fails the set. A
            // set never adds a new key to Persist.
            if (!(value is string))
                return false;

            if (!Bind.Persist.TryGetValue(name, out property))
                return false;

            property.Value = value as string;

            return true;
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Combines against a snapshot and retries when CompareExchange shows another
                // thread replaced the delegate in between, so no concurrent subscription is lost.
                PropertyChangedEventHandler handler = _propertyChanged, assumed;

                do
                {
                    assumed = handler;

                    var combine = (PropertyChangedEventHandler)Delegate.Combine(assumed, value);

                    handler = global::System.Threading.Interlocked.CompareExchange(ref _propertyChanged, combine, assumed);

                } while (handler != assumed);
            }

            remove
            {
                // Uses the same retry loop as add, removing value from the latest snapshot.
                PropertyChangedEventHandler handler = _propertyChanged, assumed;

                do
                {
                    assumed = handler;

                    var remove = (PropertyChangedEventHandler)Delegate.Remove(assumed, value);

                    handler = global::System.Threading.Interlocked.CompareExchange(ref _propertyChanged, remove, assumed);

                } while (handler != assumed);
            }
        }

        private void Invoke(string member)
        {
            // Checks for subscribers first, because invoking a null delegate would throw.
            if (_propertyChanged == null)
                return;

            _propertyChanged(this, new PropertyChangedEventArgs(member));
        }

        AttributeCollection ICustomTypeDescriptor.GetAttributes() => new AttributeCollection();
        string ICustomTypeDescriptor.GetClassName() => GetType().Name;
        string ICustomTypeDescriptor.GetComponentName() => GetType().Name;
        TypeConverter ICustomTypeDescriptor.GetConverter() => new StringConverter();
        EventDescriptor ICustomTypeDescriptor.GetDefaultEvent() => null;
        PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty() => null;
        object ICustomTypeDescriptor.GetEditor(Type editorBaseType) => null;
        EventDescriptorCollection ICustomTypeDescriptor.GetEvents() => new EventDescriptorCollection(new EventDescriptor[0]);

        EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes) => new EventDescriptorCollection(new EventDescriptor[0]);

        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
        {
            // Tags every entry with a category named after the Site's protocol, so all entries of
            // one Site fall under a single grid heading.
            var category = new CategoryAttribute(Bind.System.Protocol.ToString());

            var attributes = new Attribute[] { category };

            return ((ICustomTypeDescriptor)this).GetProperties(attributes);
        }
        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes)
        {
            var list = new List<PropertyDescriptorApp>();

            foreach (var item in Bind.Persist)
            {
                // Each key comes from the enumeration itself, so this lookup finds the entry whose
                // Description becomes the grid help text.
                Bind.Persist.TryGetValue(item.Key, out Property description);

                // Stored values are strings, so the grid shows each entry as a string.
                list.Add(new PropertyDescriptorApp(Bind, item.Key, typeof(string), description.Description, attributes));
            }

            var array = list.ToArray();

            return new PropertyDescriptorCollection(array);
        }

        /// <summary>
        /// Grid edits resolve to the Site, not to this wrapper.
        /// </summary>
        object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd) => Bind;
    }

    internal class PropertyDescriptorApp : PropertyDescriptor
    {
        readonly Types.Site Bind;
        readonly Type type;

        /// <summary>
        /// Holds the Site directly, so reads and writes go to Bind.Persist whatever component the
        /// grid passes in.
        /// </summary>
        public PropertyDescriptorApp(Types.Site bind, string name, Type type, string help, Attribute[] attrs) : base(name, attrs)
        {
            Bind = bind;
            this.type = type;

            var category = new CategoryAttribute(bind.System.Protocol.ToString());
            var description = new DescriptionAttribute(help);

            // Replaces the attributes given to the base constructor with the protocol category and
            // the help description.
            base.AttributeArray = new Attribute[] { category, description };
        }

        public override bool CanResetValue(object component) => true;

        public override object GetValue(object component) => Bind.Persist[Name].Value;

        /// <summary>
        /// Reports that a reset is possible but leaves the stored value unchanged.
        /// </summary>
        public override void ResetValue(object component)
        {

        }

        public override void SetValue(object component, object value)
        {
            // A non-string value is stored as null because of the as cast.
            Bind.Persist[Name].Value = value as string;
        }

        public override bool ShouldSerializeValue(object component) => false;

        public override Type ComponentType => typeof(Types.Site);

        public override bool IsReadOnly => false;

        public override Type PropertyType => type;
    }
}
