/*
 * Runs automatic calibration from a semicolon-separated command file that a timer polls. Each tick
 * parses the file into file_Tar_SYEK, converts its numbers under en-US culture, and acts on the
 * state field: START, TEST, END or MULTIKA, or CLOSE. START loads the named BDL file and runs the
 * auto-zero, TEST pushes a changed pulse volume and KA to the device over MODBUS, END/MULTIKA
 * hands off to the multi-KA read timer, and CLOSE cancels the run. Results go back through a
 * feedback file rewritten by Scrivo_file_feedback, and Abilita_Automatico switches command polling
 * and the status LED on or off. LeggiMultiKA loads a main KA plus up to nine correction factors
 * with flow thresholds, and Verifica_FW_ByCliente picks a customer's firmware entry and says
 * whether it is newer than the device's.
 */
using System;
using System.IO;
using System.Drawing;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using TH.WinComponents;

namespace MC608
{
	public partial class Form_Taratura : System.Windows.Forms.Form
	{
		/// <summary>
		/// Prepares the form for an automatic run after a START command: it locks job loading,
		/// fills the BDL, KA and pulse-volume fields from file_Tar_SYEK, reads the BDL, sets
		/// parameters and clicks the auto-zero button. The shared file_read field is opened on
		/// file_BDL_da_caricare before Leggi_file_BDL runs, so the caller must already have set
		/// that path and checked that the file exists.
		/// </summary>
		private void Start_taratura_Auto()
		{
			bt_caricaCommessa.Enabled = false;
			gB_ImpostaTaratura.Enabled = true;
			
			label_BDL.Text = file_Tar_SYEK.tar_BDL;
			label_BDL.BackColor = Color.LightGreen;
			file_read = new StreamReader(file_BDL_da_caricare);
			tb_KA_Scheda.Text = file_Tar_SYEK.tar_ka_value.ToString();
			tb_KA_Scheda.BackColor = Color.LightGreen;
			txtB_VolImp.Text = file_Tar_SYEK.tar_volume_imp_value.ToString();
			txtB_VolImp.BackColor = Color.LightGreen;
			
			Taratura.skip_autocalibrazione = true; //Skip autocalibrazione da Bottoni azzero
			Leggi_file_BDL();
			ImpostaParametri();
			bt_AutoZero.PerformClick();
		}
		
