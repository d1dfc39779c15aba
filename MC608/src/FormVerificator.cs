/*
 * Drives the verifier window of a flow-meter test bench. When the window is first shown, it looks
 * for a test-sensor board on the serial ports, loads settings and parameters, and reads factory
 * calibration data and earlier verification reports from two databases. It then picks the form
 * mode that decides which controls are live. A sensor test runs in three steps: StartTestSensor
 * sends a start frame and arms timer_CheckStatus, each timer tick pings the board until its status
 * byte says the test is over, and RisultatoDryTest then reads the measured resistances and grades
 * them against limits. ModoForm is shared state, and ModulaForm, the grading and the startup
 * messages all branch on it. A separate MODBUS link reaches the MC608, whose polling flag and read
 * timeout ComandoMC608 changes for one command and then restores.
 */
using System;
using System.IO;
using System.Data;
using System.Xml.Serialization;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using System.Security.AccessControl;

namespace MC608
{
    public partial class FormVerificator:Form
    {
        /// <summary>
        /// Runs the whole startup sequence in order, with the form disabled and the message form
        /// showing progress. Each load step reports its own failure on the message form and startup
        /// continues, so a missing database or sensor board leaves the form running in a reduced
        /// mode instead of stopping it.
        /// </summary>
        private void FormVerificator_Shown(object sender, EventArgs e)
        {
            // Both values are passed to Pausa: the short one between steps and the long one after
            // messages the operator should read.
            int tempoPausaAttesa = 250;
            int tempoPausaLunga = 800;
            // Refresh paints the form before it is disabled and before the slow steps begin, so
            // the window is drawn while the later steps block.
            this.Refresh();
            this.Enabled = false;
            // Cancel is hidden for the whole startup and only shown again at the end of this
            // method.
            frm_Messaggi.Show();
            frm_Messaggi.TITLE = "LOAD PARAMETER";
            frm_Messaggi.bt_Cancel.Visible = false;

            // The mode stays Indefinito until DeterminaModalitàForm runs near the end, so every
            // step before that works without a mode.
            ModoForm = StatoForm.Indefinito;
            // This is the template folder under the program folder; a fresh report database is
            // copied from here when none exists in the verifier folder.
            string pathDB = System.Windows.Forms.Application.StartupPath + "\\DataBase\\";

            // Prova connessione con SN Verificator
            if (ScansioneCOM_TestSensore()) frm_Messaggi.Notifica = "HW Test Sensor OK";
            else frm_Messaggi.Notifica = "Internal HardWare Sensor Test not found";

            // Verifica presenza cartella altrimenti la crea
            if (!FileSystem.FileSystemFunzioni.DirectoryEsistenzaVerificata(Global.FolderVerificator))
                FileSystem.FileSystemFunzioni.DirectoryCrea(Global.FolderVerificator, FileSystemRights.FullControl);

            // ===============================================================
            //
            // Verifica presenza impostazioni generali
            //
            frm_Messaggi.Notifica = "Load Config VERIFICATOR ...";
            // On a configuration load failure the message form is hidden but loading continues.
            if (!usB4702_1.CaricaImpostazioniDaFile())
            {
                // This only warns and hides the message form; the steps below still run, and later
                // Notifica updates go to the hidden form.
                frm_Messaggi.Notifica = "Load configuration error, process is not allowed";
                Pausa(tempoPausaLunga);
                frm_Messaggi.Hide();
            }

            // Carica impostazioniParametri
            if (!System.IO.File.Exists(Global.FolderVerificator + "\\" + Global.ParametriFV_File))
            {
                // SalvaParametriXML is called on the current Parametri object, which writes its
                // present values out as the parameters file.
                frm_Messaggi.Notifica = "Parameters not found, load default Value";
                SalvaParametriXML();
            }
            else
            {
                frm_Messaggi.Notifica = "Load Parameters...";
                // The file is deserialized into a new ParametriVerificator that replaces
                // Parametri, using the type of the current object for the serializer.
                TextReader reader = new StreamReader(Global.FolderVerificator + "\\" + Global.ParametriFV_File);
                XmlSerializer serializer = new XmlSerializer(Parametri.GetType());
                Parametri = (ParametriVerificator)serializer.Deserialize(reader);
            }
            // The serial number shown comes from whichever Parametri was kept above, loaded from
            // the file or the default.
            lb_SN_Verificator.Text = Parametri.SN_Verificator;

            frm_Messaggi.Notifica = "Connecting VERIFICATOR ...";
            // Differential input mode is set on the acquisition board only when the connection
            // succeeds.
            if (ConnettiVERIFICATOR()){
                usB4702_1.Set_Differential();
            }

            // Controlla che il file sia presente altrimenti il db non è presente
            if (!System.IO.File.Exists(Global.report_GarvavanServer_Path)) RowTaratureInLineaGarvavan = null;
            else
            {
                // DBGarvavanPresente is set as soon as the file exists, before the connection is
                // tried, so it stays true even when the catch below runs.
                try
                {
                    DBGarvavanPresente = true;
                    // Connessione con database
                    Global.SetMC608ReportConnection(Global.report_GarvavanServer_Path, ref this.reportTaraturaTableAdapter1);
                    // The dataset holds only the rows whose converter serial number matches the
                    // connected flow meter.
                    reportTaraturaTableAdapter1.FillBySNConv(this.mC608_ReportDataSet1.ReportTaratura, FlowMeter.Convertitore.SN_Converitore.ToString()); // Popola dataset per il serial #

                    // Cerca righe
                    // Aggiunge la riga, solo se ci sono righe
                    if (mC608_ReportDataSet1.ReportTaratura.Select().Length != 0)
                    {
                        // The row taken is the last one that Select() returns in table order. For
                        // example, with three matching rows, index 2 is used.
                        RowTaratureInLineaGarvavan = (MC608.DataBase.MC608_ReportDataSet.ReportTaraturaRow)mC608_ReportDataSet1.ReportTaratura.Select()[mC608_ReportDataSet1.ReportTaratura.Select().Length - 1];
                        // Typed dataset row properties throw when the column holds DBNull, so each
                        // optional field is read on its own and shown as "--" when empty.
                        try { tB_tempAmb.Text = RowTaratureInLineaGarvavan.Temp_Ambiente.ToString(); }
                        catch (Exception) { tB_tempAmb.Text = "--"; }

                        try { tB_ImpedCoil.Text = RowTaratureInLineaGarvavan.Imp_Coil.ToString(); }
                        catch (Exception) { tB_ImpedCoil.Text = "--"; }
                        try { tB_Operatore.Text = RowTaratureInLineaGarvavan.Operatore_Immagfine; }
                        catch (Exception) { tB_Operatore.Text = "--"; }
                        try { tB_NoteImmagine.Text = RowTaratureInLineaGarvavan.Note_Immagine; }
                        catch (Exception) { tB_NoteImmagine.Text = "--"; }

                        // The database LED is lit only when a matching row was found.
                        this.led_dbOK.Active = true;

                        // KA_Taratura is set from the factory row here, but a local reference
                        // report found further down overwrites it.
                        lb_Kref.Text = RowTaratureInLineaGarvavan.KA_main.ToString();
                        KA_Taratura = RowTaratureInLineaGarvavan.KA_main;
                    }
                    // La marca è presente ma non è presente nel DB
                    else
                    {
                        // A null row here tells DeterminaModalitàForm that no factory data is
                        // available for this serial number.
                        RowTaratureInLineaGarvavan = null;
                        System.Windows.Forms.MessageBox.Show("Nessun Dato sensore trovato nel DB Garvavan");
                        this.led_dbOK.Active = false;
                    }

                }
                catch (Exception)
                {
                    // Errore durante il caricamento del report
                    frm_Messaggi.Notifica = "ERRORE Connessione DB Garvavan";
                    // Any failure in connecting or filling is treated the same as having no
                    // factory row.
                    RowTaratureInLineaGarvavan = null;
                }
                // The pause runs only when the factory database file exists.
                Pausa(tempoPausaAttesa);
            }

            // Controlla che il database con i report ci sia e in caso contrario lo inizializza
            string BDReport_Verificator_Location = Global.FolderVerificator + "\\" + Global.Report_name_FV_file;
            // If the local report database is missing, the template from pathDB is copied with
            // overwrite on and full-control rights, so the load below always finds a file.
            if (!System.IO.File.Exists(BDReport_Verificator_Location))
            {
                frm_Messaggi.Notifica = "DB Verificator Report Not found, a new report database will be created";
                // reset database
                FileSystem.FileSystemFunzioni.FileCopia(pathDB + Global.Report_name_FV_file, BDReport_Verificator_Location, true, FileSystemRights.FullControl);
                // The long pause keeps the creation message on screen before it is replaced.
                Pausa(tempoPausaLunga);
                frm_Messaggi.Notifica = "New File DB Report Verificator created succefully";
            }
            // estrai ultima riga del database, secondo ordine di tempo
            try
            {
                // Everything from here to the end of the try decides
                // Global.EFV_report_Disponibile. Any exception in the connection, the fill or the
                // reference lookup marks reports as unavailable.
                frm_Messaggi.Notifica = "Load VERIFICATOR Report";
                // Connessione con database
                Global.SetEFV_ReportConnection(BDReport_Verificator_Location, ref this.efV_ReportTableAdapter1);
                // Every row of the report table is loaded; the binding source below narrows the
                // view without reloading.
                efV_ReportTableAdapter1.Fill(this.efV_ReportDataSet1.EFV_Report);

                // fltro solo le riga con quel numero di serie e imposta veloce l'indice
                eFVReportBindingSource.Filter = efV_ReportDataSet1.EFV_Report.SN_ConveritoreColumn.ColumnName + " = '" + FlowMeter.Convertitore.SN_Converitore.ToString() + "'";
                // The rows are sorted by test date, oldest first, so the row order in the grid
                // follows the test time.
                eFVReportBindingSource.Sort = efV_ReportDataSet1.EFV_Report.Data_TESTColumn.ColumnName + " ASC";

                // The row count is read from the grid, not from the dataset, so the filter and
                // sort above decide whether a reference exists.
                if (this.dataGridView_Report.RowCount > 0)
                {
                    // The ID cell of the first grid row chooses the report that
                    // RecuperReportDaDatabase turns into the reference row. Its constant-factor
                    // value then replaces any factory value set above.
                    int id = (int)this.dataGridView_Report.Rows[0].Cells["iDDataGridViewTextBoxColumn"].Value;
                    EFV_RowReportRef = RecuperReportDaDatabase(id);
                    lb_Kref.Text = EFV_RowReportRef.KA_main.ToString();
                    KA_Taratura = EFV_RowReportRef.KA_main;

                }
                // Database non contiene riferimenti
                else
                {
                    // A null reference tells DeterminaModalitàForm that no earlier field test
                    // exists for this device.
                    EFV_RowReportRef = null;
                }

                // Imposta presenza database
                Global.EFV_report_Disponibile = true;
            }
            catch (Exception)
            {
                // Startup carries on either way; tests can still run, but the flag records that
                // they cannot be stored.
                frm_Messaggi.Notifica = "Connection Error on Database Report, test will not be saved";
                Global.EFV_report_Disponibile = false;
            }

            Pausa(tempoPausaAttesa);

            // The final message and pause come just before the form is released to the operator.
            frm_Messaggi.Notifica = "START APPLICATION";
            Pausa(tempoPausaAttesa);

            // The form is enabled and activated before the message form is hidden, so focus
            // returns to the main window.
            this.Enabled = true;
            this.Activate();
            frm_Messaggi.Hide();
            // This logs the mode as it stands before DeterminaModalitàForm runs below.
            Notifica_Log(Enum.GetName(typeof(StatoForm),ModoForm), false);

            // The mode has to be known before ModulaForm runs, because ModulaForm only reads
            // ModoForm to set colours, the title and which buttons are enabled.
            ModoForm = DeterminaModalitàForm();
            ModulaForm();

            // Only some modes tell the operator which reference the coming test will be compared
            // against; the other cases show nothing.
            switch (ModoForm)
            {
                case StatoForm.SulCampoNoRef:
                    System.Windows.Forms.MessageBox.Show("No data found, this is the first test for all next references on the connected device");
                    break;
                case StatoForm.SulCampoRefInterno:
                    System.Windows.Forms.MessageBox.Show("Reference data found, test compared to reference data");
                    break;
                case StatoForm.SulCampoRefGarvavan:
                    System.Windows.Forms.MessageBox.Show("Factory data found, test compared to Factory data");
                    break;
                case StatoForm.NonConnesso:
                    System.Windows.Forms.MessageBox.Show("MC608 not connected");
                    break;
                case StatoForm.NonAvviabile:
                    break;
                case StatoForm.ReportLineaGarvavanOK:
                    break;
                default: break;
            }

            // The log gets the final mode on a new line, right after the earlier entry that holds
            // the starting value.
            Notifica_Log("\n" + ModoForm.ToString(), false);

            // Waits before the hardware power checks so the operator message and mode change come
            // first.
            Pausa(1000);

            // Controlla che verificator sia accesso altrimenti lo attiva
            if (!CheckVerificatorON())
            {
                // Output bit 3 of the USB4702 turns the verifier on. It is set only when
                // CheckVerificatorON reports the verifier off.
                try { usB4702_1.SetOUTBit((byte)3, true); } // Accendi verificator
                catch            {
                    System.Windows.Forms.MessageBox.Show("Errore USB4702");
                }
            }
            try
            {
                // The DAC is driven to the parameter zero value, so no flow is simulated at the
                // end of startup; a failure only shows a message.
                SetDAC16(Parametri.Simul.DAC_Zero);// Spegni portata
            }
            catch             {
                System.Windows.Forms.MessageBox.Show("Errore DAC16");
            }

            // Cancel comes back for later uses of the message form, such as the sensor test.
            frm_Messaggi.bt_Cancel.Visible = true;
            // The save button starts disabled whatever ModulaForm enabled just above, until a new
            // test is done.
            bt_SalvaTest.Enabled = false;

        }

