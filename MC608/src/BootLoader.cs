using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;

namespace MC608
{
    static class BootLoader
    {
        static private DialogResult dr = DialogResult.None;
        static private EncDec Crypt = new EncDec();
        /// <summary>
        /// One temp file for the whole session; Avvia deletes it in its finally block, so a later
        /// decrypt recreates it.
        /// </summary>
        static private string file_enc = System.IO.Path.GetTempFileName();

        /// <summary>
        /// Full path of the loader, started directly (not through the shell), so it needs no quotes
        /// even when the folder contains spaces; Mono finds neither a quoted name nor a shell.
        /// </summary>
        static private string File_BootEXE = Path.Combine(Path.GetFullPath(Application.StartupPath), Impostazioni.bootloader_exe);

        static public bool Avvia(string file_name, string COM, string messaggio, bool check_file_name )
        {
            
            string estensione = Path.GetExtension(file_name);
            string input_file = Path.GetFileNameWithoutExtension(file_name);

            string porta_seriale = " -i " + COM + " ";

            string file_su_flash ="";
            
            
            string[] words;
            char delimiter = '.';

            // Expected name is MC608.<hw>.<fw version>.<fw revision>.C, with the extension already
            // stripped. A name with fewer dot parts is rejected below when checking is enabled.
            words = input_file.Split(delimiter);
            

           

        // Controllo se il nome file e il valore della release puo essere caricato MC608.1.4.0.C
            if (check_file_name == true)
            {
                if (words[0] != "MC608" )
                {
                    MessageBox.Show("Firmware error not for MC608", "BOOTLOADER",MessageBoxButtons.OK ,MessageBoxIcon.Information);
                    return false;
                }
                byte b_hw, b_ver, b_rev;
                if (words.Length < 4 || !byte.TryParse(words[1], out b_hw) || !byte.TryParse(words[2], out b_ver) || !byte.TryParse(words[3], out b_rev))
                {
                    MessageBox.Show("Firmware file name error", "BOOTLOADER", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (b_hw != FlowMeter.Release_HW.Versione)
                {
                    MessageBox.Show("Release HW error", "BOOTLOADER", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                // Older firmware is refused. The same version is allowed only when the revision is
                // equal or higher, e.g. 1.4.0 over 1.4.2 is rejected, but 1.4.3 is accepted.
                if (b_ver < FlowMeter.Release_FW.Versione )
                {
                    MessageBox.Show("Downgrade not permitted, Version error", "BOOTLOADER", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                if ((b_ver == FlowMeter.Release_FW.Versione) && (b_rev < FlowMeter.Release_FW.Revisione) )  
                {
                    MessageBox.Show("Downgrade not permitted, Revision error", "BOOTLOADER", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
           }   
                  
            // The port is released before decrypting so the device line is free. It is reopened
            // inside the try to send the reset.
            if (MODBUS.COM_modbus.sp.IsOpen == true)  MODBUS.COM_modbus.Close();
            
             // Controlo tipo di file criptato o no
            if (estensione == ".enc")
            {
                // Only .enc files are decrypted into the temp file; any other extension is flashed
                // as given.
                Crypt.Decrypt(file_name, file_enc, "FIRMWARE_KEY_PLACEHOLDER");
                System.Threading.Thread.Sleep(100);
                file_su_flash = file_enc;
            }
            else
                file_su_flash = file_name;

            Process Proc_BootLoader;
            int sec_wait = 50;
            int i=0;
                        
            try
            {

                if (MODBUS.COM_modbus.sp.IsOpen == false)  MODBUS.Open(COM, FlowMeter.BaudRate_seriale);
 
                // From firmware version 3 the device can be sent into boot mode by a reset
                // command. Older ones need the user to act, so the message is shown instead.
                if(FlowMeter.Release_FW.Versione >=3)
                {
                    // Resetto MC608 prima di fare il bootloader viene messo il FLAG si entra in boot
                    if (MODBUS.CMD_MC608_RESET(1) == false)
                    {
                        MessageBox.Show(messaggio, "BOOTLOADER", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show(messaggio, "BOOTLOADER", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // The external loader needs exclusive use of the COM port, so it must be closed
                // before the process starts.
                if (MODBUS.COM_modbus.sp.IsOpen == true) MODBUS.COM_modbus.Close();
                // Carico il firmare con autostart no uart rest
                Proc_BootLoader = Process.Start(new ProcessStartInfo(File_BootEXE, porta_seriale + "\"" + file_su_flash + "\"") { UseShellExecute = false });
                                            
                do
                {

                    // Waits up to sec_wait seconds, polling once per second. An early exit counts
                    // as success only when the loader's exit code is zero.
                    for (i = 0; i < sec_wait; i++)
                    {
                        if (Proc_BootLoader.HasExited == false)
                        {
                            System.Threading.Thread.Sleep(1000);
                        }
                        else
                        {
                                return Proc_BootLoader.ExitCode == 0;
                        }
                    }

                    // Only reached when the loop timed out, so this break never fires; a hung
                    // loader is killed and the user may retry.
                    if (i < sec_wait) break;

                    Proc_BootLoader.Kill();

                    // Retry starts a new loader and waits on it again.
                    dr = MessageBox.Show("Errore caricamento programma", "Aggiornamento FW", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                    if (dr == DialogResult.Retry) Proc_BootLoader = Process.Start(new ProcessStartInfo(File_BootEXE, porta_seriale + "\"" + file_su_flash + "\"") { UseShellExecute = false });

                } while (dr == DialogResult.Retry);

                return false;

            }

            catch (Exception ex)
            {
                LogEventi.DEBUG_show(ex.ToString());
                LogEventi.LogEventFile(ex.ToString());
                return false;
            }
            finally
            {
                // Elimino se esiste file dopo caricamento firmware
                if (File.Exists(file_enc))  File.Delete(file_enc);
         
            }
            

        }
    }
}
