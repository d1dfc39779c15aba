/*
 * Keeps the folder, file and drive-label names as public static fields, finds a drive by label,
 * and gives report table adapters SQLite connections. The static constructor runs before the first
 * use of any member and passes two database paths under the program's DataBase folder, each with a
 * schema name, to TableAdapterSqlite.CreaSeManca. RecuperaRootPenDrive returns the drive root and
 * also leaves it in RootPenDrive.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using MC608.DataBase;

namespace MC608
{
    /// <summary>
    /// Percorsi, nomi di file e pen drive condivisi dalle finestre, e le connessioni dei database dei report
    /// </summary>
    public static class Global
    {
        public static string FolderVerificator = Application.StartupPath + "\\VERIFICATOR";
        public static string PenDriveCollaudoName = "COLL_MC608";
        public static string PenDriveVerificatorName = "EFV_MC608";
        public static string RootPenDrive = String.Empty;
        public static string report_GarvavanServer_Path = Application.StartupPath + "\\DataBase\\MC608_Report.mdb";
        public static string ParametriCollaudo_File = "ParametriCollaudo.xml";
        public static string SerialiCollaudo_File = "SerialiCollaudo.xml";
        public static string ParametriFV_File = "ParametriVerificator.xml";
        public static string Report_name_FV_file = "EFV_Report.mdb";
        /// <summary>
        /// The leading backslash is stripped in the static constructor before Path.Combine, because
        /// on Windows Path.Combine returns a rooted second argument unchanged and would drop the
        /// DataBase folder.
        /// </summary>
        public static string Export_namem_db_file = "\\EFVdatabase.mdb";
        public static bool EFV_report_Disponibile = false;

        static Global()
        {
            // I modelli che il codice copia (DataBase\EFV_Report.mdb, DataBase\EFVdatabase.mdb) nascono dallo schema
            string modelli = Path.Combine(Application.StartupPath, "DataBase");
            TableAdapterSqlite.CreaSeManca(Path.Combine(modelli, Report_name_FV_file), "EFV_Report");
            TableAdapterSqlite.CreaSeManca(Path.Combine(modelli, Export_namem_db_file.TrimStart('\\')), "EFVdatabase");
        }

        /// <summary>
        /// Radice della pen drive con l'etichetta indicata (anche RootPenDrive), String.Empty se non c'è.
        /// Sotto Mono l'etichetta di un'unità è il suo punto di montaggio: vale anche l'ultima parte del percorso.
        /// </summary>
        public static string RecuperaRootPenDrive(string etichetta)
        {
            // Cleared first so that a search finding nothing returns and leaves String.Empty, not
            // the root from an earlier match.
            RootPenDrive = String.Empty;
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                // IsReady and VolumeLabel can throw for a drive that is removed or unreadable;
                // that IOException is swallowed and the scan goes on to the next drive.
                try
                {
                    // Matches the volume label, or the last path segment: a drive named
                    // /media/EFV_MC608/ trims to /media/EFV_MC608, and GetFileName gives
                    // EFV_MC608. The first match ends the loop.
                    if (drive.IsReady && (drive.VolumeLabel == etichetta || Path.GetFileName(drive.Name.TrimEnd('/', '\\')) == etichetta))
                    {
                        RootPenDrive = drive.RootDirectory.FullName.TrimEnd('/', '\\');
                        break;
                    }
                }
                catch (IOException) { }
            }
            return RootPenDrive;
        }

        private static SqliteConnection Connessione(string file)
        {
            // Backslashes become the platform separator, so Windows-style paths also work where it
            // is '/'. Every call builds a new, unopened connection, so no two adapters share one.
            return new SqliteConnection("Data Source=" + file.Replace('\\', Path.DirectorySeparatorChar));
        }

        public static void SetMC608ReportConnection(string file, ref DataBase.MC608_ReportDataSetTableAdapters.ReportTaraturaTableAdapter adapter)
        {
            adapter.Connection = Connessione(file);
        }

        public static void SetEFV_ReportConnection(string file, ref DataBase.EFV_ReportDataSetTableAdapters.EFV_ReportTableAdapter adapter)
        {
            adapter.Connection = Connessione(file);
        }

        public static void SetEFV_databaseConnection(string file, ref DataBase.EFVdatabaseDataSetTableAdapters.TaraturaFromGarvavanTableAdapter adapter)
        {
            adapter.Connection = Connessione(file);
        }

        public static void SetEFV_databaseConnection(string file, ref DataBase.EFVdatabaseDataSetTableAdapters.SistemaTableAdapter adapter)
        {
            adapter.Connection = Connessione(file);
        }
    }
}