        /// <summary>
        /// Tries each port name in turn on the one test-sensor port object and stops at the first
        /// port that answers the ping. That port is left open and true is returned. Ports that do
        /// not answer are closed again.
        /// </summary>
        private bool ScansioneCOM_TestSensore()
        {
            string[] ports = System.IO.Ports.SerialPort.GetPortNames();
            Notifica_Log("NUM COM :" + ports.Length.ToString(), false);
            for (int i = 0; i < ports.Length; i++)
            {

                try
                {
                    // A port is tried only while the port object is closed. An exception after
                    // Open leaves the object open, so the ports after it in the list are skipped.
                    if (!serialPort_TestSensore.IsOpen)
                    {
                        Notifica_Log(i.ToString(),false);
                        serialPort_TestSensore.PortName = ports[i];
                        serialPort_TestSensore.Open();
                        if (PingHWTestSensore())
                        {
                            Notifica_Log(ports[i] + " OK",false);
                            led_HWSensore.Active = true;
                            return true;
                        }
                        else
                        {
                            Notifica_Log(ports[i] + " NAK", false);
                            serialPort_TestSensore.Close();
                        }
                    }
                }
                catch (Exception)
                {
                    // Any exception from setting the name, opening or pinging is logged, and the
                    // loop moves on to the next port.
                    Notifica_Log("COM Ex", false);
                }
            }
            // If no port answered, the LED goes off and the caller reports that the sensor was not
            // found.
            led_HWSensore.Active = false;
            return false;

        }

