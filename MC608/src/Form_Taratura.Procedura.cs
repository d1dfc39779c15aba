/*
 * Drives the calibration procedure of the meter from this form. ImpostaParametri checks the
 * operator's input and copies it into the shared FlowMeter fields. It then writes register ranges
 * with MODBUS.write_fc16 in up to nine numbered steps, shown in the status bar, and ends by
 * sending the commands that put the device into calibration. Only a complete run enables the
 * zero-calibration, offset, end-of-calibration and default buttons and sets
 * Taratura.init_calibrazione_OK. The zero button polls the device's menu position until
 * calibration ends, and the KA button writes a corrected KA. The default button writes the
 * delivery settings, builds the report, stores a database row through AggiornaDB and sends the
 * reset and copy commands.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Globalization;
using System.Drawing;

namespace MC608
{
    public partial class Form_Taratura : System.Windows.Forms.Form
    {

        /// <summary>
        /// Stops at the first failed check or write, either silently or with a message box. Every
        /// path that stops early leaves timer_flow stopped, because only the last block restarts
        /// it.
        /// </summary>
        void ImpostaParametri()
        {

            timer_flow.Stop();

            // The firmware update check runs only when the operator ticked the box, and it runs
            // before any other step.
            if (checkBox_AggFW.Checked)
            {
                VerificaAggFW();
            }

            // Sets Italian culture on the UI thread so that Convert.ToSingle below reads a comma
            // as the decimal mark. This is why every text field is first passed through
            // Replace(".", ","), so "0.5" and "0,5" both give 0.5.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("it-IT");
            
            Leggi_numero_seriale();

            // The result of this command is not checked, so the procedure goes on whatever it
            // returns.
            MODBUS.CMD_MC608(1666, 133, 214, 3);

            lb_flow.Text = "Avvio INIT taratura";

            // Only the exact text "0" stops here. An empty or non-numeric serial passes this test
            // and is caught later by Convert.ToUInt32 in the data block.
            if (tB_SN_CONV.Text == "0")
            {
                MessageBox.Show("Numero seriele mancante");
                LogEventi.LogEventFile("Numero seriale mancante");
                // Abilita_Automatico is called only on this path, not on the other early returns.
                Abilita_Automatico(false, "Numero seriele mancante");
                return;
            }

            // This longer timeout covers all the setup writes. Step 8 lowers it to 5000 before its
            // command.
            MODBUS.Read_Timeout = 6000;
            gB_Manuale.Visible = true;

            // The connection test comes after the Modbus command and the serial read above, so
            // those two run even when no meter is connected.
            if (FlowMeter.Tipo_Connessione == FlowMeter.Comunicazione.Non_Connesso)
            {
                MessageBox.Show("Nessun misuratore connesso, prima imposta seriale e CONNETTI");
                return;
            }

            //CONTROLLO VOLUME D'IMPULSO
            try
            {
                String volume_impulsi = txtB_VolImp.Text.Replace(".", ",");
                txtB_VolImp.Refresh();

                float _Vol_impulsi;
                // Accepted range is 0.00001 to 50, both ends included. The value is multiplied by
                // 1000 into Volume_ml, so an entry of 0,25 becomes 250.
                _Vol_impulsi = (float)Convert.ToSingle(volume_impulsi);
                
                if (_Vol_impulsi < 0.00001F) 
                {
                    txtB_VolImp.Text = "1";
                    MessageBox.Show("Volume impulsi fuori limiti");
                    return;
                }
                if (_Vol_impulsi > 50.0F)
                {
                    txtB_VolImp.Text = "1";
                    MessageBox.Show("Volume impulsi fuori limiti");
                    return;
                }
                FlowMeter.Impulsi.Volume_ml = _Vol_impulsi * 1000;
                
            }
            catch (Exception )
            {
                // Any parse failure, such as letters or an empty box, resets the box to "1" and
                // stops the procedure.
                txtB_VolImp.Text = "1";
                MessageBox.Show("Errore caratteri volume impulsi" + txtB_VolImp.Text);
                LogEventi.LogEventFile("Errore caratteri volume impulsi " + txtB_VolImp.Text);
                return;    
            }

            try
            {
                // Negative values, values above 65535, empty text and non-numeric text all throw
                // in ToUInt16 and stop the procedure.
                FlowMeter.Sensore.Diametro = Convert.ToUInt16(tB_diametro.Text);
            }
            catch
            {
                MessageBox.Show("Attenzione diametro mancante o errato");
                return;
            }
            
            // Fields are copied one by one. If a later conversion throws, such as the serial in
            // ToUInt32 or the full scale in ToSingle, the fields already assigned above it keep
            // their new values.
            try
            {
                //Aggiorno lo struct del formmain_flussometro
                FlowMeter.Sensore.Tubo_vuoto = checkBox_TuboVuoto.Checked;
                FlowMeter.Convertitore.Modello = tb_MOD_Convertitore.Text;
                FlowMeter.Sensore.Modello = tb_MOD_Sensore.Text;
                FlowMeter.Sensore.Note = tB_Note.Text;
                FlowMeter.Convertitore.Matricola = lb_matricola_CONV.Text;
                FlowMeter.Sensore.Matricola = tB_Matricola_SENS.Text;
                FlowMeter.Convertitore.SN_Converitore = Convert.ToUInt32(tB_SN_CONV.Text);
                FlowMeter.Taratura.Data_Calibrazione = lb_data_calib.Text;
                FlowMeter.Portata.Full_Scale_M3h = Convert.ToSingle(tB_FondoScala.Text.Replace(".", ","));
                
            }
            catch (Exception ex) 
            {
                MessageBox.Show("Errore inserimento dati");
                MessageBox.Show(ex.ToString());
                return;
            }
            
            // The input groups are locked only once every value has been read. No path in this
            // method unlocks them again.
            gB_Convertitore.Enabled = false;
            gB_Sensore.Enabled = false;

            tb_MOD_Convertitore.Enabled = false;
            lb_MOD_Convertitore.Enabled = false;
            tb_MOD_Sensore.Enabled = false;
            lb_MOD_Sensore.Enabled = false;
            tB_diametro.Enabled = false;
            
            lb_data_calib.Enabled = false;
            lb_ora_calibr.Enabled = false;
            
           
            //Scrivo il KA staring point
            String calib_KA = tb_KA_Scheda.Text.Replace(".",",");
            
            try
            {
                // Only an upper limit is enforced, so zero and negative KA values are accepted.
                // InizializzaMultiKA runs before the > 10 test, so it has already run when a value
                // above 10 is rejected.
                FlowMeter.Taratura.KA1_main = Convert.ToSingle(calib_KA);
                
                //inizializza tutti i KA al valore principale
                InizializzaMultiKA();

                if (FlowMeter.Taratura.KA1_main > 10)
                {
                    MessageBox.Show("Valore troppo alto > 10 !", "INSERIMENTO KA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                
                // ToString uses the same it-IT culture that tB_KA1_PLC_TextChanged uses for its
                // comparison, so writing the text this way makes that handler colour the box
                // green.
                tB_KA1_PLC.Text = FlowMeter.Taratura.KA1_main.ToString();
                
            }            
            catch (Exception )
            {
                MessageBox.Show("Valore KA non corretto");
                // Clearing the box fires tB_KA1_PLC_TextChanged, which turns the background
                // salmon.
                tB_KA1_PLC.Text = "";
                return;
            } 
            // From here on every failure path re-enables this button. The sensor and converter
            // group boxes disabled above are never re-enabled in this method.
            bt_imposta_parametri.Enabled = false;

            // Progressivo is only the step prefix shown in the status bar, running from "1/9" to
            // "9/9".
            String Progressivo = "1/9";

            // Firmware 3.8 or later, including any major version above 3, receives the Inserzione
            // write.
            if (FlowMeter.Release_FW.Almeno(3, 8))
            {
                toolStripStatusLabel_modbu_status.Text = Progressivo + " SET Inserzione ...";
                toolStripStatusLabel_modbu_status.BackColor = Color.Yellow;

                // The Inserzione flag is taken from the checkbox just before the single-register
                // write of 1198. The success text then shows the value of
                // Registri_CMD3_16.Inserzione.
                FlowMeter.Sensore.Inserzione = checkBox_inserzione.Checked;
                if (MODBUS.write_fc16(1198, 1198, 3))
                {
                    toolStripStatusLabel_modbu_status.Text = Progressivo + " SET Inserz " + MODBUS.Registri_CMD3_16.Inserzione.bool_value;
                    toolStripStatusLabel_modbu_status.BackColor = Color.LightGreen;
                }
                else
                {
                    toolStripStatusLabel_modbu_status.Text = Progressivo + " SET Ins " + MODBUS.COM_modbus.modbusStatus;
                    toolStripStatusLabel_modbu_status.BackColor = Color.Red;
                    MessageBox.Show("Errore verifica scrittura Inserzione");
                    bt_imposta_parametri.Enabled = true;
                    return;
                }
                
            }

            Progressivo = "2/9";

            toolStripStatusLabel_modbu_status.Text = Progressivo + " TX Dati ...";
            toolStripStatusLabel_modbu_status.BackColor = Color.Yellow;

            // Writes the block of registers from 1019 through 1056 in one call. The descriptive
            // fields set in the data block above are assigned before this write.
            if (MODBUS.write_fc16(1019, 1056, 3))
            {
                toolStripStatusLabel_modbu_status.Text = Progressivo + " TX Dati OK";
                toolStripStatusLabel_modbu_status.BackColor = Color.LightGreen;
            }
            else
            {
                toolStripStatusLabel_modbu_status.Text = Progressivo + " TX Dati " + MODBUS.COM_modbus.modbusStatus;
                toolStripStatusLabel_modbu_status.BackColor = Color.Red;
                MessageBox.Show("Errore verifica scrittura DATI MC608");
                bt_imposta_parametri.Enabled = true;
                return;
            }

            Progressivo = "3/9";
            toolStripStatusLabel_modbu_status.Text = Progressivo + " TX KA ...";
            toolStripStatusLabel_modbu_status.BackColor = Color.Yellow;

            // The range comes from the register table instead of fixed numbers: it runs from the
            // start of KA_main to the end of KA10_soglia. This is the only step that turns the
            // status bar Color.Green instead of LightGreen.
            if (MODBUS.write_fc16(MODBUS.Registri_CMD3_16.KA_main.address,
                                MODBUS.Registri_CMD3_16.KA10_soglia.address_end,
                                3))
            {
                toolStripStatusLabel_modbu_status.Text = Progressivo + " TX KA OK";
                toolStripStatusLabel_modbu_status.BackColor = Color.Green;

            }
            else
            {
                toolStripStatusLabel_modbu_status.Text = Progressivo + " TX KA ERR " + MODBUS.COM_modbus.modbusStatus;
                toolStripStatusLabel_modbu_status.BackColor = Color.Red;
                MessageBox.Show("Errore verifica scrittura KA");
                bt_imposta_parametri.Enabled = true;
                return;
            }
            
            Progressivo = "4/9";

            // Fixed unit indices and a 1 ms pulse width are set for the calibration run before
            // registers 1065–1073 are written. bt_imposta_default_Click later replaces them with
            // the operator's choices and a 10 ms width.
            FlowMeter.Portata.UT_Indice = (byte)7;
            FlowMeter.Portata.TB_Indice = (byte)3;
            FlowMeter.Totalizzatori.UT_Indice = (byte)7;
            FlowMeter.Impulsi.UT_Indice = (byte)4;
            FlowMeter.Impulsi.Durata_ms = 1;

            toolStripStatusLabel_modbu_status.Text = Progressivo + " TX Impulsi...";
            toolStripStatusLabel_modbu_status.BackColor = Color.Yellow;

            if (MODBUS.write_fc16(1065, 1073, 3))
            {

                toolStripStatusLabel_modbu_status.Text = Progressivo + " TX Impulsi OK";
                toolStripStatusLabel_modbu_status.BackColor = Color.LightGreen;
            }
            else
            {
                toolStripStatusLabel_modbu_status.Text =  Progressivo + " TX Impulsi " + MODBUS.COM_modbus.modbusStatus;
                toolStripStatusLabel_modbu_status.BackColor = Color.Red;
                
                MessageBox.Show("Errore verifica scrittura UT e Volume impulsi");
                bt_imposta_parametri.Enabled = true;
                return;
            }

            Progressivo = "5/9";
            toolStripStatusLabel_modbu_status.Text = Progressivo + " TX Battery Mode ...";
            toolStripStatusLabel_modbu_status.BackColor = Color.Yellow;

            // A single register, 1009. Nothing in this method assigns a value just before this
            // write.
            if (MODBUS.write_fc16(1009, 1009, 3) == true)
            {
                
                toolStripStatusLabel_modbu_status.Text = Progressivo + " TX Battery Mode OK";
                toolStripStatusLabel_modbu_status.BackColor = Color.LightGreen;
            }
            else
            {
                toolStripStatusLabel_modbu_status.Text = Progressivo + " TX Battery Mode " + MODBUS.COM_modbus.modbusStatus;
                toolStripStatusLabel_modbu_status.BackColor = Color.Red;
                MessageBox.Show("Errore verifica scrittura TX Battery Mode");
                bt_imposta_parametri.Enabled = true;
                return;
            }
                        
            Progressivo = "6/9";
            //Attiva e scrivi 50Hz o 60Hz
            if (radioButton_50Hz.Checked)
                FlowMeter.Filtri.LineFreq = 50;
            if (radioButton_60Hz.Checked)
                FlowMeter.Filtri.LineFreq = 60;

            toolStripStatusLabel_modbu_status.Text = Progressivo + " Impost. 50/60Hz ...";
            toolStripStatusLabel_modbu_status.BackColor = Color.Yellow;


            if (MODBUS.write_fc16(1104, 1104, 3) == true)
            {
                toolStripStatusLabel_modbu_status.Text = Progressivo + " Impost. 50/60Hz OK";
                toolStripStatusLabel_modbu_status.BackColor = Color.LightGreen;
            }
            else
            {
                toolStripStatusLabel_modbu_status.Text = Progressivo + " Impost. 50/60Hz " + MODBUS.COM_modbus.modbusStatus;
                toolStripStatusLabel_modbu_status.BackColor = Color.Red;
                MessageBox.Show("Errore verifica scrittura 50/60 Hz");
                bt_imposta_parametri.Enabled = true;
                return;
            }
            
            Progressivo = "7/9";
            toolStripStatusLabel_modbu_status.Text =  Progressivo + " SET ICoil ...";
            toolStripStatusLabel_modbu_status.BackColor = Color.Yellow;

            if (MODBUS.write_fc16(1153, 1153, 3) == true)
            {
                // The success text shows ICoil.Reg_value, which is also how lb_ICoil ends up
                // confirmed in green at the end.
                toolStripStatusLabel_modbu_status.Text = Progressivo + " SET ICoil OK " + MODBUS.Registri_CMD3_16.ICoil.Reg_value.ToString();
                toolStripStatusLabel_modbu_status.BackColor = Color.LightGreen;
            }
            else
            {
                toolStripStatusLabel_modbu_status.Text = Progressivo + " SET ICoil " + MODBUS.COM_modbus.modbusStatus;
                toolStripStatusLabel_modbu_status.BackColor = Color.Red;
                MessageBox.Show("Errore verifica scrittura ICoil");
                bt_imposta_parametri.Enabled = true;
                return;
            }
                    
            Progressivo = "8/9";
            toolStripStatusLabel_modbu_status.Text = Progressivo + " Carica_Dati_Sensore ...";
            toolStripStatusLabel_modbu_status.BackColor = Color.Yellow;

            // The fixed 2 s pause blocks the UI thread. The read timeout is then lowered to 5000
            // for the two commands that follow.
            Thread.Sleep(2000);
            MODBUS.Read_Timeout = 5000;
            // Steps 8 and 9 send commands 70 and 71 with the same first and third arguments.
            // Either failure is both shown and logged, then re-enables the button.
            if (!MODBUS.CMD_MC608(1665, 70, 214, 3))
           {
               toolStripStatusLabel_modbu_status.Text =  Progressivo + " Carica_Dati_Sensore " + MODBUS.COM_modbus.modbusStatus;
                toolStripStatusLabel_modbu_status.BackColor = Color.Red;
                
                String msj = ("Impostazione Carica_Dati_Sensore fallita RIPETERE OPERAZIONE");
                MessageBox.Show(msj);
                LogEventi.LogEventFile(msj);
                bt_imposta_parametri.Enabled = true;
                return;

            }

            toolStripStatusLabel_modbu_status.Text = Progressivo + " Carica_Dati_Sensore OK";
            toolStripStatusLabel_modbu_status.BackColor = Color.LightGreen;
            
            Progressivo = "9/9";
            toolStripStatusLabel_modbu_status.Text = Progressivo + " Entra in CALIBRAZIONE ...";
            toolStripStatusLabel_modbu_status.BackColor = Color.Yellow;
            if (!MODBUS.CMD_MC608(1665, 71, 214, 3))
            {
               toolStripStatusLabel_modbu_status.Text = Progressivo + " Entra in CALIBRAZIONE " + MODBUS.COM_modbus.modbusStatus;
                toolStripStatusLabel_modbu_status.BackColor = Color.Red;
                
                String msj = ("Impostazione CMD_Init_calibr fallita RIPETERE OPERAZIONE");
                MessageBox.Show(msj);
                LogEventi.LogEventFile(msj);
                bt_imposta_parametri.Enabled = true;
                return;
            }


            toolStripStatusLabel_modbu_status.Text = Progressivo + " Entra in CALIBRAZIONE OK";
            toolStripStatusLabel_modbu_status.BackColor = Color.LightGreen;
            // This replaces the text set just above, so the status bar ends up showing "9/9
            // CALIBRAZIONE".
            toolStripStatusLabel_modbu_status.Text = Progressivo + " CALIBRAZIONE ";
            lb_ICoil.BackColor = Color.LightGreen;
            //legge lo stato del filtro di fondoscala
            MODBUS.Read(3, 1162, 1163, 3);

            // These buttons are enabled only here, which means zero calibration, offset reading
            // and the end-of-calibration steps become available only after all nine steps have
            // succeeded.
            this.bt_imposta_parametri.Enabled = true;
            this.bt_AutoZero.Enabled = true;
            this.bt_LeggiOffset.Enabled = true;
            this.timer_flow.Start();
            this.gB_fine_taratura.Enabled = true;
            this.bt_imposta_default.Enabled = true;

            // This flag is set only on a full, successful run.
            Taratura.init_calibrazione_OK = true;
        }

        /// <summary>
        /// Runs zero calibration. It first checks that flow_mis lies strictly between flow_zero_MIN
        /// and flow_zero_MAX; a reading exactly equal to either bound counts as moving liquid.
        /// Retry shows the dialog again while the value is still out of range. Ignore goes on
        /// anyway. Abort returns with calibrazione_zero already cleared and nothing else changed.
        /// </summary>
        private void bt_AutoZero_Click(object sender, EventArgs e)
        {
            Taratura.calibrazione_zero = false;

            while ((flow_mis <= flow_zero_MIN) | (flow_mis >= flow_zero_MAX)) 
            {dr = MessageBox.Show("Attenzione liquido in movimento o mancanza terra \n fermare le pompe per proseguire", "CALIBRAZIONE ZERO", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Warning);
                if (dr == DialogResult.Ignore)
                       break;
                if (dr == DialogResult.Abort)
                       return;
            }


            timer_flow.Stop();
            progressBar_zerocal.Visible = true;
            progressBar_zerocal.Minimum = 0;
            
            // A PowerModeValue of 1 selects the powered duration, and any other value selects the
            // battery duration. The chosen duration is the number of progress steps the bar can
            // show.
            if (FlowMeter.PowerModeValue == 1)
            {
                progressBar_zerocal.Maximum = sec_zero_alimentata;
            }
            else
            {
                progressBar_zerocal.Maximum = sec_zero_batterie;
            }
            
            progressBar_zerocal.Value = 0;

            lb_flow.Text = "CAL. ZERO";
           
            try
            {
                bt_AutoZero.Enabled = false;
                bt_AutoZero.Refresh();
                
                bt_LeggiOffset.Enabled = false;
                bt_imposta_parametri.Enabled = false;


                // This short timeout is not put back by this handler, so later reads keep the 1000
                // ms limit.
                MODBUS.Read_Timeout = 1000;

                // Sends the start-zero command. On failure the handler returns, and the finally
                // block restores the buttons.
                if (MODBUS.CMD_MC608(1665, 202, 64, 3))
                {
                    label_Att_fineCiclo.Enabled = true;
                    Thread.Sleep(50);
                }
                else
                {
                    MessageBox.Show("Errore invio CMD_CalibraZero, ripetere operazione");
                    return;
                }
                bt_LeggiOffset.Enabled = false;

                Taratura.calibrazione_zero = false;

                // Polls the menu position register. A successful read returning 134 means
                // calibration is still running: it advances the bar, resets i to 0 (which the loop
                // then raises to 1) and waits 1 s. The first successful read of any other value
                // breaks out, and that counts as completion. Failed reads neither wait nor reset
                // i.
                byte tot_tent = 5;
                for (byte i = 0; i < tot_tent; i++)
                {
                    // Toggling Enabled on each pass makes the label blink while the device works.
                    label_Att_fineCiclo.Enabled = !label_Att_fineCiclo.Enabled;
                    label_Att_fineCiclo.Refresh();

                    if (MODBUS.Read(4, 52, 52, 3))
                    {
                        //se il controllo sul menu' pos. continua.. permette di far
                        //avanzare la progess bar
                        if (MODBUS.Registri_CMD4.MenuPos.Reg_value == 134)
                        {
                            if (progressBar_zerocal.Value < progressBar_zerocal.Maximum)
                                progressBar_zerocal.Value++;

                            label_Att_fineCiclo.Refresh();
                            i = 0;
                        }
                        
                        if (MODBUS.Registri_CMD4.MenuPos.Reg_value != 134)
                            break;

                        Thread.Sleep(1000);

                        this.Refresh();
                    }
                    // Example: after a read of 134, i is 1. Failed reads at i = 1, 2, 3 and 4
                    // reach this test with i = 4, so four failures in a row end in a timeout, or
                    // five when failures start from the very first read.
                    if (i >= (tot_tent - 1))
                    {
                        MessageBox.Show("Timeout connessione strumento", "CALIBRAZIONE ZERO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        LogEventi.LogEventFile("Timeout connessione strumento");
                        bt_AutoZero.Enabled = true;
                        Taratura.calibrazione_zero = false;
                        timer_flow.Start();
                        return;
                    }
                    
                }

                // Reached only through the break above, meaning the menu position has left 134.
                // This is the only place calibrazione_zero becomes true.
                progressBar_zerocal.Visible = false;
                Leggo_OffSet();
                Taratura.calibrazione_zero = true;
                timer_flow.Start();
                toolStripStatusLabel_MenuPos.Text = MODBUS.Registri_CMD4.MenuPos.Reg_value.ToString();
                return;
            }
            catch (Exception ex) 
            { 
                LogEventi.DEBUG_show(ex.ToString()); 
                LogEventi.LogEventFile(ex.ToString()); 
                return;
            }
            finally
            {
                label_Att_fineCiclo.Enabled = false;
                bt_LeggiOffset.Enabled = true;
                bt_AutoZero.Enabled = true;
                bt_imposta_parametri.Enabled = true;
                progressBar_zerocal.Visible = false;

            }
            
        }

        private void bt_LeggiOffset_Click(object sender, EventArgs e)
        {
            // This is the same routine the zero calibration calls once the device leaves menu
            // position 134.
            Leggo_OffSet();
        }

        /// <summary>
        /// Parses the KA the operator typed after the PLC calibration and writes registers
        /// 1164–1165. It then calls MODBUS.wait_EELoad before confirming. The confirmation box is
        /// not shown when Taratura.skip_autocalibrazione is set.
        /// </summary>
        private void bt_Scrivi_KA1_PLC_Click(object sender, EventArgs e)
        {
            String s_KA1_PLC_scrittura = "0";

            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("it-IT");
            s_KA1_PLC_scrittura = tB_KA1_PLC.Text.Replace(".",",");
            try
            {
                // The parsed value is stored in KA1_main before the limit test, so a value above
                // 10 that gets rejected stays stored there but is not written to the device.
                FlowMeter.Taratura.KA1_main = Convert.ToSingle(s_KA1_PLC_scrittura);

                if (FlowMeter.Taratura.KA1_main > 10)
                {
                    MessageBox.Show("Valore troppo alto >10!", "INSERIMENTO KA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception )
            {
                MessageBox.Show("Valore non corretto", "INSERIMENTO KA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                tB_KA1_PLC.Text = "";
                return;
            }

            // The green background set on success stays until the text changes again, at which
            // point tB_KA1_PLC_TextChanged recolours it.
            if (MODBUS.write_fc16(1164, 1165, 3) == true)
            {
                tB_KA1_PLC.BackColor = Color.LightGreen;
                MODBUS.wait_EELoad();
                if (!Taratura.skip_autocalibrazione)
                    MessageBox.Show("KA scritto correttamente", "scrittura", MessageBoxButtons.OK);
            }
            else
                MessageBox.Show("Errore scrittura KA ripetere operazione", "Errore_scrittura KA", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Applies the delivery settings, writes the report and database row, then sends the reset,
        /// counter-lock and copy commands. Both group boxes are disabled before the operator check,
        /// so they stay disabled even when the operator name is missing.
        /// </summary>
        private void bt_imposta_default_Click(object sender, EventArgs e)
        {
            gB_ImpostaTaratura.Enabled = false;
            gB_Default.Enabled = false;
            if (txtB_Operatore.Text == "")
            {
                MessageBox.Show("Inserire nome operatore e ripetere");
                return;
            }

            bt_imposta_default.Enabled = false;
            // Maps the expansion choice to a code: index 0 gives 0, 1 gives 4, 2 gives 5 and 3
            // gives 6. Any other index, including -1 (which the cast turns into 65535), leaves
            // EXP1 unchanged.
            switch ((UInt16)cB_Espansione.SelectedIndex)
            {
                case 0: FlowMeter.ESPANSIONI.EXP1 = 0; break;
                case 1: FlowMeter.ESPANSIONI.EXP1 = 4; break;
                case 2: FlowMeter.ESPANSIONI.EXP1 = 5; break;
                case 3: FlowMeter.ESPANSIONI.EXP1 = 6; break;
            }

            
            FlowMeter.Lingua_Indice = (byte)cB_Lingua.SelectedIndex;

            // Battery and rechargeable supplies get cut-off 2, and every other supply gets 1.
            if ((radioButton_Batterie.Checked == true) || (radioButton_Ricaricabile.Checked == true))
                FlowMeter.Filtri.CutOff = 2;
            else
                FlowMeter.Filtri.CutOff = 1;
                
            FlowMeter.Impulsi.Durata_ms = 10;

            // With nothing selected, the byte cast turns -1 into 255. Setting SelectedIndex to 255
            // then throws on a short list, the catch selects item 4 on screen, and UT_Indice still
            // holds 255.
            FlowMeter.Impulsi.UT_Indice = (byte)cB_VolumeImpulsi.SelectedIndex;
            try
            {
                cB_VolumeImpulsi.SelectedIndex = (int)FlowMeter.Impulsi.UT_Indice;
            }
            catch (Exception)
            {
                cB_VolumeImpulsi.SelectedIndex = 4;
            }

            // A non-numeric or empty final pulse volume stops the handler before anything is
            // written to the device.
            float volume_imp_finale;
            // Unlike the it-IT parses elsewhere, this one turns commas into dots and parses with
            // the invariant culture, so "0,5" and "0.5" both give 0.5.
            if (!float.TryParse(tB_volume_imp_finale.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out volume_imp_finale))
            {
                MessageBox.Show("Volume impulsi finale errato");
                bt_imposta_default.Enabled = true;
                return;
            }
            FlowMeter.Impulsi.Volume_UT_corrente = volume_imp_finale;

            //Totalizzatori
            FlowMeter.Totalizzatori.UT_Indice = (byte)comboBox_VolumeTotaliz.SelectedIndex;
            // Each combo index is cast to byte and written back, so the indices stored in
            // FlowMeter are limited to 0–255.
            comboBox_VolumeTotaliz.SelectedIndex = (int)FlowMeter.Totalizzatori.UT_Indice;
            
            //Tempo_Portata
            FlowMeter.Portata.TB_Indice = (byte)comboBox_TempoPortata.SelectedIndex;
            comboBox_TempoPortata.SelectedIndex = (int)FlowMeter.Portata.TB_Indice;
            
            //Volume_Tempo_Portata
            FlowMeter.Portata.UT_Indice = (byte)comboBox_VolumePortata.SelectedIndex;
            comboBox_VolumePortata.SelectedIndex = (int)FlowMeter.Portata.UT_Indice;

            FlowMeter.Lingua_Indice = (byte)cB_Lingua.SelectedIndex;

            FlowMeter.Logo.Logo_Indice = (byte)cB_logo.SelectedIndex;


            // The timeout is saved so it can be restored at the end. The two early returns below
            // leave the current value in place.
            int old_timeout = MODBUS.Read_Timeout;
            
            //Scrivo filtri
            bt_imposta_default.Text = "1/8 Imposto UT e Lingua";
            bt_imposta_default.Refresh();
            // The four writes cover registers 1090, 1063–1073, 1101 and 1018. Their results are
            // not checked, so the procedure goes on even if one of them fails.
            MODBUS.write_fc16(1090, 1090, 3);
            MODBUS.write_fc16(1063, 1073, 3);
            MODBUS.write_fc16(1101, 1101, 3);
            MODBUS.write_fc16(1018, 1018, 3);
            bt_imposta_default.Text = "2/8 Scrivo File Report";
            bt_imposta_default.Refresh();
            // The report file is generated before the database row is saved and before any reset
            // command is sent.
            genera_predisposizione();
            
            //Aggiorno db prima degli altri step per permettere valorizzazione passata con predisposizine
            AggiornaDB();
            //Azzera_tutto
            if (!Azzera_tutto())
            {
                MessageBox.Show("Errore invio comando Azzeramento, ripetere", "AZZERA TUTTO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                bt_imposta_default.Enabled = true;
                return;
            }

            bt_imposta_default.Text = "Blocco Contatori";
            bt_imposta_default.Refresh();
            // The counter-lock command's result is ignored, and the button shows its own label for
            // this step instead of a numbered one.
            MODBUS.CMD_MC608(1667, 0, 144, 3);
            

            //Copia Parametri Utente di Fabbrica in Parametri Utente Ram - comando Copia
            if (!Copia_UTE_FABBR())
            {
                MessageBox.Show("Errore invio comando copia, ripetere", "COMANDO COPIA UTE FABBR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                bt_imposta_default.Enabled = true;
                return;
            }

            //AZZERAMENTO DATALOGGER

            if (!Azzera_DataLogger())
            {
                MessageBox.Show("Problema memoria DataLogger rilevato, \ntaratura completata ma necessita verifica tecnica", "AZZERAMENTO MEMORIA DATALOGGER", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            MODBUS.Read_Timeout = old_timeout;

            // After a complete run the button stays disabled, and the offset confirmation label is
            // hidden.
            bt_imposta_default.Enabled = false; 
            lb_OK_Offset.Visible = false;

        }

        /// <summary>
        /// Builds one ReportTaratura row from the form, the FlowMeter fields and two register
        /// reads, then saves it through the table adapter. Each MODBUS.Read is placed just before
        /// the FlowMeter fields copied after it. When PN or either temperature cannot be parsed, 0
        /// is stored instead.
        /// </summary>
        private void AggiornaDB()
        {
            DataBase.MC608_ReportDataSet.ReportTaraturaRow row1;

            row1 = this.mC608_ReportDataSet1.ReportTaratura.NewReportTaraturaRow();

            row1.BDL = label_BDL.Text;                                                  //string bdl
            row1.Note_Commessa = lb_Note_Cliente.Text;                                  //string dal cliente
            row1.Impianto = Environment.MachineName;                                    //String impianto
            row1.Alimentazione = FlowMeter.PowerModeValue.ToString();                           //string alimentato o batterie
            row1.Ver_SW = Application.ProductVersion;                                  //string Ver_sw
            row1.OperatoreTarat = txtB_Operatore.Text;                                        //string Operatore
            row1.Ricetta = lb_Ricetta.Text;                                             //string
            row1.Modello_Sensore = FlowMeter.Sensore.Modello;                       //string
            row1.Matricola_Sensore = FlowMeter.Sensore.Matricola;                   //string
            //Compatto o separato
            if (rB_Compatto.Checked)
                row1.Versione = "Compatto";
            else
                if (rB_Separato.Checked)
                    row1.Versione = "Separato";
                else
                    row1.Versione = "n.d.";
            
            // The diameter was validated as UInt16 in ImpostaParametri. It is cast to Int16 here,
            // so values above 32767 wrap to negative.
            row1.DN = (Int16)FlowMeter.Sensore.Diametro;                    //Int16 DN
            try
            {
                row1.PN = Convert.ToInt16(tB_pressione.Text);                           //Int16 PN
            }
            catch (Exception)
            {
                row1.PN = 0;
            }
            row1.Materiale_Rivestimento = tB_MaterialeRivestimento.Text;                //string
            row1.Materiale_Corpo = tB_MaterialeCorpo.Text;                                  //string     
            row1.Materiale_Elettrodi = tB_MaterialeElettrodi.Text;                          //string
            // The empty-tube option adds electrodes, so the row records 4 electrodes with it and 3
            // without.
            if (checkBox_TuboVuoto.Checked)
                row1.Elettrodi = 4;                                         //2 2 elettrodi + 2 rilevamento tubo vuoto
            else
                row1.Elettrodi = 3;     
            row1.TuboVuoto = FlowMeter.Sensore.Tubo_vuoto;                        //boolean
            row1.Inserzione = checkBox_inserzione.Checked;                          //boolean
            row1.Note_Sensore = "--";    

            row1.Modello_Convertitore = FlowMeter.Convertitore.Modello;     //String
            row1.Matricola_Convertitore = FlowMeter.Convertitore.Matricola; //String
            row1.Ver_FW = lb_FW.Text;                                               //String
            row1.Ver_HW = lb_HW.Text;                                                       //string
            row1.SN_Converitore = FlowMeter.Convertitore.SN_Converitore.ToString();        //String
            // The row records today's date from the clock, not the text shown in lb_data_calib.
            row1.Data_Calibrazione = DateTime.Today;                                //Date
            row1.FondoScala = FlowMeter.Portata.Full_Scale_M3h;
            // When LineFreq is neither 50 nor 60, Frequenza is not assigned.
            if (FlowMeter.Filtri.LineFreq == 50)
                row1.Frequenza = 50;
            if (FlowMeter.Filtri.LineFreq == 60)
                row1.Frequenza = 60;    
            // Stores the PowerLineMode member name matching PowerModeValue. For a value with no
            // matching member, Enum.GetName returns null.
            row1.PowerMode = Enum.GetName(typeof(FlowMeter.PowerLineMode), FlowMeter.PowerModeValue);         //String powerMode
            row1.ICoil = lb_ICoil.Text;
            row1.KA_Align = FlowMeter.Taratura.KA_Align;                            //float
            row1.KA_main = FlowMeter.Taratura.KA1_main;                             //float
            row1.KA_2 = FlowMeter.Taratura.KA_2;                                    //float
            row1.KA_2_Soglia = FlowMeter.Taratura.KA_2_soglia;                      //float
            row1.KA_3 = FlowMeter.Taratura.KA_3;                                    //float
            row1.KA_3_Soglia = FlowMeter.Taratura.KA_3_soglia;                      //float
            row1.KA_4 = FlowMeter.Taratura.KA_4;                                    //float
            row1.KA_4_Soglia = FlowMeter.Taratura.KA_4_soglia;                      //float
            row1.KA_5 = FlowMeter.Taratura.KA_5;                                    //float
            row1.KA_5_Soglia = FlowMeter.Taratura.KA_5_soglia;                      //float
            row1.KA_6 = FlowMeter.Taratura.KA_6;                                    //float    
            row1.KA_6_Soglia = FlowMeter.Taratura.KA_6_soglia;                      //float
            row1.KA_7 = FlowMeter.Taratura.KA_7;                                    //float
            row1.KA_7_Soglia = FlowMeter.Taratura.KA_7_soglia;                      //float
            row1.KA_8 = FlowMeter.Taratura.KA_8;                                    //float
            row1.KA_8_Soglia = FlowMeter.Taratura.KA_8_soglia;                      //float
            row1.KA_9 = FlowMeter.Taratura.KA_9;                                    //float
            row1.KA_9_Soglia = FlowMeter.Taratura.KA_9_soglia;                      //float
            row1.KA_10 = FlowMeter.Taratura.KA_10;                                  //float
            row1.KA_10_Soglia = FlowMeter.Taratura.KA_10_soglia;                    //float

            MODBUS.Read(3,
                        MODBUS.Registri_CMD3_16.COIL_ON_1_WAIT.address,
                        MODBUS.Registri_CMD3_16.T_INV_WAIT.address_end,
                        3);


            row1.COIL_ON_1_WAIT = (Int16)FlowMeter.Bobine.Coil_on1;          //Int16
            row1.COIL_ON_2_WAIT = (Int16)FlowMeter.Bobine.Coil_on2;          //Int16
            row1.COIL_OFF = (Int16)FlowMeter.Bobine.Coil_Off;                 //Int16
            row1.COIL_INV = (Int16)FlowMeter.Bobine.Coil_Pause_Inv;                      //Int16
            //Temperatura campione liquido sotto taratura
            try                                     
            {
                row1.Temp_Liquido = Convert.ToSingle(lb_temp_H2O.Text);                      //Single
            }
            catch (Exception)
            {
                row1.Temp_Liquido = 0;
            }
            //Temperatura PCB Durante taratura
            try
            {
                row1.TempPCB_Taratura = Convert.ToSingle(lb_temp_PCB.Text);               //Single
            }
            catch (Exception)
            {
                row1.TempPCB_Taratura = 0;
            }
            MODBUS.Read(3,
                        MODBUS.Registri_CMD3_16.AlignOffset.address,
                        MODBUS.Registri_CMD3_16.AlignOffset.address_end,
                        3);

            row1.Offset_Collaudo = FlowMeter.Taratura.AlignOffset;
            row1.Offset_Taratura = FlowMeter.Taratura.ManualOffSet;
            row1.Note_Convertitore = "--";                  //String
            row1.Note_Sensore = "--";                       //String
            row1.LogoID = FlowMeter.Logo.Logo_Indice.ToString();
            row1.Logo = cB_logo.Text;                       //String
            row1.Lingua = cB_Lingua.Text;                    //String
            row1.KA_flow = FlowMeter.Taratura.KA1_flow;                              //Single
            // The simulation and flow check fields are always saved as zero or empty.
            row1.DAC_Sim_0 = 0;                                                 //Int32
            row1.DAC_Sim_HI = 0;                                                //Int32
            row1.DAC_Sim_LO = 0;                                                //Int32
            row1.Flow_0 = 0;                                                    //Single
            row1.Flow_HI = 0;                                                   //Single
            row1.Flow_LO = 0;                                                   //Single
            row1.Note_Immagine = "";                                            //String

            // The row is added to the dataset before the save is attempted. If Update throws,
            // AcceptChanges is skipped and the row stays pending in the dataset, so a later Update
            // on the same table sends it again.
            this.mC608_ReportDataSet1.ReportTaratura.AddReportTaraturaRow(row1);
            try
            {
                this.reportTaraturaTableAdapter1.Update(this.mC608_ReportDataSet1.ReportTaratura);
                this.mC608_ReportDataSet1.ReportTaratura.AcceptChanges();

            }
            catch(Exception )
            {
                MessageBox.Show("Comunicazione Rete-->DB mancante");
            }
        }

        private void Form_Taratura_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The timer is stopped before the Modbus connection is closed.
            timer_flow.Stop();
            MODBUS.Close();
        }

        private void tB_KA1_PLC_TextChanged(object sender, EventArgs e)
        {
            // Plain string comparison against KA1_main formatted in the current culture. Under
            // it-IT, "0,5" matches a stored 0.5 and turns green, while "0.5" does not match and
            // turns salmon.
            if (tB_KA1_PLC.Text == FlowMeter.Taratura.KA1_main.ToString())
                tB_KA1_PLC.BackColor = Color.LightGreen;
            else
                tB_KA1_PLC.BackColor = Color.LightSalmon;
        }

        private void bt_help_Click(object sender, EventArgs e)
        {
            // The numbered steps describe the expected order: send parameters, run zero
            // calibration, write the KA from the PLC, then finish with the default settings.
            MessageBox.Show("                     TARATURA SCHEDA         \n" +
                            "                                             \n" +
                            " 1) Caricare la bolla del misuratore in taratura ed attendere \n" +
                            "    che il pulsante TRASMETTI PARAMETRI sia attivo \n\n" +

                            " 2) Inserire volume d'impulso nella casella gialla e KA\n" +
                            "    di partenza nella casella azzurra\n\n" +

                            " 3) Premere pulsante TRASMETTI PARAMETRI ed attendere l'invio\n\n" +

                            " 4) Eseguire calibr zero premendo il pulsante n°3 Avv.Calibr.ZERO \n\n" +

                            " 5) Attendere termine ZERO e visualizzazione valore OK in verde\n\n" +
                            
                            " 6) Eseguire la taratura con il PLC ed aggiornare il vaolre KA \n" +
                            "    nell'apposita casella in basso\n" +
                            "    Quando l'invio sarà andato a buon fine diventerà verde\n\n" +

                            " 7) Al termine della taratura selezionare le impostazioni finale di \n" +
                            "    consegna al cliente\n\n" +

                            " 8) Terminata la taratura Premere Pulsante 6 TERMINA TARATURA\n"+
                            "    Attendere gli 8 passi salvataggio impostazioni di fabbrica\n\n"+

                            "                    CALIBRAZIONE TERMINATA              \n\n"+

                            "  NB:Se la scheda viene resettata o spenta bisogna sempre rientrare in\n"+
                            "  calibrazione con il pulsante N°2 \n\n"
                            
                            
                            
                            ,"ISTRUZIONI", MessageBoxButtons.OK, MessageBoxIcon.Information);
        
        }

    }
}
