/*
 * Checks a web server for newer versions of the desktop software and the device firmware, and
 * downloads them to a file the user picks. GetServerData must run first: it stores the local
 * software version and scans the server's semicolon-separated reply for version and date strings,
 * setting the two availability flags. CheckSoftwareUpdate and CheckFirmwareUpdate then turn those
 * strings into numbers and compare them with local values. The byte fields they fill also feed the
 * file names built by DownloadSoftware and DownloadFirmware. Both downloads run asynchronously,
 * report progress through SWDownloadPerc and SWDownloadMessage, and end with a message box.
 */
using System;
using System.Net;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace MC608
{
    public class WebUpdateService
    {
        /// <summary>
        /// Calls the Windows WinINet library to ask whether the machine has an Internet connection.
        /// IsInternetAvailable discards the returned flags and keeps only the bool.
        /// </summary>
        [DllImport("wininet.dll", CharSet = CharSet.Auto)]
        private static extern bool InternetGetConnectedState(out int description, int reservedValue);

        private static WebUpdateService _instance;

        public static WebUpdateService Instance
        {
            get
            {
                if (_instance == null) _instance = new WebUpdateService();
                return _instance;
            }
        }

        public static bool IsInternetAvailable()
        {
            int Description;
            return InternetGetConnectedState(out Description, 0);
        }

        /// <summary>
        /// Returned by the two Check methods. Unavaiabled means GetServerData set no flag for that
        /// item; Updated means the server value is not greater than the local one.
        /// </summary>
        public enum UpdateState
        {
            Updated = 0,
            NewVerisonAvaiable = 1,
            Unavaiabled = 2,
            Error = 3
        }

        /// <summary>
        /// Set by GetServerData when the server reply holds a firmware entry. CheckFirmwareUpdate
        /// later parses the version string.
        /// </summary>
        private bool _updateFWAvaiable;
        private string _fwServerVersion;
        private string _fwServerDate;

        public bool UpdateFWAvaiable
        {
            get { return _updateFWAvaiable; }
            set
            {
                if (value != _updateFWAvaiable)
                {
                    _updateFWAvaiable = value;
                }
            }
        }

        public string FWServerVersion
        {
            get { return _fwServerVersion; }
            set
            {
                if (value != _fwServerVersion)
                {
                    _fwServerVersion = value;
                }
            }
        }

        public string FWServerDate
        {
            get { return _fwServerDate; }
            set
            {
                if (value != _fwServerDate)
                {
                    _fwServerDate = value;
                }
            }
        }

        private bool _updateSWAvaiable;
        private string _swServerVersion;
        private string _swServerDate;

        public bool UpdateSWAvaiable
        {
            get { return _updateSWAvaiable; }
            set
            {
                if (value != _updateSWAvaiable)
                {
                    _updateSWAvaiable = value;
                }
            }
        }

        public string SWServerVersion
        {
            get { return _swServerVersion; }
            set
            {
                if (value != _swServerVersion)
                {
                    _swServerVersion = value;
                }
            }
        }

        public string SWServerDate
        {
            get { return _swServerDate; }
            set
            {
                if (value != _swServerDate)
                {
                    _swServerDate = value;
                }
            }
        }

        private string _swDownloadMessage;
        public string SWDownloadMessage
        {
            get { return _swDownloadMessage; }
            set
            {
                if (value != _swDownloadMessage)
                {
                    _swDownloadMessage = value;
                }
            }
        }

        /// <summary>
        /// Both progress handlers write here, so software and firmware downloads report into the
        /// same percentage and message.
        /// </summary>
        private double _swDownloadPerc;
        public double SWDownloadPerc
        {
            get { return _swDownloadPerc; }
            set
            {
                if (value != _swDownloadPerc)
                {
                    _swDownloadPerc = value;
                }
            }
        }

        public string[] LocalSWVersionInfo;
        public string[] ServerSWVersionInfo;
        public string[] ServerFWVersionInfo;

        public byte ServerSWVersion, ServerSWRevisionH, ServerSWRevisionL, LocalSWVersion, LocalSWRevisionH, LocalSWRevisionL;
        public int ServerSW, LocalSW, ServerFW, LocalFW;

        /// <summary>
        /// Filled by CheckFirmwareUpdate from the three dot-separated parts of FWServerVersion.
        /// DownloadFirmware reuses them for the suggested file name.
        /// </summary>
        public byte ServerHWVersion, ServerFWVersion, ServerFWRevision;

        /// <summary>
        /// Returns false when there is no connection or when anything in the try block throws;
        /// otherwise it returns true. A true result does not mean an entry was found, so check
        /// UpdateSWAvaiable and UpdateFWAvaiable. Each token containing SOFTWARE_MC608 or
        /// FIRMWARE_MC608 takes the next two tokens as version and date. For example,
        /// 'SOFTWARE_MC608;3.2;d;' sets SWServerVersion to '3.2' and SWServerDate to 'd'.
        /// </summary>
        public bool GetServerData(string localSWVer)
        {
            // Clearing both flags first means a failed or partial lookup leaves them false rather
            // than keeping results from an earlier call.
            UpdateSWAvaiable = false;
            UpdateFWAvaiable = false;

            // This runs before the try block, so a null localSWVer throws to the caller.
            // CheckSoftwareUpdate later needs at least two numeric parts here.
            LocalSWVersionInfo = localSWVer.Split('.');

            if (IsInternetAvailable())
            {
                System.Net.WebClient client = new WebClient();

                try
                {
                    // DownloadString blocks until the whole reply arrives. A network error throws
                    // and becomes a false result in the catch below.
                    string CompleteVer = client.DownloadString("http://updates.example/software_firmware_info/get_sw_fw_ver.php");

                    client.DownloadStringCompleted += new DownloadStringCompletedEventHandler(Client_DownloadStringCompleted);

                    string[] TotalVer = CompleteVer.Split(';');

                    // If an entry appears more than once, the last occurrence wins because each
                    // later match overwrites the strings.
                    for (int i = 0; i < TotalVer.Length; i++)
                    {
                        if (TotalVer[i].Contains("SOFTWARE_MC608"))
                        {
                            SWServerVersion = TotalVer[i + 1];
                            SWServerDate = TotalVer[i + 2];
                            UpdateSWAvaiable = true;
                        }

                        if (TotalVer[i].Contains("FIRMWARE_MC608"))
                        {
                            FWServerVersion = TotalVer[i + 1];
                            FWServerDate = TotalVer[i + 2];
                            UpdateFWAvaiable = true;
                        }
                    }

                    return true;

                }
                catch
                {
                    return false;
                }
            }

            return false;
        }

        private void Client_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            // Detach client event handler.
            WebClient c = sender as WebClient;
            c.DownloadStringCompleted -= new DownloadStringCompletedEventHandler(Client_DownloadStringCompleted);
        }

        /// <summary>
        /// One dialog serves both download methods, so each sets its own filter and file name
        /// before showing it.
        /// </summary>
        SaveFileDialog saveFileDialog = new SaveFileDialog();

        /// <summary>
        /// Compares major * 10 + minor for the server and local versions. For example, server '3.2'
        /// gives 32 and local '3.1' gives 31, so NewVerisonAvaiable is returned. Convert.ToByte
        /// throws for a part that is not a number from 0 to 255, and nothing here catches it.
        /// </summary>
        public UpdateState CheckSoftwareUpdate()
        {
            if (UpdateSWAvaiable)
            {
                ServerSWVersionInfo = SWServerVersion.Split('.');

                ServerSWVersion = Convert.ToByte(ServerSWVersionInfo[0]);
                ServerSWRevisionH = Convert.ToByte(ServerSWVersionInfo[1]);

                LocalSWVersion = Convert.ToByte(LocalSWVersionInfo[0]);
                LocalSWRevisionH = Convert.ToByte(LocalSWVersionInfo[1]);

                ServerSW = ServerSWVersion * 10 + ServerSWRevisionH;
                LocalSW = LocalSWVersion * 10 + LocalSWRevisionH;

                if (ServerSW > LocalSW)
                {
                    return UpdateState.NewVerisonAvaiable;
                }
                else
                {
                    return UpdateState.Updated;
                }
            }

            return UpdateState.Unavaiabled;
        }

        string SW_FileName;

        public void DownloadSoftware()
        {
            System.Net.WebClient client = new System.Net.WebClient();

            // The name uses the bytes set by CheckSoftwareUpdate, so that method must run first.
            // For example, 3 and 2 give a name ending in 32_Setup.zip. The download address is
            // fixed and does not depend on the version.
            SW_FileName = "SOLREZO-Link_" + ServerSWVersion.ToString() + ServerSWRevisionH.ToString() + "_Setup.zip";
            
            Uri fileAddress = new Uri("http://updates.example/software_firmware_info/software_mc_608_upgrade.zip");

            saveFileDialog.Filter = "ZIP files (*.zip)|*.zip";
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.FileName = SW_FileName;

            // The handlers are attached to a fresh client on each call. DownloadFileAsync returns
            // at once and writes the chosen file in the background.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(SoftwareDownloadProgressChanged);
                client.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(SoftwareDownloadFileCompleted);

                client.DownloadFileAsync(fileAddress, saveFileDialog.FileName);
            }
        }

        private void SoftwareDownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message + "\n" + (e.Error.InnerException != null ? e.Error.InnerException.Message : string.Empty));
            }
            else
            {
                MessageBox.Show("Please Unzip and run Setup", "Download Completed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// ProgressPercentage is an int, so SWDownloadPerc only ever holds whole numbers even
        /// though it is a double.
        /// </summary>
        private void SoftwareDownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            SWDownloadPerc = e.ProgressPercentage;
            SWDownloadMessage = "Downloading... " + e.ProgressPercentage.ToString() + "%";
        }

        /// <summary>
        /// Compares version * 100 + revision and ignores the first part, which is stored as
        /// ServerHWVersion. For example, server '2.5.3' gives 503, and a local version 5 with
        /// revision 1 gives 501, so a newer version is reported. A local value of 0 or less returns
        /// Updated, so nothing is offered while FlowMeter.Release_FW holds zeros.
        /// </summary>
        public UpdateState CheckFirmwareUpdate()
        {
            if (UpdateFWAvaiable)
            {
                ServerFWVersionInfo = FWServerVersion.Split('.');

                ServerHWVersion = Convert.ToByte(ServerFWVersionInfo[0]);
                ServerFWVersion = Convert.ToByte(ServerFWVersionInfo[1]);
                ServerFWRevision = Convert.ToByte(ServerFWVersionInfo[2]);

                ServerFW = ServerFWVersion * 100 + ServerFWRevision;
                LocalFW = (FlowMeter.Release_FW.Versione * 100 + FlowMeter.Release_FW.Revisione);

                if (ServerFW > LocalFW && LocalFW > 0)
                {
                    return UpdateState.NewVerisonAvaiable;
                }
                else
                {
                    return UpdateState.Updated;
                }
            }

            return UpdateState.Unavaiabled;
        }

        string FW_FileName;

        public void DownloadFirmware()
        {
            System.Net.WebClient client = new System.Net.WebClient();

            // The name joins the three server parts set by CheckFirmwareUpdate: 2, 5 and 3 give
            // MC608.2.5.3.enc. The downloaded bytes are saved under whatever name the user
            // confirms.
            FW_FileName = "MC608." + ServerHWVersion.ToString() + "." + ServerFWVersion.ToString() + "." + ServerFWRevision.ToString() + ".enc";

            Uri fileAddress = new Uri("http://updates.example/software_firmware_info/firmware_mc_608_upgrade.hex");

            saveFileDialog.Filter = "enc files (*.enc)|*.enc";
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.FileName = FW_FileName;

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(FirmwareDownloadProgressChanged);
                client.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(FirmwareDownloadFileCompleted);

                client.DownloadFileAsync(fileAddress, saveFileDialog.FileName);
            }
        }

        private void FirmwareDownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message + "\n" + (e.Error.InnerException != null ? e.Error.InnerException.Message : string.Empty));
            }
            else
            {
                MessageBox.Show("Go to 'Tool->Firmware update' and load the Enc file\r\n(RS485 Connection Only)", "Download Completed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void FirmwareDownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // The firmware handler writes into the same SW-named properties as the software
            // download, so readers of those properties see firmware progress there too.
            SWDownloadPerc = e.ProgressPercentage;
            SWDownloadMessage = "Downloading... " + e.ProgressPercentage.ToString() + "%";
        }
    }
}