        /// <summary>
        /// Sends a ping to board ID 1 and waits for a reply frame of at least 7 bytes, checking up
        /// to 20 times with Pausa(100) between checks. All bytes waiting at that point are parsed.
        /// The result is true only when the frame passes DataRX_buf, comes from ID 1 and echoes the
        /// Ping command.
        /// </summary>
        private bool PingHWTestSensore()
        {

            // Send_TX_Data empties both buffers first, so the byte count checked below only counts
            // the reply to this ping.
            Send_TX_Data(SBprotocol.CMD_Ping(1));


            int watch_dog = 20;
            while (serialPort_TestSensore.BytesToRead < 7)
            {
                watch_dog--;
                // On timeout nothing is read, and the bytes that did arrive are dropped by the
                // next Send_TX_Data.
                if (watch_dog <= 0) return false;
                Pausa(100);
            }

            // The buffer is sized to what is waiting, which can be more than 7 bytes if extra data
            // arrived; DataRX_buf is given all of it.
            byte[] dataRX = new byte[serialPort_TestSensore.BytesToRead];
            serialPort_TestSensore.Read(dataRX, 0, serialPort_TestSensore.BytesToRead);

            if (SBprotocol.DataRX_buf(dataRX))// Finite controllo check CRC
            {
                // Verifica risposta corretta
                if (SBprotocol.ID_rx != 1)
                    return false;

                // Processa la risposta del TI
                if ((SBprotocol.ID_rx == 1))
                    if (SBprotocol.CMD_rx == Convert.ToByte(SBprotocol.CMD.Ping))
                        return true;
            }
            // A frame that fails the check, or a valid frame with another command, counts as no
            // answer.
            return false;
        }

