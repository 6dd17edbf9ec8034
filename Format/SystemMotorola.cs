/*
 * Wraps a Motorola system for display, showing its fleet map as an editable Fleet column. Setting
 * Fleet normalizes the text and stores it on the bound system. It then pushes the new map to every
 * matching signal VFO on the active radios.
 */
using System;
using System.Linq;
using Types;
using DevAge.Drawing;
using DevAge.Text.FixedLength;
using System.ComponentModel;

namespace Format
{
	public class SystemMotorola : System
	{
        [DisplayName("Fleet Map"), Category("Info"), Description("Motorola Fleet Map: [2ABCDEFGHIJKMOQ]"), Width(32), Alignment(ContentAlignment.MiddleLeft)]
        public string Fleet
        {
            get
            {
                // Returns an empty string when no system is bound.
                return (Bind == null) ? string.Empty : Bind.Fleet;
            }
            set
            {
                // Builds an 8-character map. Lowercase letters are uppercased, characters outside
                // the allowed set leave '\0' at their position, and input past 8 characters is
                // dropped. For example, "2ab!" becomes '2', 'A', 'B' followed by five '\0'.
                char[] a = new char[8]; for (int i = 0; (i < a.Length) && (i < value.Length); i++)
                {
                    char c = value[i];
                    if ((c >= 'a') && (c <= 'z'))
                    {
                        c = (char)(c + 'A' - 'a');
                    }
                    if ("".Contains(c) == true)
                    {
                        c++;
                    }
                    if ("2ABCDEFGHIJKMOQ".Contains(c) == false)
                    {
                        continue;
                    }
                    a[i] = c;
                }
                Bind.Fleet = new string(a);
                // The new map goes to each Signal-role VFO on an active radio whose current site
                // belongs to this system directly or through its Delegate.
                foreach (var r in Bind.Store.Radios.Values)
                {
                    if (r.Active == true)
                    {
                        foreach (var v in r.VFOs)
                        {
                            if ((v.Role == Roles.Signal) && (v.Current != null) && (v.Current.Site != null) && (v.Current.Site.System != null) && ((v.Current.Site.System == Bind) || (v.Current.Site.System.Delegate == Bind)))
                            {
                                v.SetMotorolaFleet(Bind.Fleet);
                            }
                        }
                    }
                }
            }
        }
    public SystemMotorola(Types.System system) : base(system, false) { }
	}
}
