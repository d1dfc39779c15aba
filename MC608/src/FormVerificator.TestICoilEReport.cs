/*
 * Runs the coil-current test on the connected converter and also manages the verification report
 * rows around it. TestIcoil first chooses an acceptance window from ModoForm and the coil code. It
 * then drives the coil through off, positive and negative states over MODBUS and reads analog
 * channel 6 of usB4702_1 for each state, storing the outcomes in VERIFICATOR.RisultatiTest. The
 * save handlers copy those shared results into EFV_RowReportAttuale or RowTaratureInLineaGarvavan
 * and write them through the table adapters. bt_newTest_Click resets the results and the working
 * row and then recomputes ModoForm, which TestIcoil and the save handlers branch on. The grid
 * handlers load saved rows for viewing and printing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MC608.DataBase.EFV_ReportDataSetTableAdapters;
using MC608.DataBase.MC608_ReportDataSetTableAdapters;
using Esito = MC608.VERIFICATOR.RisultatiTest.Esito;
namespace MC608
{
    public partial class FormVerificator : Form
    {
        private void TestIcoil()
        {
            // Cleared first so that a close request left over from an earlier run cannot end this
            // test at the check after the zero phase.
            frm_Messaggi.ComandoChiusura = false;

            // This exit happens before polling or the form are touched, so there is nothing to
            // restore here.
            if (!CheckVerificatorON())
                return;

            // Polling is stopped and the form is disabled for the whole test; the DENIED branch
            // and the finally block both undo this.
            MC608_poll = false;
            this.Enabled = false;
            frm_Messaggi.Show();
            frm_Messaggi.TITLE = "ICOIL TEST";
            frm_Messaggi.Notifica = "Start...";

            Notifica_Log("\nICOIL TEST",false);

            // Resets the ICoil results before the LEDs are refreshed, so stale outcomes from an
            // earlier run are not shown.
            VERIFICATOR.RisultatiTest.Init_ICoil();
            modulaLedTests();

            // Reads the ICoil register range from the device just before FlowMeter.Bobine.I_Coil
            // is consulted below.
            MODBUS.Read(MODBUS.CMD.CMD03, MODBUS.Registri_CMD3_16.ICoil.address, MODBUS.Registri_CMD3_16.ICoil.address_end, 3);
            float LIM_MIN = 0, LIM_max = 0;
            // The coil code selects the default limits. A code that matches no case leaves LIM_MIN
            // and LIM_max at 0, so the default window then accepts only a reading of exactly 0.
            switch (FlowMeter.Bobine.I_Coil)
            {
                case 2:
                    LIM_MIN = Parametri.ICoil.I_125mA_min; LIM_max =  Parametri.ICoil.I_125mA_max;
                    Notifica_Log("125mA", false);
                    break;
                case 4:
                     LIM_MIN = Parametri.ICoil.I_65mA_min; LIM_max =  Parametri.ICoil.I_65mA_max;
                     Notifica_Log("62mA", false);
                    break;

                case 5:
                    LIM_MIN = Parametri.ICoil.I_50mA_min; LIM_max = Parametri.ICoil.I_50mA_max;
                    Notifica_Log("50mA", false);
                    break;
                case 8:
                    LIM_MIN = Parametri.ICoil.I_31mA_min; LIM_max = Parametri.ICoil.I_31mA_max;
                    Notifica_Log("31mA", false);
                    break;

                case 10:
                    LIM_MIN = Parametri.ICoil.I_25mA_min; LIM_max = Parametri.ICoil.I_25mA_max;
                    Notifica_Log("25mA", false);
                    break;
            }
            // parsing garvavan
            float I_imm_MIN = 0, I_imm_MAX = 0;
            // Picks the tighter "image" window from the reference for the current mode. The
            // reference current is scaled down by Tolleranza_MinPerc percent and up by
            // Tolleranza_MaxPerc percent. Modes without a reference fall back to the default
            // limits.
            if (ModoForm == StatoForm.SulCampoRefGarvavan)
            {
                I_imm_MIN = RowTaraturaFromGarvavan.ICoil_POS_immagine * (1 - (Parametri.ICoil.Tolleranza_MinPerc / 100));
                I_imm_MAX = RowTaraturaFromGarvavan.ICoil_POS_immagine * (1 + (Parametri.ICoil.Tolleranza_MaxPerc / 100));
                Notifica_Log("Parsing Garvavan : " + RowTaraturaFromGarvavan.ICoil_POS_immagine.ToString() + "mA",false);
            }
            else if (ModoForm == StatoForm.SulCampoRefInterno && EFV_RowReportRef.ICoil_POS != 0)
            {
                I_imm_MIN = EFV_RowReportRef.ICoil_POS * (1 - (Parametri.ICoil.Tolleranza_MinPerc / 100));
                I_imm_MAX = EFV_RowReportRef.ICoil_POS * (1 + (Parametri.ICoil.Tolleranza_MaxPerc / 100));
                Notifica_Log("Parsing Customer : " + EFV_RowReportRef.ICoil_POS.ToString() + "mA", false);
            }
            else if (ModoForm == StatoForm.SulCampoNoRef || ModoForm == StatoForm.ReportLineaGarvavanOK || ModoForm == StatoForm.InGarvavanMaNonTarato)
            {
                I_imm_MIN = LIM_MIN;
                I_imm_MAX = LIM_max;
                Notifica_Log("Verify Default : " + I_imm_MIN.ToString() + "mA : " + I_imm_MAX.ToString() + "mA",false);
            }
            else
            {
                // Exits before the try block, so the restore steps of the finally block are
                // repeated here by hand.
                Notifica_Log("DENIED", true);

                MC608_poll = true;
                frm_Messaggi.Hide();
                this.Enabled = true;
                this.Activate();
                return;
            }
            Notifica_Log(LIM_MIN.ToString() + "-" + LIM_max.ToString(),false);
            try
            {
                // Puts the device in test mode and switches the coil off, so the first measurement
                // is taken with no coil current.
                ComandoMC608(MODBUS.Comandi.TEST_MODE, 1, 3, 1000);
                ComandoMC608(MODBUS.Comandi.CMD_ACT_COIL_set, 0, 3, 1000);

                Pausa(1000);
                // Channel 6 is the one sampled for the coil current; its buffer is cleared and the
                // pauses allow new readings to build up before use.
                usB4702_1.AzzeraBuffer_AN(6);
                Pausa(2000);

                double Offs_Icoil = 0;

                // The zero result starts as FAIL and becomes PASS_Verify only when the offset
                // falls within Offset_min to Offset_max.
                VERIFICATOR.RisultatiTest.ICoil.Zero = Esito.FAIL;
                for (int i = 0; i < 10; i++)
                {
                    Offs_Icoil = 0;
                    frm_Messaggi.Notifica += ".";
                    if (Offs_Icoil >= Parametri.ICoil.Offset_min && Offs_Icoil <= Parametri.ICoil.Offset_max)
                    {
                        VERIFICATOR.RisultatiTest.ICoil.Zero = Esito.PASS_Verify;
                        break;
                    }
                    Pausa(500);
                }
                Notifica_Log("ICoil offs :" + Offs_Icoil.ToString("#.00"),false);
                // Returning here still runs the finally block, so the coil is switched off and the
                // form is restored.
                if (frm_Messaggi.ComandoChiusura)
                    return;


                frm_Messaggi.Notifica = "ICoil + ON";

                // From here each coil state is measured the same way: send the command, clear
                // channel 6, wait 3 s, then sample up to ten times at 500 ms intervals.
                ComandoMC608(MODBUS.Comandi.CMD_ACT_COIL_set, 16, 3, 1000);
                usB4702_1.AzzeraBuffer_AN(6);

                VERIFICATOR.RisultatiTest.ICoil.Pos = Esito.FAIL;

                Pausa(3000);

                // Two streak counters run side by side. countOKAugment counts consecutive readings
                // inside the image window and countOK counts consecutive readings inside the
                // default limits. Whichever reaches soglia_passaggi (5) first ends the loop.
                int countOK = 0, countOKAugment=0, soglia_passaggi = 5;
                for (int i = 0; i < 10; i++)
                {
                    // The zero-phase offset is subtracted from each reading, so Pos_I is the
                    // current relative to the coil-off level.
                    VERIFICATOR.RisultatiTest.ICoil.Pos_I = (float)(usB4702_1.AN_ConvMedia[6] - Offs_Icoil);

                    frm_Messaggi.Notifica += ".";

                    if (VERIFICATOR.RisultatiTest.ICoil.Pos_I >= I_imm_MIN && VERIFICATOR.RisultatiTest.ICoil.Pos_I <= I_imm_MAX)
                    {
                        countOKAugment++;
                        if (countOKAugment >= soglia_passaggi)
                            break;
                    }
                    else
                    {
                        // A single reading outside the window resets the streak. For example, hits
                        // on samples 1 to 3, a miss on 4 and hits on 5 to 9 give a streak of 5
                        // only at sample 9.
                        countOKAugment = 0;
                    }

                     if (VERIFICATOR.RisultatiTest.ICoil.Pos_I >= LIM_MIN && VERIFICATOR.RisultatiTest.ICoil.Pos_I <= LIM_max)
                    {
                        countOK++;
                        if (countOK >= soglia_passaggi)
                            break;
                    }
                    else
                    {
                        countOK = 0;
                    }
                    Pausa(500);
                }
                // The image window is checked first, so a streak there gives PASS_Verify even if
                // the default streak also reached 5. Only a default-only streak gives PASS_Def.
                if (countOKAugment >= soglia_passaggi)
                {
                    VERIFICATOR.RisultatiTest.ICoil.Pos = Esito.PASS_Verify;
                }
                else if (countOK >= soglia_passaggi)
                {
                    VERIFICATOR.RisultatiTest.ICoil.Pos = Esito.PASS_Def;
                }
                else
                {
                    VERIFICATOR.RisultatiTest.ICoil.Pos = Esito.FAIL;
                }
                // Both counters are carried over from the positive loop. Without this reset, a
                // partial streak from the positive phase would count toward the negative result.
                countOK = 0; countOKAugment = 0; soglia_passaggi = 5;
                Notifica_Log("ICoil + :" + VERIFICATOR.RisultatiTest.ICoil.Pos_I.ToString("#.00"), false);

                frm_Messaggi.Notifica = "ICoil - ON";
                // The negative phase repeats the positive procedure and its PASS_Verify, PASS_Def
                // and FAIL rules, storing the outcome in Neg and Neg_I.
                ComandoMC608(MODBUS.Comandi.CMD_ACT_COIL_set, 17, 3, 1000);
                usB4702_1.AzzeraBuffer_AN(6);

                VERIFICATOR.RisultatiTest.ICoil.Neg = Esito.FAIL;

                Pausa(3000);

                for (int i = 0; i < 10; i++)
                {
                    VERIFICATOR.RisultatiTest.ICoil.Neg_I = (float)(usB4702_1.AN_ConvMedia[6] - Offs_Icoil);

                    frm_Messaggi.Notifica += ".";
                    if (VERIFICATOR.RisultatiTest.ICoil.Neg_I >= I_imm_MIN && VERIFICATOR.RisultatiTest.ICoil.Neg_I <= I_imm_MAX)
                    {
                        countOKAugment++;
                        if (countOKAugment >= soglia_passaggi)
                            break;
                    }
                    else
                    {
                        countOKAugment = 0;
                    }

                    if (VERIFICATOR.RisultatiTest.ICoil.Neg_I >= LIM_MIN && VERIFICATOR.RisultatiTest.ICoil.Neg_I <= LIM_max)
                    {
                        countOK++;
                        if (countOK >= soglia_passaggi)
                            break;
                    }
                    else
                    {
                        countOK = 0;
                    }
                    Pausa(500);
                }
                if (countOKAugment >= soglia_passaggi)
                {
                    VERIFICATOR.RisultatiTest.ICoil.Neg = Esito.PASS_Verify;
                }
                else if (countOK >= soglia_passaggi)
                {
                    VERIFICATOR.RisultatiTest.ICoil.Neg = Esito.PASS_Def;
                }
                else
                {
                    VERIFICATOR.RisultatiTest.ICoil.Neg = Esito.FAIL;
                }

                Notifica_Log("ICoil - :" + VERIFICATOR.RisultatiTest.ICoil.Neg_I.ToString("#.00"), false);


                
            }
            catch (Exception)
            {

                // Any exception is rethrown after the finally block has switched the coil off and
                // restored the form.
                throw;
            }
            finally
            {
                // Runs on success, on the early return and on exceptions. It switches the coil off
                // before leaving test mode, then restores polling and the UI.
                ComandoMC608(MODBUS.Comandi.CMD_ACT_COIL_set, 0, 3, 1000);
                ComandoMC608(MODBUS.Comandi.TEST_MODE, 0, 3, 1000);

                MC608_poll = true;

                frm_Messaggi.Hide();
                this.Enabled = true;
                this.Activate();


                // The overall ICoil outcome is computed from the partial results only after all
                // three phases, and it is then shown on lb_ICoil and the LEDs.
                VERIFICATOR.RisultatiTest.Res_ICoil();
                EsitoLabel(lb_ICoil, VERIFICATOR.RisultatiTest.ICoil.Esito);
                modulaLedTests();
                ModulaForm();
            }
        }
        

        /// <summary>
        /// The manual coil buttons work only in calibration mode (Impostazioni.taratura). They send
        /// CMD_ACT_COIL, whereas TestIcoil sends CMD_ACT_COIL_set. This one switches the coil off
        /// and resets all three LEDs but leaves the device in test mode.
        /// </summary>
        private void led_OFF_Coil_Click(object sender, EventArgs e)
        {
            if (!Impostazioni.taratura)
                return;

            LedTest(led_OFF_Coil, Esito.DaEseguire); LedTest(led_pos, Esito.DaEseguire); LedTest(led_neg, Esito.DaEseguire);
            ComandoMC608(MODBUS.Comandi.TEST_MODE, 1, 3, 1000);
            ComandoMC608(MODBUS.Comandi.CMD_ACT_COIL, 0, 3, 1000);
            usB4702_1.AzzeraBuffer_AN(6);
        }
        private void led_POS_Coil_Click(object sender, EventArgs e)
        {
            if (!Impostazioni.taratura)
                return;

            LedTest(led_OFF_Coil, Esito.DaEseguire); LedTest(led_neg, Esito.DaEseguire);
            // The LED's Active state decides whether this click switches the coil on or off.
            // Switching off does not take the device out of test mode.
            if (!led_pos.Active)
            {
                ComandoMC608(MODBUS.Comandi.TEST_MODE, 1, 3, 1000);
                ComandoMC608(MODBUS.Comandi.CMD_ACT_COIL, 17, 3, 1000);
                usB4702_1.AzzeraBuffer_AN(6);
                LedTest(led_pos, Esito.PASS_Verify);
            }
            else
            {
                ComandoMC608(MODBUS.Comandi.CMD_ACT_COIL, 0, 3, 1000);
                LedTest(led_pos, Esito.DaEseguire);
                
            }
        }
        private void led_NEG_Coil_Click(object sender, EventArgs e)
        {
            if (!Impostazioni.taratura)
                return;

            LedTest(led_OFF_Coil, Esito.DaEseguire); LedTest(led_pos, Esito.DaEseguire);
            // Works the same way as the positive button: it resets the other two LEDs and toggles
            // on led_neg.Active.
            if (!led_neg.Active)
            {
                ComandoMC608(MODBUS.Comandi.TEST_MODE, 1, 3, 1000);
                ComandoMC608(MODBUS.Comandi.CMD_ACT_COIL, 16, 3, 1000);
                usB4702_1.AzzeraBuffer_AN(6);
                LedTest(led_neg, Esito.PASS_Verify);
            }
            else
            {
                LedTest(led_neg, Esito.DaEseguire);
                ComandoMC608(MODBUS.Comandi.CMD_ACT_COIL, 0, 3, 1000);
                
            }
        }
        private void bt_SalvaTest_Click(object sender, EventArgs e)
        {

            // With no earlier reference, the saved row becomes the reference for later
            // verifications, so both the coil and the simulation tests must have passed with
            // PASS_Verify.
            if (ModoForm == StatoForm.SulCampoNoRef)
            {
                if (VERIFICATOR.RisultatiTest.ICoil.Esito != Esito.PASS_Verify || VERIFICATOR.RisultatiTest.Simulazione.Esito != Esito.PASS_Verify)
                {
                    MessageBox.Show("This test is the initial reference for next VERIFICATION, it is necessary to test SIMULATION and COIL Test");
                    return;
                }
            }

            EFV_RowReportAttuale.Data_TEST = DateTime.Now;
            EFV_RowReportAttuale.DAC_Sim_0 = Parametri.Simul.DAC_Zero;
            EFV_RowReportAttuale.DAC_Sim_LO = Parametri.Simul.Low_DAC;
            EFV_RowReportAttuale.DAC_Sim_HI = Parametri.Simul.HI_DAC;
            EFV_RowReportAttuale.Flow_0 = VERIFICATOR.RisultatiTest.Simulazione.Zero_read;
            EFV_RowReportAttuale.Flow_HI = VERIFICATOR.RisultatiTest.Simulazione.Hi_read;
            EFV_RowReportAttuale.Flow_LO = VERIFICATOR.RisultatiTest.Simulazione.LO_read;
            EFV_RowReportAttuale.Test_IO_esito = VERIFICATOR.RisultatiTest.IO.EsitoTxt;
            EFV_RowReportAttuale.Test_Simulazione_esito = VERIFICATOR.RisultatiTest.Simulazione.EsitoTxt;
            EFV_RowReportAttuale.Test_4_20mA_esito = VERIFICATOR.RisultatiTest.AnOut.EsitoTxt;
            EFV_RowReportAttuale.Test_Icoil_esito = VERIFICATOR.RisultatiTest.ICoil.EsitoTxt;
            EFV_RowReportAttuale.Test_Sensore_Esito = VERIFICATOR.RisultatiTest.Sensore.EsitoTxt;
            // Only power modes 1 and 2 set Alimentazione; any other value leaves the field as it
            // was.
            if (FlowMeter.PowerModeValue == 2) EFV_RowReportAttuale.Alimentazione = "Battery";
            if (FlowMeter.PowerModeValue == 1) EFV_RowReportAttuale.Alimentazione = "Ext Supply";
            EFV_RowReportAttuale.Data_Calibrazione = Parametri.DataLastTaratura;
            EFV_RowReportAttuale.FondoScala = FlowMeter.Portata.FullScale_Scalato + " " + FlowMeter.Portata.UT_Name + "/" + FlowMeter.Portata.TB_Name;
            EFV_RowReportAttuale.ICoil = VERIFICATOR.RisultatiTest.ICoil.EsitoTxt;
            EFV_RowReportAttuale.ICoil_NEG = VERIFICATOR.RisultatiTest.ICoil.Neg_I;
            EFV_RowReportAttuale.ICoil_POS = VERIFICATOR.RisultatiTest.ICoil.Pos_I;
            EFV_RowReportAttuale.Res_Coil = (float)Math.Round(VERIFICATOR.RisultatiTest.Sensore.R_Coil, 1);
            EFV_RowReportAttuale.Imp_Coil = VERIFICATOR.RisultatiTest.Sensore.H_Coil;
            EFV_RowReportAttuale.Isol_Coil_Electrode_D = VERIFICATOR.RisultatiTest.Sensore.R_DC;
            EFV_RowReportAttuale.Isol_Coil_Electrode_E = VERIFICATOR.RisultatiTest.Sensore.R_EC;
            EFV_RowReportAttuale.Isol_Coil_Electrode_T = VERIFICATOR.RisultatiTest.Sensore.R_TC;
            EFV_RowReportAttuale.Isol_Coil_Ground = VERIFICATOR.RisultatiTest.Sensore.R_AC;
            // Capacitance fields and KA_flow are always written as 0.
            EFV_RowReportAttuale.Cap_Coil_Electrode_D = 0;
            EFV_RowReportAttuale.Cap_Coil_Electrode_E = 0;
            EFV_RowReportAttuale.Cap_Coil_Electrode_T = 0;
            EFV_RowReportAttuale.Cap_Coil_Ground = 0;
            EFV_RowReportAttuale.K_Align = FlowMeter.Taratura.KA_Align;
            EFV_RowReportAttuale.KA_10 = FlowMeter.Taratura.KA_10;
            EFV_RowReportAttuale.KA_10_Soglia = FlowMeter.Taratura.KA_10_soglia;
            EFV_RowReportAttuale.KA_9 = FlowMeter.Taratura.KA_9;
            EFV_RowReportAttuale.KA_9_Soglia = FlowMeter.Taratura.KA_9_soglia;
            EFV_RowReportAttuale.KA_8 = FlowMeter.Taratura.KA_8;
            EFV_RowReportAttuale.KA_8_Soglia = FlowMeter.Taratura.KA_8_soglia;
            EFV_RowReportAttuale.KA_7 = FlowMeter.Taratura.KA_7;
            EFV_RowReportAttuale.KA_7_Soglia = FlowMeter.Taratura.KA_7_soglia;
            EFV_RowReportAttuale.KA_6 = FlowMeter.Taratura.KA_6;
            EFV_RowReportAttuale.KA_6_Soglia = FlowMeter.Taratura.KA_6_soglia;
            EFV_RowReportAttuale.KA_5 = FlowMeter.Taratura.KA_5;
            EFV_RowReportAttuale.KA_5_Soglia = FlowMeter.Taratura.KA_5_soglia;
            EFV_RowReportAttuale.KA_4 = FlowMeter.Taratura.KA_4;
            EFV_RowReportAttuale.KA_4_Soglia = FlowMeter.Taratura.KA_4_soglia;
            EFV_RowReportAttuale.KA_3 = FlowMeter.Taratura.KA_3;
            EFV_RowReportAttuale.KA_3_Soglia = FlowMeter.Taratura.KA_3_soglia;
            EFV_RowReportAttuale.KA_2 = FlowMeter.Taratura.KA_2;
            EFV_RowReportAttuale.KA_2_Soglia = FlowMeter.Taratura.KA_2_soglia;
            EFV_RowReportAttuale.KA_main = FlowMeter.Taratura.KA1_main;
            EFV_RowReportAttuale.KA_flow = 0;
            EFV_RowReportAttuale.Matricola_Convertitore = FlowMeter.Convertitore.Matricola;
            EFV_RowReportAttuale.Matricola_Sensore = FlowMeter.Sensore.Matricola;
            EFV_RowReportAttuale.Modello_Convertitore = FlowMeter.Convertitore.Modello;
            EFV_RowReportAttuale.Modello_Sensore = FlowMeter.Sensore.Modello;
            EFV_RowReportAttuale.Note_Sensore = FlowMeter.Sensore.Note;
            EFV_RowReportAttuale.Offset_manuale = FlowMeter.Taratura.ManualOffSet;
            EFV_RowReportAttuale.QtaImpulsi = FlowMeter.Impulsi.Volume_ml + "ml";
            EFV_RowReportAttuale.Res_Coil = VERIFICATOR.RisultatiTest.Sensore.R_Coil;
            EFV_RowReportAttuale.SN_Converitore = FlowMeter.Convertitore.SN_Converitore.ToString();
            EFV_RowReportAttuale.SN_VERIFICATOR = Parametri.SN_Verificator.ToString();
            EFV_RowReportAttuale.Temp_Ambiente = "-.- °C"; 
            EFV_RowReportAttuale.Temp_Liquido = "-.- °C";
            EFV_RowReportAttuale.TempPCB_Test = FlowMeter.Analogiche.Temp_PCB.ToString("#.0") + "°C";
            EFV_RowReportAttuale.Ver_FW = FlowMeter.Release_FW.Release_name;
            EFV_RowReportAttuale.Ver_HW = FlowMeter.Release_HW.Release_name;
            EFV_RowReportAttuale.Ver_SW = Application.ProductVersion;
            EFV_RowReportAttuale.WetTest = !VERIFICATOR.RisultatiTest.Sensore.dry;
          


            // The row is passed by ref to the save dialog, and its Salva flag decides below
            // whether the row is stored.
            VERIFICATOR.SalvaReport f = new VERIFICATOR.SalvaReport(ref EFV_RowReportAttuale);
            f.ShowDialog();

            if (f.Salva)
            {
                
                    

                    // Only a confirmed save writes the row to the database; cancelling rejects
                    // every pending change in the table and adds a fresh row for this test.
                    efV_ReportTableAdapter1.Update(EFV_RowReportAttuale);
                    efV_ReportDataSet1.EFV_Report.AcceptChanges();


                // After a save the form switches to Consultazione and printing of the saved row is
                // allowed.
                bt_StampaTest.Enabled = true;
                ModoForm = StatoForm.Consultazione;
            }
            else
            {
                efV_ReportDataSet1.EFV_Report.RejectChanges();
                EFV_RowReportAttuale = (efV_ReportDataSet1.EFV_Report).NewEFV_ReportRow();
                efV_ReportDataSet1.EFV_Report.AddEFV_ReportRow(EFV_RowReportAttuale);
            }

            ModulaForm();
        }
        private void bt_SalvaImmagine_Click(object sender, EventArgs e)
        {
            // Polling and the button are disabled for the whole handler; every exit path turns
            // both back on.
            MC608_poll = false;

          

            bt_SalvaImmagine.Enabled = false;

            // A reference image is accepted only if both the simulation and the coil test ended in
            // PASS_Verify, not PASS_Def.
            if (VERIFICATOR.RisultatiTest.Simulazione.Esito != Esito.PASS_Verify || VERIFICATOR.RisultatiTest.ICoil.Esito != Esito.PASS_Verify)
            {
                MessageBox.Show("Per salvare si rende necessario Eseguire il test SIMOULAZIONE e ICOIL con esito positivo");
                MC608_poll = true;
                bt_SalvaImmagine.Enabled = true;
                return;
            }

            // Only ReportLineaGarvavanOK writes anything; in other modes the handler just restores
            // polling and the button.
            if (ModoForm == StatoForm.ReportLineaGarvavanOK)
            {
                // A failed read of registers 1160 to 1195 aborts the save before any field of the
                // row is changed.
                if (!MODBUS.Read(3, 1160, 1195, 3))
                {
                    MessageBox.Show("Errore Lettura parametri da MC608, ripetere operazione");
                    MC608_poll = true;
                    bt_SalvaImmagine.Enabled = true;
                    return;
                }
                // Text that cannot be converted stores 0 instead of stopping the save.
                try { RowTaratureInLineaGarvavan.Temp_Ambiente = Convert.ToSingle(tB_tempAmb.Text); }
                catch (Exception) { RowTaratureInLineaGarvavan.Temp_Ambiente = 0; }

                try { RowTaratureInLineaGarvavan.Imp_Coil = Convert.ToSingle(tB_ImpedCoil.Text); }
                catch (Exception) { RowTaratureInLineaGarvavan.Imp_Coil = 0; }

                RowTaratureInLineaGarvavan.Operatore_Immagfine = tB_Operatore.Text;
                RowTaratureInLineaGarvavan.Note_Immagine = tB_NoteImmagine.Text;

                RowTaratureInLineaGarvavan.DAC_Sim_0 = Parametri.Simul.DAC_Zero;
                RowTaratureInLineaGarvavan.DAC_Sim_HI = Parametri.Simul.HI_DAC;
                RowTaratureInLineaGarvavan.DAC_Sim_LO = Parametri.Simul.Low_DAC;

                RowTaratureInLineaGarvavan.Data_Immagine = DateTime.Now;
                RowTaratureInLineaGarvavan.Flow_0 = VERIFICATOR.RisultatiTest.Simulazione.Zero_read;
                RowTaratureInLineaGarvavan.Flow_LO = VERIFICATOR.RisultatiTest.Simulazione.LO_read;
                RowTaratureInLineaGarvavan.Flow_HI = VERIFICATOR.RisultatiTest.Simulazione.Hi_read;

                RowTaratureInLineaGarvavan.ICoil_NEG_immagine = VERIFICATOR.RisultatiTest.ICoil.Neg_I;
                // These positive and negative currents become ICoil_POS_immagine, which TestIcoil
                // uses as its reference in SulCampoRefGarvavan mode.
                RowTaratureInLineaGarvavan.ICoil_POS_immagine = VERIFICATOR.RisultatiTest.ICoil.Pos_I;

                RowTaratureInLineaGarvavan.Res_Coil = VERIFICATOR.RisultatiTest.Sensore.R_Coil;
                RowTaratureInLineaGarvavan.Imp_Coil = VERIFICATOR.RisultatiTest.Sensore.H_Coil;
                RowTaratureInLineaGarvavan.Isol_Coil_Electrode_D = VERIFICATOR.RisultatiTest.Sensore.R_DC;
                RowTaratureInLineaGarvavan.Isol_Coil_Electrode_E = VERIFICATOR.RisultatiTest.Sensore.R_EC;
                RowTaratureInLineaGarvavan.Isol_Coil_Electrode_T = VERIFICATOR.RisultatiTest.Sensore.R_TC;
                RowTaratureInLineaGarvavan.Isol_Coil_Ground = VERIFICATOR.RisultatiTest.Sensore.R_AC;
                RowTaratureInLineaGarvavan.Cap_Coil_Electrode_D = 0;
                RowTaratureInLineaGarvavan.Cap_Coil_Electrode_E = 0;
                RowTaratureInLineaGarvavan.Cap_Coil_Electrode_T = 0;
                RowTaratureInLineaGarvavan.Cap_Coil_Ground = 0;


                RowTaratureInLineaGarvavan.KAlign_Immagine = FlowMeter.Taratura.KA_Align;

                RowTaratureInLineaGarvavan.Note_Immagine = tB_NoteImmagine.Text;
                RowTaratureInLineaGarvavan.Offset_Immagine = FlowMeter.Taratura.AlignOffset;
                RowTaratureInLineaGarvavan.Operatore_Immagfine = tB_Operatore.Text;

                RowTaratureInLineaGarvavan.Immagine = true;

                RowTaratureInLineaGarvavan.SN_FIELDCALIBRATOR = Parametri.SN_Verificator;

                RowTaratureInLineaGarvavan.TempPCB_Immagine = FlowMeter.Analogiche.Temp_PCB;

                // The software version is taken from the running assembly's version number.
                RowTaratureInLineaGarvavan.Ver_SW_Immagine = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();


                RowTaratureInLineaGarvavan.WetTest = !VERIFICATOR.RisultatiTest.Sensore.dry;

                // Update returns the number of rows written, and that count is the only measure of
                // success. AcceptChanges then clears the row's pending state in the dataset.
                int Nrecords = reportTaraturaTableAdapter1.Update(RowTaratureInLineaGarvavan);
                mC608_ReportDataSet1.ReportTaratura.AcceptChanges();

                if (Nrecords > 0)
                {
                    MessageBox.Show("Salvataggio eseguito con successo record Aggiornati : " + Nrecords);
                }
                else
                {
                    MessageBox.Show("ERRORE Salvataggio record Aggiornati : " + Nrecords);
                }

            }

            MC608_poll = true;
            bt_SalvaImmagine.Enabled = true;

        }

        /// <summary>
        /// Starts a fresh verification: it clears the log and status box, and discards unsaved
        /// report edits in favour of a new empty row.
        /// </summary>
        private void bt_newTest_Click(object sender, EventArgs e)
        {
            LogTxt.Clear();

            bt_StampaTest.Enabled = false;
            tB_RL_AB.BackColor = Color.White;
            tB_RL_AB.Text = string.Empty;

            // RejectChanges drops every pending change in the table, including rows that were
            // added but never saved, before the new working row is added.
            efV_ReportDataSet1.EFV_Report.RejectChanges();
            EFV_RowReportAttuale = (efV_ReportDataSet1.EFV_Report).NewEFV_ReportRow();
            efV_ReportDataSet1.EFV_Report.AddEFV_ReportRow(EFV_RowReportAttuale);
            AggiornaLabelDatiDaConvertitoreConnesso(true);

            gB_Converter.Enabled = true;
            gB_Sensor.Enabled = true;
            bt_SalvaTest.Enabled = true;
            bt_StartAllTest.Enabled = true;
            // The results are reset before the mode is recomputed, and ModulaForm then applies the
            // new mode to the controls.
            AzzeraForm();
            ModoForm = DeterminaModalitàForm();
            ModulaForm();


        }
        /// <summary>
        /// The checks run in order of precedence. A disconnected converter wins first. When the
        /// line database is present, the mode depends only on whether a line calibration row
        /// exists. Otherwise a line reference row is preferred to an internal report reference, and
        /// with neither the mode is SulCampoNoRef.
        /// </summary>
        private StatoForm DeterminaModalitàForm()
        {
            if (!MC608_Connessa)
                return StatoForm.NonConnesso;

            if (DBGarvavanPresente && RowTaratureInLineaGarvavan == null)
                return StatoForm.InGarvavanMaNonTarato;

            else if (DBGarvavanPresente && RowTaratureInLineaGarvavan != null)
                return StatoForm.ReportLineaGarvavanOK;

            if(RowTaraturaFromGarvavan != null)
                return StatoForm.SulCampoRefGarvavan;

            if (RowTaraturaFromGarvavan == null && EFV_RowReportRef != null)
                return StatoForm.SulCampoRefInterno;

            if (RowTaraturaFromGarvavan == null && EFV_RowReportRef == null)
                return StatoForm.SulCampoNoRef;
            return StatoForm.NonAvviabile;
        }
        /// <summary>
        /// Re-initialises all five result groups and refreshes the LEDs and labels. Four labels are
        /// then reset to "---", while lb_ResTestSensore keeps the text set by EsitoLabel.
        /// </summary>
        private void AzzeraForm()
        {
            VERIFICATOR.RisultatiTest.Init_AnalogOut();
            VERIFICATOR.RisultatiTest.Init_ICoil();
            VERIFICATOR.RisultatiTest.Init_IO();
            VERIFICATOR.RisultatiTest.Init_Sensore();
            VERIFICATOR.RisultatiTest.Init_Simulazione();
            modulaLedTests();
            EsitoLabel(lb_TestIO, VERIFICATOR.RisultatiTest.IO.Esito);
            EsitoLabel(lb_Test4_20mA, VERIFICATOR.RisultatiTest.AnOut.Esito);
            EsitoLabel(lb_ResTestSensore, VERIFICATOR.RisultatiTest.Sensore.Esito);
            EsitoLabel(lb_Simulazione, VERIFICATOR.RisultatiTest.Simulazione.Esito);
            EsitoLabel(lb_ICoil, VERIFICATOR.RisultatiTest.ICoil.Esito);

            lb_TestIO.Text = "---";
            lb_Test4_20mA.Text = "---";
            lb_Simulazione.Text = "---";
            lb_ICoil.Text = "---";



        }
        private void bt_ESCI_Click(object sender, EventArgs e)
        {

            // Discards every pending change in the report table, including the unsaved working
            // row.
            efV_ReportDataSet1.EFV_Report.RejectChanges();

        }
        private void bt_StampaTest_Click(object sender, EventArgs e)
        {
            // Opens the print view for the current working row and refreshes the form when it
            // closes.
            VERIFICATOR.ReportVerificatorcs g = new VERIFICATOR.ReportVerificatorcs(EFV_RowReportAttuale);
            g.ShowDialog();
            ModulaForm();
        }
        private void dataGridView_Report_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the header gives a negative row index; Rows then throws, the catch
            // swallows it, and the form stays unchanged.
            int index = e.RowIndex;

            try
            {
                DataGridViewRow r = dataGridView_Report.Rows[index];
                // The ID is read from the bound ID column and must be a boxed int; any other value
                // throws and is ignored by the catch.
                int ID = (int)dataGridView_Report.Rows[index].Cells["iDDataGridViewTextBoxColumn"].Value;

                ModoForm = StatoForm.Consultazione;

                // The saved row replaces the working row, and the labels are refreshed without
                // reading the connected converter.
                EFV_RowReportAttuale = RecuperReportDaDatabase(ID);
                DateTime data = EFV_RowReportAttuale.Data_TEST;

                AggiornaLabelDatiDaConvertitoreConnesso(false);

                ModulaForm();
                bt_StampaTest.Enabled = true;
                bt_SalvaTest.Enabled = false;
                gB_Converter.Enabled = false;
                gB_Sensor.Enabled = false;
            }
            catch (Exception)
            {


            }

        }
        /// <summary>
        /// A single click disables print, save and selection until a double-click loads a report.
        /// </summary>
        private void dataGridView_Report_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            bt_StampaTest.Enabled = false;
            bt_SalvaTest.Enabled = false;
            gB_Converter.Enabled = false;
            gB_Sensor.Enabled = false;
        }
        private DataBase.EFV_ReportDataSet.EFV_ReportRow RecuperReportDaDatabase(int ID)
        {
            // Looks up rows in the loaded table with a filter expression such as "ID = 42". It
            // returns the first match or null, and disables the selection groups only when a row
            // is found.
            DataBase.EFV_ReportDataSet.EFV_ReportRow[] row = (DataBase.EFV_ReportDataSet.EFV_ReportRow[])efV_ReportDataSet1.EFV_Report.Select(efV_ReportDataSet1.EFV_Report.IDColumn.ColumnName + " = " + ID);
            if (row.Length > 0)
            {
                gB_Converter.Enabled = false;        //blocco riselezione degli items
                gB_Sensor.Enabled = false;           //blocco riselezione degli items
                return row[0];
            }
            return null;
        }
        private void rB_Connected_CheckedChanged(object sender, EventArgs e)
        {
            // "All" clears the filter, and "Connected" shows only reports whose converter serial
            // matches the connected device. Both views are sorted by test date, oldest first.
            if (rB_ALL.Checked)
                eFVReportBindingSource.RemoveFilter();
            if (rB_Connected.Checked)
                eFVReportBindingSource.Filter = efV_ReportDataSet1.EFV_Report.SN_ConveritoreColumn.ColumnName + " = '" + FlowMeter.Convertitore.SN_Converitore + "'";

            eFVReportBindingSource.Sort = efV_ReportDataSet1.EFV_Report.Data_TESTColumn.ColumnName + " ASC";
        }
    }
}