        /// <summary>
        /// Sets colours, the title and the enabled buttons from ModoForm through separate if
        /// blocks, one per mode. A mode with no block only hides panel_IMG and leaves the other
        /// controls as they were. The calibration-mode block at the end runs after the mode blocks,
        /// so it can override them.
        /// </summary>
        private void ModulaForm()
        {

            if (ModoForm == StatoForm.ReportLineaGarvavanOK)
            {
                panel_DB_OK.BackColor = Color.LightBlue;
                // Calibration mode is turned off here for the factory-image mode, but the
                // Impostazioni.taratura block at the end can switch it on again.
                usB4702_1.ModalitàTaratura(false);
                this.Text = "VERIFICATOR immagine strumento in Garvavan";
                bt_SalvaTest.Enabled = false;
                panel_IMG.Visible = true;

                bt_newTest.Enabled = true;
            }
            else panel_IMG.Visible = false;

            if (ModoForm == StatoForm.SulCampoRefGarvavan)
            {
                panel_DB_OK.BackColor = Color.LimeGreen;
                this.Text = "VERIFICATOR Field Test DB OK";
                bt_SalvaTest.Enabled = true;
                bt_newTest.Enabled = true;
            }

            if (ModoForm == StatoForm.SulCampoRefInterno)
            {
                panel_DB_OK.BackColor = Color.Orange;
                this.Text = "VERIFICATOR Field Test internal Ref";
                bt_SalvaTest.Enabled = true;
                bt_newTest.Enabled = true;
            }


            if (ModoForm == StatoForm.SulCampoNoRef)
            {
                panel_DB_OK.BackColor = Color.Yellow;
                this.Text = "VERIFICATOR Field Test no data";
                bt_newTest.Enabled = true;
                bt_SalvaTest.Enabled = true;
            }

            // Review mode disables the test start button and both test groups but keeps New Test
            // available.
            if (ModoForm == StatoForm.Consultazione)
            {
                panel_DB_OK.BackColor = Color.LightGray;
                this.Text = "VERIFICATOR rewiev Report";
                bt_SalvaTest.Enabled = false;
                bt_newTest.Enabled = true;
                bt_StartAllTest.Enabled = false;
                gB_Converter.Enabled = false;
                gB_Sensor.Enabled = false;
            }
            // The not-connected mode looks the same as review mode, but New Test is disabled as
            // well.
            if (ModoForm == StatoForm.NonConnesso)
            {
                panel_DB_OK.BackColor = Color.LightGray;
                this.Text = "VERIFICATOR rewiev Report";
                bt_SalvaTest.Enabled = false;
                bt_newTest.Enabled = false;
                bt_StartAllTest.Enabled = false;
                gB_Converter.Enabled = false;
                gB_Sensor.Enabled = false;
            }
            if (ModoForm == StatoForm.InGarvavanMaNonTarato)
            {
                panel_DB_OK.BackColor = Color.LightGray;
                this.Text = "VERIFICATOR In Garvavan ma non trovato in DB taratura";
                bt_SalvaTest.Enabled = false;
                bt_newTest.Enabled = true;
            }
            // The not-allowed mode turns off the three test buttons; the two groups keep whatever
            // state they already had.
            if (ModoForm == StatoForm.NonAvviabile)
            {
                panel_DB_OK.BackColor = Color.Red;
                this.Text = "VERIFICATOR not allowed";
                bt_SalvaTest.Enabled = false;
                bt_newTest.Enabled = false;
                bt_StartAllTest.Enabled = false;
            }


            // When calibration is enabled in the settings, this adds the calibration group, the
            // debug checkbox and a title suffix on top of whatever the mode set. Otherwise it
            // always turns calibration mode off.
            if (Impostazioni.taratura)
            {
                usB4702_1.ModalitàTaratura(true);
                Text += "--> Taratura";
                gB_taratura.Visible = true;
                checkBox_debug.Visible = true;
            }
            else usB4702_1.ModalitàTaratura(false);
            
        }

        /// <summary>
        /// Every command to the test-sensor board goes out through this method. Discarding the
        /// input buffer first makes the callers' BytesToRead checks count only bytes that arrive
        /// after this write.
        /// </summary>
        private void Send_TX_Data(byte[] data)
        {
            serialPort_TestSensore.DiscardInBuffer();
            serialPort_TestSensore.DiscardOutBuffer();
            serialPort_TestSensore.Write(data, 0, data.Length);
        }

        /// <summary>
        /// Starts a sensor test and returns as soon as the board acknowledges it. The results are
        /// collected later by timer_CheckStatus_Tick and RisultatoDryTest. The dry flag is stored
        /// in the shared results and decides which checks RisultatoDryTest runs, while the start
        /// frame sent is the same for both runs.
        /// </summary>
        private void StartTestSensor(bool dry)
        {

            try
            {
                // Init_Sensore resets the shared sensor results before the new run; modulaLedTests
                // then redraws the test LEDs from them.
                MC608.VERIFICATOR.RisultatiTest.Init_Sensore();
                MC608.VERIFICATOR.RisultatiTest.Sensore.dry = dry;
                modulaLedTests();

                // Test con riferimenti
                timeoutTestSensore = 40;

                frm_Messaggi.Show();
                // The form stays disabled until TerminaTestSensore runs, whether the test ends,
                // times out or fails.
                this.Enabled = false;
                frm_Messaggi.TITLE = "START SENSOR TEST";
                frm_Messaggi.Notifica = "Start...";

                // Clears the old coil-resistance display so a failed run does not show the
                // previous value.
                this.tB_RL_AB.BackColor = Color.WhiteSmoke;
                this.tB_RL_AB.Text = "---";

                // Invia coamndo start
                byte[] SBcommand = SBprotocol.CMD_Start_DryTest(1);
                Send_TX_Data(SBcommand);

                int watch_dog = 20;
                // Waits for a frame of at least 7 bytes as the acknowledgement, checking up to 20
                // times with Pausa(100) between checks. A timeout ends the test with a message;
                // the return still runs the finally block.
                while (serialPort_TestSensore.BytesToRead < 7)
                {
                    watch_dog--;
                    Pausa(100);
                    if (watch_dog <= 0) { TerminaTestSensore(); Notifica_Log("Timeout error", true); return; }
                }
                byte[] dataRX = new byte[serialPort_TestSensore.BytesToRead];
                serialPort_TestSensore.Read(dataRX, 0, serialPort_TestSensore.BytesToRead);
                if (SBprotocol.DataRX_buf(dataRX))// Finite controllo check CRC
                {
                    // Only a frame with a valid CRC starts the status polling; otherwise the test
                    // is ended and the form re-enabled.
                    timer_CheckStatus.Enabled = true;
                    frm_Messaggi.Notifica = "Wait for results.";
                }
                else
                {
                    TerminaTestSensore();
                    Notifica_Log("CRC Error", true);
                }
            }
            catch (Exception) { TerminaTestSensore(); Notifica_Log("COM Error", true); return; }
            finally
            {
                // ModulaForm runs on every exit from this method, so the buttons match ModoForm
                // again after any test start attempt.
                ModulaForm();
            }
        }

