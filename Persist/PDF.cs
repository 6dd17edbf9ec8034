using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace Persist
{
    public class PDF
    {
        #region Methods

        /// <summary>
        /// Writes the system, its sites with their channels, its groups and its users as lines of
        /// text to a PDF file in the folder path, named after the protocol and system id. The
        /// document title is the system's label.
        /// </summary>
        /// <returns>The name of the file written, or an empty string when it can't be written</returns>
        public static string Export(string path, Types.System system)
        {
            try
            {
                string file = Path.Combine(path, string.Format("{0} {1:X}.pdf", system.Protocol, system.ID));
                if (GlobalFontSettings.FontResolver == null && Environment.OSVersion.Platform == PlatformID.Unix)
                    GlobalFontSettings.FontResolver = new Fonts();

                List<string> lines = new List<string>();
                lines.Add(string.Format("{0} {1} {2:X}", system.Label, system.Protocol, system.ID));
                foreach (Types.Site site in system.Sites.Values.OrderBy(s => s.ID))
                {
                    lines.Add(string.Format("Site {0} {1}", site.ID, site.Label));
                    foreach (Types.Channel channel in site.Channels.Values.OrderBy(c => c.LCN))
                        lines.Add(string.Format("    {0} {1:0.00000} MHz {2}", channel.LCN, channel.Hertz / 1000000.0, channel.Label));
                }
                foreach (Types.Group group in system.Groups.Values.OrderBy(g => g.ID))
                    lines.Add(string.Format("Group {0} {1} {2}", group.ID, group.Label, group.Tag));
                foreach (Types.User user in system.Users.Values.OrderBy(u => u.ID))
                    lines.Add(string.Format("User {0} {1} {2}", user.ID, user.Label, user.Tag));

                using (PdfDocument document = new PdfDocument())
                {
                    document.Info.Title = string.IsNullOrEmpty(system.Label) ? lines[0] : system.Label;
                    XFont font = new XFont("Arial", 10);
                    XGraphics page = null;
                    double y = 0;
                    foreach (string line in lines)
                    {
                        if (page == null || y > document.Pages[document.PageCount - 1].Height.Point - 40)
                        {
                            if (page != null)
                                page.Dispose();
                            page = XGraphics.FromPdfPage(document.AddPage());
                            y = 40;
                        }
                        page.DrawString(line, font, XBrushes.Black, 40, y);
                        y += 14;
                    }
                    page.Dispose();
                    document.Save(file);
                }
                return file;
            }
            catch (IOException)
            {
            }
            return string.Empty;
        }
        #endregion

        /// <summary>
        /// Where the operating system gives PDFsharp no fonts, every face is read from the first
        /// TrueType font found in the usual font folders.
        /// </summary>
        class Fonts : IFontResolver
        {
            static readonly string[] Folders = { "/usr/share/fonts", "/usr/local/share/fonts", "/Library/Fonts" };

            public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
            {
                return new FontResolverInfo("Face");
            }

            public byte[] GetFont(string faceName)
            {
                foreach (string folder in Folders.Where(Directory.Exists))
                {
                    string[] files = Directory.GetFiles(folder, "*.ttf", SearchOption.AllDirectories);
                    string file = files.FirstOrDefault(f => Path.GetFileName(f) == "DejaVuSans.ttf") ?? files.FirstOrDefault();
                    if (file != null)
                        return File.ReadAllBytes(file);
                }
                return null;
            }
        }
    }
}
