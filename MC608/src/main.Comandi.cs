/*
 * Handlers and helpers of the main form that move settings, filters, commands and logged data
 * between the form's controls and the flow meter. Values are first copied from text boxes, combos
 * and track bars into the static FlowMeter fields, then MODBUS.write_fc16 or the IrDA routines
 * send them, usually followed by MODBUS.wait_EELoad and a read-back that refreshes the controls.
 * The radio buttons rb_IrDA, rb_485 and rb_IrCOM pick the transport, while
 * FlowMeter.Tipo_Connessione and FlowMeter.Release_FW.Versione pick the protocol path inside some
 * handlers. A timer polls live measurements and pauses itself while each poll runs. Menu entries
 * open dialogs, with the main form disabled or hidden until they close.
 */
using System;
using System.IO;
using System.Data;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using NPlot;
using System.Diagnostics;
using USB4702Control;
using System.Threading;


namespace MC608
{
	public partial class main
	{
		/// <summary>
		/// Copies the parameter controls into the FlowMeter fields, ready for ParametriWrite. Text
		/// that does not parse throws out of the method, except for the two alarm limits, whose
		/// errors are swallowed.
		/// </summary>
		public void ParametriRecuperaDaForm()
		{
			// When the volume/flow selector is at index 0, nothing is read and every FlowMeter
			// field keeps its current value.
			if (comboBox_VolumePortata.SelectedIndex == 0)
			{
				return;
			}
			FlowMeter.Impulsi.Volume_UT_corrente = System.Convert.ToSingle(text_Impulsi_Volume.Text);
			FlowMeter.Impulsi.Durata_ms = System.Convert.ToUInt16(text_Impulsi_Durata.Text);
			FlowMeter.Auto_PowerOff_s = System.Convert.ToByte(text_autoPow_Off.Text);
			FlowMeter.OUT_Prg_indice = (byte)(this.comboBox_ModoAux3.SelectedIndex);
			FlowMeter.DINsetup_indice = (byte)(this.cb_DINsetup.SelectedIndex);
			FlowMeter.Impulsi.UT_Indice = (byte)(this.cB_Impulsi_UT.SelectedIndex);
			FlowMeter.Inst.Frequenza_FS = System.Convert.ToUInt16(this.text_Freq_FS.Text);
			// The "ON" test comes first so that the || short-circuits and Convert.ToByte never
			// sees the text "ON". Any number above 30 is stored as 31 and the box is rewritten to
			// "ON", so 45 becomes 31 with "ON" shown.
			if ((this.text_timeout_lcd.Text == "ON") || (System.Convert.ToByte(this.text_timeout_lcd.Text) > (30)))
			{
				FlowMeter.LCD.BCK_Timeout = 31;
				this.text_timeout_lcd.Text = "ON";
			}
			else
			{
				FlowMeter.LCD.BCK_Timeout = System.Convert.ToByte(this.text_timeout_lcd.Text);
			}
			this.text_timeout_lcd.Refresh();
			FlowMeter.LCD.Contrasto = (byte)(this.trackBar_contrasto.Value);
			FlowMeter.LCD.Light = (byte)(this.trackBar_light.Value);
			try
			{
				// "OFF" is sent as 0xff. A value that does not parse leaves that limit as it was,
				// though AllPort_Min may already have been set when AllPort_Max fails.
				if (text_AllPort_min.Text == "OFF")
					FlowMeter.Inst.AllPort_Min = 0xff;
				else
					FlowMeter.Inst.AllPort_Min = Convert.ToByte(text_AllPort_min.Text);
				if (text_AllPort_Max.Text == "OFF")
					FlowMeter.Inst.AllPort_Max = 0xff;
				else
					FlowMeter.Inst.AllPort_Max = Convert.ToByte(text_AllPort_Max.Text);
			}
			catch (Exception)
			{
			}
		}


