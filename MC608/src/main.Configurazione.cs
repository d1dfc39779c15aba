/*
 * Event handlers for the main form's configuration controls. They run a zero-calibration command,
 * read user parameters and filters from the instrument, save and load those settings as an XML
 * file, and colour controls to show whether they differ from the instrument. FlowMeter holds the
 * values last read from the instrument, and ConfigUtente holds the snapshot written to or read
 * from a file. SaveBackup adds the calibration constants, sensor diameter, full scale and
 * empty-pipe setting to both paths. The instrument is reached by IrDA or, for the 485 and IrCOM
 * options, by Modbus register reads through MODBUS.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;


namespace MC608
{
    public partial class main : Form
    {

        #region Bottoni_form


        #region multi_taratura

        

       

        /// <summary>
        /// Sends the zero-calibration command and then blocks the UI thread, polling the instrument
        /// until its menu-position register stops reading 134. The handler does nothing unless the
        /// user confirms with OK.
        /// </summary>
        private void bt_AzziaZerCal_Click(object sender, EventArgs e)
        {
            dr = MessageBox.Show(Vocabolario.GetString("msg_SicuroAvviareZero"),
                                  Vocabolario.GetString("msg_CALIBRAZIONE_ZERO"),
                                  MessageBoxButtons.OKCancel,
                                  MessageBoxIcon.Warning);

            if (dr == DialogResult.Cancel)
                return;

            // Raised for the whole procedure; the finally block clears it on every exit from the
            // try, including the early returns.
            CalibrazioneZero = true;
            const byte Timeout_max = 5;

            try
            {
                // The button is disabled and repainted at once, because the handler blocks the
                // message loop and a normal repaint would not happen until it finishes.
                bt_AzziaZerCal.Enabled = false;
                bt_AzziaZerCal.Refresh();

                MODBUS.Read_Timeout = 1000;
                // If the command is not accepted, the user is told to repeat the operation, and
                // the finally block still re-enables the button and restarts the reading timer.
                if (MODBUS.CMD_MC608(1665, 202, 64, 3))
                {
                    Thread.Sleep(50);
                    // Placeholder texts show that calibration is in progress while the flow
                    // reading is invalid.
                    lb_PortataVelocità.Text = "CAL.ZERO...";
                    Portata_text.Text = "--.--";
                }
                else
                {
                    MessageBox.Show(Vocabolario.GetString("msg_Errore_invio_CMD_CalibraZero_ripetere_operazione"));
                    return;
                }


                bt_AzziaZerCal.Enabled = false;
                // Polling loop. A successful read of 134 resets i to 0, so the wait has no upper
                // bound while the instrument reports that value. Each such read is followed by a
                // one-second pause and a form repaint. A read of any other value ends the wait as
                // a success. Failed reads do not pause and do not reset i, so a run of failed
                // reads ending with i at 4 reports a timeout. For example, after a 134 read sets i
                // to 0, the loop step makes it 1, and failures at i = 1, 2, 3 and 4 trigger the
                // message.
                for (int i = 0; i < Timeout_max; i++)
                {

                    // Modbus function 4 on the single register 52, whose value is then found in
                    // Registri_CMD4.MenuPos.
                    if (MODBUS.Read(4, 52, 52, 3))
                    {
                        if (MODBUS.Registri_CMD4.MenuPos.Reg_value == 134)
                            i = 0;

                        if (MODBUS.Registri_CMD4.MenuPos.Reg_value != 134)
                        {
                            break;
                        }

                        Thread.Sleep(1000);
                        // Refresh repaints the form during the blocking wait, so the placeholder
                        // texts and any other updates stay visible.
                        Refresh();
                    }
                    if (i >= (Timeout_max - 1))
                    {

                        MessageBox.Show(Vocabolario.GetString("msg_Timeout_Connessione_strumento"),
                        Vocabolario.GetString("msg_CALIBRAZIONE_ZERO"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                        LogEventi.LogEventFile(Vocabolario.GetString("msg_Timeout_Connessione_strumento"));
                        bt_AzziaZerCal.Enabled = true;
                        return;
                    }
                }

            }
            catch (Exception ecc)
            {
                // Any exception is shown through the debug helper and written to the event log,
                // and the finally block still runs.
                LogEventi.DEBUG_show(ecc.ToString()); LogEventi.LogEventFile(ecc.ToString());
            }
            finally
            {
                bt_AzziaZerCal.Enabled = true;
                CalibrazioneZero = false;
                // The reading timer is started on every exit from the try, whether calibration
                // succeeded, failed or timed out.
                timer_LETTURA.Start();
            }
        }

        

        

        private void bt_LeggiOffset_Click(object sender, EventArgs e)
        {
            // Delegates the whole offset read to MODBUS.Read_OffSet.
            MODBUS.Read_OffSet();
        }


       

        
        #endregion

        #region Lettura e Scrittura parametri
        private void bt_par_read_Click(object sender, EventArgs e)
        {
            ParametriRead();


        }

        /// <summary>
        /// Reloads the user parameters from the instrument over the selected link. Both buttons are
        /// disabled during the read. Afterwards the write button is enabled only when the read
        /// succeeded.
        /// </summary>
        private void ParametriRead()
        {

            bt_par_read.Enabled = false;
            bt_par_write.Enabled = false;


            // The old values are cleared and the labels redrawn first, so values from an earlier
            // read or instrument never appear as if they came from this one.
            FlowMeter.Clear_Parametri_Utente();
            aggiorna_label_Para();



            // On IrDA the parameters are downloaded from EEPROM for the current slave ID. Only on
            // success are the parameter group boxes enabled as well.
            if (rb_IrDA.Checked)
            {
                if (Scarica_parametri_EE_Irda(FlowMeter.Slave_ID))
                {
                    bt_par_write.Enabled = true;
                    gB_LCD.Enabled = true;
                    gB_UnitàTecniche.Enabled = true;
                    gB_IO.Enabled = true;
                    gB_Varie.Enabled = true;
                    gB_Allarmi.Enabled = true;
                }
                else
                {
                    bt_par_write.Enabled = false;
                }
            }

            // On 485 or IrCOM, Modbus function 3 reads the register range 1054 to 1111 in one
            // request. The group boxes are not touched on this path.
            if ((rb_485.Checked) || rb_IrCOM.Checked)
            {
                if (MODBUS.Read(3, 1054, 1111, 3))
                {
                    bt_par_write.Enabled = true;
                }
                else
                {
                    bt_par_write.Enabled = false;
                }
            }


            // The read button is re-enabled whatever the outcome. If no link option is checked,
            // the write button stays disabled.
            bt_par_read.Enabled = true;
            aggiorna_label_Para();
            if (SaveBackup)
            {
                // The ID label is redrawn only when backup data is in use.
                aggiorna_label_ID();
            }
        }


        /// <summary>
        /// Builds the ConfigUtente snapshot from the form and FlowMeter, then lets the user save it
        /// as XML. The export time is stamped before the values are gathered.
        /// </summary>
        private void ToolStripMenu_Salva_con_Click(object sender, EventArgs e)
        {


            ConfigUtente.DataEsportazione = DateTime.Now;
            // The form's parameter fields are copied into FlowMeter first, because the assignments
            // below read their values from FlowMeter.
            ParametriRecuperaDaForm();

            // Text that is not a valid damping value keeps the damping last held by FlowMeter.
            ushort damping;
            if (UInt16.TryParse(tB_Damping.Text, out damping))
                FlowMeter.Filtri.Damping = damping;
            // The filter sliders are copied straight into FlowMeter. LineFreq is not read from the
            // form here and keeps FlowMeter's value.
            FlowMeter.Filtri.Peak_Cut = (byte)trackBar_PeakCut.Value;
            FlowMeter.Filtri.CutOff = (byte)trackBar_CutOff.Value;
            FlowMeter.Filtri.Bypass = (byte)trackBar_ByPass.Value;
            FlowMeter.Filtri.Average = (ushort)trackBar_average.Value;


            // ConfigUtente receives copies of each FlowMeter field, so later changes to FlowMeter
            // do not alter the snapshot being saved.
            ConfigUtente.Filtri.Damping = FlowMeter.Filtri.Damping;
            ConfigUtente.Filtri.Average = FlowMeter.Filtri.Average;
            ConfigUtente.Filtri.LineFreq = FlowMeter.Filtri.LineFreq;
            ConfigUtente.Filtri.CutOff = FlowMeter.Filtri.CutOff;
            ConfigUtente.Filtri.Bypass = FlowMeter.Filtri.Bypass;
            ConfigUtente.Filtri.Peak_Cut = FlowMeter.Filtri.Peak_Cut;



            ConfigUtente.LCD.Contrasto = FlowMeter.LCD.Contrasto;
            ConfigUtente.LCD.Light = FlowMeter.LCD.Light;
            ConfigUtente.LCD.BCK_Timeout = FlowMeter.LCD.BCK_Timeout;


            ConfigUtente.Portata.UT_Indice = FlowMeter.Portata.UT_Indice;
            ConfigUtente.Portata.TB_Indice = FlowMeter.Portata.TB_Indice;
            ConfigUtente.Totalizzatori.UT_Indice = FlowMeter.Totalizzatori.UT_Indice;


            ConfigUtente.IO.OUT_Prg_indice = FlowMeter.OUT_Prg_indice;
            ConfigUtente.IO.DINsetup_indice = FlowMeter.DINsetup_indice;
            ConfigUtente.Impulsi.UT_Indice = FlowMeter.Impulsi.UT_Indice;




            ConfigUtente.Impulsi.Volume_UT_corrente = FlowMeter.Impulsi.Volume_UT_corrente;
            ConfigUtente.Impulsi.Durata_ms = FlowMeter.Impulsi.Durata_ms;
            ConfigUtente.Impulsi.UT_Name = FlowMeter.Impulsi.UT_Name;
            ConfigUtente.Impulsi.PULSES_NEG = FlowMeter.Impulsi.PULSES_NEG;
            ConfigUtente.Impulsi.UT_Scala = FlowMeter.Impulsi.UT_Scala;
            ConfigUtente.Impulsi.Volume_ml = FlowMeter.Impulsi.Volume_ml;
            ConfigUtente.IO.Frequenza_FS = FlowMeter.Inst.Frequenza_FS;
            ConfigUtente.Auto_PowerOff_s = FlowMeter.Auto_PowerOff_s;


            ConfigUtente.Lingua_Indice = FlowMeter.Lingua_Indice;

            ConfigUtente.Allarmi.AllPort_Min = FlowMeter.Inst.AllPort_Min;
            ConfigUtente.Allarmi.AllPort_Max = FlowMeter.Inst.AllPort_Max;


            // With SaveBackup set, the calibration and sensor values are read again from the
            // instrument just before saving. Each group is copied only if its Modbus read
            // succeeds. On a failed read that part of Backup keeps whatever it held before.
            if (SaveBackup)
            {
                // One function 3 read spans from the KA_main register to the end of the KA10
                // threshold register, covering every KA value and threshold copied below.
                if (MODBUS.Read(3, MODBUS.Registri_CMD3_16.KA_main.address, MODBUS.Registri_CMD3_16.KA10_soglia.address_end, 3))
                {
                    ConfigUtente.Backup.KA1_main = FlowMeter.Taratura.KA1_main;
                    ConfigUtente.Backup.KA_2 = FlowMeter.Taratura.KA_2;
                    ConfigUtente.Backup.KA_2_soglia = FlowMeter.Taratura.KA_2_soglia;
                    ConfigUtente.Backup.KA_3 = FlowMeter.Taratura.KA_3;
                    ConfigUtente.Backup.KA_3_soglia = FlowMeter.Taratura.KA_3_soglia;
                    ConfigUtente.Backup.KA_4 = FlowMeter.Taratura.KA_4;
                    ConfigUtente.Backup.KA_4_soglia = FlowMeter.Taratura.KA_4_soglia;
                    ConfigUtente.Backup.KA_5 = FlowMeter.Taratura.KA_5;
                    ConfigUtente.Backup.KA_5_soglia = FlowMeter.Taratura.KA_5_soglia;
                    ConfigUtente.Backup.KA_6 = FlowMeter.Taratura.KA_6;
                    ConfigUtente.Backup.KA_6_soglia = FlowMeter.Taratura.KA_6_soglia;
                    ConfigUtente.Backup.KA_7 = FlowMeter.Taratura.KA_7;
                    ConfigUtente.Backup.KA_7_soglia = FlowMeter.Taratura.KA_7_soglia;
                    ConfigUtente.Backup.KA_8 = FlowMeter.Taratura.KA_8;
                    ConfigUtente.Backup.KA_8_soglia = FlowMeter.Taratura.KA_8_soglia;
                    ConfigUtente.Backup.KA_9 = FlowMeter.Taratura.KA_9;
                    ConfigUtente.Backup.KA_9_soglia = FlowMeter.Taratura.KA_9_soglia;
                    ConfigUtente.Backup.KA_10 = FlowMeter.Taratura.KA_10;
                    ConfigUtente.Backup.KA_10_soglia = FlowMeter.Taratura.KA_10_soglia;
                }

                if (MODBUS.Read(3, MODBUS.Registri_CMD3_16.Diametro_sensore.address, MODBUS.Registri_CMD3_16.Diametro_sensore.address_end, 3))
                {
                    ConfigUtente.Backup.Diametro = FlowMeter.Sensore.Diametro;
                }

                if (MODBUS.Read(3, MODBUS.Registri_CMD3_16.FullScale_m3.address, MODBUS.Registri_CMD3_16.FullScale_m3.address_end, 3))
                {
                    ConfigUtente.Backup.Full_Scale_M3h = FlowMeter.Portata.Full_Scale_M3h;
                }
                // The empty-pipe setting is copied from FlowMeter without a fresh read from the
                // instrument.
                ConfigUtente.Backup.Tubo_vuoto = FlowMeter.Sensore.Tubo_vuoto;
            }


            saveFileDialog2.Filter = "XML files (*.xml)|*.xml|CFG Files (*.cfg)|*.cfg";
            saveFileDialog2.FilterIndex = 0;
            // The default file name is built from the converter serial number, for example
            // MC608_SN12345 for serial 12345.
            saveFileDialog2.FileName = "MC608_SN" + FlowMeter.Convertitore.SN_Converitore.ToString();

            try
            {
                if (saveFileDialog2.ShowDialog() == DialogResult.OK)
                {

                    // GetFullPath turns the chosen name into an absolute path before the file is
                    // created.
                    string FilePath = Path.GetFullPath(saveFileDialog2.FileName);
                    if (FilePath != string.Empty)
                    {

                        // The StreamWriter creates or overwrites the file. The using block closes
                        // it even if serialization throws.
                        using (TextWriter tw = new StreamWriter(FilePath))
                        {
                            // The serializer is built from the runtime type of ConfigUtente, and
                            // ToolStripMenu_Apri_conf_Click reads the file back with the same
                            // type.
                            XmlSerializer Serializer = new XmlSerializer(ConfigUtente.GetType());
                            Serializer.Serialize(tw, ConfigUtente);
                        }


                    }
                    else
                        MessageBox.Show("Nessun percorso per salvataggio");
                }
            }
            catch (DriveNotFoundException drivEx)
            {
                MessageBox.Show(drivEx.Message);
            }
            catch (IOException)
            {
                // Any I/O error while writing shows this localized error box instead of the
                // exception text.
                MessageBox.Show(Vocabolario.GetString("msg_com_non_connessa"), Vocabolario.GetString("msg_AGGIORNAMENTO_FW"),
                     MessageBoxButtons.OK,
                     MessageBoxIcon.Error);
            }
            catch (Exception ecc)
            {
                LogEventi.DEBUG_show(ecc.ToString()); LogEventi.LogEventFile(ecc.ToString());
            }
            finally
            {
                // Runs whether the user saved, cancelled or hit an error. It re-enables the form
                // and calls Modula_FORM to refresh the form.
                Enabled = true;
                Modula_FORM();
            }


        }



        /// <summary>
        /// Loads a ConfigUtente snapshot from an XML file. It then re-reads the instrument and
        /// spreads the loaded values over FlowMeter and the form controls.
        /// </summary>
        private void ToolStripMenu_Apri_conf_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "XML files (*.xml)|*.xml|CFG Files (*.cfg)|*.cfg";
            openFileDialog1.FilterIndex = 0;
            // The open dialog suggests the same serial-number file name as the save dialog.
            openFileDialog1.FileName = "MC608_SN" + FlowMeter.Convertitore.SN_Converitore.ToString();
            try
            {
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string FilePath = Path.GetFullPath(openFileDialog1.FileName);


                    if (FilePath != string.Empty)
                    {

                        // The reader settings forbid DTDs and set no resolver, so the XML is
                        // parsed without a document type definition or any external resource.
                        using (TextReader tr = new StreamReader(FilePath))
                        using (XmlReader xr = XmlReader.Create(tr, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                        {
                            XmlSerializer Deserializer = new XmlSerializer(ConfigUtente.GetType());
                            // Replaces ConfigUtente entirely. If deserialization throws, the
                            // previous object is kept and the handler returns.
                            ConfigUtente = (ConfigUtente)Deserializer.Deserialize(xr);
                        }

                    }
                    else
                        MessageBox.Show("Nessun percorso per salvataggio");
                }
                else
                {
                    // Cancelling the dialog or an exception skips the rest.
                    return;
                }

            }
            catch (DriveNotFoundException drivEx)
            {
                MessageBox.Show(drivEx.Message);
                return;
            }
            catch (IOException ioex)
            {
                MessageBox.Show(ioex.Message);
                return;
            }
            catch (Exception ecc)
            {
                // An error in parsing or deserializing is logged and stops the load before
                // anything is applied.
                LogEventi.DEBUG_show(ecc.ToString()); LogEventi.LogEventFile(ecc.ToString());
                return;
            }
            finally
            {
                Enabled = true;
                Modula_FORM();
            }

            // Reached only after a successful load. The instrument is read first, so the file
            // values assigned below override what the read put into FlowMeter.
            ParametriRead();

            // Setting the damping text raises tB_Damping_TextChanged, which recolours the field
            // and resizes the average slider's range.
            tB_Damping.Text = ConfigUtente.Filtri.Damping.ToString();
            // TrackBar.Value throws when the value is outside the bar's Minimum and Maximum. The
            // empty catch then leaves that slider at its previous position and moves on to the
            // next one.
            try
            {
                trackBar_PeakCut.Value = (int)ConfigUtente.Filtri.Peak_Cut;
            }
            catch (Exception)
            {
            }
            try
            {
                trackBar_CutOff.Value = (int)ConfigUtente.Filtri.CutOff;
            }
            catch (Exception)
            {
            }
            try
            {
                trackBar_ByPass.Value = (int)ConfigUtente.Filtri.Bypass;
            }
            catch (Exception)
            {
            }
            try
            {
                // The average bar's Maximum was just set from the damping text, so a file average
                // above the file damping is rejected here.
                trackBar_average.Value = (int)ConfigUtente.Filtri.Average;
            }
            catch (Exception)
            {
            }
            // Only 50 and 60 select a line-frequency button. Any other value leaves the radio
            // buttons as they were.
            if (ConfigUtente.Filtri.LineFreq == 50)
            {
                radioB_50.Checked = true;
            }
            if (ConfigUtente.Filtri.LineFreq == 60)
            {
                radioB_60.Checked = true;
            }
            // The pulse volume and the language index come from FlowMeter, not from ConfigUtente.
            // FlowMeter.Lingua_Indice only receives the file's index further down.
            text_Impulsi_Volume.Text = FlowMeter.Impulsi.Volume_UT_corrente.ToString();
            comboBox_Lingua.SelectedIndex = (int)FlowMeter.Lingua_Indice;


            trackBar_contrasto.Value = (int)ConfigUtente.LCD.Contrasto;
            trackBar_light.Value = (int)ConfigUtente.LCD.Light;
            // The LCD values are copied back from the sliders, so FlowMeter holds whatever the
            // bars accepted.
            FlowMeter.LCD.Contrasto = (byte)trackBar_contrasto.Value;
            FlowMeter.LCD.Light = (byte)trackBar_light.Value;
            // A backlight timeout above 30 is shown as ON, and anything else as its number. For
            // example, 45 shows ON and 20 shows 20.
            if (ConfigUtente.LCD.BCK_Timeout > 30)
                text_timeout_lcd.Text = "ON";
            else
                text_timeout_lcd.Text = ConfigUtente.LCD.BCK_Timeout.ToString();


            // The index and alarm values are written into FlowMeter only. Nothing is sent to the
            // instrument until the user runs the write command.
            FlowMeter.Portata.UT_Indice = ConfigUtente.Portata.UT_Indice;
            FlowMeter.Portata.TB_Indice = ConfigUtente.Portata.TB_Indice;
            FlowMeter.Totalizzatori.UT_Indice = ConfigUtente.Totalizzatori.UT_Indice;

            FlowMeter.OUT_Prg_indice = ConfigUtente.IO.OUT_Prg_indice;
            FlowMeter.DINsetup_indice = ConfigUtente.IO.DINsetup_indice;
            FlowMeter.Impulsi.UT_Indice = ConfigUtente.Impulsi.UT_Indice;



            FlowMeter.Impulsi.Volume_ml = ConfigUtente.Impulsi.Volume_ml;
            text_Impulsi_Durata.Text = ConfigUtente.Impulsi.Durata_ms.ToString();
            FlowMeter.Impulsi.PULSES_NEG = ConfigUtente.Impulsi.PULSES_NEG;
            text_Freq_FS.Text = ConfigUtente.IO.Frequenza_FS.ToString();
            text_autoPow_Off.Text = ConfigUtente.Auto_PowerOff_s.ToString();

            FlowMeter.Lingua_Indice = ConfigUtente.Lingua_Indice;


            FlowMeter.Inst.AllPort_Min = ConfigUtente.Allarmi.AllPort_Min;
            FlowMeter.Inst.AllPort_Max = ConfigUtente.Allarmi.AllPort_Max;


            // With SaveBackup set, the calibration constants, diameter, full scale and empty-pipe
            // setting are restored from the file into FlowMeter, and the ID label is redrawn.
            if (SaveBackup)
            {
                FlowMeter.Taratura.KA1_main = ConfigUtente.Backup.KA1_main;
                FlowMeter.Taratura.KA_2 = ConfigUtente.Backup.KA_2;
                FlowMeter.Taratura.KA_2_soglia = ConfigUtente.Backup.KA_2_soglia;
                FlowMeter.Taratura.KA_3 = ConfigUtente.Backup.KA_3;
                FlowMeter.Taratura.KA_3_soglia = ConfigUtente.Backup.KA_3_soglia;
                FlowMeter.Taratura.KA_4 = ConfigUtente.Backup.KA_4;
                FlowMeter.Taratura.KA_4_soglia = ConfigUtente.Backup.KA_4_soglia;
                FlowMeter.Taratura.KA_5 = ConfigUtente.Backup.KA_5;
                FlowMeter.Taratura.KA_5_soglia = ConfigUtente.Backup.KA_5_soglia;
                FlowMeter.Taratura.KA_6 = ConfigUtente.Backup.KA_6;
                FlowMeter.Taratura.KA_6_soglia = ConfigUtente.Backup.KA_6_soglia;
                FlowMeter.Taratura.KA_7 = ConfigUtente.Backup.KA_7;
                FlowMeter.Taratura.KA_7_soglia = ConfigUtente.Backup.KA_7_soglia;
                FlowMeter.Taratura.KA_8 = ConfigUtente.Backup.KA_8;
                FlowMeter.Taratura.KA_8_soglia = ConfigUtente.Backup.KA_8_soglia;
                FlowMeter.Taratura.KA_9 = ConfigUtente.Backup.KA_9;
                FlowMeter.Taratura.KA_9_soglia = ConfigUtente.Backup.KA_9_soglia;
                FlowMeter.Taratura.KA_10 = ConfigUtente.Backup.KA_10;
                FlowMeter.Taratura.KA_10_soglia = ConfigUtente.Backup.KA_10_soglia;
                FlowMeter.Sensore.Diametro = ConfigUtente.Backup.Diametro;
                FlowMeter.Portata.Full_Scale_M3h = ConfigUtente.Backup.Full_Scale_M3h;

                FlowMeter.Sensore.Tubo_vuoto = ConfigUtente.Backup.Tubo_vuoto;

                aggiorna_label_ID();
            }


            // The parameter labels are redrawn last, after every FlowMeter field has been updated.
            aggiorna_label_Para();

        }

        private void text_autoPow_Off_TextChanged(object sender, EventArgs e)
        {
            // Each of these TextChanged handlers recolours the parameter fields through
            // BackColor_parametri.
            BackColor_parametri();

        }

        private void text_volume_impulsi_TextChanged(object sender, EventArgs e)
        {
            BackColor_parametri();
        }

        private void text_durata_impulso_TextChanged(object sender, EventArgs e)
        {
            BackColor_parametri();
        }



        private void text_Freq_FS_TextChanged(object sender, EventArgs e)
        {
            BackColor_parametri();
        }
        #endregion

        #region Scrittura e lettura Filtri

        /// <summary>
        /// The filter values are read first, then the filter controls are refreshed from them.
        /// </summary>
        private void bt_Filtri_Leggi_Click(object sender, EventArgs e)
        {
            readFiltri();
            Aggiorna_Controlli_filtri();

        }

        /// <summary>
        /// Reads the filter settings over the selected link. On the Modbus path a successful read
        /// marks the filter fields green, and a failed read disables the whole filter group. The
        /// write button is re-enabled in both cases.
        /// </summary>
        private void readFiltri()
        {
            bt_Filtri_Scrivi.Enabled = false;

            if (rb_IrDA.Checked)
            {
                // On IrDA the filters come from the EEPROM read with arguments 217 and 10. Its
                // result is not checked.
                Read_EEPROM_IrDA(217, 10);
            }

            if ((rb_485.Checked) || rb_IrCOM.Checked)
            {
                // Function 3 over registers 1100 to 1109, a sub-range of the block that
                // ParametriRead reads.
                if (MODBUS.Read(3, 1100, 1109, 3))
                {

                    lb_PeakOut_value.BackColor = Color.LightGreen;
                    lb_CutOff_value.BackColor = Color.LightGreen;
                    lb_ByPass_value.BackColor = Color.LightGreen;
                    label_average.BackColor = Color.LightGreen;
                    tB_Damping.BackColor = Color.LightGreen;
                }
                else
                {
                    groupBox_filtri.Enabled = false;
                }
            }
            bt_Filtri_Scrivi.Enabled = true;
            return;
        }


        /// <summary>
        /// Marks the damping field green when it equals FlowMeter's damping and salmon when it
        /// differs. A valid damping value also becomes the average slider's maximum.
        /// </summary>
        private void tB_Damping_TextChanged(object sender, EventArgs e)
        {
            bt_Filtri_Scrivi.Enabled = true;

            // Text that is empty, non-numeric or above 65535 is marked salmon and nothing else
            // is updated.
            ushort damping;
            if (!UInt16.TryParse(tB_Damping.Text, out damping))
            {
                tB_Damping.BackColor = Color.LightSalmon;
                return;
            }
            if (damping == FlowMeter.Filtri.Damping)
            {
                tB_Damping.BackColor = Color.LightGreen;
            }
            else
            {
                tB_Damping.BackColor = Color.LightSalmon;
            }

            //update slide bar average
            label_max_average.Text = tB_Damping.Text;
            // The label holds text that has just passed UInt16.TryParse, so this conversion gets a
            // parsable value.
            trackBar_average.Maximum = Convert.ToUInt16(label_max_average.Text);
            if (FlowMeter.Filtri.Average > trackBar_average.Maximum)
            {
                trackBar_average.Value = trackBar_average.Maximum;
                label_average.BackColor = Color.LightSalmon;
            }
            else
            {
                trackBar_average.Value = (int)FlowMeter.Filtri.Average;
            }


        }

        /// <summary>
        /// Each slider handler enables the write button, shows the slider's value, and colours the
        /// label green only when the value equals the one FlowMeter last read.
        /// </summary>
        private void trackBar_CutOff_ValueChanged(object sender, EventArgs e)
        {
            bt_Filtri_Scrivi.Enabled = true;
            lb_CutOff_value.Text = trackBar_CutOff.Value.ToString();
            if (FlowMeter.Filtri.CutOff == trackBar_CutOff.Value)
                lb_CutOff_value.BackColor = Color.LightGreen;
            else
                lb_CutOff_value.BackColor = Color.LightSalmon;
        }



        private void trackBar_PeakCut_ValueChanged(object sender, EventArgs e)
        {
            bt_Filtri_Scrivi.Enabled = true;
            lb_PeakOut_value.Text = trackBar_PeakCut.Value.ToString();
            if (FlowMeter.Filtri.Peak_Cut == trackBar_PeakCut.Value)
                lb_PeakOut_value.BackColor = Color.LightGreen;
            else
                lb_PeakOut_value.BackColor = Color.LightSalmon;
        }

        private void trackBar_average_ValueChanged(object sender, EventArgs e)
        {
            bt_Filtri_Scrivi.Enabled = true;
            label_average.Text = trackBar_average.Value.ToString();
            // Keeps the maximum label in step with damping; invalid damping text leaves it as it is.
            ushort damping;
            // Keeps the maximum label in step with damping; invalid damping text leaves it as it
            // is.
            if (UInt16.TryParse(tB_Damping.Text, out damping))
                label_max_average.Text = damping.ToString();
            if (FlowMeter.Filtri.Average == trackBar_average.Value)
                label_average.BackColor = Color.LightGreen;
            else
                label_average.BackColor = Color.LightSalmon;
        }

        private void trackBar_ByPass_ValueChanged(object sender, EventArgs e)
        {
            bt_Filtri_Scrivi.Enabled = true;
            lb_ByPass_value.Text = trackBar_ByPass.Value.ToString();
            if (FlowMeter.Filtri.Bypass == trackBar_ByPass.Value)
                lb_ByPass_value.BackColor = Color.LightGreen;
            else
                lb_ByPass_value.BackColor = Color.LightSalmon;
        }

        #endregion

        #region aggiornamento Eeprom
        /// <summary>
        /// Evento attivato dal menù 
        /// </summary>
        private void inviaConfigurazioneAConvertitoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // After confirmation the parameters are written first, then the filters. Cancel writes
            // nothing.
            dr = MessageBox.Show(Vocabolario.GetString("msg_Conferma_wr_EEPROM"),
                                 Vocabolario.GetString("msg_Conferma_wr_EEPROM_title"),
                                  MessageBoxButtons.OKCancel,
                                  MessageBoxIcon.Question);


            if (dr == DialogResult.OK)
            {
                writeparametriForm();
                write_filtri();
            }
        }

        private void groupBox_MultiTaratura_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the calibration form behind a login. The main form is disabled and, on success,
        /// hidden while the modal calibration form is open.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Enabled = false;
            if (!Login.login_taratura_ok)
            {
                // If the taratura setting is on, the login flag is set without showing the dialog.
                // Otherwise the modal login dialog decides whether the flag is set.
                if (Impostazioni.taratura)
                {
                    Login.login_taratura_ok = true;
                }
                else
                {



                    Login.ShowDialog();

                }
            }

            if (Login.login_taratura_ok)
            {
                Hide();

                // Recupera_LastLog runs before the calibration form is created.
                Recupera_LastLog();

                // The calibration form gets this form as its constructor argument and runs
                // modally, so the code below waits until it closes.
                Form_Taratura taratura = new Form_Taratura(this);
                taratura.ShowDialog();
            }



            // Runs whether or not the login succeeded. It shows, focuses and re-enables the form,
            // then calls Modula_FORM.
            Show();
            Focus();
            Enabled = true;


            Modula_FORM();

        }
        #endregion


        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's component container is disposed only on an explicit dispose, and the
            // base Form then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
