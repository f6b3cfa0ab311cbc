// Stand-in for DevExpress XtraReports/XtraPrinting (not served here): a minimal PDF 1.4 writer for
// the report stand-in's export. Each report page becomes one or more PDF pages of Helvetica text
// lines (Helvetica-Bold for lines holding bold text); text is encoded as WinAnsi.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace DevExpress.XtraPrinting
{
    internal sealed class PdfLine
    {
        public PdfLine(string text, bool bold)
        {
            Text = text ?? ""; Bold = bold;
        }

        public string Text { get; }
        public bool Bold { get; }
    }

    internal static class PdfText
    {
        /// <summary>Writes the pages to <paramref name="output"/>; page size in points.</summary>
        public static void Write(Stream output, IList<IList<PdfLine>> pages, float pageWidth, float pageHeight)
        {
            if (pageWidth < 100) pageWidth = 100;
            if (pageHeight < 100) pageHeight = 100;
            float margin = Math.Min(28f, pageWidth / 12f);
            int widest = 1;
            foreach (var page in pages)
                foreach (var line in page)
                    widest = Math.Max(widest, line.Text.Length);
            // Helvetica averages about half an em per character.
            float size = Math.Max(4f, Math.Min(9f, (pageWidth - 2 * margin) / (widest * 0.5f)));
            float leading = size * 1.25f;
            int linesPerPage = Math.Max(1, (int)((pageHeight - 2 * margin) / leading));

            var pdfPages = new List<IList<PdfLine>>();
            foreach (var page in pages)
            {
                if (page.Count == 0) { pdfPages.Add(page); continue; }
                for (int i = 0; i < page.Count; i += linesPerPage)
                {
                    var part = new List<PdfLine>();
                    for (int j = i; j < Math.Min(page.Count, i + linesPerPage); j++) part.Add(page[j]);
                    pdfPages.Add(part);
                }
            }
            if (pdfPages.Count == 0) pdfPages.Add(new List<PdfLine>());

            var objects = new List<byte[]>();
            // 1 catalog, 2 pages, 3 Helvetica, 4 Helvetica-Bold, then a page and its content per page.
            var kids = new StringBuilder();
            for (int p = 0; p < pdfPages.Count; p++) kids.Append(5 + 2 * p).Append(" 0 R ");
            objects.Add(Ascii("<< /Type /Catalog /Pages 2 0 R >>"));
            objects.Add(Ascii("<< /Type /Pages /Kids [" + kids.ToString().Trim() + "] /Count " + pdfPages.Count + " >>"));
            objects.Add(Ascii("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"));
            objects.Add(Ascii("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica-Bold /Encoding /WinAnsiEncoding >>"));
            string box = "[0 0 " + Num(pageWidth) + " " + Num(pageHeight) + "]";
            for (int p = 0; p < pdfPages.Count; p++)
            {
                objects.Add(Ascii("<< /Type /Page /Parent 2 0 R /MediaBox " + box +
                    " /Resources << /Font << /F1 3 0 R /F2 4 0 R >> >> /Contents " + (6 + 2 * p) + " 0 R >>"));
                var content = new MemoryStream();
                WriteAscii(content, "BT\n" + Num(leading) + " TL\n" + Num(margin) + " " + Num(pageHeight - margin - size) + " Td\n");
                bool first = true;
                foreach (var line in pdfPages[p])
                {
                    WriteAscii(content, (line.Bold ? "/F2 " : "/F1 ") + Num(size) + " Tf\n");
                    if (!first) WriteAscii(content, "T*\n");
                    first = false;
                    WriteAscii(content, "(");
                    byte[] text = Encode(line.Text);
                    content.Write(text, 0, text.Length);
                    WriteAscii(content, ") Tj\n");
                }
                WriteAscii(content, "ET\n");
                byte[] body = content.ToArray();
                var stream = new MemoryStream();
                WriteAscii(stream, "<< /Length " + body.Length + " >>\nstream\n");
                stream.Write(body, 0, body.Length);
                WriteAscii(stream, "\nendstream");
                objects.Add(stream.ToArray());
            }

            var pdf = new MemoryStream();
            WriteAscii(pdf, "%PDF-1.4\n%\u00e2\u00e3\u00cf\u00d3\n");
            var offsets = new List<long>();
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(pdf.Position);
                WriteAscii(pdf, (i + 1) + " 0 obj\n");
                pdf.Write(objects[i], 0, objects[i].Length);
                WriteAscii(pdf, "\nendobj\n");
            }
            long xref = pdf.Position;
            var sb = new StringBuilder();
            sb.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (long offset in offsets) sb.Append(offset.ToString("0000000000")).Append(" 00000 n \n");
            sb.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            WriteAscii(pdf, sb.ToString());
            pdf.Position = 0;
            pdf.CopyTo(output);
            output.Flush();
        }

        static string Num(float value)
        {
            return value.ToString("0.##", CultureInfo.InvariantCulture);
        }

        static byte[] Ascii(string text)
        {
            return Latin1(text);
        }

        static void WriteAscii(Stream stream, string text)
        {
            byte[] bytes = Latin1(text);
            stream.Write(bytes, 0, bytes.Length);
        }

        static byte[] Latin1(string text)
        {
            var bytes = new byte[text.Length];
            for (int i = 0; i < text.Length; i++) bytes[i] = text[i] < 256 ? (byte)text[i] : (byte)'?';
            return bytes;
        }

        /// <summary>WinAnsi bytes of a PDF string literal body, with ( ) \ escaped.</summary>
        static byte[] Encode(string text)
        {
            var result = new List<byte>();
            foreach (char c in text)
            {
                int b;
                if (c == '\u20ac') b = 0x80;
                else if (c == '\t') b = ' ';
                else if (c < 32) continue;
                else if (c < 256) b = c;
                else b = '?';
                if (b == '(' || b == ')' || b == '\\') result.Add((byte)'\\');
                result.Add((byte)b);
            }
            return result.ToArray();
        }
    }
}