		/// <summary>
		/// Sends the parameters over the selected link and re-reads them. On the IrDA path a failed
		/// write disables the write button and returns before BackColor_parametri runs.
		/// </summary>
		public void ParametriWrite()
		{
			if (rb_IrDA.Checked == true) // if connesso a IRDA
			{
				if (true == Scrivi_parametri_EE_irda(FlowMeter.Slave_ID))
				{
					if (FlowMeter.Tipo_Connessione == FlowMeter.Comunicazione.Connesso_IrDA)
					{
						System.Threading.Thread.Sleep(200);
					}
					group_PulsParaEE.Enabled = true;
				}
				else
				{
					bt_par_write.Enabled = false;
					return;
				}
				// The IrDA path waits here before re-reading; the extra 200 ms above is added only
				// when the connection state is IrDA.
				System.Threading.Thread.Sleep(400);
				ParametriRead();
			} // end if connesso a IRDA
			if ((rb_485.Checked == true) || (rb_IrCOM.Checked == true))
			{
				// The five register blocks are written in this order, and && stops at the first
				// failed write, so the later blocks are not sent and nothing is re-read.
				if (
					MODBUS.write_fc16(1060, 1063, (byte)3) &&
					MODBUS.write_fc16(1065, 1067, (byte)3) &&
					MODBUS.write_fc16(1070, 1073, (byte)3) &&
					MODBUS.write_fc16(1080, 1082, (byte)3) &&
					MODBUS.write_fc16(1110, 1111, (byte)3)
				)
				{
					// Stays true when no backup is requested or when abilita_scrittura fails, so
					// in both cases the EEPROM wait and re-read below still happen.
					bool scrittura_ok = true;
					//scrive backup 
					if (SaveBackup == true)
					{
						if (abilita_scrittura() == true)
						{
							scrittura_ok =
								MODBUS.write_fc16(MODBUS.Registri_CMD3_16.KA_main.address, MODBUS.Registri_CMD3_16.KA10_soglia.address_end, (byte)3) &&
								MODBUS.write_fc16(MODBUS.Registri_CMD3_16.Diametro_sensore.address, MODBUS.Registri_CMD3_16.Diametro_sensore.address_end, (byte)3) &&
								MODBUS.write_fc16(MODBUS.Registri_CMD3_16.FullScale_m3.address, MODBUS.Registri_CMD3_16.FullScale_m3.address_end, (byte)3) &&
								MODBUS.write_fc16(MODBUS.Registri_CMD3_16.Tuo_Vuoto.address, MODBUS.Registri_CMD3_16.Tuo_Vuoto.address_end, (byte)3);
						}
					}
					if (scrittura_ok)
					{
						MODBUS.wait_EELoad();
						ParametriRead();
					}
				}
			} // end if 485 o IrCom
			BackColor_parametri();
		}// end fn write

		/// <summary>
		/// Sends the fixed CMD_MC608 command that must succeed before the backup register blocks
		/// are written; its return value gates that write.
		/// </summary>
		bool abilita_scrittura()
		{
			return MODBUS.CMD_MC608(1666, 133, 214, (byte)3);
		}


		private void bt_Filtri_Scrivi_Click(object sender, EventArgs e)
		{
			write_filtri();
		}//close scrivi filtri

		/// <summary>
		/// Copies the filter controls into FlowMeter.Filtri, sends them over the selected link and
		/// then re-reads them through the read button.
		/// </summary>
		void write_filtri()
		{
			// Both buttons stay disabled while the write runs so another click cannot start an
			// overlapping transfer.
			bt_Filtri_Scrivi.Enabled = false;
			bt_Filtri_Leggi.Enabled = false;
			try
			{
				FlowMeter.Filtri.Damping = Convert.ToUInt16(tB_Damping.Text);
				FlowMeter.Filtri.Peak_Cut = (byte)(trackBar_PeakCut.Value);
				FlowMeter.Filtri.CutOff = (byte)(trackBar_CutOff.Value);
				FlowMeter.Filtri.Bypass = (byte)(trackBar_ByPass.Value);
				FlowMeter.Filtri.Average = (ushort)(trackBar_average.Value);
				// If neither frequency radio is checked, LineFreq keeps its previous value.
				if (this.radioB_50.Checked == true)
					FlowMeter.Filtri.LineFreq = 50;
				if (this.radioB_60.Checked == true)
					FlowMeter.Filtri.LineFreq = 60;
			}
			catch (System.Exception)
			{
				// A bad damping value only shows this message; the write below still goes ahead
				// with whatever fields were set before the failure.
				MessageBox.Show("Error");
			} //fine catch errore stringa non valida
			if (rb_IrDA.Checked == true) // if connesso a IRDA
			{
				Scrivi_parametri_Filtri_Irda(FlowMeter.Slave_ID);
			}
			if ((rb_485.Checked == true) || (rb_IrCOM.Checked == true))
			{
				if (
				MODBUS.write_fc16(1100, 1105, (byte)3))
				{
					MODBUS.wait_EELoad();
				}
				else { MessageBox.Show("Error TX"); }
			} //fine se connesso a 485	
			// Read is re-enabled before PerformClick because a button that is disabled does not
			// raise Click, and then no re-read would happen.
			bt_Filtri_Leggi.Enabled = true;
			bt_Filtri_Leggi.PerformClick();
			bt_Filtri_Scrivi.Enabled = true;
		} //fine scrivi funzione


		private void rEPORTToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ReportLinea report = new ReportLinea();
			report.ShowDialog();
		}

