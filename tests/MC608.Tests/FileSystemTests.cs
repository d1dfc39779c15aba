/*
 * Checks FileSystemFunzioni on a random folder under the temp path. A nested folder is first
 * reported missing, then created with FullControl and reported present. A file copied into it with
 * overwrite set keeps its content, and the whole tree is removed at the end.
 */
using System.IO;
using System.Security.AccessControl;
using FileSystem;
using Xunit;

namespace MC608.Tests
{
    public class FileSystemTests
    {
        [Fact]
        public void CreaDirectoryECopiaFile()
        {
            string radice = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string cartella = Path.Combine(radice, "Verificator");
            Assert.False(FileSystemFunzioni.DirectoryEsistenzaVerificata(cartella));
            FileSystemFunzioni.DirectoryCrea(cartella, FileSystemRights.FullControl);
            Assert.True(FileSystemFunzioni.DirectoryEsistenzaVerificata(cartella));

            // The root exists here only because creating the nested folder also created its
            // parent; writing the source file relies on that.
            string origine = Path.Combine(radice, "modello.db");
            File.WriteAllText(origine, "dati");
            string copia = Path.Combine(cartella, "report.db");
            FileSystemFunzioni.FileCopia(origine, copia, true, FileSystemRights.FullControl);
            Assert.True(FileSystemFunzioni.FileEsistenzaVerificata(copia));
            Assert.Equal("dati", File.ReadAllText(copia));
            Directory.Delete(radice, true);
        }
    }
}
