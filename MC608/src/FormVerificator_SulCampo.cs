/*
 * Runs two field checks on the connected converter over MODBUS, with outputs and analog inputs
 * handled through usB4702_1: a flow simulation test and a 4-20 mA analog output test, plus click
 * handlers that switch single output levels by hand. Both tests disable the form, show progress in
 * frm_Messaggi, store verdicts in RisultatiTest, and put the device, polling and UI back in a
 * finally block. The flow test drives DAC levels with SetDAC16 and waits for stable in-range flow
 * readings, then checks empty-pipe detection by switching output bit 3. The 4-20 mA test has the
 * converter simulate 0, 50 and 100 percent and compares the averaged analog input 4 against
 * configured windows. Every wait goes through Pausa, which keeps window messages flowing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using USB4702Control;
using NPlot;
using MC608.VERIFICATOR;


namespace MC608
{
    public partial class FormVerificator : Form
    {

        #region    Simulazione 
        /// <summary>
        /// Checks that the converter reads back zero, mid and high flow within tolerance for each
        /// DAC level, then checks full and empty pipe detection. The mid and high windows come from
        /// a reference row when the form mode has one; otherwise the Parametri.Simul defaults are
        /// used.
        /// </summary>
        private void simulazione()
        {

            // Both values are cleared first because a ComandoChiusura left true by an earlier run
            // would make the checks after each step return at once.
            frm_Messaggi.Risultato = "";
            frm_Messaggi.ComandoChiusura = false;

            //se non c'è la chiavetta non proseguo il test
            if (!CheckVerificatorON())
            {
                return;
            }

            // controllo revisione firmware, minimo FW_3.34
            if ((FlowMeter.Release_FW.Versione == 3 && FlowMeter.Release_FW.Revisione < 34))
            {
                MessageBox.Show("This test is not possible, firmware release must be >= 3.34");
                return;
            }

            MC608_poll = false;

            ComandoMC608(MODBUS.Comandi.TEST_MODE, 0, 3, 1000);
            ComandoMC608(MODBUS.Comandi.CMD_ENTER_VERIFICATION, 0, 3, 1000);
            bool inVerifica = true;

            RisultatiTest.Init_Simulazione();
            modulaLedTests();

            // Disabling the form blocks user input while the sequence runs; the finally block
            // enables it again.
            this.Enabled = false;

            frm_Messaggi.Show();
            frm_Messaggi.TITLE = "SIMULATION TEST";
            frm_Messaggi.Notifica = "Enter test mode";

            Notifica_Log("\nFLOW TEST", false);
            // The defaults below are used as they are in SulCampoNoRef, ReportLineaGarvavanOK and
            // InGarvavanMaNonTarato; the reference modes replace the mid and high limits.
            float s_min,s_max, l_min, l_max, h_min, h_max ;
            s_min = Parametri.Simul.zero_Res_min;
            s_max = Parametri.Simul.zero_Res_max;
            l_min = Parametri.Simul.Low_Res_min;
            l_max = Parametri.Simul.Low_Res_max;
            h_min = Parametri.Simul.HI_Res_min;
            h_max = Parametri.Simul.HI_Res_max;

            Notifica_Log("\nKA Align " + FlowMeter.Taratura.KA_Align.ToString(), false);
            Notifica_Log("\nKA Main " + FlowMeter.Taratura.KA1_main.ToString(), false);

            // Limits are the reference flow scaled by the percent tolerances; e.g. Flow_LO 2.0
            // with 5 and 5 percent gives 1.9 to 2.1. In SulCampoRefInterno a zero reference flow
            // keeps the default window for that level, while SulCampoRefGarvavan always overrides
            // both levels.
            if (ModoForm == StatoForm.SulCampoRefInterno)
            {
                if (EFV_RowReportRef.Flow_LO!=0) {
                l_min = EFV_RowReportRef.Flow_LO * (1 - Parametri.Simul.Tolleranza_MinPerc / 100.0f);
                l_max = EFV_RowReportRef.Flow_LO * (1 + Parametri.Simul.Tolleranza_MaxPerc / 100.0f);
                }
                if (EFV_RowReportRef.Flow_HI!=0) {
                h_min = EFV_RowReportRef.Flow_HI * (1 - Parametri.Simul.Tolleranza_MinPerc / 100.0f);
                h_max = EFV_RowReportRef.Flow_HI * (1 + Parametri.Simul.Tolleranza_MaxPerc / 100.0f);
                }
            }

            else
                if (ModoForm == StatoForm.SulCampoRefGarvavan)
                {
                    l_min = RowTaraturaFromGarvavan.Flow_LO * (1 - Parametri.Simul.Tolleranza_MinPerc / 100.0f);
                    l_max = RowTaraturaFromGarvavan.Flow_LO * (1 + Parametri.Simul.Tolleranza_MaxPerc / 100.0f);
                    h_min = RowTaraturaFromGarvavan.Flow_HI * (1 - Parametri.Simul.Tolleranza_MinPerc / 100.0f);
                    h_max = RowTaraturaFromGarvavan.Flow_HI * (1 + Parametri.Simul.Tolleranza_MaxPerc / 100.0f);
                 }

                    else
                        if (ModoForm != StatoForm.SulCampoNoRef &&
                        ModoForm != StatoForm.ReportLineaGarvavanOK &&
                        ModoForm != StatoForm.InGarvavanMaNonTarato)
                        {
                            // This return is before the try block, so the finally never runs:
                            // the converter leaves verification and polling resumes here.
                            Notifica_Log("DENIED", true);
                            ComandoMC608(MODBUS.Comandi.CMD_EXIT_VERIFICATION, 0, 3, 1000);
                            MC608_poll = true;
                            frm_Messaggi.Hide();
                            this.Enabled = true;
                            this.Activate();
                            return;
                        }

            try
            {
                lb_Simulazione.Text = "---";
                lb_Simulazione.BackColor = Color.Yellow;
                lb_Simulazione.Refresh();


                // The flow loops below take the cached Measure_m_s value and issue no MODBUS.Read
                // of their own, unlike the pipe tests further down.
                MC608_poll = true;

                SetDAC16(Parametri.Simul.DAC_Zero);
                
                frm_Messaggi.Notifica = "Flow 0";

                Notifica_Log("\n" + Parametri.Simul.DAC_Zero.ToString(), false);
                Notifica_Log(s_min.ToString() + "-" + s_max.ToString(), false);
                // The 3 s wait after each SetDAC16 lets the reading settle before sampling starts.
                Pausa(3000);
                RisultatiTest.Simulazione.Zero = RisultatiTest.Esito.FAIL;
                int cont_s = 0, cont_l = 0, cont_h = 0, cont_l_def = 0, cont_h_def = 0;

                // Passes after 5 consecutive in-range readings; any miss resets the streak. With
                // 18 samples 500 ms apart, a run of 5 has to start by the 14th sample.
                for (int cont = 0; cont < 18; cont++)
                {

                    RisultatiTest.Simulazione.Zero_read = (float)MODBUS.Registri_CMD4.Measure_m_s.Float_Modbus;

                    Notifica_Log(RisultatiTest.Simulazione.Zero_read.ToString(), false);

                    frm_Messaggi.Notifica += ".";

                    if (RisultatiTest.Simulazione.Zero_read >= s_min &&
                        RisultatiTest.Simulazione.Zero_read <= s_max)
                    {
                        cont_s++;
                        if (cont_s >= 5)
                        {
                            RisultatiTest.Simulazione.Zero = RisultatiTest.Esito.PASS_Verify;
                            break;
                        }
                    }
                    else
                        cont_s = 0;
                    Pausa(500);
                }

                // The "#.000" format drops a zero integer part, so 0.05 is logged as ".050".
                Notifica_Log("OFS = " + RisultatiTest.Simulazione.Zero_read.ToString("#.000"), false);

                // If the message form was closed, the test returns here, and the finally block
                // still leaves verification and restores the DAC, test mode and the UI.
                if (frm_Messaggi.ComandoChiusura)
                {
                    return;
                }

                // The mid step uses the Low_DAC level and the l_min/l_max window chosen above.
                SetDAC16(Parametri.Simul.Low_DAC);

                frm_Messaggi.Notifica = "Flow MID";

                Notifica_Log("\n" + Parametri.Simul.Low_DAC.ToString(), false);

                Notifica_Log(l_min.ToString() + "-" + l_max.ToString(), false);

                Pausa(3000);

                RisultatiTest.Simulazione.LO = RisultatiTest.Esito.FAIL;

                for (int cont = 0; cont < 18; cont++)
                {

                    RisultatiTest.Simulazione.LO_read = (float)MODBUS.Registri_CMD4.Measure_m_s.Float_Modbus;
                    // The error is measured against the window midpoint, which matches the
                    // reference flow only when both tolerances are equal; e.g. 2.0 with 2 and 6
                    // percent gives 1.96 to 2.12, midpoint 2.04.
                    float ref_local = l_min + (l_max - l_min) / 2.0f;
                    // Signed percent deviation from the midpoint: a reading of 2.1 against 2.0
                    // gives -(1 - 1.05) * 100 = 5.0, and a low reading gives a negative value.
                    float malaLettura_Perc = -(1 - (RisultatiTest.Simulazione.LO_read / ref_local)) * 100;

                    frm_Messaggi.Notifica += ".";

                    Notifica_Log(RisultatiTest.Simulazione.LO_read.ToString() + " " + malaLettura_Perc.ToString("#.000"), false);

                    // Two streaks are kept at once: cont_l for the chosen window and cont_l_def
                    // for the default Parametri window. Either one reaching 5 ends the loop.
                    if (RisultatiTest.Simulazione.LO_read >= l_min &&
                        RisultatiTest.Simulazione.LO_read <= l_max)
                    {
                        cont_l++;
                        if (cont_l >= 5) break;
                    }
                    else
                    {
                        cont_l = 0;

                        // The deviation is shown to the operator only in the reference modes;
                        // "00.0" shows 5.0 as "05.0" and -3.2 as "-03.2".
                        if (ModoForm == StatoForm.SulCampoRefInterno ||
                                ModoForm == StatoForm.SulCampoRefGarvavan)
                        {

                            frm_Messaggi.Risultato = malaLettura_Perc.ToString("00.0");
                        }
                    }

                    if (RisultatiTest.Simulazione.LO_read >= Parametri.Simul.Low_Res_min &&
                        RisultatiTest.Simulazione.LO_read <= Parametri.Simul.Low_Res_max)
                    {
                        cont_l_def++;
                        if (cont_l_def >= 5) break;
                    }
                    else
                        cont_l_def = 0;
                    Pausa(500);
                }


                // A pass on the chosen window takes priority over a pass on the default one. In
                // modes with no reference both windows match, so cont_l reaches 5 on the same
                // sample as cont_l_def and the verdict is PASS_Verify.
                if (cont_l >= 5)
                {
                    RisultatiTest.Simulazione.LO = RisultatiTest.Esito.PASS_Verify;
                }
                else
                    if (cont_l_def >= 5)
                {
                    RisultatiTest.Simulazione.LO = RisultatiTest.Esito.PASS_Def;
                }
                else
                    RisultatiTest.Simulazione.LO = RisultatiTest.Esito.FAIL;

                // Clearing Risultato stops the last mid deviation from staying on screen during
                // the high step.
                frm_Messaggi.Risultato = "";
                Notifica_Log("MID = " + RisultatiTest.Simulazione.LO_read.ToString("#.000"), false);
                led_sim_mid.Active = true;
                led_sim_mid.Refresh();

                if (frm_Messaggi.ComandoChiusura)
                {
                    return;
                }
                SetDAC16(Parametri.Simul.HI_DAC);

                frm_Messaggi.Notifica = "Flow HI";

                Notifica_Log("\n" + Parametri.Simul.HI_DAC.ToString(), false);
                Notifica_Log(h_min.ToString() + "-" + h_max.ToString(), false);

                Pausa(3000);

                RisultatiTest.Simulazione.Hi = RisultatiTest.Esito.FAIL;
                // Declared outside the loop, unlike the mid-step value, so the last computed
                // deviation is still in scope after the loop ends.
                float malaLettura_Perc1 = 0;

                for (int cont = 0; cont < 18; cont++)
                {

                    RisultatiTest.Simulazione.Hi_read = (float)MODBUS.Registri_CMD4.Measure_m_s.Float_Modbus;
                    float ref_local = h_min + (h_max - h_min) / 2.0f;
                    malaLettura_Perc1 = -(1 - (RisultatiTest.Simulazione.Hi_read / ref_local)) * 100;
                    frm_Messaggi.Notifica += ".";

                    Notifica_Log(RisultatiTest.Simulazione.Hi_read.ToString() + "E- " + malaLettura_Perc1.ToString("#.000"), false);

                    // Same two-window rule as the mid step, using h_min/h_max and the HI_Res
                    // defaults.
                    if (RisultatiTest.Simulazione.Hi_read >= h_min &&
                        RisultatiTest.Simulazione.Hi_read <= h_max)
                    {
                        cont_h++;
                        if (cont_h >= 5) break;
                    }
                    else
                    {
                        cont_h = 0;

                        if (ModoForm == StatoForm.SulCampoRefInterno ||
                                ModoForm == StatoForm.SulCampoRefGarvavan)
                        {
                            frm_Messaggi.Risultato = malaLettura_Perc1.ToString("00.0");
                        }
                    }

                    if (RisultatiTest.Simulazione.Hi_read >= Parametri.Simul.HI_Res_min &&
                        RisultatiTest.Simulazione.Hi_read <= Parametri.Simul.HI_Res_max)
                    {
                        cont_h_def++;
                        if (cont_h_def >= 5) break;
                    }
                    else
                        cont_h_def = 0;
                    Pausa(500);
                }

                // Verdict order matches the mid step: PASS_Verify, then PASS_Def, else FAIL.
                if (cont_h >= 5)
                {
                    RisultatiTest.Simulazione.Hi = RisultatiTest.Esito.PASS_Verify;
                }
                else
                    if (cont_h_def >= 5)
                {
                    RisultatiTest.Simulazione.Hi = RisultatiTest.Esito.PASS_Def;
                }
                else
                    RisultatiTest.Simulazione.Hi = RisultatiTest.Esito.FAIL;

                frm_Messaggi.Risultato = "";
                Notifica_Log("HIG = " + RisultatiTest.Simulazione.Hi_read.ToString("#.000"), false);

                if (frm_Messaggi.ComandoChiusura)
                {
                    return;
                }

                // Polling stops before verification is left; the ComandoMC608 calls that follow
                // run without it.
                MC608_poll = false;

                // Exit verification form and waiting return to normal operation
                ComandoMC608(MODBUS.Comandi.CMD_EXIT_VERIFICATION, 0, 3, 1000);
                // Cleared so the finally block does not send CMD_EXIT_VERIFICATION a second time.
                inVerifica = false;

                //leave test mode
                if (frm_Messaggi.ComandoChiusura)
                {
                    return;
                }

                // This is the only TEST_MODE call in the file with argument 1; the finally block
                // sends 0 again.
                ComandoMC608(MODBUS.Comandi.TEST_MODE, 1, 3, 1000);


                frm_Messaggi.Notifica = "Test Full Pype";

                // With output bit 3 set the pipe is expected to read as full, so the test waits
                // for res_EmptyPipeCk to report 0.
                usB4702_1.SetOUTBit((byte)3, true);
                Pausa(2000);
                RisultatiTest.Simulazione.FullPype = RisultatiTest.Esito.FAIL;
                ComandoMC608(MODBUS.Comandi.CMD_TEST_EMPTP, 0, 3, 1000);
                Pausa(2000);
                // Polls the register up to 25 times, 1 s apart, and stops at the first 0; if 0
                // never appears, FullPype stays FAIL.
                for (int cont = 0; cont < 25; cont++)
                {
                    MODBUS.Read((byte)4,
                                    MODBUS.Registri_CMD4.res_EmptyPipeCk.address,
                                     MODBUS.Registri_CMD4.res_EmptyPipeCk.address_end, 3);

                    frm_Messaggi.Notifica += ".";

                    if (MODBUS.Registri_CMD4.res_EmptyPipeCk.LSB_Byte == 0)
                    {
                        RisultatiTest.Simulazione.FullPype = RisultatiTest.Esito.PASS_Verify;
                        break;
                    }

                    Pausa(1000);
                }
                Notifica_Log("Full Pype = " + MODBUS.Registri_CMD4.res_EmptyPipeCk.LSB_Byte.ToString(), false);


                frm_Messaggi.Notifica = "Test Empty Pype";
                Pausa(1000);
                // Clearing bit 3 is expected to make the converter report an empty pipe, so after
                // a new CMD_TEST_EMPTP the loop waits for the value 1.
                usB4702_1.SetOUTBit((byte)3, false);
                Pausa(1000);
                RisultatiTest.Simulazione.EmptyPype = RisultatiTest.Esito.FAIL;
                ComandoMC608(MODBUS.Comandi.CMD_TEST_EMPTP, 0, 3, 1000);
                Pausa(1000);
                for (int cont = 0; cont < 25; cont++)
                {
                    MODBUS.Read((byte)4,
                                    MODBUS.Registri_CMD4.res_EmptyPipeCk.address,
                                     MODBUS.Registri_CMD4.res_EmptyPipeCk.address_end, 3);

                    frm_Messaggi.Notifica += ".";

                    if (MODBUS.Registri_CMD4.res_EmptyPipeCk.LSB_Byte == 1)
                    {
                        RisultatiTest.Simulazione.EmptyPype = RisultatiTest.Esito.PASS_Verify;
                        break;
                    }

                    Pausa(1000);
                }

                Notifica_Log("Empty Pype = " + MODBUS.Registri_CMD4.res_EmptyPipeCk.LSB_Byte.ToString(), false);



            }
            catch (Exception)
            {
                // Rethrowing leaves error reporting to the caller. The finally block still takes
                // the device out of verification, puts it back with TEST_MODE 0, sets the DAC to
                // zero and turns polling back on.
                throw;
            }

            finally
            {
                // Only sent when the normal path has not already left verification, i.e. on an
                // early return or an exception during the flow steps.
                if (inVerifica)
                    ComandoMC608(MODBUS.Comandi.CMD_EXIT_VERIFICATION, 0, 3, 1000);

                ComandoMC608(MODBUS.Comandi.TEST_MODE, 0, 3, 1000);

                // The DAC is set back to the zero level whether the test passed, failed or was
                // closed early.
                SetDAC16(Parametri.Simul.DAC_Zero);
                MC608_poll = true;

                frm_Messaggi.Hide();
                this.Enabled = true;
                this.Activate();
                // Res_Simulazione runs before EsitoLabel reads Simulazione.Esito, so the label
                // uses the values set in this run.
                RisultatiTest.Res_Simulazione();
 
                EsitoLabel(lb_Simulazione,RisultatiTest.Simulazione.Esito);
                   
                // Output bit 3 is set back on after the empty-pipe step has cleared it.
                usB4702_1.SetOUTBit((byte)3, true);

                frm_Messaggi.Risultato = "";
                modulaLedTests();
                ModulaForm();
                
            }

            return;
        }
        #endregion
        #region Analog Out4_20mA

        /// <summary>
        /// Waits in 10 ms slices and runs Application.DoEvents in each, so the UI keeps handling
        /// messages during long waits. The integer division drops any remainder: 3000 gives 300
        /// slices, 25 gives 2 (20 ms), and anything under 10 gives no wait at all.
        /// </summary>
        private void Pausa(int msec)
        {
            int n = msec / 10;
            for (int i = 0; i < n; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }
        /// <summary>
        /// Clicks are ignored unless Impostazioni.taratura is set. An inactive LED sets output bit
        /// 2, puts the converter in test mode and starts simulation at 0; an active one stops the
        /// simulation.
        /// </summary>
        private void led_4mA_Click(object sender, EventArgs e)
        {
            if (!Impostazioni.taratura )return;
           
            if (led_4mA.Active == false)
            {
                usB4702_1.SetOUTBit((byte)2, true);
                ComandoMC608(MODBUS.Comandi.TEST_MODE, 0, 3, 1000);
                ComandoMC608(MODBUS.Comandi.ENABLE_SIMUL, 0, 3, 1000);
                LedTest(led_4mA, MC608.VERIFICATOR.RisultatiTest.Esito.PASS_Verify);
            }
            else
            {
                LedTest(led_4mA, MC608.VERIFICATOR.RisultatiTest.Esito.DaEseguire);
                ComandoMC608(MODBUS.Comandi.DISABLE_SIMUL, 0, 3, 1000);
            }

            // Whichever branch ran, the other two level LEDs are set back to DaEseguire.
            LedTest(led_12mA, MC608.VERIFICATOR.RisultatiTest.Esito.DaEseguire);
            LedTest(led_20mA, MC608.VERIFICATOR.RisultatiTest.Esito.DaEseguire);
            
         }


        /// <summary>
        /// Same toggle as the 4 mA LED, with simulation argument 50.
        /// </summary>
        private void led_12mA_Click(object sender, EventArgs e)
        {
        if (!Impostazioni.taratura )return;

            if (led_12mA.Active == false)
            {
                usB4702_1.SetOUTBit((byte)2, true);
                ComandoMC608(MODBUS.Comandi.TEST_MODE, 0, 3, 1000);
                ComandoMC608(MODBUS.Comandi.ENABLE_SIMUL, 50, 3, 1000);
                LedTest(led_12mA, MC608.VERIFICATOR.RisultatiTest.Esito.PASS_Verify);
            }
            else
            {
                ComandoMC608(MODBUS.Comandi.DISABLE_SIMUL, 0, 3, 1000);
                LedTest(led_12mA, MC608.VERIFICATOR.RisultatiTest.Esito.DaEseguire);
            }

            LedTest(led_4mA, MC608.VERIFICATOR.RisultatiTest.Esito.DaEseguire);
            LedTest(led_20mA, MC608.VERIFICATOR.RisultatiTest.Esito.DaEseguire);

        }

        /// <summary>
        /// Same toggle as the 4 mA LED, with simulation argument 100.
        /// </summary>
        private void led_20mA_Click(object sender, EventArgs e)
        {
        if (!Impostazioni.taratura )return;

            if (led_20mA.Active == false)
            {
                usB4702_1.SetOUTBit((byte)2, true);
                ComandoMC608(MODBUS.Comandi.TEST_MODE, 0, 3, 1000);
                ComandoMC608(MODBUS.Comandi.ENABLE_SIMUL, 100, 3, 1000);
                LedTest(led_20mA, MC608.VERIFICATOR.RisultatiTest.Esito.PASS_Verify);

            }
            else
            {
                ComandoMC608(MODBUS.Comandi.DISABLE_SIMUL, 0, 3, 1000);
                LedTest(led_20mA, MC608.VERIFICATOR.RisultatiTest.Esito.DaEseguire);
            }
            LedTest(led_4mA, MC608.VERIFICATOR.RisultatiTest.Esito.DaEseguire);
            LedTest(led_12mA, MC608.VERIFICATOR.RisultatiTest.Esito.DaEseguire);

        }

        private void bt_StartTest_4_20mA_Click(object sender, EventArgs e)
        {
        StartTest_4_20mA();

        }

        /// <summary>
        /// Runs the 4-20 mA output test: the converter is told to simulate 0, 50 and 100 percent,
        /// and each time analog input 4 is averaged after a 3 s settle and checked against the
        /// Para4_20mA limits.
        /// </summary>
        private void StartTest_4_20mA()
        {

            frm_Messaggi.ComandoChiusura = false;

            if (!CheckVerificatorON())
            {
                return;
            }

            try
            {

                frm_Messaggi.Show();

                this.Enabled = false;
                MC608_poll = false;

                RisultatiTest.Init_AnalogOut();
                modulaLedTests();

                // Output bit 5 is set for power mode 1 or for any hardware other than 6.3 or
                // later; e.g. 6.2 or 7.0 sets it, and 6.4 in another power mode clears it. The
                // finally block always clears it.
                if ((FlowMeter.GetPowerMode == 1) ||
                    (FlowMeter.Release_HW.Versione != 6) ||
                    (FlowMeter.Release_HW.Revisione < 3))
                {

                    usB4702_1.SetOUTBit((byte)5, true);
                }
                else
                {
                    usB4702_1.SetOUTBit((byte)5, false);
                }

                frm_Messaggi.TITLE = "START TEST 4-20 mA";
                frm_Messaggi.Notifica = "Enter test mode";
                Notifica_Log("\nSTART TEST 4-20 mA" , false);

                // Se non va prova a entrare 2 volte
                for (int i = 0; i < 2; i++)
                {
                    ComandoMC608(MODBUS.Comandi.TEST_MODE, 0, 3, 1000);
                }               

                lb_Test4_20mA.Text = "";
                // Output bit 2 goes the opposite way for the same hardware split: cleared on 6.3
                // or later, set on anything else.
                if ((FlowMeter.Release_HW.Versione == 6) &&
                    (FlowMeter.Release_HW.Revisione >= 3))
                {
                    usB4702_1.SetOUTBit((byte)2, false);

                }
                else
                {
                    usB4702_1.SetOUTBit((byte)2, true);

                }

                // AzzeraBuffer_AN(4) is called before every averaging window, so AN_ConvMedia[4]
                // reflects only samples taken during the following 3 s pause.
                usB4702_1.AzzeraBuffer_AN(4);


                // Entra in simulazione 4mA.                             
                if (!ComandoMC608(MODBUS.Comandi.ENABLE_SIMUL, 0, 3, 1000))
                {
                    lb_Test4_20mA.Text = "Err CMD 0%";
                    return;

                }

                frm_Messaggi.Notifica = "OFFSET ADJUSTMENT";
                Pausa(3000);
                RisultatiTest.AnOut.I_OffSet_read = (float)0;
                frm_Messaggi.Notifica = "OFFSET";

                if (RisultatiTest.AnOut.I_OffSet_read >= Parametri.Para4_20mA.Offset_min &&
                    RisultatiTest.AnOut.I_OffSet_read <= Parametri.Para4_20mA.Offset_max)
                {
                    RisultatiTest.AnOut.I_OffSet = RisultatiTest.Esito.PASS_Verify;

                }
                else
                {
                    RisultatiTest.AnOut.I_OffSet = RisultatiTest.Esito.FAIL;
                    // A failed offset ends the test here, so no output level is measured.
                    return;
                }


                // 4mA
                usB4702_1.AzzeraBuffer_AN(4);
                Pausa(3000);
                // Each level reading is the averaged input minus the stored offset value.
                RisultatiTest.AnOut.I_4mA_read = (float)(usB4702_1.AN_ConvMedia[4] - RisultatiTest.AnOut.I_OffSet_read);

                Notifica_Log("Test 4mA : " + Math.Round(RisultatiTest.AnOut.I_4mA_read, 3).ToString(), false);
                frm_Messaggi.Notifica = "Test LOW";




                if (RisultatiTest.AnOut.I_4mA_read >= Parametri.Para4_20mA.I4mA_min &&
                    RisultatiTest.AnOut.I_4mA_read <= Parametri.Para4_20mA.I4mA_max)
                {
                    RisultatiTest.AnOut.I_4mA = RisultatiTest.Esito.PASS_Verify;

                }
                else
                {
                    RisultatiTest.AnOut.I_4mA = RisultatiTest.Esito.FAIL;


                }

                modulaLedTests();

                // 12mA

                frm_Messaggi.Notifica = "FLOW 50%";

                // Each of the 50 and 100 percent levels gets up to two attempts. Every attempt
                // resends ENABLE_SIMUL, clears the buffer and waits again; the first pass breaks
                // out, and if both attempts miss, the FAIL from the last one stands.
                for (int i = 0; i < 2; i++)
                {

                    if (!ComandoMC608(MODBUS.Comandi.ENABLE_SIMUL, 50, 3, 1000))
                    {
                        lb_Test4_20mA.Text = "Err CMD 50%";
                        return;
                    }

                    usB4702_1.AzzeraBuffer_AN(4);
                    Pausa(3000);
                    RisultatiTest.AnOut.I_12mA_read = (float)(usB4702_1.AN_ConvMedia[4] - RisultatiTest.AnOut.I_OffSet_read);


                    Notifica_Log("Test 12mA : " + Math.Round(RisultatiTest.AnOut.I_12mA_read, 3).ToString(), false);
                    frm_Messaggi.Notifica = "Test MID";

                    


                    if (RisultatiTest.AnOut.I_12mA_read >= Parametri.Para4_20mA.I12mA_min &&
                        RisultatiTest.AnOut.I_12mA_read <= Parametri.Para4_20mA.I12mA_max)
                    {
                        RisultatiTest.AnOut.I_12mA = RisultatiTest.Esito.PASS_Verify;
                        break;
                    }
                    else
                    {
                        RisultatiTest.AnOut.I_12mA = RisultatiTest.Esito.FAIL;


                    }
                }
                modulaLedTests();

                // 20mA
                frm_Messaggi.Notifica = "FLOW 100%";

                for (int i = 0; i < 2; i++)
                {
                    if (!ComandoMC608(MODBUS.Comandi.ENABLE_SIMUL, 100, 3, 1000))
                    {
                        lb_Test4_20mA.Text = "Err CMD 100%";
                        return;
                    }

                usB4702_1.AzzeraBuffer_AN(4);
                    Pausa(3000);
                    RisultatiTest.AnOut.I_20mA_read = (float)(usB4702_1.AN_ConvMedia[4] - RisultatiTest.AnOut.I_OffSet_read);


                    Notifica_Log("Test 20mA : " + Math.Round(RisultatiTest.AnOut.I_20mA_read, 3).ToString(), false);


                    frm_Messaggi.Notifica = "Test HIG";



                    if (RisultatiTest.AnOut.I_20mA_read >= Parametri.Para4_20mA.I20mA_min &&
                        RisultatiTest.AnOut.I_20mA_read <= Parametri.Para4_20mA.I20mA_max)
                    {
                        RisultatiTest.AnOut.I_20mA = RisultatiTest.Esito.PASS_Verify;

                        break;
                    }
                    else
                    {
                        RisultatiTest.AnOut.I_20mA = RisultatiTest.Esito.FAIL;

                    }



                }

                modulaLedTests();              
             }
            catch (System.Exception ex)
            {
                // Exceptions are shown to the operator and not rethrown, unlike the flow
                // simulation test.
                MessageBox.Show("Errore Test 4/20 mA\n" + ex.ToString());

            }

            finally
            {
                // This runs on every exit path, so the simulation is switched off and the label and
                // device restore happen even after a command error or the offset failure.
                ComandoMC608(MODBUS.Comandi.DISABLE_SIMUL, 0, 3, 1000);
                // Res_AnalogOut runs before EsitoLabel reads AnOut.Esito.
                RisultatiTest.Res_AnalogOut();

                EsitoLabel( lb_Test4_20mA,RisultatiTest.AnOut.Esito);


                // TEST_MODE 0 is sent after simulation is disabled, and polling resumes only after
                // both commands.
                ComandoMC608(MODBUS.Comandi.TEST_MODE, 0, 3, 1000);

                MC608_poll = true;

                frm_Messaggi.Hide();
                this.Enabled = true;
                Activate();


                usB4702_1.SetOUTBit((byte)5, false);

                ModulaForm();

            }

            return;
        }

        #endregion
        #region TestIcoil
        private void bt_TestIcoil_Click(object sender, EventArgs e)
        {
        TestIcoil();

        }
        #endregion
    }
}