		private void main_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Downloads the log range chosen in the start/stop boxes, then fills the table. Firmware
		/// below 3 reads 27-record pages, version 3 and up reads FC20 blocks.
		/// </summary>
		private void bt_scaricaLOG_Click(object sender, EventArgs e)
		{
			gB_scarica_datalog.Enabled = false;
			bt_LOG_Scarica.Text = Vocabolario.GetString("bt_LOG_Lettura");
			bt_LOG_Scarica.Refresh();
			// The port read timeout is saved here and restored in finally, because the download
			// raises it to 3000 ms.
			Int32 timeout = MODBUS.COM_modbus.sp.ReadTimeout;

			try
			{
				//setta timeout
				MODBUS.COM_modbus.sp.ReadTimeout = 3000;

				//recupero indice di partenza
				uint start_log = System.Convert.ToUInt32(text_start_log.Text);
				uint stop_log = System.Convert.ToUInt32(text_stop_log.Text);

				// last_log is read from the device; 0 ends the download early, and the finally
				// block still restores the UI.
				uint last_log = Recupera_LastLog();

				// prende il più piccolo valore tra start e stop
				if (start_log > stop_log)
				{
					// If start is after stop, start is moved down to stop, leaving an empty range
					// rather than swapping the two.
					start_log = stop_log;
				}
				text_start_log.Text = start_log.ToString();
				if (last_log == 0)
				{
					return;
				}
				// Stop is clamped to the last stored record so no page past the end is asked for.
				if (last_log < stop_log)
				{
					text_stop_log.Text = last_log.ToString();
					text_stop_log.Refresh();
					stop_log = last_log;
				}

				//crea array datalogger.
				FlowMeter.DATALOGGER.Crea_array_datalogger();
				if (FlowMeter.Release_FW.Versione < 3)
				{
					//stima il numero di log da recuperare  
					uint number_page = (stop_log - start_log) / 27u;
					if (number_page * 27u != (stop_log - start_log)) { number_page++; }

					// Start page is start_log/27, so start 30 begins at page 1.
					ushort FC16_Read_addresstart = (ushort)(start_log / 27u); //inizializza indirizzo
					byte[] tempBuff = new byte[533]; //buffer per scarico 

					if (FlowMeter.Tipo_Connessione == FlowMeter.Comunicazione.Connesso_ModBus)
					{
						//inizializza progress bar	- MODBUS				
						toolStripProgressBar1.Minimum = FC16_Read_addresstart;
						toolStripProgressBar1.Maximum = FC16_Read_addresstart + (Int32)number_page;
						// The upper bound is inclusive, so number_page + 1 pages are read,
						// counting from the page that holds start_log.
						for (ushort i = FC16_Read_addresstart; i <= FC16_Read_addresstart + number_page; i++)
						{
							toolStripProgressBar1.Value = i;
							if (!Leggi_log_page(FlowMeter.Slave_ID, i, ref tempBuff))  // errore lettura riga 
							{
								LogEventi.DEBUG_show("errore leggi_log_page");
								return;
							}
							else
							{
								// Only pages whose first byte is 1 or 2 are decoded; other pages
								// are skipped without an error.
								if ((tempBuff[0] == 1) || (tempBuff[0] == 2))
								{
									// tempBuff[1] is used as the last record index, inclusive, and
									// k places record j of page i at i*27 + j in the datalogger
									// arrays.
									for (int j = 0; j <= tempBuff[1]; j++)
									{
										int k = j + (i * 27);
										Leggi_riga_log(j, tempBuff, ref FlowMeter.DATALOGGER.Time[k], ref FlowMeter.DATALOGGER.Portata[k], ref FlowMeter.DATALOGGER.TotP[k], ref FlowMeter.DATALOGGER.TotN[k], ref FlowMeter.DATALOGGER.Vbatt[k], ref FlowMeter.DATALOGGER.TempPCB[k], ref FlowMeter.DATALOGGER.error[k]);
									}
								}
							}
						} //fine ciclo svuota pagina
					} //fine scarico MODBUS
				}

				if (FlowMeter.Release_FW.Versione >= 3)
				{
					// Worked example: start 25, stop 260 gives list index 2, rounded-up block
					// count 26, and (26 - 2)/10 + 1 = 3 requests at indexes 2, 12 and 22.
					ushort FC20_read_ListIndexStart = (ushort)(start_log / 10);
					ushort n_blocchi_da_start = (ushort)(stop_log / 10);
					if (n_blocchi_da_start * 10 != stop_log) { n_blocchi_da_start++; }
					ushort n_10_log = (ushort)((ushort)(n_blocchi_da_start - FC20_read_ListIndexStart) / 10 + 1);
					//inizializza progress bar
					toolStripProgressBar1.Minimum = 0;
					toolStripProgressBar1.Maximum = n_10_log - 1;
					for (ushort not10log = 0; not10log < n_10_log; not10log++)
					{
						toolStripProgressBar1.Value = not10log;
						// Counts failed attempts for the current request; a success resets it to
						// 0, which ends the do-while, and a seventh failure aborts the whole
						// download.
						byte timeout_send = 0;
						do
						{
							MODBUS.COM_modbus.SendFc20(FlowMeter.Slave_ID, (ushort)(FC20_read_ListIndexStart + (not10log * 10)));
							// Polls every 100 ms until a full packet's worth of bytes is waiting,
							// giving up after 70 polls, about 7 seconds.
							byte attesa = 70;
							while ((MODBUS.COM_modbus.sp.BytesToRead < FlowMeter.DATALOGGER.data_pack_M25P32_485.Length) && (attesa > 0))
							{
								System.Threading.Thread.Sleep(100);
								attesa--;
							}
							if (attesa != 0)
							{
								MODBUS.COM_modbus.sp.Read(FlowMeter.DATALOGGER.data_pack_M25P32_485, 0, MODBUS.COM_modbus.sp.BytesToRead);
								if (MODBUS.COM_modbus.CheckResponse(FlowMeter.DATALOGGER.data_pack_M25P32_485) == true)
								{
									COM_StatusLabel.BackColor = System.Drawing.Color.LimeGreen;
									COM_StatusLabel.Text = "Read Datalog OK";
									this.Refresh();
									timeout_send = 0;
									break; //	exit-from-do
								}
								else
								{
									// The buffer is cleared after a bad CRC so stale bytes from
									// the failed reply cannot pass the next check.
									Array.Clear(FlowMeter.DATALOGGER.data_pack_M25P32_485, 0, FlowMeter.DATALOGGER.data_pack_M25P32_485.Length);
									COM_StatusLabel.BackColor = System.Drawing.Color.Red;
									COM_StatusLabel.Text = "Error CRC16";
									timeout_send++;
									if (timeout_send > 6)
									{
										MessageBox.Show("CRC16 Error");
										return;
									}
								}
							}
							else
							{
								COM_StatusLabel.BackColor = System.Drawing.Color.Red;
								COM_StatusLabel.Text = "TimeOut " + timeout_send.ToString() + " : " + MODBUS.COM_modbus.sp.BytesToRead.ToString() + "/" + FlowMeter.DATALOGGER.data_pack_M25P32_485.Length.ToString();
								timeout_send++;
								if (timeout_send > 6)
								{
									MessageBox.Show("Time Out");
									return;
								}
							}
						} while (timeout_send != 0);

						// The decoder gets the request index times 10 as its record offset, so
						// index 12 writes from record 120.
						FlowMeter.DATALOGGER.Decodifica_dati((FC20_read_ListIndexStart + (not10log * 10)) * 10);

					}
				}
				// visualizza il log
				Crea_Tabella_log(start_log, stop_log);
				bt_LOG_Salva.Enabled = true;
			}
			catch (System.Exception ex)
			{
				LogEventi.LogEventFile(ex.ToString());
			}
			finally
			{
				// Always puts the progress bar, port timeout, button text and group back to idle,
				// including after the early returns.
				toolStripProgressBar1.Minimum = 0;
				toolStripProgressBar1.Maximum = 65000;
				toolStripProgressBar1.Value = 0;
				MODBUS.COM_modbus.sp.ReadTimeout = timeout;
				bt_LOG_Scarica.Text = Vocabolario.GetString("bt_LOG_Scarica");
				bt_LOG_Scarica.Refresh();
				gB_scarica_datalog.Enabled = true;
			}
		} //close scarica data log

