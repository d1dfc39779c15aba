/*
 * Exercises report storage and the two CSV exports. ReportTaratura rows go through a fresh
 * TableAdapter into a temporary file, then are read back with the full and the filtered fills, and
 * finally one row is updated. The CSV tests write a small grid and a small DataTable to temp files
 * and compare the whole text line by line with the expected layout.
 */
using System;
using System.IO;
using MC608.DataBase;
using MC608.DataBase.MC608_ReportDataSetTableAdapters;
using Xunit;

namespace MC608.Tests
{
    /// <summary>I DataSet dei report e i loro TableAdapter su SQLite.</summary>
    public class DataBaseTests
    {
        /// <summary>
        /// A new adapter is built for each call, so every Update and Fill below reaches the same
        /// file through Global.SetMC608ReportConnection; the adapter is passed by ref, so that
        /// method may hand back a different one.
        /// </summary>
        private static ReportTaraturaTableAdapter Adattatore(string file)
        {
            ReportTaraturaTableAdapter a = new ReportTaraturaTableAdapter();
            Global.SetMC608ReportConnection(file, ref a);
            return a;
        }

        /// <summary>
        /// Every row gets the same KA_main, DN and date, so rows differ only in serial and
        /// Immagine; the FillByImmagine count below depends on how many are added with Immagine
        /// true.
        /// </summary>
        private static void Aggiungi(MC608_ReportDataSet ds, string sn, bool immagine)
        {
            MC608_ReportDataSet.ReportTaraturaRow r = ds.ReportTaratura.NewReportTaraturaRow();
            r.SN_Converitore = sn; r.Immagine = immagine; r.KA_main = 1.25f; r.DN = 50; r.Data_Calibrazione = new DateTime(2026, 12, 1);
            ds.ReportTaratura.AddReportTaraturaRow(r);
        }

        [Fact]
        public void ReportSalvatiERiletti()
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".mdb");   // manca: nasce dallo schema
            MC608_ReportDataSet ds = new MC608_ReportDataSet();
            Aggiungi(ds, "000101", false);
            Aggiungi(ds, "000102", true);
            Aggiungi(ds, "000103", true);
            // All three rows are new in the DataSet, so Update inserts them and returns 3.
            Assert.Equal(3, Adattatore(file).Update(ds.ReportTaratura));

            MC608_ReportDataSet letto = new MC608_ReportDataSet();
            Assert.Equal(3, Adattatore(file).Fill(letto.ReportTaratura));
            // These reads check that the float, the short and the date come back unchanged after
            // the round trip through the file.
            Assert.Equal(1.25f, letto.ReportTaratura[0].KA_main);
            Assert.Equal((short)50, letto.ReportTaratura[0].DN);
            Assert.Equal(new DateTime(2026, 12, 1), letto.ReportTaratura[0].Data_Calibrazione);

            // Only the serial 000102 matches, so the filtered fill returns 1 and row 0 is then
            // expected to hold that serial.
            Assert.Equal(1, Adattatore(file).FillBySNConv(letto.ReportTaratura, "000102"));
            Assert.Equal("000102", letto.ReportTaratura[0].SN_Converitore);
            // Rows 000102 and 000103 were added with Immagine true, hence 2.
            Assert.Equal(2, Adattatore(file).FillByImmagine(letto.ReportTaratura, true));

            // una riga modificata torna aggiornata
            letto.ReportTaratura[0].Note_Immagine = "verificato";
            // Only the row with the changed note is modified, so Update writes just that one.
            Assert.Equal(1, Adattatore(file).Update(letto.ReportTaratura[0]));
            // Re-reading by the same serial shows that the note reached the file and was not only
            // held in memory.
            Adattatore(file).FillBySNConv(letto.ReportTaratura, letto.ReportTaratura[0].SN_Converitore);
            Assert.Equal("verificato", letto.ReportTaratura[0].Note_Immagine);
            File.Delete(file);
        }
    }
}

namespace MC608.Tests
{
    public class EsportazioneCsvTests
    {
        [Fact]
        public void LayoutDelCsv()
        {
            // With AllowUserToAddRows off, the grid has no blank new-row line that would be
            // exported as an extra data row.
            System.Windows.Forms.DataGridView griglia = new System.Windows.Forms.DataGridView { AllowUserToAddRows = false };
            griglia.Columns.Add("SN", "SN Converitore");
            griglia.Columns.Add("BDL", "BDL");
            griglia.Rows.Add("000102", "BDL1001");
            griglia.Rows.Add("000203", "BDL1002");
            string file = System.IO.Path.GetTempFileName();
            new ReportLinea().CreateCSVFile("SW;Esportazione\n", griglia, file, ';');
            string[] righe = System.IO.File.ReadAllLines(file);
            // The header text ends its own line through its \n; after it come the column header
            // texts and then each row, with every cell followed by the separator, so each line
            // ends in ';'.
            Assert.Equal(new[] { "SW;Esportazione", "SN Converitore;BDL;", "000102;BDL1001;", "000203;BDL1002;" }, righe);
            System.IO.File.Delete(file);
        }

        [Fact]
        public void LayoutDelCsvDelDatalog()
        {
            // main.bt_SalvaLog: intestazione, nomi delle colonne e righe, senza separatore finale; DBNull resta vuoto
            System.Data.DataTable log = new System.Data.DataTable();
            log.Columns.Add("Row"); log.Columns.Add("Flow m3/h"); log.Columns.Add("Error");
            log.Rows.Add("0", "35", "--");
            log.Rows.Add("1", null, "E1");
            string file = System.IO.Path.GetTempFileName();
            // GetUninitializedObject skips main's constructor, so no form or controls are built
            // before CreateCSVFile is called.
            main finestra = (main)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(main));   // il metodo non usa i controlli
            finestra.CreateCSVFile("DataLogger\tMC608\n", log, file, '\t');
            // Row 1's null cell is expected as an empty field between two tabs.
            Assert.Equal(new[] { "DataLogger\tMC608", "Row\tFlow m3/h\tError", "0\t35\t--", "1\t\tE1" }, System.IO.File.ReadAllLines(file));
            System.IO.File.Delete(file);
        }
    }
}
