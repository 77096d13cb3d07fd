// Stand-in for Microsoft.Reporting.WinForms.ReportViewer, the report viewing control. It shows
// the report as text: a read-only multiline TextBox named "ReportText" holding the report's file
// name and one "Name: value" line per parameter, and, above it, a PictureBox named "ReportLogo"
// with the image the ImgPath parameter points to (a file URI; EnableExternalImages must be on).
// The display changes only on RefreshReport, or once when the control is first shown.
// PrintDialog prints the same lines through the standard print dialog.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : UserControl
    {
        private readonly TextBox text;
        private readonly PictureBox logo;
        private bool refreshed;

        public ReportViewer()
        {
            LocalReport = new LocalReport();
            text = new TextBox
            {
                Name = "ReportText",
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Vertical,
                BackColor = SystemColors.Window,
                Dock = DockStyle.Fill
            };
            logo = new PictureBox
            {
                Name = "ReportLogo",
                Height = 100,
                SizeMode = PictureBoxSizeMode.Zoom,
                Visible = false,
                Dock = DockStyle.Top
            };
            // The control added last docks first, so the logo takes the top and the text the rest.
            Controls.Add(text);
            Controls.Add(logo);
        }

        public LocalReport LocalReport { get; }

        public void RefreshReport()
        {
            refreshed = true;
            Image image = null;
            try
            {
                text.Text = string.Join("\r\n", LocalReport.GetLines());

                string imgPath = LocalReport.GetParameters().Where(p => p.Name == "ImgPath").Select(p => p.Values.FirstOrDefault()).FirstOrDefault();
                Uri uri;
                if (LocalReport.EnableExternalImages && Uri.TryCreate(imgPath, UriKind.Absolute, out uri) && uri.IsFile && File.Exists(uri.LocalPath))
                {
                    image = Image.FromStream(new MemoryStream(File.ReadAllBytes(uri.LocalPath)));
                }
            }
            catch (Exception ex)
            {
                // Like the real viewer, a report that cannot be processed shows its error in the
                // control instead of throwing.
                text.Text = ex.Message;
            }
            logo.Image?.Dispose();
            logo.Image = image;
            logo.Visible = image != null;
        }

        public DialogResult PrintDialog()
        {
            List<string> lines = LocalReport.GetLines();
            int next = 0;
            using (var document = new PrintDocument())
            using (var dialog = new System.Windows.Forms.PrintDialog())
            using (var font = new Font(FontFamily.GenericSansSerif, 10))
            {
                document.DocumentName = lines[0];
                document.PrintPage += (sender, e) =>
                {
                    float y = e.MarginBounds.Top;
                    float height = font.GetHeight(e.Graphics);
                    while (next < lines.Count && y + height <= e.MarginBounds.Bottom)
                    {
                        e.Graphics.DrawString(lines[next], font, Brushes.Black, e.MarginBounds.Left, y);
                        next++;
                        y += height;
                    }
                    e.HasMorePages = next < lines.Count;
                };
                dialog.Document = document;
                DialogResult result = dialog.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    document.Print();
                }
                return result;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Posted, so it runs after the form's own Load handler has set the parameters.
            BeginInvoke((Action)(() =>
            {
                if (!refreshed)
                {
                    RefreshReport();
                }
            }));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                logo.Image?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