		/// <summary>
		/// Sends the value typed in the box; text that does not parse shows "ERR" and nothing is
		/// sent.
		/// </summary>
		private void bt_SET_mA_Click(object sender, EventArgs e)
		{
			try
			{
				FlowMeter.Set_AnalogOut_Hart = System.Convert.ToSingle(tB_SetmA.Text);
				MODBUS.write_fc16(MODBUS.Registri_CMD3_16.Set_AnalogOut_Hart.address, MODBUS.Registri_CMD3_16.Set_AnalogOut_Hart.address_end, 1);
			}
			catch (Exception)
			{
				tB_SetmA.Text = "ERR";
			}
		}

		private void bt_Send_mA_Click(object sender, EventArgs e)
		{
			try
			{
				FlowMeter.Send_AnalogRead_Hart = System.Convert.ToSingle(tB_SendmA.Text);
				MODBUS.write_fc16(MODBUS.Registri_CMD3_16.Send_AnalogRead_Hart.address, MODBUS.Registri_CMD3_16.Send_AnalogRead_Hart.address_end, 1);
			}
			catch (Exception)
			{
				tB_SendmA.Text = "ERR";
			}
		}

		/// <summary>
		/// The calibration key is put in the shared field only for this one write and then cleared
		/// to 0.
		/// </summary>
		private void bt_Cal_mA_Click(object sender, EventArgs e)
		{
			FlowMeter.Cmd_Cal_AnalogOut_Hart = FlowMeter.Cmd_Cal_AnalogOut_Hart_Key;
			MODBUS.write_fc16(MODBUS.Registri_CMD3_16.Cmd_Cal_AnalogOut_Hart.address, MODBUS.Registri_CMD3_16.Cmd_Cal_AnalogOut_Hart.address_end, 1);
			FlowMeter.Cmd_Cal_AnalogOut_Hart = 0;
		}

		/// <summary>
		/// Writes the fixed-mode value, waits for the EEPROM, then reads the register back so the
		/// box shows what the device holds, not what was typed.
		/// </summary>
		private void bt_Fixed_mA_Click(object sender, EventArgs e)
		{
			try
			{
				FlowMeter.Set_FixedMode_4_20mA = System.Convert.ToByte(textBox4.Text);
				MODBUS.write_fc16(MODBUS.Registri_CMD3_16.Set_FixedMode_4_20mA.address, MODBUS.Registri_CMD3_16.Set_FixedMode_4_20mA.address_end, 1);
				MODBUS.wait_EELoad();
				MODBUS.Read(3, MODBUS.Registri_CMD3_16.Set_FixedMode_4_20mA.address, MODBUS.Registri_CMD3_16.Set_FixedMode_4_20mA.address_end, 1);
				textBox4.Text = FlowMeter.Set_FixedMode_4_20mA.ToString();
			}
			catch (Exception)
			{
				textBox4.Text = "ERR";
			}
		}