		/// <summary>
		/// Polling tick that lights led_ck_file while it looks for the input command file. The
		/// timer stops as soon as the file exists, so one file is handled per restart, and the
		/// branches below decide whether polling resumes, either directly or through
		/// Abilita_Automatico.
		/// </summary>
		private void timer_ck_file_Tar_Tick(object sender, EventArgs e)
		{
			led_ck_file.Active = true;
			led_ck_file.Refresh();
			
			if(File.Exists(file_taratura_IN))
			{
				timer_ck_file_Tar.Stop();
				string	cmd_rx = "Empty" ;
				try{
					using (StreamReader file_read = new StreamReader(file_taratura_IN))
					{
						delimiterChars = ';';
						
						// An empty file is treated as not yet written: polling resumes and the
						// file is checked again on the next tick.
						if ((cmd_rx = file_read.ReadLine()) == null)
						{
							timer_ck_file_Tar.Start();
							return;
						}
						
						// Each line overwrites the same file_Tar_SYEK fields, so with several
						// lines only the last one is acted on; line_debug keeps that last raw line
						// for the debug box.
						do {
							line_debug = cmd_rx;
							
							string[] words = cmd_rx.Split(delimiterChars);
							//Caso Init Taratura da Plc
							file_Tar_SYEK.tar_BDL = words[0]; //NumerBDL
							file_Tar_SYEK.tar_file_master = words[1];
							file_Tar_SYEK.tar_stato_file = words[2];					//Stato Cmd
							file_Tar_SYEK.tar_ka_file = words[3];					//Ka corrente o nuovo Ka
							// If a line has only four fields, words[4] throws and the pulse volume
							// defaults to "1". That value has no decimal point, so it later
							// converts to 0.001.
							try{
								file_Tar_SYEK.tar_volume_imp = words[4];
							}catch(Exception){
								LogEventi.LogEventFile("Valore impulsi nullo");
								file_Tar_SYEK.tar_volume_imp = "1";					//Volume Impulsi portata Hy
							}
							file_Tar_SYEK.tar_portata = words[5];					//Portata Hy
							file_Tar_SYEK.tar_errore = words[6];					//Errore
							file_Tar_SYEK.tar_temp_h2o = words[7];					//Temperatura Tar
							file_Tar_SYEK.tar_temp_air = words[8];					//Temp dei systemi
							
							cmd_rx = file_read.ReadLine();
							
						} while (cmd_rx != null);
						
						file_read.Close();
					}
					
					
					// The conversions below expect '.' as the decimal separator, hence the en-US
					// culture on the UI thread.
					Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
					
					file_Tar_SYEK.tar_ka_value = Convert.ToSingle(file_Tar_SYEK.tar_ka_file);
					try {
						// The flow field is scaled down by one million, so "2500000" becomes 2.5.
						// An unparsable value is logged and replaced by 1.
						file_Tar_SYEK.tar_portata_value = Convert.ToSingle(file_Tar_SYEK.tar_portata)/1000000;
					} catch (Exception) {
						LogEventi.LogEventFile("Errore lettura portata su file" + file_Tar_SYEK.tar_portata);
						file_Tar_SYEK.tar_portata_value = 1;
					}
					try{
						// A value with a decimal point is taken as is, and an integer is divided
						// by 1000, so "2.5" and "2500" both give 2.5. On failure, the previous
						// tar_volume_imp_value is kept.
						if(file_Tar_SYEK.tar_volume_imp.Contains(".")){
							
							file_Tar_SYEK.tar_volume_imp_value = Convert.ToSingle(file_Tar_SYEK.tar_volume_imp);
						}
						else{
							
							file_Tar_SYEK.tar_volume_imp_value = Convert.ToSingle(file_Tar_SYEK.tar_volume_imp)/1000;
						}
					}catch(Exception){
						LogEventi.LogEventFile("Conversione Valore impulsi nullo\n" + cmd_rx);
					}
					lb_portata_syek.Text = file_Tar_SYEK.tar_portata_value.ToString();
					
					
					// Failures in the KA or temperature conversions are not caught here; they
					// reach the outer catch, which asks whether to retry.
					file_Tar_SYEK.tar_temp_h2o_value = Convert.ToSingle(file_Tar_SYEK.tar_temp_h2o);
					file_Tar_SYEK.tar_temp_air_value = Convert.ToSingle(file_Tar_SYEK.tar_temp_air);
					
					lb_tempTarat.Text = file_Tar_SYEK.tar_temp_air_value.ToString("#.0");
					lb_tempTarat.BackColor = Color.LightGreen;
					
					
					lb_temp_H2O.Text = file_Tar_SYEK.tar_temp_h2o_value.ToString("#.0");
					lb_temp_H2O.BackColor = Color.LightGreen;
					
					
					// START only begins a new run when no calibration has been initialised. If one
					// already is, automatic mode is simply re-enabled.
					if (file_Tar_SYEK.tar_stato_file == Form_Taratura.Cmd_taratura.START.ToString())
					{if (!Taratura.init_calibrazione_OK )
						{
							Taratura.calibrazione_zero = false;
							Taratura.skip_autocalibrazione = false;
							
							// The BDL name from the command becomes both the file to load and the
							// reference that later TEST, END and CLOSE commands must match.
							file_BDL_da_caricare = Cartella_BDL + "\\" + file_Tar_SYEK.tar_BDL;
							file_BDL_in_taratura = file_Tar_SYEK.tar_BDL;
							richTextBox_debug_tar.Clear();
							richTextBox_debug_tar.AppendText("\n"+line_debug);
							if(File.Exists(file_BDL_da_caricare) == true)
							{
								label_BDL.BackColor = Color.LightGreen;
								Start_taratura_Auto();
								// After the auto-zero, INIT_OK is reported only if init and zero
								// calibration both succeeded and the KA read back from the device
								// succeeds.
								if (Taratura.init_calibrazione_OK && Taratura.calibrazione_zero) {
									bool rd_Get_KA = MODBUS.Read(3, 1164, 1165, 3);
									if (rd_Get_KA) {
										Scrivo_file_feedback("INIT_OK","--");
										Abilita_Automatico(true,"FINE CALIBRAZIONE ZERO");
									}
									else
									{
										LogEventi.LogEventFile("errore lettura KA o Impusi dopo tarat zero automatica");
										Abilita_Automatico(false,"errore lettura KA o Impusi dopo tarat zero automatica");
										return;
									}
								}
							}
							else
							{
								label_BDL.BackColor = Color.LightSalmon;
								MessageBox.Show("Nessun BDL trovato, Eseguire taratura in manuale");
								LogEventi.LogEventFile("Nessun BDL trovato, Eseguire taratura in manuale");
								Abilita_Automatico(false,"Nessun BDL trovato");
								return;
							}
						}
						else
						{
							Abilita_Automatico(true,"INIT Cal OK");
						}
					}
					else if ((file_Tar_SYEK.tar_stato_file == Form_Taratura.Cmd_taratura.TEST.ToString()) && (Taratura.init_calibrazione_OK) && (file_Tar_SYEK.tar_BDL == file_BDL_in_taratura))
						{
							richTextBox_debug_tar.AppendText("\n"+line_debug);
							
							// Both values are normalised to comma decimals before comparing, so
							// 2.5 from the file and "2.5" in the text box count as equal and
							// nothing is written.
							string val_sYEK = file_Tar_SYEK.tar_volume_imp_value.ToString().Replace(".", ",");
							string val_textB = txtB_VolImp.Text.Replace(".", ",");
							bool txbox_vol_mod = false;
							
							if ( val_sYEK != val_textB ) {
								
								txtB_VolImp.Text = val_sYEK;
								
								txtB_VolImp.Refresh();
								try{
									// Only volumes from 0.00001 to 50 are sent, stored in
									// millilitres first (2.5 becomes 2500). An out-of-range value
									// resets the box to "1" and disables automatic mode.
									if((file_Tar_SYEK.tar_volume_imp_value >= (float)0.00001)&&(file_Tar_SYEK.tar_volume_imp_value <= (float)50))
									{
										FlowMeter.Impulsi.Volume_ml = file_Tar_SYEK.tar_volume_imp_value*1000;
										bool InvioImpulsiModificati = MODBUS.write_fc16(1070,1073, 3);
										if (InvioImpulsiModificati ) {
											txtB_VolImp.BackColor = Color.LightYellow;
											
											txbox_vol_mod = true;
											
										} else {
											txtB_VolImp.BackColor = Color.Salmon;
											
											MessageBox.Show("Errore scrittura impulsi da file .tar"  + txtB_VolImp.Text);
										}
									}else{
										txtB_VolImp.Text = "1";
										MessageBox.Show("Volume impulsi fuori limiti");
										Abilita_Automatico(false,"Volume impulsi fuori limiti");
										return;
									}
								}catch(Exception){
									txtB_VolImp.Text = "1";
									MessageBox.Show("Errore caratteri volume impulsi" + txtB_VolImp.Text);
									LogEventi.LogEventFile("Errore caratteri volume impulsi da file.tar" + txtB_VolImp.Text);
								}
							}
							// When the KA in the PLC box differs from the file, the write button
							// sends it and the KA is then read back as a check. A failed read
							// disables automatic mode.
							bool tb_ka_mod=false;
							if (tB_KA1_PLC.Text != file_Tar_SYEK.tar_ka_value.ToString()) {
								
								tB_KA1_PLC.Text = file_Tar_SYEK.tar_ka_value.ToString();
								tB_KA1_PLC.Refresh();
								bt_Scrivi_KA1_PLC.PerformClick();
								bool rd_Get_KA = MODBUS.Read(3, 1164, 1165, 3);
								if (rd_Get_KA) {
									tb_ka_mod = true;
								} else {
									MessageBox.Show("Err Verifica lettura KA Automatico");
									LogEventi.LogEventFile("Err Verifica lettura KA Automatico");
									Abilita_Automatico(false,"Err Verifica lettura KA Automatico");
									return;
								}
							}
							else
							{
								Abilita_Automatico(true,"Verifica KA OK");
							}
							// KA_MOD is reported if the pulse volume or the KA, or both, were
							// written to the device in this tick.
							if (txbox_vol_mod | tb_ka_mod) {
								Scrivo_file_feedback("KA_MOD","--");
								Abilita_Automatico(true,"KA_MOD");
							}
						}else{
							
							// END and MULTIKA are handled alike: command polling stops, and after
							// a blocking 3 s pause the multi-KA read timer starts with its retry
							// counter reset.
							if(((file_Tar_SYEK.tar_stato_file == Form_Taratura.Cmd_taratura.END.ToString()) || (file_Tar_SYEK.tar_stato_file == Form_Taratura.Cmd_taratura.MULTIKA.ToString()))&&(Taratura.init_calibrazione_OK) && (file_Tar_SYEK.tar_BDL == file_BDL_in_taratura))
							{
								Abilita_Automatico(false, "Ricevuto comado END");
								
								richTextBox_debug_tar.AppendText("\ncmd END...");
								RepeatReadMultiKA = 0;
								Thread.Sleep(3000);
								TimerKA_stop = false;
								timer_read_MultiKA.Enabled = true;
								timer_read_MultiKA.Start();
								return;
								
							}
							// CLOSE cancels the run: the CLOSE state is echoed in the feedback
							// file and automatic mode is disabled.
							if((file_Tar_SYEK.tar_stato_file == Form_Taratura.Cmd_taratura.CLOSE.ToString())&&(Taratura.init_calibrazione_OK) && (file_Tar_SYEK.tar_BDL == file_BDL_in_taratura))
							{
								richTextBox_debug_tar.AppendText("\nCLOSE");
								Scrivo_file_feedback(Form_Taratura.Cmd_taratura.CLOSE.ToString(),"--");
								MessageBox.Show("Taratura Bloccata da PLC, taratura annullata " +
								                "\nRipartire da zero");
								Abilita_Automatico(false,"Comando CLOSE");
								return;
							}
							
							// Any other command, or one for a different BDL, just waits 250 ms and
							// resumes polling.
							Thread.Sleep(250);
							Abilita_Automatico(true,"Attesa Comadi");
						}
					
				}
				catch (Exception msg66Sec) {
					// Any parse or conversion error lands here. Yes restarts polling to reread the
					// file; No leaves polling stopped with the LED flashing red and skips
					// resetting led_ck_file.
					richTextBox_debug_tar.AppendText("\nErrore Caric File SYEC");
					dr = MessageBox.Show("Ripetere caricamento file SYEC ?","Dati seconda riga file SYEK non corretti",
					                     MessageBoxButtons.YesNo,MessageBoxIcon.Error);
					LogEventi.LogEventFile(msg66Sec.ToString()+"\n"+cmd_rx);
					if (dr == DialogResult.Yes) {
						timer_ck_file_Tar.Start();
					} else {
						led_taratura_auto.ColorOn = Color.Red;
						led_taratura_auto.Flash = true;
						return;
					}
				}
			}
			led_ck_file.Active = false;
			led_ck_file.Refresh();
		}
		
