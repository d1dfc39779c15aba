/*
 * Static helpers that check for, create, copy, read and write files and directories. The creating
 * and copying helpers, and the two public access-rule wrappers, pass their path to one of the two
 * private helpers at the end. Those helpers add an Allow rule with the given rights for the world
 * account to the item's access list. The rule is always applied after the item exists on disk,
 * because reading an access list needs an existing path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace FileSystem {
    public static class FileSystemFunzioni {

        #region FUNZIONI DI VERIFICA

        public static bool DirectoryEsistenzaVerificata(string FullPathName) {
            DirectoryInfo _Oggetto = new DirectoryInfo(FullPathName);
            return _Oggetto.Exists;
        }

        #endregion

        #region FUNZIONI DIRECTORY 2

        /// <summary>
        /// Adds a rule to an existing directory. The directory's current rules stay in place, since
        /// the private helper reads the list and adds to it.
        /// </summary>
        public static void DirectoryRegolaAccessoApplica(string FullPathName, FileSystemRights Rights) {
            _DirectoryRegolaAccessoApplica(FullPathName, Rights);
        }

        public static void FileRegolaAccessoApplica(string FullPathFileName, FileSystemRights Rights) {
            _FileRegolaAccessoApplica(FullPathFileName, Rights);
        }
        #endregion

        #region FUNZIONI DIRECTORY 1

        /// <summary>
        /// DirectoryInfo.Create also makes any missing parent directories. The rule is added only
        /// to the last directory in the path.
        /// </summary>
        public static void DirectoryCrea(string FullPathName, FileSystemRights Rights) {
            DirectoryInfo _Oggetto = new DirectoryInfo(FullPathName);
            _Oggetto.Create();
            // SetSecurity o SetAccessControl vanno applicate DOPO avere creato la directory
            _DirectoryRegolaAccessoApplica(FullPathName, Rights);
        }

        #endregion

        #region FUNZIONI FILE 3

        public static bool FileEsistenzaVerificata(string FilePathName) {
            FileInfo _Oggetto = new FileInfo(FilePathName);
            return _Oggetto.Exists;
        }

        public static DateTime FileIstanteDiCreazione(string FilePathName) {
            FileInfo _Oggetto = new FileInfo(FilePathName);
            return _Oggetto.CreationTime;
        }

        /// <summary>
        /// The empty using block closes the new or truncated file before its access list is
        /// rewritten.
        /// </summary>
        public static void FileTestoCrea(string FilePathName, FileSystemRights Rights) {
            using (StreamWriter _StreamWriter = File.CreateText(FilePathName)) {
            }
            _FileRegolaAccessoApplica(FilePathName, Rights);
        }

        /// <summary>
        /// The caller owns the returned reader and must dispose it to release the file.
        /// </summary>
        public static StreamReader FileTestoApri(string FilePathName) {
            StreamReader _Ritorno = File.OpenText(FilePathName);
            return _Ritorno;
        }

        #endregion

        #region FUNZIONI COPIE 1

        /// <summary>
        /// With Sovrascrivi false, CopyTo throws if the destination exists, and no rule is applied.
        /// The rule goes on the copy only; the source file keeps its access list.
        /// </summary>
        public static void FileCopia(string PartenzaPathName, string DestinazionePathName, bool Sovrascrivi, FileSystemRights Rights) {
            FileInfo _Oggetto = new FileInfo(PartenzaPathName);
            _Oggetto.CopyTo(DestinazionePathName, Sovrascrivi);
            _FileRegolaAccessoApplica(DestinazionePathName, Rights);
        }

        #endregion

        #region FUNZIONI FILE DI TESTO 4

        /// <summary>
        /// File.Create truncates an existing file to zero length, so this both creates and empties
        /// a file.
        /// </summary>
        public static void FileTestoVuota(string FilePathName, FileSystemRights Rights) {
            using (File.Create(FilePathName)) { }
            _FileRegolaAccessoApplica(FilePathName, Rights);
        }

        /// <summary>
        /// The file is truncated and given its rule before the text is appended, so afterwards
        /// Testo is the whole content.
        /// </summary>
        public static void FileTestoScrivi(string FilePathName, string Testo, FileSystemRights Rights) {
            FileTestoVuota(FilePathName, Rights);
            FileTestoInCodaScrivi(FilePathName, Testo);
        }

        /// <summary>
        /// AppendAllText creates a missing file, but no access rule is applied to a file created
        /// this way.
        /// </summary>
        public static void FileTestoInCodaScrivi(string FilePathName, string Testo) {
            File.AppendAllText(FilePathName, Testo);
        }

        /// <summary>
        /// Reads the whole file into memory in one call, so it suits small files.
        /// </summary>
        public static string FileTestoLeggi(string FilePathName) {
            string _Ritorno = string.Empty;
            using (StreamReader _StreamWriter = File.OpenText(FilePathName)) {
                _Ritorno = _StreamWriter.ReadToEnd();
            }
            return _Ritorno;
        }

        #endregion


        #region FUNZIONI PRIVATE
        /// <summary>
        /// Reads the directory's access list and builds an Allow rule for the account translated
        /// from the world SID. It adds the rule and writes the list back. On platforms without
        /// Windows ACLs it returns without changing anything.
        /// </summary>
        private static void _DirectoryRegolaAccessoApplica(string FullPathName, FileSystemRights Rights) {
            DirectoryInfo _Oggetto = new DirectoryInfo(FullPathName);
            DirectorySecurity _Security;
            // Sotto Mono (Linux) le ACL di Windows non esistono: restano i permessi del file system
            try { _Security = _Oggetto.GetAccessControl(); } catch (PlatformNotSupportedException) { return; }
            // The world SID does not belong to a domain, so no domain SID is passed.
            SecurityIdentifier _SecurityId = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
            NTAccount _NTAccount = (NTAccount)_SecurityId.Translate(typeof(NTAccount));
            FileSystemAccessRule _Rule = new FileSystemAccessRule(_NTAccount, Rights, AccessControlType.Allow);
            _Security.AddAccessRule(_Rule);
            _Oggetto.SetAccessControl(_Security);
        }


        /// <summary>
        /// Does the same for a file, using FileSecurity instead of DirectorySecurity.
        /// </summary>
        private static void _FileRegolaAccessoApplica(string FullPathFileName, FileSystemRights Rights) {
            FileInfo _Oggetto = new FileInfo(FullPathFileName);
            FileSecurity _Security;
            try { _Security = _Oggetto.GetAccessControl(); } catch (PlatformNotSupportedException) { return; }
            SecurityIdentifier _SecurityId = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
            NTAccount _NTAccount = (NTAccount)_SecurityId.Translate(typeof(NTAccount));
            FileSystemAccessRule _Rule = new FileSystemAccessRule(_NTAccount, Rights, AccessControlType.Allow);
            _Security.AddAccessRule(_Rule);
            _Oggetto.SetAccessControl(_Security);
        }
        #endregion
    }
}
