/*
 * Loads a saved configuration file into the store of the given container. It first checks that the
 * file exists and is non-empty, then reads options from the root element's attributes. Next it
 * reads a run of optional settings elements, in any order, until none of them matches. After that
 * it reads radios, store grid entries, the frame, the info block and custom colors in a fixed
 * order, then closes the root. The reader and the stream are each disposed in their own finally
 * block, the reader first.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Types;

namespace Persist
{
    public partial class XML
    {
        /// <summary>
        /// Returns false when the file is missing or empty, or when an IOException is raised while
        /// reading. Returns true when the file has no root element, or once the whole document has
        /// been read. Only IOException is caught here. Any other exception still runs the finally
        /// blocks, so the reader and the stream are disposed before it leaves the method.
        /// </summary>
        private static Boolean TryLoadConfiguration(String path, IContainer container)
        {
            try
            {
                // The store is fetched before the file checks, so it is looked up even when the
                // method then returns false because the file is missing.
                Store store = GetContainerStore(container);
                FileInfo file = CreateFileInfo(path);

                // A missing file returns false before any stream is opened, so nothing needs
                // disposing on this path.
                if (!FileExists(file))
                {
                    return false;
                }

                // The outer finally below disposes this stream on every exit, including the early
                // return for an empty file.
                FileStream stream = OpenForReading(file);
                try
                {
                    // A zero-length file is treated as not loaded rather than as an empty
                    // configuration.
                    if (GetStreamLength(stream) == 0L)
                    {
                        return false;
                    }

                    // The reader wraps the stream and is disposed in the inner finally, before the
                    // stream's own finally runs.
                    ElementReader reader = new ElementReader(stream);
                    try
                    {
                        // The setters below take colors by index in the same order as these
                        // arrays. For example, the scope names are Back then Trace, so colors[0]
                        // goes to SetScopeBack and colors[1] goes to SetScopeFore. Reordering an
                        // array therefore swaps the colors that get stored.
                        String[] captionNames = new String[] { ConfigNames.Text, ConfigNames.Back };
                        String[] controlNames = new String[] { ConfigNames.Address, ConfigNames.AllCall, ConfigNames.IndividualCall };
                        String[] dataNames = new String[] { ConfigNames.Fore, ConfigNames.Back, ConfigNames.Grid };
                        String[] scopeNames = new String[] { ConfigNames.Back, ConfigNames.Trace };
                        String[] selectedNames = new String[] { ConfigNames.Emergency, ConfigNames.Response, ConfigNames.Patch };
                        String[] toolNames = new String[] { ConfigNames.Text, ConfigNames.Back, ConfigNames.Over };

                        // Without the root start element, nothing is read or changed, yet the
                        // method still reports success.
                        if (!HasStartElement(reader, ConfigNames.Root))
                        {
                            return true;
                        }

                        // These locals are shared by many attribute reads. Each one is only used
                        // right after a TryReadAttribute call that returned true, so values left
                        // over from earlier reads are not stored by mistake.
                        Byte mode = 0;
                        Int32 value = 0;
                        Boolean flag = false;
                        Single version = 0f;

                        // The file version read here is passed to every TryLoadRadio call below.
                        // The value it holds when the attribute is absent is whatever TryRead
                        // assigns to its out parameter.
                        reader.TryReadAttribute(ConfigNames.Version, out version);
                        // The log id is reset before the options are read. It is reset again after
                        // the radios are read, so the store entries always start from zero whatever
                        // the steps in between leave behind.
                        SetLogId(store, 0u);

                        // Upgrade, Fade and the boolean options are only set when their attribute
                        // is present and parses. Otherwise the store keeps whatever value it had
                        // before.
                        if (reader.TryReadAttribute(ConfigNames.Upgrade, out value, NumberStyles.Integer))
                        {
                            SetUpgrade(store, value);
                        }

                        if (reader.TryReadAttribute(ConfigNames.Mute, out flag, false))
                        {
                            SetMute(store, flag);
                        }

                        if (reader.TryReadAttribute(ConfigNames.AutoSave, out flag, false))
                        {
                            SetAutoSave(store, flag);
                        }

                        // Keep differs from the other root options: it is set to zero when its
                        // attribute is missing or does not parse, instead of keeping its earlier
                        // value.
                        if (reader.TryReadAttribute(ConfigNames.Keep, out value, NumberStyles.Integer))
                        {
                            SetKeep(store, value);
                        }
                        else
                        {
                            SetKeep(store, 0);
                        }

                        if (reader.TryReadAttribute(ConfigNames.Fade, out value, NumberStyles.Integer))
                        {
                            SetFade(store, value);
                        }

                        if (reader.TryReadAttribute(ConfigNames.Blink, out flag, false))
                        {
                            SetBlink(store, flag);
                        }

                        if (reader.TryReadAttribute(ConfigNames.Audible, out flag, false))
                        {
                            SetAudible(store, flag);
                        }

                        // All root attributes are read before this call, and the child elements
                        // are handled after it.
                        ExpectStartElement(reader, ConfigNames.RootElement);

                        // Each pass tests the known child elements in turn and continues after the
                        // first one that matches, so these elements may appear in any order. A
                        // repeated element is handled again, and its values overwrite the earlier
                        // ones. The first element that matches none of them ends the loop.
                        while (true)
                        {
                            // A fresh list on each pass means ReadHexValues always starts from an
                            // empty list, so indexes 0 to 2 refer to the current element only.
                            List<Int32> colors = new List<Int32>();

                            // The font attributes are each optional, and each one that is present
                            // is applied to the theme on its own.
                            if (HasStartElement(reader, ConfigNames.Font))
                            {
                                Single size = 0f;
                                Byte style = 0;
                                String family;

                                if (reader.TryReadAttribute(ConfigNames.FontFamily, out family))
                                {
                                    SetFontFamily(GetTheme(store), family);
                                }

                                if (reader.TryReadAttribute(ConfigNames.FontSize, out size))
                                {
                                    SetFontSize(GetTheme(store), size);
                                }

                                if (reader.TryReadAttribute(ConfigNames.FontStyle, out style))
                                {
                                    SetFontStyle(GetTheme(store), style);
                                }

                                ExpectStartElement(reader, ConfigNames.FontElement);
                                continue;
                            }

                            // When ReadHexValues reports a match, its colors are copied straight
                            // into the theme, and the loop moves on to the next element.
                            if (ReadHexValues(reader, ConfigNames.Caption, captionNames, colors))
                            {
                                SetCaptionFore(GetTheme(store), colors[0]);
                                SetCaptionBack(GetTheme(store), colors[1]);
                                continue;
                            }

                            // Only the control group replaces zero values. A zero Address, AllCall
                            // or IndividualCall color is swapped for a fixed default before it is
                            // stored. For example, a zero at index 0 reaches SetControlColor as
                            // 16711680. Zeros in the other groups are stored as read.
                            if (ReadHexValues(reader, ConfigNames.Control, controlNames, colors))
                            {
                                if (colors[0] == 0)
                                {
                                    colors[0] = 16711680;
                                }

                                if (colors[1] == 0)
                                {
                                    colors[1] = 16776960;
                                }

                                if (colors[2] == 0)
                                {
                                    colors[2] = 65280;
                                }

                                SetControlColor(GetTheme(store), colors[0]);
                                SetAlternateColor(GetTheme(store), colors[1]);
                                SetVoiceColor(GetTheme(store), colors[2]);
                                continue;
                            }

                            if (ReadHexValues(reader, ConfigNames.Data, dataNames, colors))
                            {
                                SetDataFore(GetTheme(store), colors[0]);
                                SetDataBack(GetTheme(store), colors[1]);
                                SetGridLine(GetTheme(store), colors[2]);
                                continue;
                            }

                            if (ReadHexValues(reader, ConfigNames.Scope, scopeNames, colors))
                            {
                                SetScopeBack(GetTheme(store), colors[0]);
                                SetScopeFore(GetTheme(store), colors[1]);
                                continue;
                            }

                            if (ReadHexValues(reader, ConfigNames.Selected, selectedNames, colors))
                            {
                                SetSelectedFore(GetTheme(store), colors[0]);
                                SetSelectedBack(GetTheme(store), colors[1]);
                                SetSelectedCell(GetTheme(store), colors[2]);
                                continue;
                            }

                            if (ReadHexValues(reader, ConfigNames.Tool, toolNames, colors))
                            {
                                SetToolFore(GetTheme(store), colors[0]);
                                SetToolBack(GetTheme(store), colors[1]);
                                SetToolOver(GetTheme(store), colors[2]);
                                continue;
                            }

                            // The seconds value may be fractional. For example, 2.5 becomes a hang
                            // time of two and a half seconds.
                            if (HasStartElement(reader, ConfigNames.HangTime))
                            {
                                Double seconds = 0d;
                                if (reader.TryReadAttribute(ConfigNames.Seconds, out seconds))
                                {
                                    SetHangTime(store, TimeSpan.FromSeconds(seconds));
                                }

                                ExpectStartElement(reader, ConfigNames.HangTime);
                                continue;
                            }

                            // Each display mode is read as a byte and cast directly to its enum,
                            // so the stored mode is whatever byte value the file holds.
                            if (HasStartElement(reader, ConfigNames.Display))
                            {
                                String culture;

                                if (reader.TryReadAttribute(ConfigNames.Apcop25, out mode))
                                {
                                    SetApcop25Mode(store, (DisplayModes)mode);
                                }

                                if (reader.TryReadAttribute(ConfigNames.Edacs, out mode))
                                {
                                    SetEdacsMode(store, (EDACSDisplayModes)mode);
                                }

                                if (reader.TryReadAttribute(ConfigNames.Motorola, out mode))
                                {
                                    SetMotorolaMode(store, (MotorolaDisplayModes)mode);
                                }

                                if (reader.TryReadAttribute(ConfigNames.Mpt1327, out mode))
                                {
                                    SetMpt1327Mode(store, (DisplayModes)mode);
                                }

                                if (reader.TryReadAttribute(ConfigNames.Ltr, out mode))
                                {
                                    SetLtrMode(store, (DisplayModes)mode);
                                }

                                if (reader.TryReadAttribute(ConfigNames.Stamp, out mode))
                                {
                                    SetStamp(store, (StampModes)mode);
                                }

                                // The culture name is only stored when CreateCulture accepts it.
                                // If it throws, the exception is swallowed and the theme keeps its
                                // earlier culture.
                                if (reader.TryReadAttribute(ConfigNames.Culture, out culture))
                                {
                                    try
                                    {
                                        CreateCulture(culture, true);
                                        SetCulture(GetTheme(store), culture);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }

                                ExpectStartElement(reader, ConfigNames.DisplayElement);
                                continue;
                            }

                            // The plan byte is cast to MotorolaPlans in the same way as the
                            // display modes. OmniLink is only set when its attribute parses as a
                            // boolean.
                            if (HasStartElement(reader, ConfigNames.Trunking))
                            {
                                Boolean omniLink = false;

                                if (reader.TryReadAttribute(ConfigNames.Plan, out mode))
                                {
                                    SetMotorolaPlan(store, (MotorolaPlans)mode);
                                }

                                if (reader.TryReadAttribute(ConfigNames.OmniLink, out omniLink, false))
                                {
                                    SetOmniLink(store, omniLink);
                                }

                                ExpectStartElement(reader, ConfigNames.TrunkingElement);
                                continue;
                            }

                            // Username and Soap are each stored only when present, so an absent
                            // attribute leaves the earlier value in place.
                            if (HasStartElement(reader, ConfigNames.Service))
                            {
                                Boolean secure = false;
                                String username;
                                String soap;

                                if (reader.TryReadAttribute(ConfigNames.Username, out username))
                                {
                                    SetUsername(store, username);
                                }

                                reader.TryReadAttribute(ConfigNames.Secure, out secure, false);

                                if (reader.TryReadAttribute(ConfigNames.Soap, out soap))
                                {
                                    SetSoap(store, soap);
                                }

                                ExpectStartElement(reader, ConfigNames.ServiceElement);
                                continue;
                            }

                            // The web URL and the tags flag are optional and are set separately
                            // from each other.
                            if (HasStartElement(reader, ConfigNames.Web))
                            {
                                Boolean tags = false;
                                String url;

                                if (reader.TryReadAttribute(ConfigNames.Url, out url))
                                {
                                    SetUrl(store, url);
                                }

                                if (reader.TryReadAttribute(ConfigNames.Tags, out tags, false))
                                {
                                    SetTags(store, tags);
                                }

                                ExpectStartElement(reader, ConfigNames.WebElement);
                                continue;
                            }

                            // Reached when the current element is not one of the settings elements
                            // above, which hands control to the radio loading that follows.
                            break;
                        }

                        // Radios are read one per call until TryLoadRadio returns false. Each call
                        // gets the file version read from the root.
                        while (TryLoadRadio(reader, container, version))
                        {
                        }

                        // This second reset makes ReadStoreGrid start numbering at zero, whatever the
                        // radio loading above changed.
                        SetLogId(store, 0u);

                        // Store entries are read the same way, until ReadStoreGrid returns false.
                        while (ReadStoreGrid(reader, store))
                        {
                        }

                        // The frame and then the info block are each read exactly once, after all
                        // grid entries. This order matches where they sit in the file.
                        ReadFrame(reader, GetFrame(store));
                        ReadInfo(reader, GetInfo(GetTheme(store)));

                        // The custom colors element is optional. The empty-element form only moves
                        // past the element and adds nothing.
                        if (HasStartElement(reader, ConfigNames.CustomColors))
                        {
                            if (!IsEmptyElementNode(reader))
                            {
                                ExpectStartElement(reader, ConfigNames.CustomColorsElement);
                                // The content is split on single spaces, and each piece becomes
                                // one entry.
                                String[] values = SplitText(ReadContentText(reader), new char[] { ' ' });
                                // Every piece adds exactly one color, even if it fails to parse.
                                // For example, the text "255 x 10" adds 255, then 16777215, then
                                // 10.
                                for (int i = 0; i < values.Length; i++)
                                {
                                    String text = values[i];
                                    int color;
                                    if (!Int32.TryParse(text, out color))
                                    {
                                        color = 16777215;
                                    }
                                    // Colors are appended to the theme's existing list rather than
                                    // replacing it.
                                    GetCustomColors(GetTheme(store)).Add(color);
                                }

                                // This closes the custom colors element, but only on the non-empty
                                // path. The empty form has no separate end node to read.
                                ReadEndElementNode(reader);
                            }
                            else
                            {
                                ExpectStartElement(reader, ConfigNames.CustomColorsElement);
                            }
                        }

                        // This closes the root element opened near the top of this method.
                        ReadEndElementNode(reader);
                        // Success is reported only after the closing node of the root has been
                        // read.
                        return true;
                    }
                    finally
                    {
                        // The null checks run before disposal, even though both objects are
                        // assigned before their try blocks begin.
                        if (reader != null)
                        {
                            DisposeResource(reader);
                        }
                    }
                }
                finally
                {
                    if (stream != null)
                    {
                        DisposeResource(stream);
                    }
                }
            }
            catch (IOException)
            {
            }
            // This line is only reached after an IOException has been caught, because every other
            // path returns from inside the try.
            return false;
        }
    }
}