		/// <summary>
		/// Each call overwrites the feedback file with a header line and one data row. The row
		/// holds the current file_Tar_SYEK fields, the device KA to four decimals (0.5 gives
		/// "0.5000"), the pulse volume in millilitres, esito_cmd and liber3. The same row is echoed
		/// to the debug box, and the culture is switched to en-US for formatting and set to it-IT
		/// afterwards.
		/// </summary>
		public void Scrivo_file_feedback(string esito_cmd,string liber3)
		{
			Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
			char delimiterChars = ';';
			string intest_estrazioni = "NrBDL;WRriter;State;KA;VolumeImp;Portata;Errore;ESITO "+"\r\n";
			FileStream file_stream = new FileStream(file_taratura_OUT, FileMode.Create);
			using (StreamWriter sw2 = new StreamWriter(file_stream))
			{
				sw2.WriteLine(intest_estrazioni +
				              file_Tar_SYEK.tar_BDL+delimiterChars+
				              "Garvavan"+delimiterChars+
				              file_Tar_SYEK.tar_stato_file+delimiterChars+
				              FlowMeter.Taratura.KA1_main.ToString("#0.0000")+delimiterChars+
				              FlowMeter.Impulsi.Volume_ml.ToString()+delimiterChars+
				              file_Tar_SYEK.tar_portata+delimiterChars+
				              file_Tar_SYEK.tar_errore+delimiterChars+
				              esito_cmd+delimiterChars+
				              liber3
				             );
				sw2.Flush();
				sw2.Close();
				file_stream.Close();
				richTextBox_debug_tar.AppendText("\n"+
				                                 "NrBDL;WRriter;State;KA;VolumeImp;Portata;Errore;TempH2O;TempAIR "+"\r\n" +
				                                 file_Tar_SYEK.tar_BDL+delimiterChars+
				                                 "Garvavan"+delimiterChars+
				                                 file_Tar_SYEK.tar_stato_file+delimiterChars+
				                                 FlowMeter.Taratura.KA1_main.ToString("#0.0000")+delimiterChars+
				                                 FlowMeter.Impulsi.Volume_ml.ToString()+delimiterChars+
				                                 file_Tar_SYEK.tar_portata+delimiterChars+
				                                 file_Tar_SYEK.tar_errore+delimiterChars+
				                                 esito_cmd+delimiterChars+
				                                 liber3
				                                );
				Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("it-IT");
			}
		}
		