		/// <summary>
		/// Same write, wait and read-back sequence as the fixed-mode handler, applied to the
		/// damping seconds register.
		/// </summary>
		private void bT_Damping_Click(object sender, EventArgs e)
		{
			try
			{
				FlowMeter.DumpingSec = System.Convert.ToByte(textBox5.Text);
				MODBUS.write_fc16(MODBUS.Registri_CMD3_16.DumpingSec.address, MODBUS.Registri_CMD3_16.DumpingSec.address_end, 1);
				MODBUS.wait_EELoad();
				MODBUS.Read(3, MODBUS.Registri_CMD3_16.DumpingSec.address, MODBUS.Registri_CMD3_16.DumpingSec.address_end, 1);
				textBox5.Text = FlowMeter.DumpingSec.ToString();
			}
			catch (Exception)
			{
				textBox5.Text = "ERR";
			}
		}

		/// <summary>
		/// A function-code 4 read fills FlowMeter.GetErrorState, which is then shown as text.
		/// </summary>
		private void bt_Error_Click(object sender, EventArgs e)
		{
			MODBUS.Read(4, MODBUS.Registri_CMD4.ErrorState.address, MODBUS.Registri_CMD4.ErrorState.address_end, 1);
			textBox6.Text = FlowMeter.GetErrorState.ToString();
		}

		private void bt_ReadModifiche_Click(object sender, EventArgs e)
		{
			MODBUS.Read(4, MODBUS.Registri_CMD4.GetEEPromChange.address, MODBUS.Registri_CMD4.GetEEPromChange.address_end, 1);
			textBox7.Text = FlowMeter.GetEEPromChange.ToString();
		}

		/// <summary>
		/// Like the total resets below, the key value is written once and then set back to 0 in the
		/// shared field.
		/// </summary>
		private void bt_Reset_Click(object sender, EventArgs e)
		{
			FlowMeter.ResetMain = FlowMeter.ResetMain_key;
			MODBUS.write_fc16(MODBUS.Registri_CMD3_16.ResetMain.address, MODBUS.Registri_CMD3_16.ResetMain.address_end, 1);
			FlowMeter.ResetMain = 0;
		}

		private void bt_ResP_Click(object sender, EventArgs e)
		{
			FlowMeter.ResetTotP = FlowMeter.ResetTotP_key;
			MODBUS.write_fc16(MODBUS.Registri_CMD3_16.ResetTotP.address, MODBUS.Registri_CMD3_16.ResetTotP.address_end, 1);
			FlowMeter.ResetTotP = 0;
		}

		private void bt_ResN_Click(object sender, EventArgs e)
		{
			FlowMeter.ResetTotN = FlowMeter.ResetTotN_key;
			MODBUS.write_fc16(MODBUS.Registri_CMD3_16.ResetTotN.address, MODBUS.Registri_CMD3_16.ResetTotN.address_end, 1);
			FlowMeter.ResetTotN = 0;
		}