        /// <summary>
        /// Every status line goes to the log text box, which scrolls to the caret. When messageshow
        /// is true, the same text is also shown in a modal box that blocks until it is closed.
        /// </summary>
        private void Notifica_Log(string testo, bool messageshow)
        {
            LogTxt.AppendText(testo + "\n");
            LogTxt.ScrollToCaret();
            if (messageshow) System.Windows.Forms.MessageBox.Show(testo);
        }

        private void bt_SensorTestDry_Click(object sender, EventArgs e)
        {
            // A test is started only when CheckVerificatorON reports the verifier on; otherwise
            // the click does nothing.
            if (!CheckVerificatorON()) return;

            Notifica_Log("\nDRY TEST", false);
            StartTestSensor(true);
        }

        private void bt_SensorTestWet_Click(object sender, EventArgs e)
        {


            if (!CheckVerificatorON()) return;

            Notifica_Log("\nWET TEST", false);
            StartTestSensor(false);

        }

        /// <summary>
        /// Runs after the board reports the test finished. It asks for the results, waits for a
        /// frame of at least 38 bytes, and decodes 32-bit floats at fixed offsets 4 to 32. Each
        /// value is graded against the parameter limits, or against a reference for the coil
        /// resistance. The overall verdict and LEDs are updated at the end.
        /// </summary>
        private void RisultatoDryTest()
        {
            byte[] SBcommand = SBprotocol.CMD_Get_Results(1);
            Send_TX_Data(SBcommand);

            int watch_dog = 100;
            // Thirty-eight bytes cover the last float read, at offset 32 (bytes 32 to 35). This
            // wait allows up to 100 checks instead of 20.
            while (serialPort_TestSensore.BytesToRead < 38)
            {
                watch_dog--;
                Pausa(100);
                // On timeout the method returns without a verdict; the form was already re-enabled
                // by the caller.
                if (watch_dog <= 0) return; // Non risponde aspetta
            }

            byte[] dataRX = new byte[serialPort_TestSensore.BytesToRead];
            serialPort_TestSensore.Read(dataRX, 0, serialPort_TestSensore.BytesToRead);

            if (SBprotocol.DataRX_buf(dataRX))// Finite controllo check CRC
            {
                // Results are decoded only from ID 1 with the ReadResults command; any other valid
                // frame is ignored without a message.
                if ((SBprotocol.ID_rx == Convert.ToByte(1)))
                {
                    if ((SBprotocol.CMD_rx == Convert.ToByte(SBprotocol.CMD.ReadResults)))
                    {
                        // BitConverter reads the float in the machine's byte order from bytes 4 to
                        // 7 of the raw received buffer.
                        MC608.VERIFICATOR.RisultatiTest.Sensore.R_Coil = BitConverter.ToSingle(dataRX, 4);
                        Notifica_Log("RL AB =" + MC608.VERIFICATOR.RisultatiTest.Sensore.R_Coil.ToString("#.00"), false);
                        tB_RL_AB.Text = MC608.VERIFICATOR.RisultatiTest.Sensore.R_Coil.ToString("#.0");

                        // The coil window starts from the fixed parameter range and is narrowed
                        // below when a reference exists.
                        float L_Coil_min = Parametri.TestSensore.RL_ABmin;
                        float L_Coil_max = Parametri.TestSensore.RL_ABmax;

                        // Riferimenti dalla taratura
                        if (ModoForm == StatoForm.SulCampoRefGarvavan)
                        {
                            // The window is the factory coil resistance plus or minus MaxDiffPerc
                            // percent. For example, 100 with 5 percent gives 95 to 105.
                            L_Coil_min = RowTaraturaFromGarvavan.Res_Coil * (1.0f - Parametri.TestSensore.MaxDiffPerc / 100.0f);
                            L_Coil_max = RowTaraturaFromGarvavan.Res_Coil * (1.0f + Parametri.TestSensore.MaxDiffPerc / 100.0f);

                        }
                        // Riferimenti dall'oprazione precedente
                        else if (ModoForm == StatoForm.SulCampoRefInterno)
                        {
                            // The earlier field reference is used only when its own coil value
                            // lies inside the parameter range; otherwise the fixed range stays.
                            if ((EFV_RowReportRef.Res_Coil >= Parametri.TestSensore.RL_ABmin)
                                && (EFV_RowReportRef.Res_Coil <= Parametri.TestSensore.RL_ABmax))
                            {
                                L_Coil_min = EFV_RowReportRef.Res_Coil * (1.0f - Parametri.TestSensore.MaxDiffPerc / 100.0f);
                                L_Coil_max = EFV_RowReportRef.Res_Coil * (1.0f + Parametri.TestSensore.MaxDiffPerc / 100.0f);
                            }
                        }
                        Notifica_Log("Range Def :" + Parametri.TestSensore.RL_ABmin.ToString() + "-" + Parametri.TestSensore.RL_ABmax.ToString(), false);
                        Notifica_Log("Range Ver :" + L_Coil_min.ToString() + "-" + L_Coil_max.ToString(), false);


                        // Grading has three levels: inside the reference window gives PASS_Verify
                        // (green), only inside the parameter range gives PASS_Def (orange), and
                        // otherwise FAIL. With no reference, the two windows are the same, so any
                        // pass is PASS_Verify.
                        if ((MC608.VERIFICATOR.RisultatiTest.Sensore.R_Coil >= L_Coil_min) &&
                            (MC608.VERIFICATOR.RisultatiTest.Sensore.R_Coil <= L_Coil_max))
                        {
                            MC608.VERIFICATOR.RisultatiTest.Sensore.RL_AB = MC608.VERIFICATOR.RisultatiTest.Esito.PASS_Verify;
                            tB_RL_AB.BackColor = Color.LightGreen;
                        }
                        else if ((MC608.VERIFICATOR.RisultatiTest.Sensore.R_Coil >= Parametri.TestSensore.RL_ABmin) &&
                            (MC608.VERIFICATOR.RisultatiTest.Sensore.R_Coil <= Parametri.TestSensore.RL_ABmax))
                        {
                            MC608.VERIFICATOR.RisultatiTest.Sensore.RL_AB = MC608.VERIFICATOR.RisultatiTest.Esito.PASS_Def;
                            tB_RL_AB.BackColor = Color.Orange;
                        }
                        else
                        {
                            MC608.VERIFICATOR.RisultatiTest.Sensore.RL_AB = MC608.VERIFICATOR.RisultatiTest.Esito.FAIL;
                            tB_RL_AB.BackColor = Color.LightSalmon;
                        }



                        // The value at offset 20 is graded for both dry and wet tests; it passes
                        // only when strictly above RH_Min.
                        MC608.VERIFICATOR.RisultatiTest.Sensore.R_AC = BitConverter.ToSingle(dataRX, 20);
                        Notifica_Log("RH_AC=" + MC608.VERIFICATOR.RisultatiTest.Sensore.R_AC.ToString("#.0"), false);
                        if (MC608.VERIFICATOR.RisultatiTest.Sensore.R_AC > Parametri.TestSensore.RH_Min) MC608.VERIFICATOR.RisultatiTest.Sensore.RH_AC = MC608.VERIFICATOR.RisultatiTest.Esito.PASS_Verify;
                        else MC608.VERIFICATOR.RisultatiTest.Sensore.RH_AC = MC608.VERIFICATOR.RisultatiTest.Esito.FAIL;


                        // The remaining six values are read only for a dry test; each passes only
                        // when strictly above its minimum.
                        if (MC608.VERIFICATOR.RisultatiTest.Sensore.dry)
                        {
                            MC608.VERIFICATOR.RisultatiTest.Sensore.R_DC = BitConverter.ToSingle(dataRX, 8);
                            Notifica_Log("RL DC =" + MC608.VERIFICATOR.RisultatiTest.Sensore.R_DC.ToString("#.0"), false);
                            if (MC608.VERIFICATOR.RisultatiTest.Sensore.R_DC > Parametri.TestSensore.RL_Min) MC608.VERIFICATOR.RisultatiTest.Sensore.RL_DC = MC608.VERIFICATOR.RisultatiTest.Esito.PASS_Verify;
                            else MC608.VERIFICATOR.RisultatiTest.Sensore.RL_DC = MC608.VERIFICATOR.RisultatiTest.Esito.FAIL;

                            MC608.VERIFICATOR.RisultatiTest.Sensore.R_EC = BitConverter.ToSingle(dataRX, 12);
                            Notifica_Log("RL_EC = " + MC608.VERIFICATOR.RisultatiTest.Sensore.R_EC.ToString("#.0"), false);
                            if (MC608.VERIFICATOR.RisultatiTest.Sensore.R_EC > Parametri.TestSensore.RL_Min) MC608.VERIFICATOR.RisultatiTest.Sensore.RL_EC = MC608.VERIFICATOR.RisultatiTest.Esito.PASS_Verify;
                            else MC608.VERIFICATOR.RisultatiTest.Sensore.RL_EC = MC608.VERIFICATOR.RisultatiTest.Esito.FAIL;

                            MC608.VERIFICATOR.RisultatiTest.Sensore.R_TC = BitConverter.ToSingle(dataRX, 16);
                            Notifica_Log("RL_TC=" + MC608.VERIFICATOR.RisultatiTest.Sensore.R_TC.ToString("#.0"), false);
                            if (MC608.VERIFICATOR.RisultatiTest.Sensore.R_TC > Parametri.TestSensore.RL_Min) MC608.VERIFICATOR.RisultatiTest.Sensore.RL_TC = MC608.VERIFICATOR.RisultatiTest.Esito.PASS_Verify;
                            else MC608.VERIFICATOR.RisultatiTest.Sensore.RL_TC = MC608.VERIFICATOR.RisultatiTest.Esito.FAIL;

                            // R_DC is reused: after RL_DC has been graded, it is overwritten with
                            // the offset-24 value for RH_DC. R_EC and R_TC below are reused the
                            // same way for offsets 28 and 32.
                            MC608.VERIFICATOR.RisultatiTest.Sensore.R_DC = BitConverter.ToSingle(dataRX, 24);
                            Notifica_Log("RH_DC=" + MC608.VERIFICATOR.RisultatiTest.Sensore.R_DC.ToString("#.0"), false);
                            if (MC608.VERIFICATOR.RisultatiTest.Sensore.R_DC > Parametri.TestSensore.RH_Min) MC608.VERIFICATOR.RisultatiTest.Sensore.RH_DC = MC608.VERIFICATOR.RisultatiTest.Esito.PASS_Verify;
                            else MC608.VERIFICATOR.RisultatiTest.Sensore.RH_DC = MC608.VERIFICATOR.RisultatiTest.Esito.FAIL;

                            MC608.VERIFICATOR.RisultatiTest.Sensore.R_EC = BitConverter.ToSingle(dataRX, 28);
                            Notifica_Log("RH_EC=" + MC608.VERIFICATOR.RisultatiTest.Sensore.R_EC.ToString("#.0"), false);
                            if (MC608.VERIFICATOR.RisultatiTest.Sensore.R_EC > Parametri.TestSensore.RH_Min) MC608.VERIFICATOR.RisultatiTest.Sensore.RH_EC = MC608.VERIFICATOR.RisultatiTest.Esito.PASS_Verify;
                            else MC608.VERIFICATOR.RisultatiTest.Sensore.RH_EC = MC608.VERIFICATOR.RisultatiTest.Esito.FAIL;

                            MC608.VERIFICATOR.RisultatiTest.Sensore.R_TC = BitConverter.ToSingle(dataRX, 32);
                            Notifica_Log("RH_TC=" + MC608.VERIFICATOR.RisultatiTest.Sensore.R_TC.ToString("#.0"), false);
                            if (MC608.VERIFICATOR.RisultatiTest.Sensore.R_TC > Parametri.TestSensore.RH_Min) MC608.VERIFICATOR.RisultatiTest.Sensore.RH_TC = MC608.VERIFICATOR.RisultatiTest.Esito.PASS_Verify;
                            else MC608.VERIFICATOR.RisultatiTest.Sensore.RH_TC = MC608.VERIFICATOR.RisultatiTest.Esito.FAIL;
                        }
                        // The overall verdict is worked out by the dry or wet rule in
                        // RisultatiTest; its text and colour are then shown.
                        if (MC608.VERIFICATOR.RisultatiTest.Sensore.dry)
                            MC608.VERIFICATOR.RisultatiTest.Res_Sensor_Dry();
                        else MC608.VERIFICATOR.RisultatiTest.Res_Sensor_Wet();

                        lb_ResTestSensore.Text = MC608.VERIFICATOR.RisultatiTest.Sensore.EsitoTxt;
                        lb_ResTestSensore.BackColor = MC608.VERIFICATOR.RisultatiTest.Sensore.EsitoColor;
                        modulaLedTests();
                    }
                }
            }
            else
            {
                Notifica_Log("CRC Error", true);
            }
        }