		/// <summary>
		/// Toggles automatic mode; Abilita_Automatico applies the new state to the LED, the job
		/// button and the polling timer.
		/// </summary>
		void button_Taratura_auto_Click(object sender, EventArgs e)
		{
			Taratura.autocalibraz_enable = !Taratura.autocalibraz_enable;
			Abilita_Automatico(Taratura.autocalibraz_enable,"Premuto Disabilita");
			
		}
		/// <summary>
		/// Disabling shows a flashing red LED, re-enables job loading and stops command polling.
		/// Enabling shows a steady green LED, locks job loading and restarts polling. Either way,
		/// msg is written to the debug box.
		/// </summary>
		public void Abilita_Automatico(bool enable_auto,string msg)
		{
			if(enable_auto == false)
			{
				led_taratura_auto.ColorOn = Color.Red;
				led_taratura_auto.Enabled = true;
				led_taratura_auto.Flash = true;
				led_taratura_auto.Refresh();
				bt_caricaCommessa.Enabled = true;
				Taratura.autocalibraz_enable = false;
				richTextBox_debug_tar.AppendText("\nDisabilitato Automatico :"+msg);
				timer_ck_file_Tar.Stop();
			}
			else
			{
				
				led_taratura_auto.ColorOn = Color.LightGreen;
				led_taratura_auto.Enabled = true;
				led_taratura_auto.Flash = false;
				led_taratura_auto.Refresh();
				bt_caricaCommessa.Enabled = false;
				Taratura.autocalibraz_enable = true;
				richTextBox_debug_tar.AppendText("\nAbilitato Automatico :"+msg);
				timer_ck_file_Tar.Start();
			}
		}

