/*
 * Converts typed values into XML attribute text on top of XmlTextWriter, so callers can write
 * booleans, numbers, dates, time spans and the program's own types with one overloaded
 * SetAttribute call. Almost every type comes in two forms, one taking a plain name and one taking
 * a local name with a namespace URI. Most overloads pass straight to the base
 * WriteAttributeString, while booleans, annunciators and protocols go through two static helpers
 * that accept any XmlWriter. As with any XmlWriter attribute call, each SetAttribute must come
 * after WriteStartElement and before that element's content.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;

/// <summary>
/// The class overrides nothing in the base writer and only adds overloads, so element, content and
/// flushing calls are the inherited XmlTextWriter ones.
/// </summary>
internal class AttributeXmlWriter : XmlTextWriter
{
    /// <summary>
    /// The encoding passed here is the one the XML is written in to the stream.
    /// </summary>
    public AttributeXmlWriter(Stream stream, Encoding encoding) :
        base(stream, encoding)
    {
    }

    /// <summary>
    /// Writing into a StringWriter leaves the encoding to that writer, which suits building the XML
    /// as a string in memory.
    /// </summary>
    public AttributeXmlWriter(StringWriter writer) :
        base(writer)
    {
    }

    #region bool

    /// <summary>
    /// Booleans are stored as the single letters T and F, not as true and false, so anything
    /// reading these files must compare against those letters.
    /// </summary>
    public void SetAttribute(string name, bool value)
    {
        AddAttribute(this, name, value ? "T" : "F");
    }

    public void SetAttribute(string localName, string ns, bool value)
    {
        AddNamespacedAttribute(this, localName, ns, value ? "T" : "F");
    }
    #endregion
    #region number

    /// <summary>
    /// The default "D" format writes plain decimal digits with a leading minus for negatives, so
    /// -42 gives "-42"; a caller can pass "X" instead, and 255 then gives "FF".
    /// </summary>
    public void SetAttribute(string name, int value, string format = "D")
    {
        base.WriteAttributeString(name, value.ToString(format));
    }

    public void SetAttribute(string localName, string ns, int value, string format = "D")
    {
        base.WriteAttributeString(localName, ns, value.ToString(format));
    }

    public void SetAttribute(string name, long value, string format = "D")
    {
        base.WriteAttributeString(name, value.ToString(format));
    }

    public void SetAttribute(string localName, string ns, long value, string format = "D")
    {
        base.WriteAttributeString(localName, ns, value.ToString(format));
    }

    /// <summary>
    /// Float and double have no default format, so every caller must pick one; ToString(format)
    /// uses the current culture, so a format such as "F2" can write a comma as the decimal
    /// separator on some machines.
    /// </summary>
    public void SetAttribute(string name, float value, string format)
    {
        base.WriteAttributeString(name, value.ToString(format));
    }

    public void SetAttribute(string localName, string ns, float value, string format)
    {
        base.WriteAttributeString(localName, ns, value.ToString(format));
    }

    public void SetAttribute(string name, double value, string format)
    {
        base.WriteAttributeString(name, value.ToString(format));
    }

    public void SetAttribute(string localName, string ns, double value, string format)
    {
        base.WriteAttributeString(localName, ns, value.ToString(format));
    }

    /// <summary>
    /// Byte and short use ToString with no format, which gives the same plain digits as "D".
    /// </summary>
    public void SetAttribute(string name, byte value)
    {
        base.WriteAttributeString(name, value.ToString());
    }

    public void SetAttribute(string localName, string ns, byte value)
    {
        base.WriteAttributeString(localName, ns, value.ToString());
    }

    public void SetAttribute(string name, short value)
    {
        base.WriteAttributeString(name, value.ToString());
    }

    public void SetAttribute(string localName, string ns, short value)
    {
        base.WriteAttributeString(localName, ns, value.ToString());
    }
    #endregion
    #region Modes

    /// <summary>
    /// Each of these overloads writes the value cast to int, not its name, so changing the numbers
    /// behind these types changes what is stored. StampModes has only this plain-name form, with no
    /// namespaced overload.
    /// </summary>
    public void SetAttribute(string name, Types.DisplayModes value)
    {
        base.WriteAttributeString(name, ((int)value).ToString());
    }

    public void SetAttribute(string localName, string ns, Types.DisplayModes value)
    {
        base.WriteAttributeString(localName, ns, ((int)value).ToString());
    }

    public void SetAttribute(string name, Types.EDACSDisplayModes value)
    {
        base.WriteAttributeString(name, ((int)value).ToString());
    }

    public void SetAttribute(string localName, string ns, Types.EDACSDisplayModes value)
    {
        base.WriteAttributeString(localName, ns, ((int)value).ToString());
    }

    public void SetAttribute(string name, Types.MotorolaDisplayModes value)
    {
        base.WriteAttributeString(name, ((int)value).ToString());
    }

    public void SetAttribute(string localName, string ns, Types.MotorolaDisplayModes value)
    {
        base.WriteAttributeString(localName, ns, ((int)value).ToString());
    }

    public void SetAttribute(string name, Types.StampModes value)
    {
        base.WriteAttributeString(name, ((int)value).ToString());
    }

    public void SetAttribute(string name, Types.MotorolaPlans value)
    {
        base.WriteAttributeString(name, ((int)value).ToString());
    }

    public void SetAttribute(string localName, string ns, Types.MotorolaPlans value)
    {
        base.WriteAttributeString(localName, ns, ((int)value).ToString());
    }

    public void SetAttribute(string name, Types.Parities value)
    {
        base.WriteAttributeString(name, ((int)value).ToString());
    }

    public void SetAttribute(string localName, string ns, Types.Parities value)
    {
        base.WriteAttributeString(localName, ns, ((int)value).ToString());
    }

    public void SetAttribute(string name, Types.Roles value)
    {
        base.WriteAttributeString(name, ((int)value).ToString());
    }

    public void SetAttribute(string localName, string ns, Types.Roles value)
    {
        base.WriteAttributeString(localName, ns, ((int)value).ToString());
    }

    public void SetAttribute(string name, Types.Channels value)
    {
        base.WriteAttributeString(name, ((int)value).ToString());
    }

    public void SetAttribute(string localName, string ns, Types.Channels value)
    {
        base.WriteAttributeString(localName, ns, ((int)value).ToString());
    }

    public void SetAttribute(string name, Types.Calls value)
    {
        base.WriteAttributeString(name, ((int)value).ToString());
    }

    public void SetAttribute(string localName, string ns, Types.Calls value)
    {
        base.WriteAttributeString(localName, ns, ((int)value).ToString());
    }

    public void SetAttribute(string name, Types.Modulations value)
    {
        base.WriteAttributeString(name, ((int)value).ToString());
    }
    public void SetAttribute(string localName, string ns, Types.Modulations value)
    {
        base.WriteAttributeString(localName, ns, ((int)value).ToString());
    }
    #endregion
    #region datetime

    /// <summary>
    /// Fields are written without zero padding, so month 3, day 5 at 9:07:04 becomes
    /// year/3/5@9:7:4. Fractions of a second and the value's Kind are dropped.
    /// </summary>
    public void SetAttribute(string name, DateTime value)
    {
        string val = string.Format("{0}/{1}/{2}@{3}:{4}:{5}",
            value.Year,
            value.Month,
            value.Day,
            value.Hour,
            value.Minute,
            value.Second);

        base.WriteAttributeString(name, val);
    }

    public void SetAttribute(string localName, string ns, DateTime value)
    {
        string val = string.Format("{0}/{1}/{2}@{3}:{4}:{5}",
            value.Year,
            value.Month,
            value.Day,
            value.Hour,
            value.Minute,
            value.Second);

        base.WriteAttributeString(localName, ns, val);
    }

    /// <summary>
    /// Only the Hours component is kept, which ignores days, minutes and seconds: a span of 1 day,
    /// 2 hours and 30 minutes is written as "2".
    /// </summary>
    public void SetAttribute(string name, TimeSpan value)
    {
        SetAttribute(name, value.Hours, "D");
    }

    public void SetAttribute(string localName, string ns, TimeSpan value)
    {
        SetAttribute(localName, ns, value.Hours, "D");
    }
    #endregion
    #region misc

    /// <summary>
    /// Annunciators are written with their own ToString text rather than an int cast as the
    /// neighbouring types are.
    /// </summary>
    public void SetAttribute(string name, Types.Annunciators value)
    {
        AddAttribute(this, name, value.ToString());
    }

    public void SetAttribute(string localName, string ns, Types.Annunciators value)
    {
        AddNamespacedAttribute(this, localName, ns, value.ToString());
    }

    /// <summary>
    /// Statuses follow the same int form as the types in the Modes region.
    /// </summary>
    public void SetAttribute(string name, Types.Statuses value)
    {
        base.WriteAttributeString(name, ((int)value).ToString());
    }

    public void SetAttribute(string localName, string ns, Types.Statuses value)
    {
        base.WriteAttributeString(localName, ns, ((int)value).ToString());
    }

    #endregion
    #region Protocol
    /// <summary>
    /// Output text differs from the member names, for example "P25" and "EDACS 48". Any member
    /// not listed here falls through to an empty string, so the attribute is written with no
    /// value.
    /// </summary>
    private string ConvertProtocol(Types.Protocols value)
    {
        string text = string.Empty;

        switch (value)
        {
            // Nothing maps to the word None, so an unset protocol is still written as text, unlike
            // the empty value given to unlisted members.
            case Types.Protocols.Nothing:
                text = "None";
                break;
            case Types.Protocols.APCOP25:
                text = "P25";
                break;
            case Types.Protocols.EDACS48:
                text = "EDACS 48";
                break;
            case Types.Protocols.EDACS96:
                text = "EDACS 96";
                break;
            case Types.Protocols.LTR:
                text = "LTR";
                break;
            case Types.Protocols.Motorola:
                text = "Motorola";
                break;
            case Types.Protocols.MPT1327:
                text = "MPT1327";
                break;
            case Types.Protocols.Passport:
                text = "Passport";
                break;
        }

        return text;
    }

    /// <summary>
    /// The protocol goes through ConvertProtocol, so its stored text is the readable label, not an
    /// int as with the other types.
    /// </summary>
    public void SetAttribute(string name, Types.Protocols value)
    {
        AddAttribute(this, name, ConvertProtocol(value));
    }

    public void SetAttribute(string localName, string ns, Types.Protocols value)
    {
        AddNamespacedAttribute(this, localName, ns, ConvertProtocol(value));
    }
    #endregion
    #region helpers

    /// <summary>
    /// Both helpers are static and take the writer as a parameter, so code holding only a plain
    /// XmlWriter can write attributes the same way; the overloads in this class pass this.
    /// </summary>
    internal static void AddAttribute(XmlWriter writer, string name, string value)
    {
        writer.WriteAttributeString(name, value);
    }

    internal static void AddNamespacedAttribute(XmlWriter writer, string localName, string ns, string value)
    {
        writer.WriteAttributeString(localName, ns, value);
    }
    #endregion
}
