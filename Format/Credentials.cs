/*
 * Exposes a Store's account details as grid-editable properties and forwards its theme's change
 * notifications. Every property reads or writes the bound Store through a private static helper,
 * and SOAP and Expires have no setter. The constructor subscribes to Bind.Theme.Changed and
 * re-raises each notification as this object's own Changed with the same property name. Dissolve
 * undoes that subscription and drops this object's listeners, so it should be called before the
 * instance is discarded.
 */
using System;
using System.ComponentModel;
using Types;

namespace Format
{

    [TypeConverter(typeof(PropertySorter))]
    public class Credentials
    {
        /// <summary>
        /// Hidden from the grid. It is set only by the constructor, so every property reads and
        /// writes this one Store.
        /// </summary>
        [Browsable(false)] public Store Bind { get; private set; }

        [Category("Credentials")]
        [DisplayName("ID")]
        [PropertyOrder(1)]
        [Description("Radio Reference Username")]
        public string UserName { get => GetUserName(Bind); set => SetUserName(Bind, value); }

        [PropertyOrder(1)]
        [DisplayName("Pass")]
        [Description("Radio Reference Password")]
        [PasswordPropertyText(true)]
        [Category("Credentials")]
        public string Password { get => GetPassword(Bind); set => SetPassword(Bind, value); }

        [PropertyOrder(3)]
        [Description("RR SOAP Interface URL")]
        [Category("RadioReference.com")]
        [DisplayName("SOAP")]
        public string SOAP { get => GetSoap(Bind); }

        [DisplayName("Expires")]
        [Description("RR Subscription")]
        [Category("Credentials")]
        [PropertyOrder(3)]
        public string Expires { get => GetExpires(Bind); }

        public Credentials(Store store)
        {
            Bind = store;
            var theme = Bind.Theme;
            // Delegate.Combine appends this handler to any listeners already on the theme rather
            // than replacing them.
            theme.Changed = (Action<Theme, string>)Delegate.Combine(theme.Changed, new Action<Theme, string>(OnThemeChanged));
        }

        /// <summary>
        /// Raised with this instance as sender whenever the bound theme reports a change, passing
        /// the theme's property name through unchanged.
        /// </summary>
        public Action<Credentials, string> Changed;

        private void OnThemeChanged (Theme sender, string propertyName)
        {
            Changed?.Invoke(this, propertyName);
        }

        public void Dissolve()
        {
            if (Bind == null) return;
            var theme = Bind.Theme;
            // A fresh delegate still removes the earlier one, because delegates compare equal when
            // their target and method match.
            theme.Changed = (Action<Theme, string>)Delegate.Remove(theme.Changed, new Action<Theme, string>(OnThemeChanged));
            // Clearing Changed also detaches every outside subscriber from this instance.
            Changed = null;
        }

        private static string GetUserName(Store store) => store.Username;
        private static void SetUserName(Store store, string value) => store.Username = value;
        private static string GetPassword(Store store) => store.Password;
        private static void SetPassword(Store store, string value) => store.Password = value;
        private static string GetSoap(Store store) => store.SOAP;
        private static string GetExpires(Store store) => store.Expires;
    }
}