        /// <summary>
        /// Each tick polls the board once while a test runs. The timer is stopped during the poll
        /// and started again only while the test is still going, so ticks do not overlap. The
        /// budget set by StartTestSensor drops by one per tick; once it reaches zero, the next
        /// missed or in-progress reply ends the test.
        /// </summary>
        private void timer_CheckStatus_Tick(object sender, EventArgs e)
        {
            try
            {
                timeoutTestSensore--;
                frm_Messaggi.Notifica += ".";
                timer_CheckStatus.Stop();

                // The ping reply carries the test status, so the same command serves both to check
                // that the board is there and to follow the test.
                Send_TX_Data(SBprotocol.CMD_Ping(1));

                int watch_dog = 20;
                while (serialPort_TestSensore.BytesToRead < 7)
                {
                    watch_dog--;

                    Pausa(100);
                    if (watch_dog <= 0)
                    {
                        // A missing reply only ends the test once the budget is used up; before
                        // that, the timer is restarted for another try.
                        if (timeoutTestSensore <= 0)
                        {
                            // Termina procedura
                            TerminaTestSensore(); return;
                        }
                        else
                        {
                            // Non risponde aspetta
                            timer_CheckStatus.Start(); return;
                        }
                    }
                }
                byte[] dataRX = new byte[serialPort_TestSensore.BytesToRead];
                serialPort_TestSensore.Read(dataRX, 0, serialPort_TestSensore.BytesToRead);
                if (SBprotocol.DataRX_buf(dataRX))// Finite controllo check CRC
                {
                    // Verifica risposta corretta
                    if (SBprotocol.ID_rx != 1)
                    {
                        TerminaTestSensore();
                        System.Windows.Forms.MessageBox.Show("ID Error"); return;
                    }


                    // Processa la risposta del TI
                    if ((SBprotocol.ID_rx == 1))
                        if (SBprotocol.CMD_rx == Convert.ToByte(SBprotocol.CMD.Ping))
                        {
                            if (timeoutTestSensore <= 0)
                            {
                                TerminaTestSensore();
                                Notifica_Log("Timeout sensor test", true);
                                return;
                            }

                            // Byte 4 of the parsed frame is the status: 0 finished, 1 still
                            // running, 2 test error; any other value also ends the test.
                            if (SBprotocol.DataRX[4] == 0)// Test terminato
                            {
                                // The form is released first and then the results are fetched. The
                                // fetch handles both dry and wet tests through the shared dry
                                // flag.
                                TerminaTestSensore();
                                RisultatoDryTest();
                            }
                            else if (SBprotocol.DataRX[4] == 1)// Test in corso
                            {
                                timer_CheckStatus.Start();
                            }
                            else if (SBprotocol.DataRX[4] == 2)// errore test
                            {
                                TerminaTestSensore();
                                Notifica_Log("Test Fail error", true);
                            }
                            else
                            {
                                TerminaTestSensore();
                                Notifica_Log("Unexpected given", true);
                            }

                        }
                }
                else
                {
                    TerminaTestSensore();
                    Notifica_Log("CRC Error", true);
                }
            }
            catch (Exception)
            {
                // The test is ended so the form is usable again, and the exception is then
                // rethrown to the caller of the timer event.
                TerminaTestSensore();
                throw;
            }
        }

