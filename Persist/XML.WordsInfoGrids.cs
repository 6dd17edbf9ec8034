/*
 * Reads and writes a word list kept in XML, together with a colour substitution table and grid
 * column layouts. Each Read method checks for its start element: if the element is there it
 * consumes it and returns true, and if not it returns false without consuming anything. This lets
 * callers loop over repeated children until the first non-match and then close the parent with
 * ReadEndElementNode. Each Write method emits the matching elements and attributes, or skips the
 * element when there is nothing to store. Attributes are read before ExpectStartElement is called
 * for their element.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Persist
{
    public partial class XML
    {
        private static bool ReadWordEntry(ElementReader reader, Types.Store store)
        {
            // If the current node is not a Word element, nothing is read and false ends the
            // caller's loop.
            if (HasStartElement(reader, "Word"))
            {
                // CX holds the colour as hex text, so "FF0000" is parsed as 16711680.
                int color = 0;
                Types.ColorSet entry = CreateColorSet(store);
                if (reader.TryReadAttribute("CX", out color, NumberStyles.HexNumber))
                    SetColorSetColor(entry, color);
                string label;
                if (reader.TryReadAttribute("Original", out label))
                    SetColorSetLabel(entry, label);
                // Both branches consume the start tag. Only the non-empty form then reads child
                // colour sets and a closing tag.
                if (!IsEmptyElementNode(reader))
                {
                    ExpectStartElement(reader, "Word");
                    // ReadColorSet adds children to entry until it finds a node it does not match.
                    while (ReadColorSet(reader, entry))
                    {
                    }
                    ReadEndElementNode(reader);
                }
                else
                    ExpectStartElement(reader, "Word");
                // The entry is added even when it has no attributes or children.
                GetStoreColorSets(store).Add(entry);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Loads words from a *.wtl file (Word Trainer List).
        /// </summary>
        /// <param name="store">Store of words.</param>
        private static bool ReadWordList(ElementReader reader, Types.Store store)
        {
            // If the root is missing, the method returns false and the store is left unchanged.
            if (HasStartElement(reader, "Words"))
            {
                if (IsEmptyElementNode(reader))
                {
                    ExpectStartElement(reader, "Words");
                }
                else
                {
                    ExpectStartElement(reader, "Words");
                    // Every consecutive Word child becomes one colour set in the store.
                    while (ReadWordEntry(reader, store))
                    {
                    }
                    ReadEndElementNode(reader);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Loads words from a *.wtl file (Word Trainer List).
        /// </summary>
        /// <param name="store">Store of words.</param>
        public static bool LoadWords(Types.Store store)
        {
            try
            {
                // Both the stream and the reader are disposed when the using blocks exit,
                // including when reading throws.
                using (var fileStream = OpenForReading(CreateFileInfo("wordlist.wtl")))
                using (var reader = new ElementReader(fileStream))
                    ReadWordList(reader, store);
                // The result of ReadWordList is ignored, so a file with no Words element still
                // reports success.
                return (true);
            }
            catch (IOException)
            {
                // Only IOException is turned into false. Any other exception reaches the caller.
                return (false);
            }
        }

        /// <summary>
        /// Saves words to a *.wtl file (Word Trainer List).
        /// </summary>
        /// <param name="store">List of words to save.</param>
        public static bool SaveWords(Types.Store store)
        {
            try
            {
                FileInfo filePath = CreateFileInfo("wordlist.wtl");
                FileInfo backupPath = CreateFileInfo("wordlist.bak");

                // Any older backup is removed before the current list takes the backup name.
                if (FileExists(backupPath))
                    DeleteEntry(backupPath);
                // The previous list becomes the backup, and the new list is then written under the
                // name LoadWords opens.
                if (FileExists(filePath))
                    MoveFileTo(CreateFileInfo(GetFullName(filePath)), GetEntryName(backupPath));
                // The list is written in UTF-8 under the same full name that was moved away.
                using (var outFile = OpenForWriting(CreateFileInfo(GetFullName(filePath))))
                using (var writer = new AttributeXmlWriter(outFile, GetUtf8Encoding()))
                    WriteWordList(writer, store);
                return(true);
            }
            catch (IOException)
            {
                // An IOException at any step returns false. Steps that already completed, such as
                // the delete or move, stay as they are.
                return false;
            }
        }

        private static long GetSize(string fileName)
        {
            return (0);
        }

        private static bool ReadHexValues(ElementReader reader, string elementName, string[] names, List<int> values)
        {
            if (HasStartElement(reader, elementName))
            {
                // Names are tried in order, and values only grows, so a caller can pass in a list
                // that already holds entries.
                for (int x = 0; x < names.Length; x++)
                {
                    var name = names[x];
                    uint value = 0;
                    var text = GetAttributeValue(reader, name);
                    if (text == null)
                        continue;
                    // A value that fails to parse leaves zero, which is still added, so values stays
                    // aligned with the names that were present; missing names add nothing.
                    uint.TryParse(text, NumberStyles.HexNumber, null, out value);
                    // The cast works on the raw bits, so "FFFFFFFF" parses to 4294967295 and is
                    // stored as -1.
                    values.Add((int)value);
                }
                // The element is consumed only after all of its attributes have been read.
                ExpectStartElement(reader, elementName);
                return true;
            }
            return false;
        }

        private static bool ReadInfo(ElementReader reader, UI.Info info)
        {
            if (HasStartElement(reader, "ColorSubstitutionTable"))
            {
                int activeIndex = 0;
                // ActiveTableIndex is parsed as a decimal integer and is stored only when that
                // parse succeeds.
                if (reader.TryReadAttribute("ActiveTableIndex", out activeIndex, NumberStyles.Integer))
                    SetInfoSplit(info, activeIndex);
                if (!IsEmptyElementNode(reader))
                {
                    ExpectStartElement(reader, "ColorSubstitutionTable");
                    // Each ColorValues child contributes one description and its TextColor flag.
                    // When TextColor is absent it reads as false.
                    while (HasStartElement(reader, "ColorValues"))
                    {
                        string description;
                        bool value = false;
                        reader.TryReadAttribute("Description", out description);
                        reader.TryReadAttribute("TextColor", out value, false);
                        GetInfoExpand(info).Add(description, value);
                        ExpectStartElement(reader, "ColorValues");
                    }
                    ReadEndElementNode(reader);
                }
                else
                    ExpectStartElement(reader, "ColorSubstitutionTable");
                return (true);
            }
            return (false);
        }

        private static bool WriteInfo(AttributeXmlWriter writer, UI.Info info)
        {
            // With no entries and an index of zero, no element is written at all. A later ReadInfo
            // then returns false and leaves info untouched.
            if (GetInfoExpand(info).Count <= 0 && GetInfoSplit(info) == 0)
            {
                return true;
            }
            BeginElement(writer, "ColorSubstitutionTable");
            // The index is written with format "D", so 3 is written as "3", which ReadInfo parses
            // back with NumberStyles.Integer.
            writer.SetAttribute("ActiveTableIndex", GetInfoSplit(info), "D");
            foreach (var key in GetInfoExpand(info).Keys)
            {
                BeginElement(writer, "ColorValues");
                WriteAttribute(writer, "Description", key);
                // TextColor is written through the boolean overload, which ReadInfo reads back
                // with a default of false.
                writer.SetAttribute("TextColor", GetInfoExpand(info)[key]);
                EndElement(writer);
            }
            EndElement(writer);

            return true;
        }

        private static bool ReadGrid(ElementReader reader, UI.Grid grid)
        {
            if (HasStartElement(reader, "Columns"))
            {
                bool ascending = false;
                string sort = string.Empty;
                // The sort value travels in the UseGlobalSpellNumbering attribute. It is only
                // applied when a grid was resolved.
                if (reader.TryReadAttribute("UseGlobalSpellNumbering", out sort) && grid != null)
                    SetGridSort(grid, sort);
                if (reader.TryReadAttribute("UseColorsOnCorrect", out ascending, false) && grid != null)
                    SetGridAscending(grid, ascending);
                // A self-closing Columns element has no children and no end tag, so the method
                // returns straight after consuming it.
                if (IsEmptyElementNode(reader))
                {
                    ExpectStartElement(reader, "Columns");
                    return true;
                }
                ExpectStartElement(reader, "Columns");
                // Columns are still built and consumed when grid is null, which moves the reader
                // past a grid that matched no known name.
                while (HasStartElement(reader, "Column"))
                {
                    bool hide = false;
                    int width = 0;
                    int index = 0;
                    var column = CreateColumn();
                    reader.TryReadAttribute("CX", out index, NumberStyles.Integer);
                    // QA holds the hidden flag and ClearTextBoxes holds the width.
                    if (reader.TryReadAttribute("QA", out hide, false))
                        SetColumnHide(column, hide);
                    if (reader.TryReadAttribute("ClearTextBoxes", out width, NumberStyles.Integer))
                        SetColumnWidth(column, width);
                    string label;
                    if (reader.TryReadAttribute("ColumnName", out label))
                        SetColumnLabel(column, label);
                    // Columns are appended in document order, after any columns the grid already
                    // holds.
                    if (grid != null)
                        GetGridColumns(grid).Add(column);
                    ExpectStartElement(reader, "Column");
                }
                // This closes the Columns element opened above.
                ReadEndElementNode(reader);
                return true;
            }
            return false;
        }

        private static bool ReadStoreGrid(ElementReader reader, Types.Store store)
        {
            if (HasStartElement(reader, "Columns"))
            {
                UI.Grid grid;
                // The Name attribute chooses which of the store's grids receives the columns.
                string name = GetAttributeValue(reader, "Name");
                // The names WriteStoreFile writes come first; the plain names below stay readable.
                if (AreStringsEqual(name, Module.ax<string>(1335941312u)))
                    grid = GetStoreVfoGrid(store);
                else if (AreStringsEqual(name, Module.ba<string>(2295167086u)))
                    grid = GetStoreSystemGrid(store);
                else if (AreStringsEqual(name, Module.ba<string>(3903747419u)))
                    grid = GetStoreArchiveGrid(store);
                else if (AreStringsEqual(name, Module.aw<string>(1990084896u)))
                    grid = GetStoreJournalGrid(store);
                else if (AreStringsEqual(name, Module.aw<string>(2746343484u)))
                    grid = GetStoreRadioGrid(store);
                else
                switch (name)
                {
                    case "Vfo":
                    case "VFO":
                        grid = GetStoreVfoGrid(store);
                        break;
                    case "System":
                        grid = GetStoreSystemGrid(store);
                        break;
                    case "Archive":
                        grid = GetStoreArchiveGrid(store);
                        break;
                    case "Journal":
                        grid = GetStoreJournalGrid(store);
                        break;
                    case "Radio":
                        grid = GetStoreRadioGrid(store);
                        break;
                    case "Custom":
                        // A Custom grid is built by CreateGrid from the name rather than taken
                        // from the store.
                        grid = CreateGrid(name);
                        break;
                    default:
                        // Unknown names pass a null grid, so ReadGrid still consumes the element
                        // but keeps nothing.
                        grid = null;
                        break;
                }
                // ReadGrid sees the same Columns start element again, so it consumes the element
                // and returns true.
                return ReadGrid(reader, grid);
            }
            return false;
        }

        private static bool WriteGrid(AttributeXmlWriter writer, string name, UI.Grid grid)
        {
            int index = 0;
            // A grid without columns writes nothing, so its sort and ascending values are not
            // saved either.
            if (GetGridColumns(grid).Count <= 0)
                return true;
            BeginElement(writer, "Columns");
            WriteAttribute(writer, "Name", name);
            WriteAttribute(writer, "UseGlobalSpellNumbering", GetGridSort(grid));
            writer.SetAttribute("UseColorsOnCorrect", GetGridAscending(grid));
            foreach (var col in GetGridColumns(grid))
            {
                // The index is incremented before it is written, so the first column is written
                // with CX 1, then 2, and so on.
                index++;
                BeginElement(writer, "Column");
                writer.SetAttribute("CX", index, "D");
                writer.SetAttribute("ClearTextBoxes", GetColumnWidth(col), "D");
                // QA is written as "1" only for hidden columns. A missing QA reads back as not
                // hidden.
                if (GetColumnHide(col))
                    WriteAttribute(writer, "QA", "1");
                WriteAttribute(writer, "ColumnName", GetColumnLabel(col));
                EndElement(writer);
            }
            EndElement(writer);
            // A line break follows each Columns element so that several grids written in a row
            // land on separate lines.
            WriteWhitespaceText(writer, "\r\n");
            return true;
        }
    }
}