		/// <summary>
		/// The verifier dialog is built with true only when connected via Modbus. The finally block
		/// disposes it and collects garbage even if ShowDialog throws.
		/// </summary>
		private void toolStripVerificator_Click(object sender, EventArgs e)
		{
			this.Enabled = false;
			FormVerificator FormVerif;
			if (FlowMeter.Tipo_Connessione == FlowMeter.Comunicazione.Connesso_ModBus)
			{
				FormVerif = new FormVerificator(true);
			}
			else
			{
				FormVerif = new FormVerificator(false);
			}
			try
			{
				FormVerif.ShowDialog();
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
			finally
			{
				FormVerif.Dispose();
				System.GC.Collect();
				toolStripVerificator.Enabled = true;
			}
			this.Enabled = true;
			this.Activate();
			Modula_FORM();
		}

		/// <summary>
		/// Slave ID, baud rate and port are taken from the start controls before the dialog opens;
		/// a non-numeric ID or baud rate throws before the try block.
		/// </summary>
		private void aggiornamentoFWToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FlowMeter.Slave_ID = Convert.ToByte(tB_SlaveID.Text);
			FlowMeter.BaudRate_seriale = Convert.ToInt32(CB_START_BaudRate.Text);
			FlowMeter.COM_connesso = Convert.ToString(CB_START_com.Text);
			MODBUS.Slave_ID = FlowMeter.Slave_ID;
			openFileDialog1.Filter = "HEX files (*.hex)|*.hex|ENC Files (*.enc)|*.enc";
			openFileDialog1.FilterIndex = 2;
			openFileDialog1.FileName = "MC608";

			try
			{
				// An empty port name stops the update with a warning before any file is chosen.
				if (CB_START_com.Text != "")
				{
					if (openFileDialog1.ShowDialog() == DialogResult.OK)
					{
						string path_file_hex = Path.GetFullPath(openFileDialog1.FileName);
						this.Enabled = false;
						// The last argument is the inverse of the test-mode setting.
						BootLoader.Avvia(path_file_hex, FlowMeter.COM_connesso, Vocabolario.GetString("msg_RESET_bootloader"), !Impostazioni.collaudo);
						this.Enabled = true;
					}
				}
				else
				{
					MessageBox.Show(Vocabolario.GetString("msg_imposta_Com"), Vocabolario.GetString("msg_AGGIORNAMENTO_FW"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			catch (IOException)
			{
				MessageBox.Show(Vocabolario.GetString("msg_com_non_connessa"), Vocabolario.GetString("msg_AGGIORNAMENTO_FW"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			catch (Exception ex)
			{
				LogEventi.DEBUG_show(ex.ToString());
				LogEventi.LogEventFile(ex.ToString());
			}
			finally
			{
				// Runs on every exit, so the form is re-enabled even if the bootloader throws.
				this.Enabled = true;
				Modula_FORM();
			}
		}

		/// <summary>
		/// An earlier calibration login, or the calibration setting, skips the login dialog;
		/// otherwise the dialog decides, and the form opens only when login_taratura_ok is true.
		/// </summary>
		private void ToolStripMenu_Taratura_Click(object sender, EventArgs e)
		{
			this.Enabled = false;
			if (Login.login_taratura_ok == false)
			{
				if (Impostazioni.taratura == true)    //se già logato in taratura
				{
					Login.login_taratura_ok = true;
				}
				else
				{
					Login.ShowDialog();
				}
			}
			if (Login.login_taratura_ok == true)
			{
				this.Hide();
				// The last log index is refreshed before the calibration form opens.
				Recupera_LastLog();
				Form_Taratura formTaratura = new Form_Taratura(this);
				formTaratura.ShowDialog();
			}
			this.Show();
			this.Focus();
			this.Enabled = true;
			Modula_FORM();
		}

		/// <summary>
		/// Same login gate as calibration, but the test setting is what skips the dialog; the port
		/// and slave ID are copied from the start controls before the test form opens.
		/// </summary>
		private void toolStripMenuItem_Collaudo_Click(object sender, EventArgs e)
		{
			this.Enabled = false;
			if (Login.login_taratura_ok == false)
			{
				if (Impostazioni.collaudo == true)
				{
					Login.login_taratura_ok = true;
				}
				else
				{
					Login.ShowDialog();
				}
			}
			if (Login.login_taratura_ok == true)
			{
				FlowMeter.COM_connesso = CB_START_com.Text;
				FlowMeter.Slave_ID = Convert.ToByte(tB_SlaveID.Text);
				this.Hide();
				StepTest Step = new StepTest();
				Step.ShowDialog();
			}
			this.Show();
			this.Focus();
			this.Enabled = true;
			Modula_FORM();
		}

		private void infoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AboutBox1 info = new AboutBox1();
			info.Show();
		}

		/// <summary>
		/// Settings are saved before the application is told to exit.
		/// </summary>
		private void ToolStripMenu_Esci_Click(object sender, EventArgs e)
		{
			Impostazioni.Salva_impostazioni();
			Application.Exit();
			this.Close();
		}

		private void toolStripMenuItem1_Click(object sender, EventArgs e)
		{
			this.Enabled = false;
			Set_KA_psw.ShowDialog();
			if (Set_KA_psw.login_Set_KA == true) //if login ok
			{
				this.Hide();
				this.Focus();
			}
			this.Show();
			this.Focus();
			this.Enabled = true;
			Modula_FORM();
		}

		/// <summary>
		/// With the calibration setting on, the password dialog is skipped and login is taken as
		/// granted.
		/// </summary>
		private void toolStripMenuItem_Acoppiamento_sensore_Click(object sender, EventArgs e)
		{
			this.Enabled = false;
			if (Impostazioni.taratura != true)
			{
				Set_KA_psw.ShowDialog();
			}
			else
			{
				Set_KA_psw.login_Set_KA = true;
			}

			if (Set_KA_psw.login_Set_KA == true) //if login ok
			{
				this.Hide();

				AccoppiamentoSensore acc_sens = new AccoppiamentoSensore();
				acc_sens.ShowDialog();
			}
			// The backup flag drives SaveBackup, which makes ParametriWrite also send the backup
			// register blocks, and renames the open/save menu items.
			if (Set_KA_psw.login_saveBackup == true)
			{
				ToolStripMenu_Apri_conf.Text = Vocabolario.GetString("menu_Apri_backup");
				ToolStripMenu_Salva_con.Text = Vocabolario.GetString("menu_Salva_backup");
				SaveBackup = true;
			}
			else
			{
				SaveBackup = false;
			}
			this.Show();
			this.Enabled = true;
			this.Focus();
			aggiorna_label_ID();
			Modula_FORM();
		}

		private void webSiteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Mono 6.8 non passa un indirizzo a xdg-open (ShellExecute fallisce sempre): sotto Mono lo apre xdg-open
			if (Type.GetType("Mono.Runtime") != null)
				System.Diagnostics.Process.Start("xdg-open", "http://www.garvavan.com/");
			else
				System.Diagnostics.Process.Start("http://www.garvavan.com/");
		}

		/// <summary>
		/// Picking the language already in use does nothing. OK saves the new index and restarts
		/// the application; Cancel only closes the menus.
		/// </summary>
		private void CB_Setting_Lingua_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (CB_Setting_Lingua.Text == Lenguage_list[Impostazioni.Lingua_indice].ToString())
			{
				return;
			}
			dr = MessageBox.Show(Vocabolario.GetString("msg_Riavvio_Applicazione"), Vocabolario.GetString("msg_Cambio_lingua"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
			if (dr == DialogResult.OK)
			{
				Impostazioni.Lingua_indice = (byte)CB_Setting_Lingua.SelectedIndex;
				Impostazioni.Salva_impostazioni();
				Impostazioni.Reload_impostazioni();
				Application.Restart();
			}
			if (dr == DialogResult.Cancel)
			{
				this.ToolStripMenu_Lingua.HideDropDown();
				this.toolStripMenu_Impostazioni.HideDropDown();
			}
		}

		/// <summary>
		/// Sends the PC's local date and time as four registers, each packing two bytes, with the
		/// year stored as an offset from 2000.
		/// </summary>
		private void bt_SyncClock_Click(object sender, EventArgs e)
		{
			byte NoWeek = (byte)DateTime.Now.DayOfWeek;
			byte NoDay = (byte)(DateTime.Now.Day);
			byte NoMonth = (byte)(DateTime.Now.Month);
			byte NoYear = (byte)(DateTime.Now.Year - 2000);
			byte NoHour = (byte)(DateTime.Now.Hour);
			byte NoMinute = (byte)DateTime.Now.Minute;
			byte NoSecond = (byte)DateTime.Now.Second;
			TimeSpan diff = DateTime.Now.Subtract(DateTime.UtcNow);
			// UTC offset in quarter hours plus 100: UTC+1 gives 4 + 1/15 + 100 = 104, UTC+5:30
			// gives 20 + 31/15 + 100 = 122. The +1 absorbs a diff that falls just short, since Now
			// and UtcNow are read separately: 0:59 gives 0 + 60/15 + 100 = 104.
			byte HourDiffUTC = (byte)((diff.Hours * 4) + (diff.Minutes + 1) / 15 + 100);

			MODBUS.Registri_CMD3_16.TIME_Week_Day.MSB_Byte = NoWeek;
			MODBUS.Registri_CMD3_16.TIME_Week_Day.LSB_Byte = NoDay;
			MODBUS.Registri_CMD3_16.TIME_Month_Year.MSB_Byte = NoMonth;
			MODBUS.Registri_CMD3_16.TIME_Month_Year.LSB_Byte = NoYear;
			MODBUS.Registri_CMD3_16.TIME_Hour_GMT.MSB_Byte = NoHour;
			MODBUS.Registri_CMD3_16.TIME_Hour_GMT.LSB_Byte = HourDiffUTC;
			MODBUS.Registri_CMD3_16.TIME_Minute_Second.MSB_Byte = NoMinute;
			MODBUS.Registri_CMD3_16.TIME_Minute_Second.LSB_Byte = NoSecond;
			if (MODBUS.write_fc16(1206, 1209, 3))
			{
				System.Threading.Thread.Sleep(200);
				System.Windows.Forms.MessageBox.Show("Time Synchronization OK ", "Data Time Synchronization ", MessageBoxButtons.OK, MessageBoxIcon.None);
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("Error Time Synchronization. ", "Data Time Synchronization ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Only for RS-485 or IrCOM. After the full-scale dialog closes, the filters are read again
		/// and their controls refreshed.
		/// </summary>
		private void bt_FS_Click(object sender, EventArgs e)
		{
			if ((rb_485.Checked == true) || (rb_IrCOM.Checked == true))
			{
				CambioFS scala_fs = new CambioFS();
				scala_fs.ShowDialog();
				scala_fs.Dispose();
				readFiltri();
				Aggiorna_Controlli_filtri();
			}
		}

		/// <summary>
		/// Polls live values once per tick, but only while the reading tab can take focus and the
		/// link is Modbus. A zero calibration skips the poll.
		/// </summary>
		private void timer_LETTURA_Tick(object sender, EventArgs e)
		{
			try
			{
				if (CalibrazioneZero == true)
				{
					return;
				}
				if (tab_LETTURA.CanFocus == true)
				{
					// The timer is stopped during the poll so a slow read cannot overlap the next
					// tick; the outer finally restarts it on every path, including the returns.
					timer_LETTURA.Stop();
					if (FlowMeter.Tipo_Connessione == FlowMeter.Comunicazione.Connesso_ModBus)
					{
						int x = 0;
						try
						{
							led_TX.ColorOn = System.Drawing.Color.LimeGreen;
							led_TX.Active = true;
							led_TX.Refresh();
							// Two function-code 4 reads fill the register mirror; if either fails,
							// the RX LED turns red and the method returns, leaving the labels
							// unchanged.
							if (
									(MODBUS.Read(4, 24, 65, 1) == true)
									&& (MODBUS.Read(4, 0, 1, 1) == true)
									)
							{
								led_RX.ColorOn = System.Drawing.Color.LimeGreen;
								led_RX.Active = true;
								led_RX.Refresh();
								COM_StatusLabel.Text = MODBUS.COM_modbus.modbusStatus;
								COM_StatusLabel.BackColor = System.Drawing.Color.LimeGreen;
							}
							else
							{
								led_RX.ColorOn = System.Drawing.Color.Red;
								led_RX.Active = true;
								led_RX.Refresh();
								COM_StatusLabel.Text = MODBUS.COM_modbus.modbusStatus;
								COM_StatusLabel.BackColor = System.Drawing.Color.Red;
								return;
							}

							// The low bytes of these registers are used as unit and time-base
							// indexes, which then select the unit names shown on the labels.
							UInt16 VFlowUT = MODBUS.Registri_CMD4.VflowUT.LSB_Byte;
							UInt16 TFlowUT = MODBUS.Registri_CMD4.TflowUT.LSB_Byte;
							UInt16 VAccUT = MODBUS.Registri_CMD4.VaccUT.LSB_Byte;
							FlowMeter.Totalizzatori.UT_Indice = (byte)VAccUT;
							FlowMeter.Portata.UT_Indice = (byte)VFlowUT;
							FlowMeter.Portata.TB_Indice = (byte)TFlowUT;
							TOTP_unit_label.Text = FlowMeter.Totalizzatori.UT_name;
							TOTN_unit_label.Text = FlowMeter.Totalizzatori.UT_name;
							ParzN_unit_label.Text = FlowMeter.Totalizzatori.UT_name;
							ParzP_unit_label.Text = FlowMeter.Totalizzatori.UT_name;
							float percentuale;
							float tempMeasure = MODBUS.Registri_CMD4.MeasureScaled.Float_Modbus;
							if (FlowMeter.Release_FW.Versione >= 3)
							{
								FS_label.Text = MODBUS.Registri_CMD4.fullscale_scalato.Float_Modbus.ToString();
								percentuale = MODBUS.Registri_CMD4.Portata_perc.Float_Modbus;
							}
							else
							{
								// Older firmware has no percentage register, so it is computed
								// locally: 12.5 against a full scale of 50 gives 25%.
								percentuale = tempMeasure / FlowMeter.Portata.FullScale_Scalato * 100f;
								FS_label.Text = FlowMeter.Portata.FullScale_Scalato.ToString();
							}
							Portata_unit_label.Text = (FlowMeter.Portata.UT_Name + FlowMeter.Portata.TB_Name);
							Portata_text.Text = string.Format("{0:N4}", (tempMeasure)).ToString();
							float velocita = MODBUS.Registri_CMD4.Measure_m_s.Float_Modbus;
							lb_PortataVelocità.Text = string.Format("{0:N2}", velocita).ToString();

							TOTP_label.Text = string.Format("{0:N2}", MODBUS.Registri_CMD4.TPAccScaled.Float_Modbus).ToString();
							ParzP_label.Text = string.Format("{0:N2}", MODBUS.Registri_CMD4.PPAccScaled.Float_Modbus).ToString();
							TOTN_label.Text = string.Format("{0:N2}", MODBUS.Registri_CMD4.TNAccScaled.Float_Modbus).ToString();
							ParzN_label.Text = string.Format("{0:N2}", MODBUS.Registri_CMD4.PNAccScaled.Float_Modbus).ToString();
							// The label is formatted before the clamp below, so it shows the real
							// value while the bar is limited.
							lb_perc_bar.Text = string.Format("{0:N1}", (percentuale)).ToString() + "%";

							// Anything beyond ±100% shows a full bar with red text; values inside
							// that range use black text.
							if ((100 < percentuale) || (-100 > percentuale))
							{
								percentuale = 100;
								lb_perc_bar.ForeColor = System.Drawing.Color.Red;
							}
							else
							{
								lb_perc_bar.ForeColor = System.Drawing.Color.Black;
							}

							// Rounded to an integer, then made absolute, so reverse flow fills the
							// bar too: -37.6 gives -38, shown as 38.
							x = System.Convert.ToInt16(percentuale);
							x = System.Math.Abs(x);
							Portata_Bar.Value = x;
							//Temperatura PCB
							label_temp_pcb.Text = MODBUS.Registri_CMD4.TempPcbScaled.Float_Modbus.ToString("0.0");

							label_temp_ext.Text = MODBUS.Registri_CMD4.EXP_temp.Float_Modbus.ToString("0.0");
							label_Press_ext.Text = MODBUS.Registri_CMD4.ExpPression.Float_Modbus.ToString("0.0");
							// The log timestamp is built from separate registers, with 2000 added
							// to the year and seconds set to 0; out-of-range values throw and are
							// logged by the catch below.
							System.DateTime Timestap_data = new System.DateTime(MODBUS.Registri_CMD4.YearMem.Reg_value + 2000, MODBUS.Registri_CMD4.MonthMem.Reg_value, MODBUS.Registri_CMD4.DayMem.Reg_value, MODBUS.Registri_CMD4.HourMem.Reg_value, MODBUS.Registri_CMD4.MinuteMem.Reg_value, 0);
							label_date.Text = Timestap_data.ToString();
							label_time.Text = Timestap_data.ToString("HH:mm");
						}
						catch (System.Exception ex)
						{
							LogEventi.LogEventFile(ex.ToString());
						}
						finally
						{
							// The short pause keeps the LEDs lit long enough to be seen before
							// they are switched off.
							System.Threading.Thread.Sleep((int)40);
							led_TX.Active = false;
							led_RX.Active = false;
							led_RX.Refresh();
							led_TX.Refresh();
							label_TimeOut.BackColor = System.Drawing.Color.LightGray;
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				LogEventi.DEBUG_show(ex.ToString());
				LogEventi.LogEventFile(ex.ToString());
			}
			finally
			{
				timer_LETTURA.Start();
			}
		}///close funzione temporized

	}//close main	
}//close namespace