        /// <summary>
        /// Ends any test state: it disables and stops the poll timer, hides the message form and
        /// re-enables and activates this form. It is called on every test exit path and changes
        /// nothing if it runs twice.
        /// </summary>
        private void TerminaTestSensore()
        {
            timer_CheckStatus.Enabled = false;
            timer_CheckStatus.Stop();
            frm_Messaggi.Hide();
            this.Enabled = true;
            this.Activate();
        }

        /// <summary>
        /// Sends one MODBUS command with its own read timeout while MC608_poll is cleared, then
        /// puts back the earlier timeout and poll flag. If SendCMD throws, neither is restored. The
        /// result is true whenever the send returns without an exception.
        /// </summary>
        private bool ComandoMC608(MODBUS.Command_mdb _Objcomando, byte _valore, byte _ripetizioni, int timeout)
        {
            int timeout_prec = MODBUS.Read_Timeout;
            bool MC608_poll_status = MC608_poll;
            MODBUS.Read_Timeout = timeout;
            MC608_poll = false;
            _Objcomando.Valore = _valore;
            // The pause comes after polling is cleared and before the send.
            Pausa(200);
            MODBUS.SendCMD(_Objcomando, _ripetizioni);
            MODBUS.Read_Timeout = timeout_prec;
            MC608_poll = MC608_poll_status;
            return true;
        }

