/*
 * Builds, once in the constructor, a plain-text report from every column of a report row and uses
 * that same text both on screen and on paper. Each column gives its name, with underscores turned
 * into spaces and padded to 26 characters, followed by its value, or nothing when the value is
 * null. The print button opens a preview of the PrintDocument, whose PrintPage handler draws the
 * whole text inside the margins.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using MC608.DataBase;

namespace MC608.VERIFICATOR
{
    /// <summary>
    /// Vista stampabile di un report di verifica: tutte le colonne della riga, con anteprima e stampa
    /// </summary>
    public class ReportVerificatorcs : Form
    {
        private readonly string testo;
        private readonly PrintDocument documento = new PrintDocument();

        public ReportVerificatorcs(EFV_ReportDataSet.EFV_ReportRow riga)
        {
            StringBuilder sb = new StringBuilder("REPORT VERIFICA MC608\n\n");
            foreach (DataColumn c in riga.Table.Columns)
                sb.AppendFormat("{0,-26}{1}\n", c.ColumnName.Replace('_', ' '), riga.IsNull(c) ? "" : Convert.ToString(riga[c]));
            testo = sb.ToString();
            // The text is built with "\n". The multiline TextBox needs Environment.NewLine to
            // break lines, while DrawString takes "\n" as it is.
            TextBox vista = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9F), Text = testo.Replace("\n", Environment.NewLine) };
            Button bt_Stampa = new Button { Text = "STAMPA", Dock = DockStyle.Bottom, Height = 34 };
            bt_Stampa.Click += (s, e) => { using (PrintPreviewDialog d = new PrintPreviewDialog { Document = documento }) d.ShowDialog(); };
            documento.DocumentName = "Report " + (riga.IsSN_ConveritoreNull() ? "" : riga.SN_Converitore);
            documento.PrintPage += (s, e) =>
            {
                // HasMorePages is never set, so printing makes a single page.
                using (Font f = new Font(FontFamily.GenericMonospace, 9F)) e.Graphics.DrawString(testo, f, Brushes.Black, e.MarginBounds);
            };
            // The Fill view is added before the Bottom button so that the button is docked first
            // and the view takes the remaining space.
            Controls.Add(vista);
            Controls.Add(bt_Stampa);
            ClientSize = new Size(560, 640);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Report verificatore";
        }
    }
}