		/// <summary>
		/// Resets KA_2 to KA_10 to factor 1 and threshold 0, so any row absent from the multi-KA
		/// file leaves a neutral entry.
		/// </summary>
		void InizializzaMultiKA()
		{
			FlowMeter.Taratura.KA_2 = 1;
			FlowMeter.Taratura.KA_2_soglia = 0;
			FlowMeter.Taratura.KA_3 = 1;
			FlowMeter.Taratura.KA_3_soglia = 0;
			FlowMeter.Taratura.KA_4 = 1;
			FlowMeter.Taratura.KA_4_soglia = 0;
			FlowMeter.Taratura.KA_5 = 1;
			FlowMeter.Taratura.KA_5_soglia = 0;
			FlowMeter.Taratura.KA_6 = 1;
			FlowMeter.Taratura.KA_6_soglia = 0;
			FlowMeter.Taratura.KA_7 = 1;
			FlowMeter.Taratura.KA_7_soglia = 0;
			FlowMeter.Taratura.KA_8 = 1;
			FlowMeter.Taratura.KA_8_soglia = 0;
			FlowMeter.Taratura.KA_9 = 1;
			FlowMeter.Taratura.KA_9_soglia = 0;
			FlowMeter.Taratura.KA_10 = 1;
			FlowMeter.Taratura.KA_10_soglia = 0;

			
		}





