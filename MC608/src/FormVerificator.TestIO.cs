/*
 * Part of a Windows Forms test-bench form that talks to a device over MODBUS and to a
 * digital/analog I/O board held in usB4702_1. A background worker polls device registers in a loop
 * and blinks the TX/RX LEDs through Invoke. It only issues reads while the shared MC608_poll flag
 * is true, and the I/O test clears that flag around every burst of commands. TEST_IO drives board
 * output bits, reads the device's inputs or the board's inputs back, and stores a pass/fail result
 * per channel in VERIFICATOR.RisultatiTest. LedTest and LedTest_AND then paint the results onto
 * LEDs and labels. SetDAC16 clocks a 16-bit word out bit by bit using the two DAC outputs and an
 * output bit.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using TH.WinComponents;

namespace MC608 {
     public partial class FormVerificator : Form {

          //****************************************************************************************
          private void backgroundWorker_MC608_Read_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {

               // Runs until CancelAsync sets CancellationPending. Each pass reads only when
               // polling is enabled and the port is open, but it always refreshes the display and
               // blinks the LEDs. The two Pausa(70) calls pace each pass.
               while (!backgroundWorker_MC608_Read.CancellationPending) {
                    // Any exception in a pass is swallowed, so the loop carries on with the next
                    // pass instead of ending the worker.
                    try {
                         if ((MC608_poll == true) && (MODBUS.COM_modbus.sp.IsOpen)) {

                              this.Invoke(new LedTXDelegate(LED_TX), new object[] { true });
                              // The result of this block read is not checked; only the measure
                              // read below reacts to failure.
                              MODBUS.Read(4, 42, 70, 1);

                              // A failed measure read stores -1 instead of leaving the previous
                              // reading in place.
                              if (!MODBUS.Read(4, MODBUS.Registri_CMD4.Measure_m_s.address, MODBUS.Registri_CMD4.Measure_m_s.address_end, 1)) {
                                   MODBUS.Registri_CMD4.Measure_m_s.Float_Modbus = -1;
                              }
                         }
                         // LED_RX is invoked through the LedTXDelegate type, which only fixes the
                         // single bool parameter. Controls are touched through Invoke because this
                         // code runs on the worker thread.
                         this.Invoke(new LedTXDelegate(LED_RX), new object[] { true });
                         // Agg_IO_MC608 runs on the UI thread on every pass, whether or not a read
                         // happened.
                         this.Invoke(new AggiornaDelegate(Agg_IO_MC608));
                         Pausa(70);

                         // Switching both LEDs off after the first pause makes them blink once per
                         // pass.
                         this.Invoke(new LedTXDelegate(LED_RX), new object[] { false });
                         this.Invoke(new LedTXDelegate(LED_TX), new object[] { false });
                         Pausa(70);

                    } catch (Exception) {
                    }
               }
          }
          //****************************************************************************************
          private void ResetForm() {
               // Clears the connection and traffic LEDs only; it does not change polling or the
               // worker.
               led_608_TX.Active = false;
               led_608_RX.Active = false;

               led_ConnessaMC608.Active = false;
          }


          /// <summary>
          /// DoWork only returns once cancellation is pending, because its exceptions are caught
          /// inside the loop. So this handler runs after a cancel and leaves every connection LED
          /// off.
          /// </summary>
          private void backgroundWorker_MC608_Read_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {

               led_ConnessaMC608.Active = false;

               led_608_TX.Active = false;
               led_608_RX.Active = false;

               backgroundWorker_MC608_Read.CancelAsync();
          }


          //****************************************************************************************
          private void FormVerificator_FormClosing(object sender, FormClosingEventArgs e) {
               // Shutdown order: the polling flag is cleared first, then the I/O board, the timer,
               // the table adapters, the serial port, the worker and the message form are
               // released, and MODBUS is closed last.
               try {
                    // Clearing the flag stops the worker issuing reads on its next pass, even
                    // before it sees the cancellation request.
                    MC608_poll = false;
                    this.usB4702_1.PollingEnable = false;
                    this.usB4702_1.Close();
                    this.usB4702_1.Dispose();

                    timer_CheckStatus.Stop();
                    timer_CheckStatus.Dispose();

                    reportTaraturaTableAdapter1.Dispose();
                    efV_ReportTableAdapter1.Dispose();
                    taraturaFromGarvavanTableAdapter1.Dispose();

                    // Close is only called on an open port.
                    if (serialPort_TestSensore.IsOpen) {
                         serialPort_TestSensore.Close();
                    }   

                    this.backgroundWorker_MC608_Read.CancelAsync();
                    this.backgroundWorker_MC608_Read.Dispose();
                    this.frm_Messaggi.Close();
                    this.frm_Messaggi.Dispose();

                    MODBUS.Close();

               } catch (Exception ex) {
                    // If any step throws, the steps after it are skipped and the exception text is
                    // shown.
                    MessageBox.Show("Err closing Form" + ex.ToString());
               }
               GC.Collect();
          }
          //********************************************************************************
          private void button1_Click(object sender, EventArgs e) {

               // Writes Parametri to the chosen file as XML. A cancelled dialog returns before
               // anything is written.
               this.saveFileDialog_Parametri.DefaultExt = ".xml";
               if (this.saveFileDialog_Parametri.ShowDialog() != DialogResult.OK) return;

               // The using block disposes the writer even if Serialize throws. The serializer is
               // built from the runtime type of Parametri.
               using (TextWriter tw = new StreamWriter(saveFileDialog_Parametri.FileName)) {
                    System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(this.Parametri.GetType());
                    ser.Serialize(tw, Parametri);
               }
          }
          //****************************************************************************
          private void bt_ConnettiVerificator_Click(object sender, EventArgs e) {
               ConnettiVERIFICATOR();
          }
          //***********************************************************************************
          private bool ConnettiVERIFICATOR() {
               // On success the connection LED is lit and board polling is started. On failure the
               // LED is cleared, a message is shown and false is returned.
               if (this.usB4702_1.OpenDevice()) {
                    led_ConnVerif.Active = true;
                    usB4702_1.PollingEnable = true;
                    return true;
               }
               led_ConnVerif.Active = false;
               MessageBox.Show("Error USB4702: No device Found. Abort");
               return false;
          }

          //***********************************************************************************
          private void EsitoLabel(Label lb,VERIFICATOR.RisultatiTest.Esito stato) {

               // The four checks are independent. Any Esito value other than these four leaves the
               // label text and colour unchanged.
               if (stato == VERIFICATOR.RisultatiTest.Esito.PASS_Verify) {
                    lb.Text = "PASS";
                    lb.BackColor = Color.LimeGreen;
               }
               if (stato == VERIFICATOR.RisultatiTest.Esito.PASS_Def) {
                    lb.Text = "PASS Def";
                    lb.BackColor = Color.Orange;
               }
               if (stato == VERIFICATOR.RisultatiTest.Esito.FAIL) {
                    lb.Text = "FAIL";
                    lb.BackColor = Color.Salmon;
               }
               if (stato == VERIFICATOR.RisultatiTest.Esito.DaEseguire) {
                    lb.Text = "---";
                    lb.BackColor = Color.Yellow;
               }
          }
          //***************************************************************************
          private void bt_TEST_IO_Click(object sender, EventArgs e) {
               TEST_IO();
          }
          //***************************************************************************
          private void TEST_IO() {
               // The I/O test repeats one pattern per channel. It presets the result to FAIL,
               // changes an output, waits 2 s, then checks up to 5 times 500 ms apart, and the
               // first match sets PASS_Verify. The worst case per check is 2000 + 5 × 500 = 4500
               // ms.
               frm_Messaggi.ComandoChiusura = false;

               // Returns before the form is disabled or any hardware is touched.
               if (!CheckVerificatorON()) return;

               try {
                    // The form stays disabled for the whole test; the finally block re-enables it
                    // even when an exception escapes.
                    this.Enabled = false;
                    frm_Messaggi.Show();
                    frm_Messaggi.TITLE = "TEST I/O";
                    frm_Messaggi.Notifica = "Init test";
                    // Results are reset before the first LED refresh, so the LEDs show the cleared
                    // state while the test runs.
                    VERIFICATOR.RisultatiTest.Init_IO();
                    modulaLedTests();

                    // Bit 5 is set when power mode is 1, or the hardware version is not 6, or the
                    // revision is below 3. For example, version 6 revision 2 sets it, and version
                    // 6 revision 3 with power mode 0 clears it. The finally block always clears
                    // it.
                    if (FlowMeter.GetPowerMode == 1 || FlowMeter.Release_HW.Versione != 6 || FlowMeter.Release_HW.Revisione < 3) {
                         usB4702_1.SetOUTBit((byte)5, true);  //enable +5
                    } else {
                         usB4702_1.SetOUTBit((byte)5, false);  //enable +5
                    }
                    this.EsitoLabel(this.lb_TestIO, VERIFICATOR.RisultatiTest.IO.Esito);
                    // Polling is paused while the three setup commands go out. Their return values
                    // are not checked.
                    MC608_poll = false;
                    this.ComandoMC608(MODBUS.Comandi.EN_WR_MODBUS, 0, 3, 1000);
                    this.ComandoMC608(MODBUS.Comandi.TEST_MODE, 1, 3, 1000);
                    this.ComandoMC608(MODBUS.Comandi.SET_IO_MDB, 0, 3, 1000);
                    MC608_poll = true;
#region GP_IN   ********************************************************************
                    // With board bit 6 low, the device's GP_IN input is expected to read true.
                    // This check is inverted relative to the bit level.
                    this.usB4702_1.SetOUTBit((byte)6, false);
                    VERIFICATOR.RisultatiTest.IO.GP_IN_off = VERIFICATOR.RisultatiTest.Esito.FAIL;
                    Pausa(2000);
                    for (int i = 0; i < 5; i++) {
                         frm_Messaggi.Notifica += ".";
                         if (FlowMeter.DIGITAL_IO.GP_IN == true) {
                              VERIFICATOR.RisultatiTest.IO.GP_IN_off = VERIFICATOR.RisultatiTest.Esito.PASS_Verify;
                              break;
                         } else {
                              Pausa(500);
                         }
                    }
                    // With bit 6 high, GP_IN is expected to read false.
                    this.usB4702_1.SetOUTBit((byte)6, true);
                    VERIFICATOR.RisultatiTest.IO.GP_IN_on = VERIFICATOR.RisultatiTest.Esito.FAIL;
                    Pausa(2000);
                    for (int i = 0; i < 5; i++) {
                         frm_Messaggi.Notifica += ".";
                         if (FlowMeter.DIGITAL_IO.GP_IN == false) {
                              VERIFICATOR.RisultatiTest.IO.GP_IN_on = VERIFICATOR.RisultatiTest.Esito.PASS_Verify;
                              break;
                         } else {
                              Pausa(500);
                         }
                    }
#endregion
#region GP_OUT  ********************************************************************
                    // Here the board's own input 6 is checked against the device output, which was
                    // set to 0 during setup. Unlike the other checks, there is no 2 s settle wait
                    // before the loop.
                    this.usB4702_1.SetOUTBit((byte)6, false);
                    VERIFICATOR.RisultatiTest.IO.GP_OUT_off = VERIFICATOR.RisultatiTest.Esito.FAIL;
                    for (int i = 0; i < 5; i++) {
                         frm_Messaggi.Notifica += ".";
                         if (this.usB4702_1.IN[6] == false) {
                              VERIFICATOR.RisultatiTest.IO.GP_OUT_off = VERIFICATOR.RisultatiTest.Esito.PASS_Verify;
                              break;
                         } else {
                              Pausa(500);
                         }
                    }
                    frm_Messaggi.Notifica = "ENABLE Programmable OUT";
                    MC608_poll = false;
                    // SET_IO_MDB 1 is tried at most twice and stops at the first call that returns
                    // true.
                    for (int b = 0; b < 2; b++) {
                         if (this.ComandoMC608(MODBUS.Comandi.SET_IO_MDB, 1, 3, 1000))
                              break;
                    }
                    MC608_poll = true;
                    VERIFICATOR.RisultatiTest.IO.GP_OUT_on = VERIFICATOR.RisultatiTest.Esito.FAIL;
                    Pausa(2000);
                    for (int i = 0; i < 5; i++) {
                         frm_Messaggi.Notifica += ".";
                         // With the programmable output enabled, board input 6 is expected to go
                         // high.
                         if (this.usB4702_1.IN[6] == true) {
                              VERIFICATOR.RisultatiTest.IO.GP_OUT_on = VERIFICATOR.RisultatiTest.Esito.PASS_Verify;
                              break;
                         } else {
                              Pausa(500);
                         }
                    }
#endregion

                    // The frequency output is only tested in power mode 0. Otherwise both results
                    // are marked DaEseguire, which LedTest_AND shows as an unlit LED.
                    if (FlowMeter.GetPowerMode == 0) {

#region GP_FREQ_OUT ***************************************************************
                         frm_Messaggi.Notifica = "DISABLE all OUT";
                         MC608_poll = false;
                         // Unlike the GP_OUT retry loop, the command is sent twice whatever its
                         // result.
                         for (int b = 0; b < 2; b++) {
                              frm_Messaggi.Notifica += " TX";
                              this.ComandoMC608(MODBUS.Comandi.SET_IO_MDB, 0, 3, 1000);
                         }
                         MC608_poll = true;

                         VERIFICATOR.RisultatiTest.IO.GP_FREQ_Off = VERIFICATOR.RisultatiTest.Esito.FAIL;
                         Pausa(2000);
                         for (int i = 0; i < 5; i++) {
                              frm_Messaggi.Notifica += ".";
                              // With all device outputs disabled, board input 4 is expected to
                              // read low.
                              if (this.usB4702_1.IN[4] == false) {
                                   frm_Messaggi.Notifica += ".";
                                   VERIFICATOR.RisultatiTest.IO.GP_FREQ_Off = VERIFICATOR.RisultatiTest.Esito.PASS_Verify;
                                   break;
                              } else {
                                   Pausa(500);
                              }
                         }
                         frm_Messaggi.Notifica = "ENABLE FREQUENCY OUT";
                         MC608_poll = false;

                         for (int b = 0; b < 2; b++) {
                              frm_Messaggi.Notifica += " TX";
                              // Value 2 is sent to enable the frequency output, and board input 4
                              // is then expected to read high.
                              this.ComandoMC608(MODBUS.Comandi.SET_IO_MDB, 2, 3, 1000);
                         }
                         MC608_poll = true;

                         VERIFICATOR.RisultatiTest.IO.GP_FREQ_on = VERIFICATOR.RisultatiTest.Esito.FAIL;
                         Pausa(2000);
                         for (int i = 0; i < 5; i++) {
                              frm_Messaggi.Notifica += ".";
                              if (this.usB4702_1.IN[4] == true) {
                                   VERIFICATOR.RisultatiTest.IO.GP_FREQ_on = VERIFICATOR.RisultatiTest.Esito.PASS_Verify;
                                   break;
                              } else {
                                   Pausa(500);
                              }
                         }

                    } else {
                         VERIFICATOR.RisultatiTest.IO.GP_FREQ_Off = VERIFICATOR.RisultatiTest.Esito.DaEseguire;
                         VERIFICATOR.RisultatiTest.IO.GP_FREQ_on = VERIFICATOR.RisultatiTest.Esito.DaEseguire;
                    }
#endregion
#region GP_PULSE    ********************************************************************
                    // Outputs are disabled again before the pulse check, so input 5 starts from a
                    // known low state.
                    MC608_poll = false;
                    for (int b = 0; b < 2; b++) {
                         frm_Messaggi.Notifica += " TX";
                         this.ComandoMC608(MODBUS.Comandi.SET_IO_MDB, 0, 3, 1000);
                    }
                    MC608_poll = true;

                    VERIFICATOR.RisultatiTest.IO.GP_PULSE_off = VERIFICATOR.RisultatiTest.Esito.FAIL;
                    Pausa(2000);
                    for (int i = 0; i < 5; i++) {
                         frm_Messaggi.Notifica += ".";
                         if (this.usB4702_1.IN[5] == false) {
                              VERIFICATOR.RisultatiTest.IO.GP_PULSE_off = VERIFICATOR.RisultatiTest.Esito.PASS_Verify;
                              break;
                         } else {
                              Pausa(500);
                         }
                    }

                    frm_Messaggi.Notifica = "ENABLE Pulse OUT";
                    // Polling is paused while these commands go out. The line after the loop
                    // turns it back on.
                    MC608_poll = false;
                    for (int b = 0; b < 2; b++) {
                         frm_Messaggi.Notifica += " TX";
                         // Value 4 is sent to enable the pulse output, and board input 5 is then
                         // expected to go high.
                         this.ComandoMC608(MODBUS.Comandi.SET_IO_MDB, 4, 3, 1000);
                    }
                    MC608_poll = true;

                    VERIFICATOR.RisultatiTest.IO.GP_PULSE_on = VERIFICATOR.RisultatiTest.Esito.FAIL;
                    Pausa(2000);

                    for (int i = 0; i < 5; i++) {
                         frm_Messaggi.Notifica += ".";
                         if (this.usB4702_1.IN[5] == true) {
                              VERIFICATOR.RisultatiTest.IO.GP_PULSE_on = VERIFICATOR.RisultatiTest.Esito.PASS_Verify;
                              break;
                         } else {
                              Pausa(500);
                         }
                    }
#endregion
                    // After the last check the device outputs are set back to 0, with the command
                    // sent twice.
                    for (int b = 0; b < 2; b++) {
                         frm_Messaggi.Notifica += " reset";
                         this.ComandoMC608(MODBUS.Comandi.SET_IO_MDB, 0, 3, 1000);
                    }

               } catch (Exception) {
                    // Rethrowing keeps the exception for the caller, while the finally block still
                    // restores the device and the form.
                    throw;
               } finally {
                    // Leaves test mode with polling paused, then computes the overall result with
                    // Res_IO before EsitoLabel reads IO.Esito. It then switches bit 5 off and
                    // refreshes the LEDs and the form.
                    MC608_poll = false;
                    this.ComandoMC608(MODBUS.Comandi.TEST_MODE, 0, 3, 1000);
                    this.frm_Messaggi.Hide();
                    this.Enabled = true;
                    this.Activate();
                    VERIFICATOR.RisultatiTest.Res_IO();
                    this.EsitoLabel(this.lb_TestIO, VERIFICATOR.RisultatiTest.IO.Esito);
                    MC608_poll = true;
                    this.usB4702_1.SetOUTBit((byte)5, false);              //disable +5
                    modulaLedTests();
                    ModulaForm();
               }
          }//test
          //********************************************************************
          private void LedTest(Led _led, VERIFICATOR.RisultatiTest.Esito res) {
               // DaEseguire turns the LED off. Values other than the four checked keep its
               // previous colour and state, but Refresh is still called.
               if (res == VERIFICATOR.RisultatiTest.Esito.PASS_Verify) {
                    _led.ColorOn = Color.LimeGreen;
                    _led.Active = true;
               }
               if (res == VERIFICATOR.RisultatiTest.Esito.PASS_Def) {
                    _led.ColorOn = Color.Orange;
                    _led.Active = true;
               }
               if (res == VERIFICATOR.RisultatiTest.Esito.FAIL) {
                    _led.ColorOn = Color.Red;
                    _led.Active = true;
               }
               if (res == VERIFICATOR.RisultatiTest.Esito.DaEseguire) {
                    _led.Active = false;
               }
               _led.Refresh();
          }
          //********************************************************************
          private void LedTest_AND(Led _led, VERIFICATOR.RisultatiTest.Esito res1, VERIFICATOR.RisultatiTest.Esito res2) {

               // Green only when both results are PASS_Verify, red when either is FAIL, and off
               // only when both are DaEseguire. A mix such as PASS_Verify with DaEseguire, or
               // PASS_Def with PASS_Verify, matches none of these and leaves the LED as it was.
               if (res1 == VERIFICATOR.RisultatiTest.Esito.PASS_Verify && res2 == VERIFICATOR.RisultatiTest.Esito.PASS_Verify) {
                    _led.ColorOn = Color.LimeGreen;
                    _led.Active = true;
               }
               if (res1 == VERIFICATOR.RisultatiTest.Esito.FAIL || res2 == VERIFICATOR.RisultatiTest.Esito.FAIL) {
                    _led.ColorOn = Color.Red;
                    _led.Active = true;
               }
               if (res1 == VERIFICATOR.RisultatiTest.Esito.DaEseguire && res2 == VERIFICATOR.RisultatiTest.Esito.DaEseguire) {
                    _led.Active = false;
               }
               _led.Refresh();
          }
          //*********************************************************************
          private void modulaLedTests() {
               // Repaints every result LED from RisultatiTest. TEST_IO calls it both before and
               // after the run.
               LedTest(this.led_4mA, VERIFICATOR.RisultatiTest.AnOut.I_4mA);
               LedTest(this.led_12mA, VERIFICATOR.RisultatiTest.AnOut.I_12mA);
               LedTest(this.led_20mA, VERIFICATOR.RisultatiTest.AnOut.I_20mA);

               LedTest(this.led_OFF_Coil, VERIFICATOR.RisultatiTest.ICoil.Zero);
               LedTest(this.led_pos, VERIFICATOR.RisultatiTest.ICoil.Pos);
               LedTest(this.led_neg, VERIFICATOR.RisultatiTest.ICoil.Neg);

               LedTest(this.led_sim_zero, VERIFICATOR.RisultatiTest.Simulazione.Zero);
               LedTest(this.led_sim_mid, VERIFICATOR.RisultatiTest.Simulazione.LO);
               LedTest(this.led_sim_hi, VERIFICATOR.RisultatiTest.Simulazione.Hi);
               // The empty-pipe LED combines the empty and full pipe results through the AND rule.
               LedTest_AND(this.led_EmptyPype, VERIFICATOR.RisultatiTest.Simulazione.EmptyPype,VERIFICATOR.RisultatiTest.Simulazione.FullPype);

               LedTest_AND(this.led_GPIN, VERIFICATOR.RisultatiTest.IO.GP_IN_on, VERIFICATOR.RisultatiTest.IO.GP_IN_off);
               LedTest_AND(this.led_GPOUT, VERIFICATOR.RisultatiTest.IO.GP_OUT_on, VERIFICATOR.RisultatiTest.IO.GP_OUT_off);
               LedTest_AND(this.led_freqOut, VERIFICATOR.RisultatiTest.IO.GP_FREQ_on, VERIFICATOR.RisultatiTest.IO.GP_FREQ_Off);
               LedTest_AND(this.led_pulseOut, VERIFICATOR.RisultatiTest.IO.GP_PULSE_on, VERIFICATOR.RisultatiTest.IO.GP_PULSE_off);

               LedTest(this.led_Isol_AC, VERIFICATOR.RisultatiTest.Sensore.RH_AC);
               LedTest(this.led_Isol_TC, VERIFICATOR.RisultatiTest.Sensore.RH_TC);
               LedTest(this.led_Isol_DC, VERIFICATOR.RisultatiTest.Sensore.RH_DC);
               LedTest(this.led_Isol_EC, VERIFICATOR.RisultatiTest.Sensore.RH_EC);
          }
          //**************
          private void SetCLK(bool abilita) {
               // DAC0 serves as the clock line, driven at 5 when set and 0 when cleared.
               if (abilita) {
                    usB4702_1.SetDAC0((double)5);
               } else {
                    usB4702_1.SetDAC0((double)0);
               }
          }
          //**************
          private void SetDIN(bool abilita) {
               if (abilita) {
                    // DAC1 serves as the data line, using the same 5 or 0 levels.
                    usB4702_1.SetDAC1((double)5);
               } else {
                    usB4702_1.SetDAC1((double)0);
               }
          }
          //**************
          private void SetCS(bool abilita) {
               // Output bit 4 is the select line. SetDAC16 drives it false for the whole transfer.
               this.usB4702_1.SetOUTBit((byte)4, abilita);
          }
          //**************
          private void SetDAC16(UInt16 valore) {
               // Sends valore most significant bit first: select low, clock low, then for each bit
               // set the data line while the clock is low and raise the clock. Afterwards data and
               // clock go low and select goes high. Each step sleeps 10 ms, so one word takes at
               // least 20 + 16 × 20 + 20 = 360 ms.
               this.SetCS(false);
               System.Threading.Thread.Sleep(10);
               this.SetCLK(false);
               System.Threading.Thread.Sleep(10);

               for (int i = 15; i >= 0; i--) {
                    this.SetCLK(false);
                    // Bit i is tested with a mask. For valore 5 (binary 101), bits 15 to 3 send
                    // low, bit 2 sends high, bit 1 low and bit 0 high.
                    if ((valore & (1 << i)) > 0) {
                         this.SetDIN(true);
                    } else {
                         this.SetDIN(false);
                    }
                    System.Threading.Thread.Sleep(10);
                    this.SetCLK(true);
                    System.Threading.Thread.Sleep(10);
               }
               this.SetDIN(false);
               System.Threading.Thread.Sleep(10);
               this.SetCLK(false);
               System.Threading.Thread.Sleep(10);
               this.SetCS(true);
          }
          //**************
          private void bt_simulazione_Click(object sender, EventArgs e) {
               // Delegates to simulazione.
               simulazione();
          }

          //**************

     }
}
