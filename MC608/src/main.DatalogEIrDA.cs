/*
 * Partial form logic that talks to the flow meter over the Modbus serial link or the IrDA port: it
 * sends command words, reads and writes EEPROM parameter blocks, downloads datalogger pages and
 * decodes their rows, and turns the logged arrays into a grid table and a CSV or TXT export. All
 * transfers share MODBUS.COM_modbus and its serial port, and report through COM_StatusLabel,
 * statusStrip1 and the TX/RX leds. Data moves through the static FlowMeter state. For example,
 * Recupera_LastLog reads FlowMeter.DATALOGGER.Pagina_FlashInUso after Leggi_LastLogPage, and
 * Crea_Tabella_log reads the FlowMeter.DATALOGGER arrays by absolute row number. The value 9999 in
 * Pagina_FlashInUso is handled everywhere as an empty log memory.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.Drawing;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using System.Linq;
using System.Threading;

using System.Media;

using Microsoft.Win32;


namespace MC608
{
    public partial class main : Form
    {

        /// <summary>
        /// Sends one command word to register 1665 with a single Modbus function 16 write. It
        /// returns true only when SendFc16 reports success, and paints the status label green or
        /// red to match. Exceptions are logged and give false.
        /// </summary>
        public bool CMD_Funzioni(short CMD, short PSW)
        {
            UInt16[] temp_buffer = new ushort[1];
            // PSW goes in the high byte and CMD in the low byte. For example, CMD 89 and PSW 127
            // give (127 << 8) + 89 = 32601 (0x7F59). The sum is computed as an int and then cut to
            // 16 bits, so only the low 8 bits of PSW survive.
            temp_buffer[0] = (ushort)(((UInt16)PSW << 8) + (UInt16)CMD);

            UInt16 Address_reg_CMD = 1665;

            try
            {
                if (MODBUS.COM_modbus.SendFc16(FlowMeter.Slave_ID, Address_reg_CMD, 1, temp_buffer) == true)
                {
                    COM_StatusLabel.BackColor = Color.LimeGreen;
                    return true;
                }
                else
                {
                    COM_StatusLabel.BackColor = Color.Red;
                    return false;
                }
            }
            catch (Exception eSetSimulation)
            {
                LogEventi.DEBUG_show(eSetSimulation.ToString());
                LogEventi.LogEventFile(eSetSimulation.ToString());
                return false;
            }
            finally
            {
                // Runs on every path, including after an exception, so the status text always
                // shows the last Modbus status string.
                COM_StatusLabel.Text = MODBUS.COM_modbus.modbusStatus;
                statusStrip1.Refresh();
            }
        }

        /// <summary>
        /// Writes one word to register 1667. The low byte holds the simulation selector and the
        /// high byte holds the enable flag.
        /// </summary>
        public bool SET_Simulazione(sbyte set, bool enable)
        {
            UInt16[] temp_buffer = new ushort[1];
            UInt16 Address_reg_CMD = 1667;

            // Adding 256 sets bit 8 as the enable flag. For set 5 this writes 261 (0x0105) when
            // enabled and 5 when disabled.
            if (enable) temp_buffer[0] = (UInt16)(256 + set);
            else temp_buffer[0] = (ushort)set;

            try
            {
                if (MODBUS.COM_modbus.SendFc16(FlowMeter.Slave_ID, Address_reg_CMD, 1, temp_buffer) == true)
                {
                    COM_StatusLabel.BackColor = Color.LimeGreen;
                    return true;
                }
                else
                {
                    COM_StatusLabel.BackColor = Color.Red;
                    return false;
                }
            }
            catch (Exception eSetSimulation)
            {
                LogEventi.DEBUG_show(eSetSimulation.ToString());
                LogEventi.LogEventFile(eSetSimulation.ToString());
                return false;
            }
            finally
            {
                COM_StatusLabel.Text = MODBUS.COM_modbus.modbusStatus;
                statusStrip1.Refresh();
            }
        }

        /// <summary>
        /// Downloads one datalog page with Modbus function 20. It replaces log_byte with a fresh
        /// 533-byte array, so the caller's reference always ends up pointing at a new buffer. On
        /// success the payload is moved to the start of that buffer. On any failure the buffer is
        /// all zeros.
        /// </summary>
        public bool Leggi_log_page(byte slave_ID, UInt16 page, ref byte[] log_byte)
        {
            // The poll counter allows up to 100 waits of 100 ms, about 10 s, for the full reply to
            // arrive.
            int time_out = 100;
            log_byte = new byte[533];

            try
            {
                // Both buffers are emptied first so that stale bytes from an earlier exchange
                // cannot be counted toward the 533 expected ones.
                MODBUS.COM_modbus.sp.DiscardInBuffer();
                MODBUS.COM_modbus.sp.DiscardOutBuffer();

                if (MODBUS.COM_modbus.SendFc20(slave_ID, page, 1))
                {
                    // Waits until the whole fixed-length frame is buffered, because the CRC check
                    // below needs the complete reply.
                    while ((MODBUS.COM_modbus.sp.BytesToRead < 533) & (time_out > 0))
                    {
                        Thread.Sleep(100);
                        time_out--;
                    }

                    if (time_out != 0)
                    {
                        // Reads everything that has arrived into the 533-byte buffer before
                        // CheckResponse validates the frame.
                        MODBUS.COM_modbus.sp.Read(log_byte, 0, MODBUS.COM_modbus.sp.BytesToRead);

                        if (MODBUS.COM_modbus.CheckResponse(log_byte))
                        {
                            MODBUS.COM_modbus.modbusStatus = "Read successful";
                            return true;
                        }
                        else
                        {
                            Array.Clear(log_byte, 0, log_byte.Length);
                            LogEventi.DEBUG_show("errore CRC16");
                            return false;
                        }
                    }
                    else
                    {
                        Array.Clear(log_byte, 0, log_byte.Length);
                        LogEventi.DEBUG_show("time_out read page");
                        return false;
                    }
                }
                else
                {
                    Array.Clear(log_byte, 0, log_byte.Length);
                    LogEventi.DEBUG_show("errore invio richiesta page");
                    return false;
                }
            }
            catch (Exception all)
            {
                LogEventi.LogEventFile(all.ToString());
                Array.Clear(log_byte, 0, log_byte.Length);
                LogEventi.DEBUG_show(all.ToString());
                return false;
            }
            finally
            {
                // Runs on every path, including after the buffer has been cleared. It shifts the
                // frame left by 3 bytes so that index 0 is the first data byte. Bytes 3..530 move
                // to 0..527, and the tail bytes are left as they were. Row offsets in
                // Leggi_riga_log and tampone[1] in Recupera_LastLog count from this shifted start.
                Array.Copy(log_byte, 3, log_byte, 0, 533 - 3 - 2);

                COM_StatusLabel.Text = MODBUS.COM_modbus.modbusStatus;
                statusStrip1.Refresh();
            }
        }

        /// <summary>
        /// Decodes row numero_riga of a shifted log page. Rows are 19 bytes long and start at
        /// offset 13, so row 26 ends at byte 526, inside the 528 data bytes. A row whose packed
        /// date fails the range check yields DateTime(1,1,1) and all other outputs set to zero.
        /// </summary>
        public void Leggi_riga_log(int numero_riga, byte[] log_page, ref DateTime dataora_log, ref float portata_ist, ref float totP, ref float totN, ref float vbatt, ref float temp, ref byte error)
        {
            byte[] dataora_byte = new byte[19];

            try
            {
                // Bytes 0..3 of the row hold a bit-packed timestamp. Bytes 4..15 hold three
                // floats, byte 16 the supply voltage, byte 17 the board temperature and byte 18
                // the error flags.
                Array.Copy(log_page, 13 + 19 * numero_riga, dataora_byte, 0, 19);

                // Hour is in bits 0..4 of byte 0. Minutes are split: their low 3 bits are in bits
                // 5..7 of byte 0 and their high 3 bits are in bits 0..2 of byte 1. For example,
                // bytes 0x4A, 0x7C give hour 10, minutes 2 + (4 << 3) = 34, and day (0x7C >> 3) =
                // 15.
                byte ora = (byte)(dataora_byte[0] & 0x1F);
                byte fh = (byte)((dataora_byte[0] & 0xE0) >> 5);
                byte fl = (byte)((dataora_byte[1] & 0x07) << 3);
                byte minuti = (byte)(fh + fl);
                byte giorno = (byte)((dataora_byte[1] >> 3) & 0x1F);

                // Month is the low nibble of byte 2. The year offset from 2000 is built from the
                // high nibble of byte 2 (its low part) and the low nibble of byte 3 (its high
                // part). For example, bytes 0x76, 0x01 give month 6 and year 7 + 16 + 2000 = 2023.
                byte mese = (byte)(dataora_byte[2] & 0x0F);
                byte nhigh = (byte)((dataora_byte[2] >> 4) & 0x0F);
                byte anno_high = (byte)((dataora_byte[3] << 4) & 0xF0);
                Int16 anno = (Int16)(nhigh + anno_high + 2000);

                // Rejects blank or erased rows before DateTime is built. A day such as 31 in a
                // 30-day month passes this check but makes the constructor throw. The catch then
                // only logs, and the ref outputs keep the values the caller passed in.
                if ((anno >= 2010) && (anno <= 2099)
                    && (giorno > 0) && (giorno <= 31) && (mese > 0) && (mese <= 12)
                    && (ora >= 0) && (ora < 24) && (minuti >= 0) && (minuti < 60))
                {
                    dataora_log = new DateTime((int)anno, (int)mese, (int)giorno, (int)ora, (int)minuti, 0);

                    // BitConverter reads the float in the machine's byte order. The flow value is
                    // multiplied by the datalogger flow factor.
                    portata_ist = BitConverter.ToSingle(dataora_byte, 4);                               //lettura portata istantanea
                    portata_ist *= FlowMeter.K_main_datalogger;

                    // Totals are stored multiplied by 10000. They are divided back and then scaled
                    // to the selected totalizer unit.
                    totP = BitConverter.ToSingle(dataora_byte, 8) / 10000;                              //lettura TotP
                    totP *= FlowMeter.Totalizzatori.UT_Scala;

                    totN = BitConverter.ToSingle(dataora_byte, 12) / 10000;                              //lettura TotN
                    totN *= FlowMeter.Totalizzatori.UT_Scala;

                    // Raw byte to volts, rounded to one decimal. For example, raw 56 gives (56 -
                    // 10) / 12.705 = 3.62, shown as 3.6.
                    vbatt = (dataora_byte[16] - 10) / 12.705f;                                           //lettura tensione batteria
                    vbatt = (float)Math.Round(vbatt, 1);

                    // Raw byte to board temperature, rounded to one decimal. For example, raw 42
                    // gives 42 × 1.953125 − 59 = 23.03, shown as 23.0.
                    temp = dataora_byte[17] * 1.953125f - 59;                                            //lettura temperatura scheda
                    temp = (float)Math.Round(temp, 1);

                    error = dataora_byte[18];                                                            //lettura errori
                }
                else
                {
                    dataora_log = new DateTime(1, 1, 1, 0, 0, 0);

                    portata_ist = 0;
                    totP = 0;
                    totN = 0;
                    vbatt = 0;
                    temp = 0;

                    error = 0;
                }
            }
            catch (Exception eLogReead)
            {
                LogEventi.DEBUG_show(eLogReead.ToString());
                LogEventi.LogEventFile(eLogReead.ToString());
            }
        }

        /// <summary>
        /// Writes the filter parameter block from the local EEPROM image to the device over IrDA.
        /// The stop address is exclusive, so bytes 217..225 (9 bytes) are sent. The result reflects
        /// only whether an exception was thrown.
        /// </summary>
        public bool Scrivi_parametri_Filtri_Irda(byte slave_ID)
        {
            byte[] temp_buffer = new byte[512];
            int start_addr_EE, stop_addr_EE;

            led_TX.Active = true;
            led_TX.Refresh();

            start_addr_EE = 217;
            stop_addr_EE = 226;

            try             //RIEMPIE skip rate tutte le variabili fino all'ultimo paramero filtro
            {
                Array.Copy(FlowMeter.Parametri_EE_byte, start_addr_EE, temp_buffer, 0, stop_addr_EE - start_addr_EE);

                Write_EEPROM_IrDA((short)start_addr_EE, (byte)(stop_addr_EE - start_addr_EE), temp_buffer, 1);
                return true;
            }
            catch (Exception eScriviParamFiltri)
            {
                LogEventi.LogEventFile(eScriviParamFiltri.ToString());
                return false;
            }
            finally
            {

                // A short pause before the leds and the status label are reset, so the TX
                // indication stays visible after the transfer.
                Thread.Sleep(80);

                COM_StatusLabel.BackColor = Color.LightGray;
                led_RX.Active = false;
                led_TX.Active = false;
                led_RX.Refresh();
                led_TX.Refresh();
                COM_StatusLabel.Text = "";
                statusStrip1.Refresh();
            }
        }

        /// <summary>
        /// Writes the larger block, bytes 175..225 (51 bytes, stop exclusive), of the local EEPROM
        /// image over IrDA. It then waits 300 ms before returning. As in the filter variant, the
        /// result reflects only whether an exception was thrown.
        /// </summary>
        public bool Scrivi_parametri_EE_irda(byte slave_ID)
        {
            byte[] temp_buffer = new byte[512];
            int start_addr_EE, stop_addr_EE;

            start_addr_EE = 175;
            stop_addr_EE = 226;

            try             //RIEMPIE skip rate tutte le variabili fino all'ultimo paramero filtro
            {
                Array.Copy(FlowMeter.Parametri_EE_byte, start_addr_EE, temp_buffer, 0, stop_addr_EE - start_addr_EE);

                Write_EEPROM_IrDA((short)start_addr_EE, (byte)(stop_addr_EE - start_addr_EE), temp_buffer, 1);
                Thread.Sleep(300);

                return true;
            }
            catch (Exception eScriviParamFiltri)
            {
                LogEventi.LogEventFile(eScriviParamFiltri.ToString());
                return false;
            }
            finally
            {

                Thread.Sleep(80);

                COM_StatusLabel.BackColor = Color.LightGray;
                led_RX.Active = false;
                led_TX.Active = false;
                led_RX.Refresh();
                led_TX.Refresh();
                COM_StatusLabel.Text = "";
                statusStrip1.Refresh();
            }
        }

        /// <summary>
        /// Refreshes the datalogger page pointer, over Modbus only. It issues MODBUS.CMD_MC608 and
        /// then reads holding register 0x46A. Callers read FlowMeter.DATALOGGER.Pagina_FlashInUso
        /// immediately afterwards. With any other connection type it does nothing except refresh
        /// the form.
        /// </summary>
        public void Leggi_LastLogPage(byte slave_ID)
        {
            try
            {
                if (FlowMeter.Tipo_Connessione == FlowMeter.Comunicazione.Connesso_ModBus)      //check comunicazione
                {
                    MODBUS.CMD_MC608(1666, 178, 214, 3);

                    if (MODBUS.Read(3, 0x46A, 0x46A, 3))
                    {
                        COM_StatusLabel.Text = MODBUS.COM_modbus.modbusStatus;
                        COM_StatusLabel.BackColor = Color.LimeGreen;



                        // Clearing error_mdb marks the link as healthy for other code that checks
                        // this flag.
                        MODBUS.error_mdb = false;
                    }
                    else
                    {
                        COM_StatusLabel.Text = MODBUS.COM_modbus.modbusStatus;
                        COM_StatusLabel.BackColor = Color.Red;
                        // A failed read disables parameter writing and flags a Modbus error.
                        bt_par_write.Enabled = false;
                        MODBUS.error_mdb = true;
                    }
                }

            }
            catch (TimeoutException)
            {
                // A timeout or a vanished COM port closes both serial ports, so the next operation
                // has to reopen them.
                MessageBox.Show("TIME OUT COMUNICAZIONE", "COMUNICAZIONE", MessageBoxButtons.OK, MessageBoxIcon.Error);

                Seriale_IrDA.Close();
                MODBUS.COM_modbus.sp.Close();
                return;
            }
            catch (System.IO.IOException)
            {
                MessageBox.Show("COM NON PIU' PRESENTE", "COMUNICAZIONE", MessageBoxButtons.OK, MessageBoxIcon.Error);

                Seriale_IrDA.Close();
                MODBUS.COM_modbus.sp.Close();
                return;
            }
            catch (Exception e5000)
            {
                LogEventi.DEBUG_show(e5000.ToString());
                LogEventi.LogEventFile(e5000.ToString());
                MODBUS.COM_modbus.sp.Close();
                return;
            }
            finally
            {
                // Modula_FORM runs on every exit path, including the early returns in the catch
                // blocks.
                Modula_FORM();
            }

        }


        /// <summary>
        /// Downloads 57 bytes of EEPROM over IrDA starting at address 175, which covers the
        /// 175..225 range written back by Scrivi_parametri_EE_irda. The parameter write button is
        /// enabled only after a successful download.
        /// </summary>
        public bool Scarica_parametri_EE_Irda(byte slave_ID)
        {
            byte op = 57;

            try
            {
                if (Read_EEPROM_IrDA(175, op))
                {
                    bt_par_write.Enabled = true;
                    return true;
                }
                else
                {
                    bt_par_write.Enabled = false;
                    return false;
                }

            }
            catch (TimeoutException)
            {
                MessageBox.Show("TIME OUT COMUNICAZIONE", "COMUNICAZIONE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Seriale_IrDA.Close();
                MODBUS.COM_modbus.sp.Close();
                return false;
            }
            catch (System.IO.IOException)
            {
                MessageBox.Show("COM NON PIU' PRESENTE", "COMUNICAZIONE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Seriale_IrDA.Close();
                MODBUS.COM_modbus.sp.Close();
                return false;
            }
            catch (Exception eScaricaParam)
            {
                LogEventi.DEBUG_show(eScaricaParam.ToString());
                LogEventi.LogEventFile(eScaricaParam.ToString());
                Seriale_IrDA.Close();
                MODBUS.COM_modbus.sp.Close();
                return false;
            }
            finally
            {
                this.bt_par_write.Refresh();
                Modula_FORM();
            }

        }


        /// <summary>
        /// Reads 93 bytes of EEPROM over IrDA from address 0. On a timeout or I/O error only the
        /// IrDA port is closed here; the Modbus port is left open.
        /// </summary>
        public bool Scarico_ID_dispositivo()  //Scarico Slave_ID
        {
            byte op = 93;

            try
            {
                if (Read_EEPROM_IrDA(0, op))
                {
                    return true;
                }
                else return false;

            }
            catch (TimeoutException)
            {
                MessageBox.Show("TIME OUT COMUNICAZIONE", "COMUNICAZIONE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Seriale_IrDA.Close();
                return false;
            }
            catch (System.IO.IOException)
            {
                MessageBox.Show("COM NON PIU' PRESENTE", "COMUNICAZIONE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Seriale_IrDA.Close();

                return false;
            }
            catch (Exception eSlave_id)
            {
                MessageBox.Show(eSlave_id.ToString(), "scarico_ID_dispositivo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Seriale_IrDA.Close();
                LogEventi.LogEventFile(eSlave_id.ToString());
                return false;
            }
        }

        /// <summary>
        /// Reads holding registers 1163..1164 with function 3, but only when connected over Modbus.
        /// Any other connection falls through to the final false.
        /// </summary>
        public bool Scarico_KA(byte slave_ID)
        {
            try
            {
                UInt16 Address_reg_CMD = 1163;
                UInt16 Address_reg_CMD_end = 1164;


                if (FlowMeter.Tipo_Connessione == FlowMeter.Comunicazione.Connesso_ModBus)      //check comunicazione
                {
                    if (MODBUS.Read(3, Address_reg_CMD, Address_reg_CMD_end, 3))
                    {
                        COM_StatusLabel.Text = MODBUS.COM_modbus.modbusStatus;
                        COM_StatusLabel.BackColor = Color.LimeGreen;
                        return true;
                    }
                    else
                    {
                        COM_StatusLabel.Text = MODBUS.COM_modbus.modbusStatus;
                        COM_StatusLabel.BackColor = Color.Red;

                        return false;
                    }

                }

            }
            catch (Exception eReadKA)
            {

                COM_StatusLabel.Text = " Error READ KA";
                LogEventi.LogEventFile(eReadKA.ToString());
                return false;
            }

            return false;

        }

        /// <summary>
        /// Writes a block of parameters, with the key folded into each word, and then reads it back
        /// to verify it. The register address doubles as the byte index into
        /// FlowMeter.Parametri_EE_byte, and address_stop is inclusive. For example, addresses
        /// 10..12 send 3 words built from bytes 10..12.
        /// </summary>
        private bool WR_EE_Fc16(UInt16 address_start, UInt16 address_stop, UInt16 Chiave)
        {

            UInt16[] temp_buffer = new UInt16[(address_stop - address_start) + 1];
            UInt16[] response = new UInt16[(address_stop - address_start) + 1];

            int time_out;

            time_out = MODBUS.COM_modbus.sp.ReadTimeout;
            // The read timeout is raised only for this write-and-verify exchange. The finally
            // block puts back the saved value on every path.
            MODBUS.COM_modbus.sp.ReadTimeout = 5000;       //time out in scrittura parametri modificato da 100 a 5000msec



            try
            {
                // Array.Copy widens each source byte into one 16-bit word, so each word starts
                // with 0 in its high byte.
                Array.Copy(FlowMeter.Parametri_EE_byte, address_start, temp_buffer, 0, (address_stop - address_start) + 1);    //copia parameri di comodo per poterli trasformare

                // This copy is taken before the key is added, so it holds the bare values that the
                // read-back is compared with.
                short[] temp_param_debug = (short[])temp_buffer.Clone();



                for (int x = 0; x < temp_buffer.Length; x++)
                {
                    // The key fills the high byte of every word. For example, byte 0x2A with key
                    // 0x7F is sent as 0x7F2A.
                    temp_buffer[x] = (UInt16)(temp_buffer[x] + (Chiave << 8)); //la password è aggiunta allo stesso indirizzo di scrittura il MSB
                }

                if (MODBUS.COM_modbus.SendFc16(FlowMeter.Slave_ID, address_start, (UInt16)temp_buffer.Length, temp_buffer))
                {
                    // Gives the device time to store the block before it is read back with
                    // function 3.
                    Thread.Sleep(800);

                    if (MODBUS.COM_modbus.SendFc(FlowMeter.Slave_ID, 3, address_start, (ushort)temp_buffer.Length, ref response) != false)
                    {
                        for (int i = 0; i < temp_param_debug.Length; i++)
                        {
                            // Any single word that differs fails the whole write. The device must
                            // therefore return the value without the key byte.
                            if (response[i] != temp_param_debug[i])
                            {
                                MessageBox.Show("Errore verifica scrittura dati");
                                return false;
                            }
                        }

                        return true;
                    }
                    else
                    {
                        MessageBox.Show("Errore Lettura");

                        return false;
                    }

                }
                else return false;

            }
            catch (Exception eWRfc16)
            {
                LogEventi.DEBUG_show(eWRfc16.ToString());
                LogEventi.LogEventFile(eWRfc16.ToString());
                return false;

            }
            finally
            {
                MODBUS.COM_modbus.sp.ReadTimeout = time_out;         //ripristina timeout comunicazione
            }


        }

        /// <summary>
        /// Entering the datalog tab stops the periodic read timer. Download and reset are allowed
        /// only over Modbus. The interval panel is enabled for every connection type except the
        /// enum value 0.
        /// </summary>
        private void tab_DataLog_Enter(object sender, EventArgs e)
        {
            timer_LETTURA.Enabled = false;

            if (FlowMeter.Tipo_Connessione == FlowMeter.Comunicazione.Connesso_ModBus)
            {

                gB_scarica_datalog.Enabled = true;
                bt_ResetDataLog.Enabled = true;

            }
            else
            {

                gB_scarica_datalog.Enabled = false;
                bt_ResetDataLog.Enabled = false;
            }

            if ((int)FlowMeter.Tipo_Connessione == 0)
            {
                panel_datalogTimer.Enabled = false;
            }
            else
            {
                panel_datalogTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Fills the stop field with the last logged row number. If the start field is at or beyond
        /// it, the start field is pulled down to the same value. Both fields must hold unsigned
        /// integers, or Convert throws.
        /// </summary>
        private void bt_ultimo_log_Click(object sender, EventArgs e)
        {
            if (MODBUS.COM_modbus.sp.IsOpen)
            {
                uint Ultima_riga_global = Recupera_LastLog();

                text_stop_log.Text = Ultima_riga_global.ToString();

                if (Convert.ToUInt32(text_start_log.Text) >= Convert.ToUInt32(text_stop_log.Text))
                {
                    text_start_log.Text = text_stop_log.Text;
                }
            }
        }

        /// <summary>
        /// Stores the interval from the label into the firmware-specific field: minutes from
        /// firmware 3 on, seconds before that. It then writes it to the device and re-reads it. The
        /// write button stays disabled until the read that follows succeeds.
        /// </summary>
        private void button_write_datalog_Click(object sender, EventArgs e)
        {
            byte[] data = new byte[1];
            button_write_datalog.Enabled = false;

            if (FlowMeter.Release_FW.Versione >= 3)
            {
                FlowMeter.DATALOGGER.Intervallo_min = Convert.ToByte(lb_datalogger.Text);        //datalogger in min
            }
            else
            {
                FlowMeter.DATALOGGER.Intervallo_sec = Convert.ToInt16(lb_datalogger.Text);       //datalogger legacy SEC
            }


            // Byte 230 of the parameter image is taken after the interval property has been
            // assigned; it is the single byte sent over IrDA.
            data[0] = FlowMeter.Parametri_EE_byte[230];



            // Nothing is written when the log memory is marked empty (9999), but the read below
            // still runs.
            if (FlowMeter.DATALOGGER.Pagina_FlashInUso != 9999)     //se memoria vuota scarico solo la pagina 0
            {
                if (FlowMeter.Tipo_Connessione == FlowMeter.Comunicazione.Connesso_ModBus)      //check comunicazione
                {
                    // Modbus register 1131 lies inside the 0x46A..0x46C (1130..1132) block that
                    // the read handler fetches. IrDA byte 230 likewise lies inside the 228..230
                    // range it reads.
                    MODBUS.write_fc16(1131, 1131, 3);
                }
                else
                {
                    Write_EEPROM_IrDA(230, 1, data, 1);
                }

                MODBUS.wait_EELoad();
            }


            // Re-reading refreshes the shown values, and its result is what re-enables the write
            // button.
            button_read_datalog.PerformClick();
        }

        /// <summary>
        /// Reads the datalogger settings over whichever link is active. Modbus reads 3 registers
        /// from 0x46A; IrDA reads 3 bytes from EEPROM 228. The write button is enabled only on
        /// success. check_datalog runs in both cases.
        /// </summary>
        private void button_read_datalog_Click(object sender, EventArgs e)
        {
            button_read_datalog.Enabled = false;

            if (FlowMeter.Tipo_Connessione == FlowMeter.Comunicazione.Connesso_ModBus)      //check comunicazione
            {
                if (MODBUS.Read(3, 0x46A, 0x46C, 3))
                {
                    button_write_datalog.Enabled = true;
                }
                else button_write_datalog.Enabled = false;
            }
            else
            {
                if (Read_EEPROM_IrDA(228, 3))
                {
                    button_write_datalog.Enabled = true;
                }
                else button_write_datalog.Enabled = false;
            }
            check_datalog();

            button_read_datalog.Enabled = true;
        }

        /// <summary>
        /// Mirrors the slider into the label that button_write_datalog_Click parses.
        /// </summary>
        private void trackBar_datalogger_Scroll(object sender, EventArgs e)
        {
            lb_datalogger.Text = trackBar_datalogger.Value.ToString();
        }

        /// <summary>
        /// Returns the number of the last logged row, or 0 when the memory is empty or the read
        /// fails. Firmware 3 and later report it directly in an input register. Older firmware
        /// needs the current page to be downloaded.
        /// </summary>
        private UInt32 Recupera_LastLog()
        {
            byte[] temp_buffer = new byte[533];


            if (FlowMeter.Release_FW.Versione < 3)
            {
                Leggi_LastLogPage(FlowMeter.Slave_ID);



                UInt16 pagina = FlowMeter.DATALOGGER.Pagina_FlashInUso;

                toolStripStatusLabel_debug.Text = pagina.ToString();

                if (pagina == 9999)
                {
                    MessageBox.Show(Vocabolario.GetString("no_data_Log"), "DATALOGGER", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    bt_LOG_Scarica.Enabled = false;
                    return 0;
                }
                else     //ricerco ultimo log
                {
                    // Leggi_log_page replaces the array behind tampone, so temp_buffer itself is
                    // never filled.
                    byte[] tampone = temp_buffer;
                    Leggi_log_page(FlowMeter.Slave_ID, pagina, ref tampone);
                    // Each page holds 27 rows, and byte 1 of the shifted page gives the row within
                    // the current page. For example, page 4 with byte 1 equal to 10 gives 4 × 27 +
                    // 10 = 118. A failed page read leaves zeros, so the result is then pagina ×
                    // 27.
                    return (UInt32)(pagina * 27 + tampone[1]);
                }
            }
            else if (FlowMeter.Release_FW.Versione >= 3)
            {
                // Function 4 reads the input register pair for the last row. On success the 32-bit
                // value is returned as decoded by the Modbus layer.
                if (MODBUS.Read(4, MODBUS.Registri_CMD4.Last_Row_Datalog.address, MODBUS.Registri_CMD4.Last_Row_Datalog.address_end, 3))
                {
                    COM_StatusLabel.Text = MODBUS.COM_modbus.modbusStatus;
                    COM_StatusLabel.BackColor = Color.LimeGreen;
                    MODBUS.error_mdb = false;

                    return MODBUS.Registri_CMD4.Last_Row_Datalog.Long32_Modbus;
                }
                else
                {
                    COM_StatusLabel.Text = MODBUS.COM_modbus.modbusStatus;
                    COM_StatusLabel.BackColor = Color.Red;
                    bt_par_write.Enabled = false;
                    MODBUS.error_mdb = true;
                    return 0;
                }
            }

            return 0;
        }

        /// <summary>
        /// Exports DataLog_Table to a file chosen by the user. The separator is a tab for .txt and
        /// ';' for .csv or any other extension. A block of device and program information is
        /// written before the column names.
        /// </summary>
        private void bt_SalvaLog_Click(object sender, EventArgs e)
        {
            char type = ';';

            DateTime data_ora = DateTime.Now;

            saveFileDialog1.DefaultExt = ".log";

            // The time uses dots, because a colon is not allowed in a Windows file name.
            saveFileDialog1.FileName = "MC608Log " + data_ora.ToString("dd-MM-yyyy HH.mm");
            saveFileDialog1.Filter = "CSV Files (*.csv)|*.csv|TXT Files (*.txt)|*.txt";
            string app_v = Assembly.GetExecutingAssembly().GetName().Version.ToString();

            try
            {
                if (saveFileDialog1.ShowDialog().Equals(DialogResult.OK))
                {
                    if (Path.GetExtension(saveFileDialog1.FileName) == ".txt") type = '\t';
                    if (Path.GetExtension(saveFileDialog1.FileName) == ".csv") type = ';';

                    // The header records the current culture, which sets the number and date
                    // format of the values written by CreateCSVFile.
                    string intestazione = "DataLogger" + type +

                                                    FlowMeter.Convertitore.Modello + "\n" +
                                    "Matr.Conv" + type + FlowMeter.Convertitore.Matricola + "\n" +
                                   "SN" + type + FlowMeter.Convertitore.SN_Converitore + "\n" +
                                   "FW" + type + FlowMeter.Release_FW.Release_name + "\n" +
                                   "HW" + type + FlowMeter.Release_HW.Release_name + "\n" +
                                   "SW" + type + string.Format("Versione {0}", app_v) + type +
                                             System.Threading.Thread.CurrentThread.CurrentCulture.ToString() +
                                           "\n" + "\n" + "date" + type + data_ora.ToString() + "\n" +
                                      "**********" + "\n";

                    CreateCSVFile(intestazione, DataLog_Table, saveFileDialog1.FileName, type);
                }
            }
            catch (Exception exp)
            {
                LogEventi.LogEventFile(exp.ToString());
            }
        }

        /// <summary>
        /// After OK is confirmed, this checks that the log is not empty and then sends command 89
        /// with password 127 through CMD_Funzioni.
        /// </summary>
        private void bt_ResetDataLog_Click(object sender, EventArgs e)
        {
            dr = MessageBox.Show(Vocabolario.GetString("msg_Reset_Datalogger"), Vocabolario.GetString("bt_ResetDataLog"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            // Set before the answer is checked, so the 40 s timeout stays in place after this
            // handler whichever button was pressed.
            MODBUS.COM_modbus.sp.ReadTimeout = 40000;       //modificato time out da 1.5 sec a 40 sec per risolvere problema cancellazione datalogger

            if (dr == DialogResult.OK)
            {
                // Refreshes Pagina_FlashInUso so the empty-memory check below uses the device's
                // current state.
                Leggi_LastLogPage(FlowMeter.Slave_ID);

                if (FlowMeter.DATALOGGER.Pagina_FlashInUso != 9999)//Controllo se la memoria non è vuota
                {
                    if (CMD_Funzioni(89, 127))
                    {
                        MessageBox.Show(Vocabolario.GetString("ok_Canc_Log"), Vocabolario.GetString("bt_ResetDataLog"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(Vocabolario.GetString("err_Canc_Log"), Vocabolario.GetString("bt_ResetDataLog"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show(Vocabolario.GetString("no_data_Log"), "DATALOGGER", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Rebuilds DataLog_Table from the FlowMeter.DATALOGGER arrays for rows start_row..stop_row
        /// inclusive and binds it to the grid. The arrays are indexed by absolute row number, so
        /// they must already hold every row in that range. If start_row is greater than stop_row,
        /// the table has columns but no rows.
        /// </summary>
        private void Crea_Tabella_log(UInt32 start_row, UInt32 stop_row)
        {
            try
            {
                DataLog_Table = new DataTable();

                DataLog_Table.Columns.Add("Row", Type.GetType("System.Int32"));
                DataLog_Table.Columns.Add("Data", Type.GetType("System.DateTime"));

                DataRow r;

                // The column names carry the current units, so the same names are needed below to
                // set cell values.
                string flow = "Flow " + FlowMeter.Portata.UT_Name + FlowMeter.Portata.TB_Name;
                DataLog_Table.Columns.Add(flow, Type.GetType("System.Decimal"));

                string totp = "Cnt+ " + FlowMeter.Totalizzatori.UT_name;
                DataLog_Table.Columns.Add(totp, Type.GetType("System.Decimal"));

                string totn = "Cnt- " + FlowMeter.Totalizzatori.UT_name;
                DataLog_Table.Columns.Add(totn, Type.GetType("System.Decimal"));

                DataLog_Table.Columns.Add("V Supply", Type.GetType("System.Decimal"));
                DataLog_Table.Columns.Add("T PCB", Type.GetType("System.Decimal"));

                DataLog_Table.Columns.Add("Code", Type.GetType("System.String"));
                DataLog_Table.Columns.Add("Error", Type.GetType("System.String"));

                DataLog_Table.Columns.Add("Battery", Type.GetType("System.String"));



                for (UInt32 row = start_row; row <= stop_row; row++)
                {
                    r = DataLog_Table.NewRow();
                    r["Row"] = row;

                    r["Data"] = FlowMeter.DATALOGGER.Time[(int)row];

                    // If a flow or total value cannot be stored in the decimal column (for
                    // example, a NaN or infinite float), the cell gets 0 and the row is kept.
                    try
                    {
                        r[flow] = Math.Round(FlowMeter.DATALOGGER.Portata[(int)row], 5);
                    }
                    catch (Exception e1)
                    {
                        r[flow] = 0;
                        LogEventi.LogEventFile(e1.ToString());
                    }
                    try
                    {
                        r[totp] = Math.Round(FlowMeter.DATALOGGER.TotP[(int)row], 2);
                    }
                    catch (Exception e2)
                    {
                        r[totp] = 0;
                        LogEventi.LogEventFile(e2.ToString());
                    }
                    try
                    {
                        r[totn] = Math.Round(FlowMeter.DATALOGGER.TotN[(int)row], 2);
                    }
                    catch (Exception e3)
                    {
                        r[totn] = 0;
                        LogEventi.LogEventFile(e3.ToString());
                    }

                    // These cells have no guard of their own. An exception here goes to the outer
                    // catch, which stops the build before the grid is bound.
                    r["V Supply"] = FlowMeter.DATALOGGER.Vbatt[(int)row];
                    r["T PCB"] = FlowMeter.DATALOGGER.TempPCB[(int)row];
                    r["Code"] = FlowMeter.DATALOGGER.error[(int)row];

                    byte err = FlowMeter.DATALOGGER.error[(int)row];
                    string err_txt = string.Empty;

                    // Each set flag adds its label followed by a comma. For example, the EXC and
                    // FLOW MAX bits give "EXC Failure,FLOW MAX" once the trailing comma is
                    // removed. A zero code shows "--".
                    if (err != 0)
                    {


                        if ((err & (byte)(FlowMeter.ErrorCode.EXC_Failure)) > 0)
                        {
                            err_txt += @"EXC Failure,";
                        }
                        if ((err & (byte)(FlowMeter.ErrorCode.EMPTY_PIPE_Failure)) > 0)
                        {
                            err_txt += @"EMPTY PIPE,";
                        }
                        if ((err & (byte)(FlowMeter.ErrorCode.FLUX_MAX_Failure)) > 0)
                        {
                            err_txt += @"FLOW MAX,";
                        }
                        if ((err & (byte)(FlowMeter.ErrorCode.FLUX_MIN_Failure)) > 0)
                        {
                            err_txt += @"FLOW MIN,";
                        }
                        if ((err & (byte)(FlowMeter.ErrorCode.PULSE_OVERFLOW_Failure)) > 0)
                        {
                            err_txt += @"PULSES OVERLAP,";
                        }
                        if ((err & (byte)(FlowMeter.ErrorCode.READ_Failure)) > 0)
                        {
                            err_txt += @"READ ERROR,";
                        }
                        if ((err & (byte)(FlowMeter.ErrorCode.bit7_Failure)) > 0)
                        {
                            err_txt += @"bit 7,";
                        }
                        if ((err & (byte)(FlowMeter.ErrorCode.bit8_Failure)) > 0)
                        {
                            err_txt += @"bit 8,";
                        }

                        err_txt = err_txt.Remove(err_txt.Length - 1);           //cancellazione ultima virgola



                    }
                    else
                    {
                        err_txt = @"--";
                    }

                    r["Error"] = err_txt;

                    string s1 = "Press";
                    string s2 = "Temp";


                    // From firmware 3.9, U5x selects the extra channels per row: 1 adds pressure,
                    // 2 adds temperature, and 3 adds both. Each pair of value and unit columns is
                    // added the first time a row needs it, so earlier rows hold DBNull there.
                    if (FlowMeter.Release_FW.Almeno(3, 9))
                    {
                        switch (FlowMeter.DATALOGGER.U5x[(int)row])
                        {
                            case 1:
                                if (!DataLog_Table.Columns.Contains(s1))
                                {
                                    DataLog_Table.Columns.Add(s1, Type.GetType("System.String"));
                                    DataLog_Table.Columns.Add("UTF1", Type.GetType("System.String"));
                                }
                                r[s1] = Math.Round(FlowMeter.DATALOGGER.F1x[(int)row], 5);
                                r["UTF1"] = "bar";
                                break;
                            case 2:
                                if (!DataLog_Table.Columns.Contains(s2))
                                {
                                    DataLog_Table.Columns.Add(s2, Type.GetType("System.String"));
                                    DataLog_Table.Columns.Add("UTF2", Type.GetType("System.String"));
                                }
                                r[s2] = Math.Round(FlowMeter.DATALOGGER.F2x[(int)row], 5);
                                r["UTF2"] = FlowMeter.TempUT_Get;
                                break;
                            case 3:
                                if (!DataLog_Table.Columns.Contains(s1))
                                {
                                    DataLog_Table.Columns.Add(s1, Type.GetType("System.String"));
                                    DataLog_Table.Columns.Add("UTF1", Type.GetType("System.String"));
                                }
                                r[s1] = Math.Round(FlowMeter.DATALOGGER.F1x[(int)row], 5);
                                r["UTF1"] = "bar";

                                if (!DataLog_Table.Columns.Contains(s2))
                                {
                                    DataLog_Table.Columns.Add(s2, Type.GetType("System.String"));
                                    DataLog_Table.Columns.Add("UTF2", Type.GetType("System.String"));
                                }
                                r[s2] = Math.Round(FlowMeter.DATALOGGER.F2x[(int)row], 5);
                                r["UTF2"] = FlowMeter.TempUT_Get;
                                break;
                        }

                        // A battery value of zero or less leaves the cell empty. Below firmware
                        // 3.9 the Battery cell stays DBNull.
                        if (FlowMeter.DATALOGGER.Battery[(int)row] > 0)
                        {
                            r["Battery"] = FlowMeter.DATALOGGER.Battery[(int)row].ToString()+" %";
                        }
                        else
                        {
                           r["Battery"]=string.Empty;
                        }
                    }
                    DataLog_Table.Rows.Add(r);
                }

                dataGrid_datalog.DataSource = DataLog_Table;
            }
            catch (Exception eTB_LOG)
            {
                LogEventi.LogEventFile(eTB_LOG.ToString());
            }
        }

        /// <summary>
        /// Writes the header text, then the column names and each row, joined by the separator.
        /// DBNull cells become empty fields. Values are not quoted, so they must not contain the
        /// separator. The file is overwritten if it exists.
        /// </summary>
        public void CreateCSVFile(string intestazione, DataTable dt, string strFilePath, char separatore)
        {
            StreamWriter sw = new StreamWriter(strFilePath, false);
            //scrivo intestazioni
            sw.Write(intestazione);
            int icolcount = dt.Columns.Count;
            for (int i = 0; i < icolcount; i++)
            {
                sw.Write(dt.Columns[i]);
                if (i < icolcount - 1)
                {
                    sw.Write(separatore);
                }
            }
            sw.Write(sw.NewLine);
            // Now write all the rows.
            foreach (DataRow dr in dt.Rows)
            {
                for (int i = 0; i < icolcount; i++)
                {
                    if (!Convert.IsDBNull(dr[i]))
                    {
                        sw.Write(dr[i].ToString());
                    }
                    if (i < icolcount - 1)
                    {
                        sw.Write(separatore);
                    }
                }
                sw.Write(sw.NewLine);
            }
            sw.Close();
        }

        /// <summary>
        /// Copies the filter values into the controls. Each trackbar block has its own try, so a
        /// value outside its limits only stops that block's remaining updates and the other blocks
        /// still run. Limits are set before the value because the trackbar rejects values outside
        /// Minimum..Maximum.
        /// </summary>
        private void Aggiorna_Controlli_filtri()
        {
            //aggiorno controlli con dati ricevuti

            tB_Damping.Text = FlowMeter.Filtri.Damping.ToString();

            try
            {
                trackBar_PeakCut.Minimum = FlowMeter.Filtri.Peak_Cut_min;                   //update limiti picchi
                trackBar_PeakCut.Maximum = FlowMeter.Filtri.Peak_Cut_max;

                trackBar_PeakCut.Value = FlowMeter.Filtri.Peak_Cut;  //update valori picchi


                lb_PeakCut_min.Text = trackBar_PeakCut.Minimum.ToString() + "%";
                lb_PeakCut_max.Text = trackBar_PeakCut.Maximum.ToString() + "%";

                lb_PeakOut_value.Text = trackBar_PeakCut.Value.ToString();
            }
            catch (Exception)
            {
            }

            try
            {
                trackBar_CutOff.Minimum = FlowMeter.Filtri.CutOff_min;                      //update limiti cutoff
                trackBar_CutOff.Maximum = FlowMeter.Filtri.CutOff_max;

                trackBar_CutOff.Value = FlowMeter.Filtri.CutOff;     //update cutoff


                lb_CutOff_min.Text = trackBar_CutOff.Minimum.ToString() + "%";
                lb_CutOff_max.Text = trackBar_CutOff.Maximum.ToString() + "%";

                lb_CutOff_value.Text = trackBar_CutOff.Value.ToString();
            }
            catch (Exception)
            {
            }

            try
            {
                trackBar_ByPass.Minimum = FlowMeter.Filtri.Bypass_min;                      //update limiti by pass
                trackBar_ByPass.Maximum = FlowMeter.Filtri.Bypass_max;

                trackBar_ByPass.Value = FlowMeter.Filtri.Bypass;     //update by pass


                lb_byPass_min.Text = trackBar_ByPass.Minimum.ToString() + "%";
                lb_ByPass_max.Text = trackBar_ByPass.Maximum.ToString() + "%";

                lb_ByPass_value.Text = trackBar_ByPass.Value.ToString();
            }
            catch (Exception)
            {
            }

            try
            {
                trackBar_average.Minimum = 1;                      //update limiti average
                // The upper limit for averaging is the damping value just written to tB_Damping.
                trackBar_average.Maximum = Convert.ToUInt16(tB_Damping.Text);

                trackBar_average.Value = FlowMeter.Filtri.Average;     //update Average

                label_min_average.Text = (1).ToString();
                label_max_average.Text = (Convert.ToUInt16(tB_Damping.Text)).ToString();

                label_average.Text = trackBar_average.Value.ToString();
            }
            catch (Exception)
            {
            }


            // A line frequency other than 50 or 60 leaves both radio buttons as they were.
            if (FlowMeter.Filtri.LineFreq == 50) radioB_50.Checked = true;
            if (FlowMeter.Filtri.LineFreq == 60) radioB_60.Checked = true;

        }
    }
}