		/// <summary>
		/// Loads multi-KA data for the current BDL. The first field of the first line must equal
		/// tar_BDL, the second line gives KA1_main (field 2) and its threshold (field 1), and up to
		/// eight more lines set KA_2 to KA_10. Returns false if the file is missing or empty,
		/// belongs to another BDL, or lacks a readable second line; otherwise returns true.
		/// </summary>
		internal bool LeggiMultiKA()
		{
			InizializzaMultiKA();
			
			bool file_multiKA = File.Exists(file_MultiKA);
			
			if (file_multiKA == false) {
				return false;
			}
			using (StreamReader file_read = new StreamReader(file_MultiKA))
			{
				String cmd_rx = "Empty" ;
				delimiterChars = ';';
				Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
				if((cmd_rx = file_read.ReadLine()) == null) {
					return false;
				}
				string[] words = cmd_rx.Split(delimiterChars);
				string s = words[0];
				if (file_Tar_SYEK.tar_BDL != s) {
					return false;
				}
				if ((cmd_rx = file_read.ReadLine()) != null) {
					words = cmd_rx.Split(delimiterChars);
					try {
						// KA1_main must be set before the later lines, because their correction
						// factors are divided by it.
						FlowMeter.Taratura.KA1_main = Convert.ToSingle(words[2]);
						FlowMeter.Taratura.KA1_flow = verificaLimitiKASoglia(1,words);

					} catch (Exception) {
						MessageBox.Show("Errore lettura valore KA : " + cmd_rx);
						return false;

					}
					richTextBox_debug_tar.AppendText("\nKA main = "+FlowMeter.Taratura.KA1_main);
				} else {
					MessageBox.Show("Nessun KA trovato file multiKA.csv");
					return false;
				}


				// MultiKa and its LED come on only when at least one correction row follows the
				// main KA line.
				led_MultiKA.Active = false;
				MultiKa = false;
				if ((cmd_rx = file_read.ReadLine()) != null) {
					MultiKa = true;
					led_MultiKA.Active = true;
					words = cmd_rx.Split(delimiterChars);

					FlowMeter.Taratura.KA_2 = verificaLimitiKACorr(2, words);
					FlowMeter.Taratura.KA_2_soglia = verificaLimitiKASoglia(2,words);
				}

				if ((cmd_rx = file_read.ReadLine()) != null) {
					words = cmd_rx.Split(delimiterChars);

					FlowMeter.Taratura.KA_3 = verificaLimitiKACorr(3, words);
					FlowMeter.Taratura.KA_3_soglia = verificaLimitiKASoglia(3,words);
				}

				if ((cmd_rx = file_read.ReadLine()) != null) {
					words = cmd_rx.Split(delimiterChars);

					FlowMeter.Taratura.KA_4 = verificaLimitiKACorr(4, words);
					FlowMeter.Taratura.KA_4_soglia = verificaLimitiKASoglia(4,words);
				}
				if ((cmd_rx = file_read.ReadLine()) != null) {
					words = cmd_rx.Split(delimiterChars);

					FlowMeter.Taratura.KA_5 = verificaLimitiKACorr(5, words);
					FlowMeter.Taratura.KA_5_soglia = verificaLimitiKASoglia(5,words);
				}

				if ((cmd_rx = file_read.ReadLine()) != null) {
					words = cmd_rx.Split(delimiterChars);

					FlowMeter.Taratura.KA_6 = verificaLimitiKACorr(6, words);
					FlowMeter.Taratura.KA_6_soglia = verificaLimitiKASoglia(6,words);
				}
				if ((cmd_rx = file_read.ReadLine()) != null) {
					words = cmd_rx.Split(delimiterChars);

					FlowMeter.Taratura.KA_7 = verificaLimitiKACorr(7, words);
					FlowMeter.Taratura.KA_7_soglia = verificaLimitiKASoglia(7,words);
				}

				if ((cmd_rx = file_read.ReadLine()) != null) {
					words = cmd_rx.Split(delimiterChars);

					FlowMeter.Taratura.KA_8 = verificaLimitiKACorr(8, words);
					FlowMeter.Taratura.KA_8_soglia = verificaLimitiKASoglia(8,words);
				}
				if ((cmd_rx = file_read.ReadLine()) != null) {
					words = cmd_rx.Split(delimiterChars);

					FlowMeter.Taratura.KA_9 = verificaLimitiKACorr(9, words);
					FlowMeter.Taratura.KA_9_soglia = verificaLimitiKASoglia(9,words);
				}

				if ((cmd_rx = file_read.ReadLine()) != null) {
					words = cmd_rx.Split(delimiterChars);

					FlowMeter.Taratura.KA_10 = verificaLimitiKACorr(10, words);
					FlowMeter.Taratura.KA_10_soglia = verificaLimitiKASoglia(10,words);
				}
				
				

				file_read.Close();

				return true;
			}



		}
		/// <summary>
		/// Turns field 2 of a row into a factor relative to KA1_main, so 1.05 with a main KA of
		/// 1.00 gives 1.05. A missing or unparsable field, or a factor outside KAAllMin (inclusive)
		/// to KAAllMax (exclusive), is reported and replaced by 1.
		/// </summary>
		float verificaLimitiKACorr(int nKA, string[] val_str){

			bool noLimiti = true;
			float factCorr = 0;
			try {
				factCorr = Convert.ToSingle(val_str[2]) / FlowMeter.Taratura.KA1_main;
			} catch (Exception) {
				noLimiti = false;
			}
			if (factCorr < KAAllMin || factCorr >= KAAllMax) {
				noLimiti = false;
			}

			if (noLimiti == false) {
				MessageBox.Show("Errore calcolo KA "+nKA+", verrà messo KAx = 1" );
				factCorr = 1;
			}

			richTextBox_debug_tar.AppendText("\nKA"+nKA+" = "+factCorr);

			return factCorr;




		}
		/// <summary>
		/// Converts field 1 of a row to tenths, rounded to an unsigned integer, so "4.5" gives 45
		/// and only thresholds below 10.0 are kept. Convert.ToUInt16 throws for negative values.
		/// Any failure, or a result of 100 or more, is reported and stored as 0.
		/// </summary>
		UInt16 verificaLimitiKASoglia(int nKA ,string[] sogl_str){

			bool soglia = true;

			UInt16 soglia_flow = 0;
			try {
				soglia_flow = Convert.ToUInt16(Convert.ToSingle(sogl_str[1])*10);
			} catch (Exception) {
				soglia = false;
			}
			if (soglia_flow < 0 || soglia_flow >= 100) {
				soglia = false;
			}

			if (soglia == false) {
				MessageBox.Show("Errore soglia KA "+nKA+" questo KA sarà disabilitato, soglia = 0 ");
				soglia_flow = 0;

			}
			// Shown back in the file's unit by dividing by 10.
			richTextBox_debug_tar.AppendText(" --> Soglia Ka"+nKA+" = "+(float)(soglia_flow/10f));


			return soglia_flow;

		}