        private void EE_init()
        {
            // Sends EE_INIT with the fixed argument bytes and repeat count shown. The operator is
            // then told to wait for the board to reinitialise and to repeat the test.
            MODBUS.CMD_MC608(MC608.MODBUS.IDCommand.EE_INIT, 0x3D, 0xD6, 3);
            System.Windows.Forms.MessageBox.Show("Attendere reinizializzazione scheda e ripetere test");
        }

        private void bt_Connetti_MC608_Click(object sender, EventArgs e)
        {
            ConnettiMC608();

        }

        /// <summary>
        /// On success this marks the MC608 as connected, turns polling on and starts the background
        /// reader if it is not already running, since RunWorkerAsync throws on a busy worker. On
        /// failure it disables both test groups and sets the mode to not connected.
        /// </summary>
        private void ConnettiMC608()
        {
            if (Connessione_MC608())
            {
                led_ConnessaMC608.Active = true;
                MC608_Connessa = true;
                MC608_poll = true;
                if (!backgroundWorker_MC608_Read.IsBusy) backgroundWorker_MC608_Read.RunWorkerAsync();
            }
            else
            {
                led_ConnessaMC608.Active = false;
                gB_Sensor.Enabled = false;
                gB_Converter.Enabled = false;
                ModoForm = StatoForm.NonConnesso;
                MC608_Connessa = false;
            }
        }
        /// <summary>
        /// Opens the MODBUS port at 9600 baud on the flow meter's saved COM name, after closing any
        /// port already open. An empty name returns false without trying, and a failed open closes
        /// the port again and returns false.
        /// </summary>
        public bool Connessione_MC608()
        {
            MODBUS.Slave_ID = FlowMeter.Slave_ID;
            if (MODBUS.COM_modbus.sp.IsOpen) MODBUS.Close();
            if (FlowMeter.COM_connesso == "") return false;
            if (!MODBUS.Open(FlowMeter.COM_connesso, 9600))
            {
                MODBUS.Close(); return false;
            }
            return true;
        }
        /// <summary>
        /// Refresh repaints the LED at once, so it changes even while the UI thread is busy with a
        /// blocking exchange.
        /// </summary>
        private void LED_TX(bool attiva)
        {
            led_608_TX.Active = attiva;
            led_608_TX.Refresh();
        }

        private void LED_RX(bool attiva)
        {
            led_608_RX.Active = attiva;
            led_608_RX.Refresh();
        }

        /// <summary>
        /// Copies the latest values read from the MC608 (digital IO, analog readings, clock and
        /// speed) to the display. GP_IN, FREQ_OUT and S1 to S4 are shown inverted, so their LED is
        /// lit when the flag is false.
        /// </summary>
        private void Agg_IO_MC608()
        {
            try
            {
                // Input
                led_608_GP_IN.Active = !FlowMeter.DIGITAL_IO.GP_IN;
                led_608_GP_OUT.Active = FlowMeter.DIGITAL_IO.GP_OUT;
                led_608_Freq.Active = !FlowMeter.DIGITAL_IO.FREQ_OUT;
                led_608_pulse.Active = FlowMeter.DIGITAL_IO.PULSES_OUT;

                led_608_REED.Active = FlowMeter.DIGITAL_IO.REED;
                led_S1.Active = !FlowMeter.DIGITAL_IO.S1;
                led_S2.Active = !FlowMeter.DIGITAL_IO.S2;
                led_S3.Active = !FlowMeter.DIGITAL_IO.S3;
                led_S4.Active = !FlowMeter.DIGITAL_IO.S4;

                led_timer1.Active = FlowMeter.DIGITAL_IO.Timer1;
                led_timer2.Active = FlowMeter.DIGITAL_IO.Timer2;
                led_timer3.Active = FlowMeter.DIGITAL_IO.Timer3;
                led_Orologio.Active = FlowMeter.DIGITAL_IO.Orologio;
                // Refresh
                this.led_608_REED.Refresh();
                // Analogiche
                label_V_PCB.Text = FlowMeter.Analogiche.Volt_PCB.ToString("0.00");
                label_T_PCB.Text = FlowMeter.Analogiche.Temp_PCB.ToString("0.00");
                label_V_DCDC.Text = FlowMeter.Analogiche.Volt_DCDC.ToString("0.00");
                // Date
                label_Data.Text = FlowMeter.Orologio.Data;
                label_ora.Text = FlowMeter.Orologio.Ora;

                // The speed is shown as the raw float from the MODBUS register, with default
                // formatting.
                lb_Speed.Text = MODBUS.Registri_CMD4.Measure_m_s.Float_Modbus.ToString();// Processa dati valocità in base all'unità di misura
            }
            catch (Exception)
            {
                // Exceptions are rethrown unchanged to the caller.
                throw;
            }
        }
    }

}
