/*
 * Holds the calibration form's button, checkbox, radio button and timer handlers, which drive the
 * connected meter through the shared MODBUS helper. A value is stored in a field of the shared
 * FlowMeter model and then written as a register range with write_fc16. Reads go the other way:
 * MODBUS.Read fills the model, and its fields are copied into text boxes. Many writes are preceded
 * by the same CMD_MC608 call, and long device commands first raise MODBUS.Read_Timeout. One timer
 * polls the measured flow and board temperature. Another waits for LeggiMultiKA to succeed, then
 * writes the KA coefficients and verifies them by reading them back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO.Ports;
using System.Net.Sockets;
using System.Threading;
using System.Data.SqlClient;
using System.Globalization;



namespace MC608
{
  public partial class Form_Taratura : Form
  {
    private void checkBox_MANUALE_CheckedChanged(object sender, EventArgs e)
    {
      // Checking widens the form to 1280 to make room for the manual group and enables its
      // controls. Unchecking hides the group and shrinks the form back to 970. Checking never
      // touches gB_Default, so it keeps whatever state it had.
      if (checkBox_MANUALE.Checked)
      {
        this.gB_Manuale.Visible = true;
        this.gB_fine_taratura.Enabled = true;
        this.bt_Scrivi_KA1_PLC.Enabled = true;
        this.tB_KA1_PLC.Enabled = true;
        this.Width = 1280;
      }
      else
      {
        this.gB_fine_taratura.Enabled = false;
        this.gB_Default.Enabled = false;
        this.gB_Manuale.Visible = false;
        this.Width = 970;
      }
    }
    private void bt_gen_report_Click(object sender, EventArgs e)
    {
      // The report is generated before the predisposizione, in that order.
      genera_report();
      genera_predisposizione();
    }
    private void bt_Azzera_Cont_Click(object sender, EventArgs e)
    {
      Azzera_tutto();
    }
    private Boolean Copia_UTE_FABBR()
    {
      // The device command can take a long time, so the read timeout is raised to 25000 first. It
      // is not restored afterwards, so later calls inherit it.
      MODBUS.Read_Timeout = 25000;
      // The button text serves as a progress label. Refresh repaints it immediately, because the
      // synchronous Modbus call below blocks the UI thread until it returns.
      bt_imposta_default.Text = "7/8 Copia UTENTE/FABBR";
      bt_imposta_default.Refresh();
      if (MODBUS.CMD_MC608(0x0681, 0x69, 0xD6, 0x03))
      {
        return true;
      }
      else return false;
    }
    private Boolean Azzera_DataLogger()
    {
      // Clearing the logger gets an even longer timeout, 60000, which also stays set after return.
      MODBUS.Read_Timeout = 60000;
      bt_imposta_default.Text = "8/8 Azzero DATALOGGER";
      bt_imposta_default.Refresh();
      try
      {
        if (MODBUS.CMD_MC608(0x0681, 0x59, 0x7F, 0x01))
        {
          return true;
        }
        else
        {
          // After the first failure the current Modbus status is shown in red, then the same
          // command is tried exactly once more.
          toolStripStatusLabel_modbu_status.Text = MODBUS.COM_modbus.modbusStatus;
          toolStripStatusLabel_modbu_status.BackColor = System.Drawing.Color.Red;
          if (MODBUS.CMD_MC608(0x0681, 0x59, 0x7F, 0x01))
          {
            return true;
          }
          else
          {
            return false;
          }
        }
      }
      catch (Exception)
      {
        // The exception is rethrown unchanged. The finally block still runs first, so the status
        // label reflects the failure.
        throw;
      }
      finally
      {
        // This runs on every exit path, so the label ends green or red according to
        // MODBUS.error_mdb, whatever the result.
        toolStripStatusLabel_modbu_status.Text = MODBUS.COM_modbus.modbusStatus;
        if (MODBUS.error_mdb == true)
          toolStripStatusLabel_modbu_status.BackColor = System.Drawing.Color.Red;
        else toolStripStatusLabel_modbu_status.BackColor = System.Drawing.Color.LightGreen;
      }
    }
    private void bt_azzera_page_log_Click(object sender, EventArgs e)
    {
      try
      {
        // The button is disabled during the operation, and finally re-enables it even if an
        // exception is shown.
        bt_azzera_log.Enabled = false;
        bt_azzera_log.Refresh();
        // The in-use page index is reset locally for every firmware version. Only versions below 3
        // also write register 1030 to the device and run the flash test.
        FlowMeter.DATALOGGER.Pagina_FlashInUso = 0;
        if (FlowMeter.Release_FW.Versione < 3)
        {
          MODBUS.write_fc16(1030, 1030, 3);
          // Waits for the device's EE load to finish before the flash test talks to it.
          MODBUS.wait_EELoad();
          Test_flash_Atmel();//test flash
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.ToString());
      }
      finally
      {
        bt_azzera_log.Enabled = true;
        bt_azzera_log.Refresh();
      }
    }
    private void bt_copia_ute_fabbr_Click(object sender, EventArgs e)
    {
      Copia_UTE_FABBR();
    }
    private void timer_flow_Tick(object sender, EventArgs e)
    {
      try
      {
        // The poll uses a short 200 timeout so a missing device does not stall the UI timer. The
        // previous value is saved so it can be put back on both the failure and the success path.
        Int32 readTimeOut_backup = MODBUS.Read_Timeout;
        MODBUS.Read_Timeout = 200;
        // On a failed read the labels keep their last values and the tick simply ends.
        if (MODBUS.Read((Byte)4, (UInt16)26, (UInt16)45, (Byte)1) == false)
        {
          MODBUS.Read_Timeout = readTimeOut_backup;
          return;
        }
        MODBUS.Read_Timeout = readTimeOut_backup;
        toolStripStatusLabel_modbu_status.Text = MODBUS.COM_modbus.modbusStatus;
        flow_mis = MODBUS.Registri_CMD4.MeasureScaled.Float_Modbus;
        lb_temp_PCB.Text = MODBUS.Registri_CMD4.TempPcbScaled.Float_Modbus.ToString("#.0");
        // The three sign checks are mutually exclusive. For example, a flow of 1.5 gives a green
        // "OK 1.5000", a flow of -1.5 gives a salmon "! INV -1.5000", and exactly 0 gives a white
        // "0".
        if (MODBUS.Registri_CMD4.MeasureScaled.Float_Modbus > 0)
        {
          lb_flow.BackColor = System.Drawing.Color.LightGreen;
          lb_flow.Text = "OK " + flow_mis.ToString("#.0000");
        }
        if (MODBUS.Registri_CMD4.MeasureScaled.Float_Modbus < 0)
        {
          lb_flow.BackColor = System.Drawing.Color.LightSalmon; lb_flow.Text = "! INV " + flow_mis.ToString("#.0000");
        }
        if (MODBUS.Registri_CMD4.MeasureScaled.Float_Modbus == 0)
        {
          lb_flow.BackColor = System.Drawing.Color.White; lb_flow.Text = flow_mis.ToString();
        }
        lb_flow.Refresh();
      }
      catch (Exception)
      {
      }
    }

    private void bt_scrivi_seriale_Click(object sender, EventArgs e)
    {
      // The same CMD_MC608 call precedes every device write in this file. The serial number is
      // then placed in the model and sent as the two registers 1028 to 1029, enough for a 32-bit
      // value.
      MODBUS.CMD_MC608(0x0682, 0x85, 0xD6, 0x03);
      // Convert.ToUInt32 throws on empty, non-numeric or negative text. That happens after the
      // command above has already been sent.
      FlowMeter.Convertitore.SN_Converitore = Convert.ToUInt32(tB_SERIALE.Text);
      MODBUS.write_fc16(1028, 1029, 3);
    }

    private void bt_EEinit_Click(object sender, EventArgs e)
    {

      MODBUS.CMD_MC608(0x0681, 0x3D, 127, 0x03);
    }

    private void button_WR_MODEL_Click(object sender, EventArgs e)
    {
      FlowMeter.Sensore.Modello = tb_MOD_Sensore.Text;
      // The model string is written across registers 1030 to 1035.
      MODBUS.write_fc16(1030, 1035, 3);
    }

    private void Form_Taratura_Load(object sender, EventArgs e)
    {
      // Automatic mode is switched off and the calibration flags are cleared, so each opening of
      // the form starts with no calibration in progress.
      Abilita_Automatico(false, "FORM Load");
      Taratura.skip_autocalibrazione = false;
      Taratura.init_calibrazione_OK = false;
      Taratura.calibrazione_zero = false;
      Taratura.autocalibraz_enable = false;
      file_Tar_SYEK.tar_stato_file = Cmd_taratura.OFF.ToString();
      led_taratura_auto.Enabled = true;
      led_taratura_auto.Refresh();
      label_NameHost.Text = System.Environment.MachineName.ToString();

      richTextBox_debug_tar.AppendText("Righe Log = " + MODBUS.Registri_CMD4.Last_Row_Datalog.Long32_Modbus.ToString());


    }

    private void bt_Imposta_LOGO_Click(object sender, EventArgs e)
    {
      MODBUS.CMD_MC608(0x0682, 0x85, 0xD6, 0x03);
      // With no selection, SelectedIndex is -1; cast to Byte under default unchecked arithmetic,
      // that becomes 255.
      FlowMeter.Logo.Logo_Indice = (Byte)cB_logo.SelectedIndex;
      MODBUS.write_fc16(1018, 1018, 3);
      // Waits for the EE load before Copia_UTE_FABBR runs, which also sets the default button's
      // text to its step label.
      MODBUS.wait_EELoad();
      Copia_UTE_FABBR();
    }
    private void tB_diametro_TextChanged(object sender, EventArgs e)
    {
      try
      {
        // The thread culture is set to Italian so the comma is the decimal separator. The change
        // persists for the UI thread beyond this handler.
        System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture("it-IT");
        Double Area_d2 = Convert.ToDouble(tB_diametro.Text);
        // Worked example: diameter 100 becomes 100/1000/2 = 0.05, squared times 3.14 gives
        // 0.00785, and times 10 times 3600 gives 282.6 as the full scale.
        Area_d2 = (Area_d2 / 1000 / 2);
        Area_d2 = Math.Pow(Area_d2, 2) * 3.14;
        tB_FondoScala.Text = (Area_d2 * 10 * 3600).ToString(); ;
        tB_FondoScala.BackColor = System.Drawing.Color.LightGreen;
        tB_diametro.BackColor = System.Drawing.Color.LightGreen;
        // A non-integer diameter such as "12,5" still computes a full scale but throws here, so
        // the catch resets both fields.
        FlowMeter.Sensore.Diametro = Convert.ToUInt16(tB_diametro.Text);
      }
      catch (Exception)
      {
        MessageBox.Show("Errore inserimento diametro", "ERRORE DATI", MessageBoxButtons.OK, MessageBoxIcon.Error);
        // Setting the text to "0" re-runs this handler, which succeeds and paints both boxes
        // green. The lines below then repaint them salmon.
        tB_diametro.Text = "0";
        tB_FondoScala.Text = "0";
        tB_FondoScala.BackColor = System.Drawing.Color.LightSalmon;
        tB_diametro.BackColor = System.Drawing.Color.LightSalmon;
      }
    }

    private void button_Azz_Datalog_Click(object sender, EventArgs e)
    {
      Azzera_DataLogger();
    }

    private void button_WR_SN_manuale_Click(object sender, EventArgs e)
    {
      MODBUS.CMD_MC608(0x0682, 0x85, 0xD6, 0x03);
      FlowMeter.Convertitore.SN_Converitore = Convert.ToUInt32(tB_SN_CONV.Text);
      MODBUS.write_fc16(1028, 1029, 3);
    }

    private void checkBox_MANUALE_CheckStateChanged(object sender, EventArgs e)
    {

    }
    private void button_WR_KA_Align_Click(object sender, EventArgs e)
    {
      // Parsing happens before any device command, so bad text throws without sending anything.
      FlowMeter.Taratura.KA_Align = Convert.ToSingle(textBox_KA_Align.Text);
      MODBUS.CMD_MC608(0x0682, 0x85, 0xD6, 0x03);
      MODBUS.write_fc16((Int16)(MODBUS.Registri_CMD3_16.KA_align.address), (Int16)(MODBUS.Registri_CMD3_16.KA_align.address_end), 3);
    }

    private void button_RD_KA_Align_Click(object sender, EventArgs e)
    {
      MODBUS.Read((Byte)3, (UInt16)(MODBUS.Registri_CMD3_16.KA_align.address), (UInt16)(MODBUS.Registri_CMD3_16.KA_align.address_end), (Byte)3);
      // The read fills the model field, which is then shown. The same pattern is used for the full
      // scale below.
      textBox_KA_Align.Text = FlowMeter.Taratura.KA_Align.ToString();
    }

    private void button_WR_FS_Click(object sender, EventArgs e)
    {
      FlowMeter.Portata.Full_Scale_M3h = Convert.ToSingle(textBox_FS.Text);
      MODBUS.CMD_MC608(0x0682, 0x85, 0xD6, 0x03);
      MODBUS.write_fc16((Int16)(MODBUS.Registri_CMD3_16.FullScale_m3.address), (Int16)(MODBUS.Registri_CMD3_16.FullScale_m3.address_end), 3);
    }

    private void button_RD_FS_Click(object sender, EventArgs e)
    {
      MODBUS.Read((Byte)3, (UInt16)(MODBUS.Registri_CMD3_16.FullScale_m3.address), (UInt16)(MODBUS.Registri_CMD3_16.FullScale_m3.address_end), (Byte)3);
      textBox_FS.Text = FlowMeter.Portata.Full_Scale_M3h.ToString();
    }

    private void timer_read_MultiKA_Tick(object sender, EventArgs e)
    {
      // The timer is stopped at entry so a new tick cannot re-enter while Modbus calls or message
      // boxes are running. Every path that wants another attempt restarts it explicitly.
      timer_read_MultiKA.Stop();
      if (TimerKA_stop == true) return;
      if (LeggiMultiKA())
      {
        timer_read_MultiKA.Enabled = false;
        TimerKA_stop = true;
        // The values loaded by LeggiMultiKA are snapshotted here, because reading back the
        // registers below overwrites the same model fields.
        float KA1_main_OLD = FlowMeter.Taratura.KA1_main;
        float KA_2_OLD = FlowMeter.Taratura.KA_2;
        float KA_3_OLD = FlowMeter.Taratura.KA_3;
        float KA_4_OLD = FlowMeter.Taratura.KA_4;
        float KA_5_OLD = FlowMeter.Taratura.KA_5;
        float KA_6_OLD = FlowMeter.Taratura.KA_6;
        float KA_7_OLD = FlowMeter.Taratura.KA_7;
        float KA_8_OLD = FlowMeter.Taratura.KA_8;
        float KA_9_OLD = FlowMeter.Taratura.KA_9;
        float KA_10_OLD = FlowMeter.Taratura.KA_10;
        richTextBox_debug_tar.AppendText("Scrittura KA Modbus...");
        // Writes the whole register range from KA_main to KA10_soglia in one request. If the write
        // fails, nothing else happens, and since TimerKA_stop is already true, no further attempt
        // is made.
        if (MODBUS.write_fc16((Int16)(MODBUS.Registri_CMD3_16.KA_main.address), (Int16)(MODBUS.Registri_CMD3_16.KA10_soglia.address), 3))
        {
          richTextBox_debug_tar.AppendText("Imposto Default...");
          this.bt_imposta_default.PerformClick();
          richTextBox_debug_tar.AppendText("\nEND");
          // The read-back is compared with the snapshot using exact float equality. Any mismatch
          // shows its own message, and feedback "OK" is written only when all ten values match.
          MODBUS.Read((Byte)3, (UInt16)(MODBUS.Registri_CMD3_16.KA_main.address), (UInt16)(MODBUS.Registri_CMD3_16.KA10_soglia.address), (Byte)3);
          richTextBox_debug_tar.AppendText("\nKA " + FlowMeter.Taratura.KA1_main.ToString());
          richTextBox_debug_tar.AppendText("\nKA 2 " + FlowMeter.Taratura.KA_2.ToString());
          richTextBox_debug_tar.AppendText("\nKA 3 " + FlowMeter.Taratura.KA_3.ToString());
          richTextBox_debug_tar.AppendText("\nKA 4 " + FlowMeter.Taratura.KA_4.ToString());
          richTextBox_debug_tar.AppendText("\nKA 5 " + FlowMeter.Taratura.KA_5.ToString());
          richTextBox_debug_tar.AppendText("\nKA 6 " + FlowMeter.Taratura.KA_6.ToString());
          richTextBox_debug_tar.AppendText("\nKA 7 " + FlowMeter.Taratura.KA_7.ToString());
          richTextBox_debug_tar.AppendText("\nKA 8 " + FlowMeter.Taratura.KA_8.ToString());
          richTextBox_debug_tar.AppendText("\nKA 9 " + FlowMeter.Taratura.KA_9.ToString());
          richTextBox_debug_tar.AppendText("\nKA 10 " + FlowMeter.Taratura.KA_10.ToString());
          richTextBox_debug_tar.ScrollToCaret();
          if (FlowMeter.Taratura.KA1_main != KA1_main_OLD) MessageBox.Show("Errore Scrittura KA");
          if (FlowMeter.Taratura.KA_2 != KA_2_OLD) MessageBox.Show("Errore Scrittura KA2");
          if (FlowMeter.Taratura.KA_3 != KA_3_OLD) MessageBox.Show("Errore Scrittura KA3");
          if (FlowMeter.Taratura.KA_4 != KA_4_OLD) MessageBox.Show("Errore Scrittura KA4");
          if (FlowMeter.Taratura.KA_5 != KA_5_OLD) MessageBox.Show("Errore Scrittura KA5");
          if (FlowMeter.Taratura.KA_6 != KA_6_OLD) MessageBox.Show("Errore Scrittura KA6");
          if (FlowMeter.Taratura.KA_7 != KA_7_OLD) MessageBox.Show("Errore Scrittura KA7");
          if (FlowMeter.Taratura.KA_8 != KA_8_OLD) MessageBox.Show("Errore Scrittura KA8");
          if (FlowMeter.Taratura.KA_9 != KA_9_OLD) MessageBox.Show("Errore Scrittura KA9");
          if (FlowMeter.Taratura.KA_10 != KA_10_OLD) MessageBox.Show("Errore Scrittura KA10");
          if (FlowMeter.Taratura.KA1_main == KA1_main_OLD && FlowMeter.Taratura.KA_2 == KA_2_OLD && FlowMeter.Taratura.KA_3 == KA_3_OLD
            && FlowMeter.Taratura.KA_4 == KA_4_OLD && FlowMeter.Taratura.KA_5 == KA_5_OLD && FlowMeter.Taratura.KA_6 == KA_6_OLD
            && FlowMeter.Taratura.KA_7 == KA_7_OLD && FlowMeter.Taratura.KA_8 == KA_8_OLD && FlowMeter.Taratura.KA_9 == KA_9_OLD
            && FlowMeter.Taratura.KA_10 == KA_10_OLD)
            Scrivo_file_feedback("OK", "--");
        }
      }
      else
      {
        RepeatReadMultiKA++;
        // Failed loads are counted, so the prompt appears on the ninth consecutive failure. Retry
        // resets the count and restarts the timer, Ignore goes straight to the default procedure,
        // and Abort leaves the timer stopped.
        if (RepeatReadMultiKA > 8)
        {
          DialogResult res = MessageBox.Show("Timeout Lettura file MultiKA.csv ", "TIMEOUT", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Error);
          if (res == DialogResult.Retry)
          {
            RepeatReadMultiKA = 0;
            timer_read_MultiKA.Enabled = true;
            timer_read_MultiKA.Start();
          }
          if (res == DialogResult.Ignore)
          {
            this.bt_imposta_default.PerformClick();
            return;
          }
        }
        else
        {
          timer_read_MultiKA.Enabled = true;
          timer_read_MultiKA.Start();
        }
      }
    }
    void SetFunzionamento(FlowMeter.Funzionamento Mode)
    {
      // Alimentata fixes I_Coil to 2, shown as "125,0 mA". In the other two modes I_Coil is taken
      // from the radio buttons; if neither current button is checked, I_Coil and its label stay
      // unchanged.
      if (Mode == FlowMeter.Funzionamento.Alimentata)
      {
        FlowMeter.PowerModeValue = ((byte)1);
        FlowMeter.Bobine.I_Coil = ((byte)2);
        FlowMeter.EN_Ricaricabile = ((byte)0);
        lb_ICoil.Text = "125,0 mA";
      }
      if (Mode == FlowMeter.Funzionamento.Batterie)
      {
        FlowMeter.PowerModeValue = ((byte)2);
        FlowMeter.EN_Ricaricabile = ((byte)0);
        if (radioButton_62mA.Checked)
        {
          FlowMeter.Bobine.I_Coil = ((byte)4);
          lb_ICoil.Text = "62,5 mA";
        }
        if (radioButton_50mA.Checked)
        {
          FlowMeter.Bobine.I_Coil = ((byte)5);
          lb_ICoil.Text = "50,0 mA";
        }
      }
      if (Mode == FlowMeter.Funzionamento.Ricaricabile)
      {
        FlowMeter.PowerModeValue = ((byte)1);
        FlowMeter.EN_Ricaricabile = ((byte)1);
        if (radioButton_62mA.Checked)
        {
          FlowMeter.Bobine.I_Coil = ((byte)4);
          lb_ICoil.Text = "62,5 mA";
        }
        if (radioButton_50mA.Checked)
        {
          FlowMeter.Bobine.I_Coil = ((byte)5);
          lb_ICoil.Text = "50,0 mA";
        }
      }
      lb_ICoil.Refresh();
    }
    private void radioButtonPowerMode_CheckedChanged(Object sender, EventArgs e)
    {
      // Power mode is applied only for firmware version 3 or later. Only the currently checked
      // button takes effect, so the result is the same whichever button raised the event.
      if (FlowMeter.Release_FW.Versione >= 3)
      {
        if (this.radioButton_Alimentata.Checked)
        {
          SetFunzionamento(FlowMeter.Funzionamento.Alimentata);
        }
        if (this.radioButton_Batterie.Checked)
        {
          SetFunzionamento(FlowMeter.Funzionamento.Batterie);
        }
        if (this.radioButton_Ricaricabile.Checked)
        {
          SetFunzionamento(FlowMeter.Funzionamento.Ricaricabile);
        }
      }
    }

    private void bt_TestAggFW_Click(object sender, EventArgs e)
    {
      VerificaAggFW();
    }
    private void VerificaAggFW()
    {
      string path = string.Empty;

      // Verifica_FW_ByCliente reports through its return value and fills path by reference. The
      // same path variable is reused by the second call below.
      if (Verifica_FW_ByCliente(ClienteDaBDL, ref path))
      {
        BootLoader.Avvia(path, FlowMeter.COM_connesso, "Comando seriale non riuscito, \nPremere RESET e dare OK", false);
        // After the bootloader run, the Modbus port is reopened, given 500 ms, and sent an EE
        // load. Registers 1000 to 1002 are then re-read so the labels show the releases now on the
        // board.
        MODBUS.Open(FlowMeter.COM_connesso, FlowMeter.BaudRate_seriale);
        Thread.Sleep(500);
        MODBUS.SendCMD(MODBUS.Comandi.EELOAD_MDB, 3);
        MODBUS.Read((Byte)3, (UInt16)1000, (UInt16)1002, (Byte)3);
        lb_FW.Text = FlowMeter.Release_FW.Release_name;
        lb_HW.Text = FlowMeter.Release_HW.Release_name;
        richTextBox_debug_tar.AppendText("\nFW attuale " + lb_FW.Text);

        MODBUS.CMD_MC608(0x0681, 0x6F, 0xD6, 0x03);

      }
      else
      {
        richTextBox_debug_tar.AppendText("\nNessun Aggiornamento FW eseguito" + lb_FW.Text);
        // An empty path means no firmware file was found, so automatic mode is stopped and the
        // method returns. Otherwise execution falls through to the second check.
        if (path == string.Empty)
        {
          Abilita_Automatico(false, "ERRORE Aggiornamento FW ");
          MessageBox.Show("Attenzione file nuovo Firmware non trovato");
          return;
        }
      }

      // The check runs again after any update. If it still returns true with an empty path, the
      // board is reported as not updated and automatic mode is stopped.
      if (Verifica_FW_ByCliente(ClienteDaBDL, ref path) && path == string.Empty)
      {
        richTextBox_debug_tar.AppendText("\nErr verifica agg. FW  " + lb_FW.Text);
        MessageBox.Show("Attenzione la scheda non è stata aggiornata");
        Abilita_Automatico(false, "Err verifica agg. FW");
        return;
      }

    }

    protected override void Dispose(bool disposing)
    {
      // Disposes the designer's component container only on an explicit dispose, not during
      // finalization, before the base form releases its own resources.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }

}