		/// <summary>
		/// Reads from the device over MODBUS, then shows whatever
		/// FlowMeter.Convertitore.SN_Converitore holds, whether or not the read succeeded.
		/// </summary>
		void Leggi_numero_seriale()
		{
			
			bool rd_Get_SN_convert = MODBUS.Read(3, 1028, 1029, 3);
			tB_SN_CONV.Text = FlowMeter.Convertitore.SN_Converitore.ToString();
			tB_SN_CONV.Refresh();
			
			
		}

		/// <summary>
		/// Finds the firmware entry for a customer code. After the header line, the second line is
		/// the default entry, and each later line whose trimmed first field equals CodCliente
		/// replaces it, so the last match wins. DataFile receives the chosen file name. The method
		/// returns true only if that entry's version is higher than the device's Release_name.
		/// </summary>
		private bool Verifica_FW_ByCliente(string CodCliente,ref string DataFile)
		{	//
			//Aggiorna la porta seriale per avere SN convertitore valido
			//
			bool rd_Get_SN_convert = MODBUS.Read(3, 1000, 1002, 3);
			
			if(File.Exists(file_FW_ByCliente))
			{
				using (StreamReader file_read = new StreamReader(file_FW_ByCliente))
				{
					try{
						
						System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
						
						
						file_read.ReadLine();
						
						// If the second line is missing, Split throws, and the catch sets DataFile
						// to empty and returns false.
						String line66 = file_read.ReadLine();
						
						string[] words = line66.Split(';');
						
						FileAggiornamentoFW.ClienteCod = words[0];
						FileAggiornamentoFW.ClienteNome = words[1];
						FileAggiornamentoFW.VersioneFW = Convert.ToSingle(words[2]);
						FileAggiornamentoFW.NomeFile = words[3];
						DataFile = FileAggiornamentoFW.NomeFile;
						
						
						line66 = file_read.ReadLine();
						
						if (line66 != null) {
							if(line66 != string.Empty)
							{
								do{
									line_debug = line66;
									
									
									words = line66.Split(';');
									
									
									
									if(words[0].Trim() == CodCliente.Trim())
									{
										FileAggiornamentoFW.ClienteCod = words[0];
										FileAggiornamentoFW.ClienteNome = words[1];
										FileAggiornamentoFW.VersioneFW = Convert.ToSingle(words[2]);
										FileAggiornamentoFW.NomeFile = words[3];
										DataFile = FileAggiornamentoFW.NomeFile;
									}
									
									
									line66 = file_read.ReadLine();
									
								}while (line66 != null);
								
								
							}
						}

					}catch(Exception){
						DataFile = string.Empty;
						return false;
					}

					file_read.Close();
					
					// For example, device release "1.2" with file version 1.3 returns true; equal
					// versions return false.
					if(Convert.ToSingle(FlowMeter.Release_FW.Release_name) < FileAggiornamentoFW.VersioneFW)
					{
						return true;
					}
				}

				return false;
			} else {
				// If the file is missing, the user is told, DataFile is cleared and the method
				// returns false.
				MessageBox.Show("File Aggiornamento FW non trovato");
				DataFile = string.Empty;
				return false;
			}
		}

	}
}
