/*
 * Gives the report DataSets' table adapters a SQLite back end. Each adapter names its table and
 * its embedded schema script, and turns the Jet connection string from the settings into a SQLite
 * file path. Every Fill or Update builds a fresh SqliteDataAdapter, which first creates a missing
 * database file from the script. It then selects from the table with an optional WHERE and lets
 * SqliteCommandBuilder derive the insert, update and delete commands.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace MC608.DataBase
{
    /// <summary>
    /// Base dei TableAdapter dei DataSet dei report. Il motore Jet/Access non c'è: i file indicati
    /// dalle stringhe di connessione (.mdb) sono database SQLite; un file che manca viene creato con
    /// lo schema SQL del suo database (risorsa DataBase\*.sql).
    /// </summary>
    public abstract class TableAdapterSqlite : Component
    {
        /// <summary>
        /// tabella is pasted into the SELECT text. schema picks the embedded .sql resource that
        /// creates the file.
        /// </summary>
        private readonly string tabella, schema;
        private SqliteConnection _connection;

        public bool ClearBeforeFill { get; set; }

        protected TableAdapterSqlite(string tabella, string schema, string connectionString)
        {
            this.tabella = tabella;
            this.schema = schema;
            ClearBeforeFill = true;
            // Adattatore reads the file back from Connection.ConnectionString. A Connection
            // assigned through the setter therefore decides which file is created and used.
            Connection = new SqliteConnection("Data Source=" + FileDaConnectionString(connectionString));
        }

        public SqliteConnection Connection
        {
            get { return _connection; }
            set { _connection = value; }
        }

        /// <summary>
        /// Il file della stringa di connessione Jet (Data Source=|DataDirectory|\DataBase\X.mdb)
        /// </summary>
        public static string FileDaConnectionString(string cs)
        {
            // Example: "Data Source=|DataDirectory|\DataBase\EFV_Report.mdb;Persist Security
            // Info=False" captures the text up to the semicolon. With base directory "/app/" this
            // becomes "/app/DataBase/EFV_Report.mdb" on Unix, while on Windows the backslashes
            // stay. Without a Data Source key, the whole string is taken as the path.
            Match m = Regex.Match(cs, @"Data Source=([^;]*)", RegexOptions.IgnoreCase);
            string file = m.Success ? m.Groups[1].Value : cs;
            return file.Replace("|DataDirectory|", AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/')).Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// Crea il file del database con lo schema, se manca
        /// </summary>
        public static void CreaSeManca(string file, string schema)
        {
            // An existing file is used as it is, so the script only ever runs on a newly created
            // file.
            if (File.Exists(file)) return;
            string cartella = Path.GetDirectoryName(Path.GetFullPath(file));
            if (!Directory.Exists(cartella)) Directory.CreateDirectory(cartella);
            string sql;
            // A missing resource makes GetManifestResourceStream return null, and the StreamReader
            // constructor then throws.
            using (Stream s = typeof(TableAdapterSqlite).Assembly.GetManifestResourceStream("MC608.DataBase." + schema + ".sql"))
            using (StreamReader r = new StreamReader(s)) sql = r.ReadToEnd();
            using (SqliteConnection c = new SqliteConnection("Data Source=" + file))
            {
                c.Open();
                using (SqliteCommand cmd = new SqliteCommand(sql, c)) cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The file check runs before every Fill and Update because each call builds a new adapter.
        /// The command builder needs a key column in the SELECT to produce the update and delete
        /// commands.
        /// </summary>
        private SqliteDataAdapter Adattatore(string where, params SqliteParameter[] parametri)
        {
            string file = new SqliteConnectionStringBuilder(Connection.ConnectionString).DataSource;
            CreaSeManca(file, schema);
            SqliteDataAdapter a = new SqliteDataAdapter("SELECT * FROM " + tabella + where, Connection);
            a.SelectCommand.Parameters.AddRange(parametri);
            SqliteCommandBuilder b = new SqliteCommandBuilder(a);
            a.InsertCommand = b.GetInsertCommand();
            a.UpdateCommand = b.GetUpdateCommand();
            a.DeleteCommand = b.GetDeleteCommand();
            return a;
        }

        protected int Riempi(DataTable tabella, string where, params SqliteParameter[] parametri)
        {
            // ClearBeforeFill is true from the constructor, so the table holds only this query's
            // rows. If it is set to false, the rows are added to those already there.
            if (ClearBeforeFill) tabella.Clear();
            using (SqliteDataAdapter a = Adattatore(where, parametri)) return a.Fill(tabella);
        }

        protected int Aggiorna(DataTable tabella)
        {
            // Sends the table's pending inserts, updates and deletes and returns the number of
            // rows changed.
            using (SqliteDataAdapter a = Adattatore("")) return a.Update(tabella);
        }

        protected int Aggiorna(params DataRow[] righe)
        {
            using (SqliteDataAdapter a = Adattatore("")) return a.Update(righe);
        }
    }
}

namespace MC608.DataBase.MC608_ReportDataSetTableAdapters
{
    public class ReportTaraturaTableAdapter : TableAdapterSqlite
    {
        public ReportTaraturaTableAdapter() : base("ReportTaratura", "MC608_Report", Properties.Settings.Default.MC608_ReportConnectionString) { }

        public int Fill(MC608_ReportDataSet.ReportTaraturaDataTable dataTable) { return Riempi(dataTable, ""); }

        public int FillBySNConv(MC608_ReportDataSet.ReportTaraturaDataTable dataTable, string SN_Converitore)
        {
            // Only the fixed WHERE text is concatenated; the serial number travels as a parameter.
            return Riempi(dataTable, " WHERE SN_Converitore = @sn", new SqliteParameter("@sn", SN_Converitore));
        }

        public int FillByImmagine(MC608_ReportDataSet.ReportTaraturaDataTable dataTable, bool Immagine)
        {
            return Riempi(dataTable, " WHERE Immagine = @immagine", new SqliteParameter("@immagine", Immagine));
        }

        public int Update(MC608_ReportDataSet.ReportTaraturaDataTable dataTable) { return Aggiorna(dataTable); }

        public int Update(DataRow dataRow) { return Aggiorna(dataRow); }
    }
}

namespace MC608.DataBase.EFV_ReportDataSetTableAdapters
{
    public class EFV_ReportTableAdapter : TableAdapterSqlite
    {
        public EFV_ReportTableAdapter() : base("EFV_Report", "EFV_Report", Properties.Settings.Default.EFV_ReportConnectionString) { }

        public int Fill(EFV_ReportDataSet.EFV_ReportDataTable dataTable) { return Riempi(dataTable, ""); }

        public int Update(EFV_ReportDataSet.EFV_ReportDataTable dataTable) { return Aggiorna(dataTable); }

        public int Update(DataRow dataRow) { return Aggiorna(dataRow); }
    }
}

namespace MC608.DataBase.EFVdatabaseDataSetTableAdapters
{
    public class TaraturaFromGarvavanTableAdapter : TableAdapterSqlite
    {
        /// <summary>
        /// Same connection string and schema script as SistemaTableAdapter, so both adapters open
        /// one database file.
        /// </summary>
        public TaraturaFromGarvavanTableAdapter() : base("TaraturaFromGarvavan", "EFVdatabase", Properties.Settings.Default.EFVdatabaseConnectionString) { }

        public int Fill(EFVdatabaseDataSet.TaraturaFromGarvavanDataTable dataTable) { return Riempi(dataTable, ""); }

        public int Update(EFVdatabaseDataSet.TaraturaFromGarvavanDataTable dataTable) { return Aggiorna(dataTable); }
    }

    public class SistemaTableAdapter : TableAdapterSqlite
    {
        public SistemaTableAdapter() : base("Sistema", "EFVdatabase", Properties.Settings.Default.EFVdatabaseConnectionString) { }

        public int Fill(EFVdatabaseDataSet.SistemaDataTable dataTable) { return Riempi(dataTable, ""); }

        /// <summary>
        /// Takes the whole DataSet but saves only its Sistema table.
        /// </summary>
        public int Update(EFVdatabaseDataSet dataSet) { return Aggiorna(dataSet.Sistema); }
    }
}
