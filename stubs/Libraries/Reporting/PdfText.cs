// Part of the Microsoft.Reporting.WinForms stand-in: writes the lines of a report as a plain
// PDF 1.4 (A4 pages, Helvetica, WinAnsi text), the stand-in for LocalReport.Render("PDF").
// The first line is the title; long lines are cut into pieces of 90 characters.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Reporting.WinForms
{
    internal static class PdfText
    {
        private const int LinesPerPage = 50;
        private const int Wrap = 90;

        public static byte[] Write(IList<string> lines)
        {
            var wrapped = new List<string>();
            foreach (string line in lines)
            {
                for (int i = 0; i == 0 || i < line.Length; i += Wrap)
                {
                    wrapped.Add(line.Substring(i, System.Math.Min(Wrap, line.Length - i)));
                }
            }

            var pages = new List<List<string>>();
            for (int i = 0; i < wrapped.Count; i += LinesPerPage)
            {
                pages.Add(wrapped.Skip(i).Take(LinesPerPage).ToList());
            }

            // Objects: 1 catalog, 2 page tree, 3 font, then for page n: 4 + 2n page, 5 + 2n content.
            var output = new MemoryStream();
            var offsets = new List<long>();
            WriteAscii(output, "%PDF-1.4\n");
            output.Write(new byte[] { (byte)'%', 0xE2, 0xE3, 0xCF, 0xD3, (byte)'\n' }, 0, 6);

            string kids = string.Join(" ", pages.Select((p, n) => (4 + 2 * n) + " 0 R"));
            WriteObject(output, offsets, "<< /Type /Catalog /Pages 2 0 R >>");
            WriteObject(output, offsets, "<< /Type /Pages /Kids [" + kids + "] /Count " + pages.Count + " >>");
            WriteObject(output, offsets, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");

            for (int n = 0; n < pages.Count; n++)
            {
                WriteObject(output, offsets, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * n) + " 0 R >>");

                var content = new StringBuilder();
                // Every line uses fixed 11-point Helvetica with 15-point spacing, starting near
                // the top left. The real renderer uses the fonts and positions the report defines.
                content.Append("BT\n/F1 11 Tf\n15 TL\n50 790 Td\n");
                for (int i = 0; i < pages[n].Count; i++)
                {
                    bool title = n == 0 && i == 0;
                    content.Append(title ? "/F1 15 Tf " : "");
                    content.Append("(").Append(Escape(pages[n][i])).Append(") Tj T*\n");
                    content.Append(title ? "/F1 11 Tf T*\n" : "");
                }
                content.Append("ET");
                string text = content.ToString();
                WriteObject(output, offsets, "<< /Length " + text.Length + " >>\nstream\n" + text + "\nendstream");
            }

            long xref = output.Position;
            var tail = new StringBuilder();
            tail.Append("xref\n0 ").Append(offsets.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (long offset in offsets)
            {
                tail.Append(offset.ToString("D10")).Append(" 00000 n \n");
            }
            tail.Append("trailer\n<< /Size ").Append(offsets.Count + 1).Append(" /Root 1 0 R >>\n");
            tail.Append("startxref\n").Append(xref).Append("\n%%EOF\n");
            WriteAscii(output, tail.ToString());
            return output.ToArray();
        }

        private static void WriteObject(MemoryStream output, List<long> offsets, string body)
        {
            offsets.Add(output.Position);
            WriteAscii(output, offsets.Count + " 0 obj\n" + body + "\nendobj\n");
        }

        private static void WriteAscii(MemoryStream output, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            output.Write(bytes, 0, bytes.Length);
        }

        // A PDF literal string in WinAnsi: backslash and parentheses escaped, bytes past ASCII
        // written as octal escapes, control characters as spaces, characters WinAnsi lacks as '?'.
        private static string Escape(string text)
        {
            var escaped = new StringBuilder();
            foreach (byte b in Encoding.GetEncoding(1252).GetBytes(text))
            {
                if (b == '\\' || b == '(' || b == ')')
                {
                    escaped.Append('\\').Append((char)b);
                }
                else if (b < 32)
                {
                    escaped.Append(' ');
                }
                else if (b < 127)
                {
                    escaped.Append((char)b);
                }
                else
                {
                    escaped.Append('\\').Append(System.Convert.ToString(b, 8).PadLeft(3, '0'));
                }
            }
            return escaped.ToString();
        }
    }
}
