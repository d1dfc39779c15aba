/*
 * Event handlers and helpers of the main form that follow tab changes and parameter controls for
 * the connected flow meter, reading and writing the shared static FlowMeter state. Entering a tab
 * enables or disables controls according to FlowMeter.Tipo_Connessione, and starts or stops
 * timer_LETTURA, which drives the periodic instant reading. aggiorna_label_Para copies values read
 * from the device into combo and text boxes, and BackColor_parametri then marks each text box
 * green or salmon depending on whether it still matches the device value. The flow chart is
 * rebuilt from the datalog each time its tab is entered, and the partial counter reset pauses the
 * timer around a confirmation dialog and a device command.
 */
using System;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;     //usare i metodi indexof ...
using System.Windows.Forms;
using MC608.Properties;
using NPlot;
using NPlot.Windows;        //x il grafico
using System.Globalization;         //per i numeri ###.## locatizzati
using System.Diagnostics;           //trace w32

namespace MC608
{
    /// <summary>
    /// Implements main Form window of the application.
    /// </summary>
    public partial class main : Form
    {
		/// <summary>
		/// Folder of the running executable, resolved once when the class is first used.
		/// </summary>
		public static string DirExe = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
		public static string LogoFile = "Logo.inf";

    	/// <summary>
    	/// Only ModBus or IrDA connections allow reading and writing filters; in that case
    	/// groupBox_filtri keeps whatever enabled state it already had.
    	/// </summary>
    	private void tab_FILTRI_Enter(object sender, EventArgs e)
    	{
    		if (FlowMeter.Tipo_Connessione == FlowMeter.Comunicazione.Connesso_ModBus ||
    		    FlowMeter.Tipo_Connessione == FlowMeter.Comunicazione.Connesso_IrDA) {
    		    
    			group_RWfiltri.Enabled = true;
    			bt_Filtri_Leggi.Enabled = true;
    		}
    		else
    		{
    			//se non connesso disabilito scrittura e lettura
    			groupBox_filtri.Enabled = false;
    			group_RWfiltri.Enabled = false;
    			bt_Filtri_Leggi.Enabled = false;
    		}    		
    	}
    	
    	void tab_FILTRI_Layout(object sender, LayoutEventArgs e)
    	{
    	} 	
    	
    	//ENTER TAB_GRAFICO
    	private void tab_Grafico_Enter(object sender, EventArgs e)
    	{
    		// Rebuilds the chart from scratch on every entry, plotting only the sample window
    		// typed in text_start_log and text_stop_log; any exception is logged and leaves the
    		// chart as far as it got.
    		try{
    			
    			// No datalog has been read yet, so the chart is left as it is.
    			if(FlowMeter.DATALOGGER.Portata == null){
    				return;
    			}
    			
    		// Convert.ToUInt32 throws on empty, non-numeric or negative text, which ends in the
    		// catch below.
    		uint start= Convert.ToUInt32(text_start_log.Text);
    		uint stop= Convert.ToUInt32(text_stop_log.Text);
    		// If stop is below start the unsigned subtraction wraps to a huge value and Array.Copy
    		// then throws into the catch.
    		uint range= stop - start;
			
            // Periodic reading is halted while the chart is shown.
            timer_LETTURA.Enabled=false;       
            // Clearing first keeps repeated entries from stacking grids and lines on the surface.
            GraficoLog.Clear();
            Grid grid = new Grid();
            grid.VerticalGridType = Grid.GridType.Fine;
            grid.HorizontalGridType = Grid.GridType.Fine;
            GraficoLog.Add(grid);
            
            
            // The buffer is as long as the whole datalog so array indexes equal sample numbers;
            // samples outside the window stay zero.
            float[] log= new float[FlowMeter.DATALOGGER.Portata.Length];
            Array.Clear(log,0,log.Length);//pulisco l'array
            
            // Example: start 10, stop 50 gives range 40, so samples 10 to 49 are copied to the
            // same positions and sample 50 itself is not.
            Array.Copy(FlowMeter.DATALOGGER.Portata,start,log,start,range);//copio i dati nell'array che voglio
            
     		LinePlot line = new LinePlot();      
     		// Only ordinate data is given, so the x value of each point is its array index.
     		line.OrdinateData = log;
            line.Pen = new Pen(System.Drawing.Color.Blue);
          
            GraficoLog.Add(line, NPlot.PlotSurface2D.XAxisPosition.Bottom, NPlot.PlotSurface2D.YAxisPosition.Left);
                        
            // The new axis copies the current YAxis1 settings and is assigned back below.
            LinearAxis yAxis1a = new LinearAxis(GraficoLog.YAxis1);
            yAxis1a.AxisColor = System.Drawing.Color.Blue;
            yAxis1a.LabelColor = System.Drawing.Color.Blue; 
            yAxis1a.TickTextColor = System.Drawing.Color.Blue;
         
            yAxis1a.LabelFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            yAxis1a.Label = Vocabolario.GetString("lb_Portata")+" "+FlowMeter.Portata.UT_Name+FlowMeter.Portata.TB_Name;
            yAxis1a.AutoScaleTicks = true;
            GraficoLog.YAxis1 = yAxis1a;
            
            // The cast assumes XAxis1 is a LinearAxis; WorldMin and WorldMax then zoom onto the
            // window so the zero-filled rest stays out of view.
            LinearAxis xAxis1   = (LinearAxis)GraficoLog.XAxis1;
            xAxis1.WorldMin = start;
            xAxis1.WorldMax = stop; 
            xAxis1.AutoScaleTicks = true;
            xAxis1.LabelFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xAxis1.Label = Vocabolario.GetString("lb_Campioni");
            GraficoLog.Title = Vocabolario.GetString("lb_Log_portata_MC608");
            this.GraficoLog.Refresh();
            }
            catch(Exception err)
            {
            	LogEventi.DEBUG_show(err.ToString());
            	LogEventi.LogEventFile(err.ToString());
            }
    	} 
    	
    	
    	void tab_MAIN_Enter(object sender, EventArgs e)
    	{
    		//disabilito il timer
    		timer_LETTURA.Enabled= false;
    	} 
    	
    	void comboBox_TempoPortata_SelectedIndexChanged(object sender, EventArgs e)
    	{
    		// The index is stored as a byte and written back; assigning the index the box already
    		// has does not raise SelectedIndexChanged again.
    		FlowMeter.Portata.TB_Indice = (byte)comboBox_TempoPortata.SelectedIndex;
    		comboBox_TempoPortata.SelectedIndex = FlowMeter.Portata.TB_Indice;
    	} 	
    	void comboBox_VolumePortata_SelectedIndexChanged(object sender, EventArgs e)
    	{
    		FlowMeter.Portata.UT_Indice = (byte)comboBox_VolumePortata.SelectedIndex;
    		comboBox_VolumePortata.SelectedIndex = FlowMeter.Portata.UT_Indice;
    	} 	
    	
    	void comboBox_VolumeTotaliz_SelectedIndexChanged(object sender, EventArgs e)
    	{
    		FlowMeter.Totalizzatori.UT_Indice = (byte)comboBox_VolumeTotaliz.SelectedIndex;
    		comboBox_VolumeTotaliz.SelectedIndex =  FlowMeter.Totalizzatori.UT_Indice;
    	}
    	void comboBox_Lingua_SelectedIndexChanged(object sender, EventArgs e)
    	{
    		FlowMeter.Lingua_Indice = (byte)comboBox_Lingua.SelectedIndex;
    		comboBox_Lingua.SelectedIndex =  FlowMeter.Lingua_Indice;
    	}
    	void BackColor_parametri()
    	{
    		//aggiorno il colore del campo
    		//AUTO POWER OFF
    		try {
    			// The comparison is on strings, so text such as "020" counts as different from a
    			// device value of 20 and turns salmon.
    			if(text_autoPow_Off.Text == FlowMeter.Auto_PowerOff_s.ToString())
    				text_autoPow_Off.BackColor = Color.LightGreen;
    			else
    				text_autoPow_Off.BackColor = Color.LightSalmon;
    		} catch (Exception) {
    			// On an exception the box is reset to the device value; the intermediate "20" is
    			// overwritten at once.
    			text_autoPow_Off.Text ="20";
    			text_autoPow_Off.Text = FlowMeter.Auto_PowerOff_s.ToString();
    		}
    		finally{
    			text_autoPow_Off.Refresh();
    		}

    		//IMPULSI VOLUME
    		if(text_Impulsi_Volume.Text == FlowMeter.Impulsi.Volume_UT_corrente.ToString())
    			text_Impulsi_Volume.BackColor = Color.LightGreen;
    		else
    			text_Impulsi_Volume.BackColor = Color.LightSalmon;
    		
    		//IMPULSI DURATA
    		if(text_Impulsi_Durata.Text == FlowMeter.Impulsi.Durata_ms.ToString())
    			text_Impulsi_Durata.BackColor = Color.LightGreen;
    		else
    			text_Impulsi_Durata.BackColor = Color.LightSalmon;
    		
    		//FREQUENZA A FS
    		if(text_Freq_FS.Text == FlowMeter.Inst.Frequenza_FS.ToString())
    			text_Freq_FS.BackColor = Color.LightGreen;
    		else
    			text_Freq_FS.BackColor = Color.LightSalmon;
    	}
    	
    	
        // AGGIORNO LA FORM CON I VALORI APPENA LETTI ....
        private void aggiorna_label_Para()
        {
        	// aggiorno UT PORTATA
			if(comboBox_VolumePortata.Items.Count <= FlowMeter.Portata.UT_Indice){
			
				// When the device index lies beyond the list, placeholder items are appended up to
				// and including that index so the SelectedIndex assignment cannot throw, and
				// salmon flags the unknown value; example: 4 items and UT_Indice 6 add items 4, 5
				// and 6.
				for (int j = comboBox_VolumePortata.Items.Count; j <= FlowMeter.Portata.UT_Indice; j++) {
				    comboBox_VolumePortata.Items.Add(Vocabolario.GetString("_selezione") +" "+j.ToString());//creo le label
				}
				comboBox_VolumePortata.BackColor = Color.LightSalmon;
			}
			comboBox_VolumePortata.SelectedIndex    = FlowMeter.Portata.UT_Indice ;

			
        	// aggiorno TB PORTATA
			if(comboBox_TempoPortata.Items.Count <= FlowMeter.Portata.TB_Indice){
			
				for (int j = comboBox_TempoPortata.Items.Count; j <= FlowMeter.Portata.TB_Indice; j++) {
				    comboBox_TempoPortata.Items.Add(Vocabolario.GetString("_selezione") +" "+j.ToString());//creo le label
				}
				comboBox_TempoPortata.BackColor = Color.LightSalmon;
			}
			comboBox_TempoPortata.SelectedIndex     = FlowMeter.Portata.TB_Indice ;

        	// aggiorno TOTALIZZATORI
			if(comboBox_VolumeTotaliz.Items.Count <= FlowMeter.Totalizzatori.UT_Indice){
			
				for (int j = comboBox_VolumeTotaliz.Items.Count; j <= FlowMeter.Totalizzatori.UT_Indice; j++) {
				    comboBox_VolumeTotaliz.Items.Add(Vocabolario.GetString("_selezione") +" "+j.ToString());//creo le label
				}
				comboBox_VolumeTotaliz.BackColor = Color.LightSalmon;
			}
			comboBox_VolumeTotaliz.SelectedIndex    = FlowMeter.Totalizzatori.UT_Indice ;

			
			
    		// aggiorno Modo uscita AUX3 
			if(comboBox_ModoAux3.Items.Count <= FlowMeter.OUT_Prg_indice){
				// Same padding as above, but AUX3 and DIN boxes keep their colour.
				for (int j = comboBox_ModoAux3.Items.Count; j <= FlowMeter.OUT_Prg_indice; j++) {
				    comboBox_ModoAux3.Items.Add(Vocabolario.GetString("_selezione") +" "+j.ToString());//creo le label
				}
			}
			comboBox_ModoAux3.SelectedIndex  = FlowMeter.OUT_Prg_indice;

			
			// aggiorno auxset DIN
			if(cb_DINsetup.Items.Count <= FlowMeter.DINsetup_indice){
				for (int j = cb_DINsetup.Items.Count; j <= FlowMeter.DINsetup_indice; j++) {
				    cb_DINsetup.Items.Add(Vocabolario.GetString("_selezione") +" "+j.ToString());//creo le label
				}
			}
			cb_DINsetup.SelectedIndex  = FlowMeter.DINsetup_indice;

			
    		// aggiorno Modo uscita IMPULSI 
			if(cB_Impulsi_UT.Items.Count <= FlowMeter.Impulsi.UT_Indice){
				for (int j = cB_Impulsi_UT.Items.Count; j <= FlowMeter.Impulsi.UT_Indice; j++) {
				    cB_Impulsi_UT.Items.Add(Vocabolario.GetString("_selezione") +" "+j.ToString());//creo le label
				}
				cB_Impulsi_UT.BackColor = Color.LightSalmon;
			}
			cB_Impulsi_UT.SelectedIndex  = FlowMeter.Impulsi.UT_Indice;

			// AUTO POWER OFF
			text_autoPow_Off.Text = FlowMeter.Auto_PowerOff_s.ToString();
			
			// IMPULSI 
			text_Impulsi_Volume.Text = FlowMeter.Impulsi.Volume_UT_corrente.ToString();
			text_Impulsi_Durata.Text = FlowMeter.Impulsi.Durata_ms.ToString();
			// These three text boxes are the ones BackColor_parametri later compares against the
			// device values.
			text_Freq_FS.Text = FlowMeter.Inst.Frequenza_FS.ToString();

			// LINGUA
			comboBox_Lingua.SelectedIndex       = FlowMeter.Lingua_Indice;

			// LCD SETUP 
			text_timeout_lcd.Text   = FlowMeter.LCD.BCK_Timeout.ToString();
            // Trackbars are set only when Tipo_Connessione is not the enum's zero value.
            if(FlowMeter.Tipo_Connessione != 0)
            {
            	try
            	{
	                // TrackBar.Value throws when the device value is outside the bar's Minimum to
	                // Maximum range; the catch logs it and returns, so the flow alarm fields below
	                // are not updated.
	                trackBar_contrasto.Value = FlowMeter.LCD.Contrasto;
	        		trackBar_light.Value = FlowMeter.LCD.Light;
	                // Timeouts above 30 are shown as ON instead of a number.
	                if (FlowMeter.LCD.BCK_Timeout > 30){
	                	text_timeout_lcd.Text   = "ON";
	                }            		
            	}
            	catch(Exception error)
            	{
					LogEventi.LogEventFile ("trackBar_contrasto/light" + error.ToString());
					return;
            	}
            }		
		
			//allarmi portata:
			if( FlowMeter.Inst.AllPort_Max >= 200){
				text_AllPort_Max.Text ="OFF";
			}
			else{
				text_AllPort_Max.Text = FlowMeter.Inst.AllPort_Max.ToString();
			}
			if( FlowMeter.Inst.AllPort_Min >= 200){
				text_AllPort_min.Text ="OFF";
			}
			else{
				text_AllPort_min.Text = FlowMeter.Inst.AllPort_Min.ToString();
			}
        
        }
    	
    	
    	
    	
   
//LETTURA TAB LETTURA ENTER     
//inizia la lettura dei dati---
    	private void LETTURA_tab_Enter(object sender, EventArgs e)
    	{
    		// Only a ModBus connection starts the 800 ms reading timer; IrDA shows a notice and
    		// other states clear the display.
    		try {
    			
				if (FlowMeter.Tipo_Connessione == FlowMeter.Comunicazione.Connesso_ModBus){
				
				// per le release in Float non devo rileggere il full scala modbus
				timer_LETTURA.Interval = 800;
				{
					// Firmware below version 3 rereads the full-scale holding registers with
					// function 3, and FS_label changes only if that read succeeds.
					if (FlowMeter.Release_FW.Versione < 3) {
	               		if (MODBUS.Read(3,
	                               	MODBUS.Registri_CMD3_16.FullScale_m3.address, 
	                               	MODBUS.Registri_CMD3_16.FullScale_m3.address_end,
	                               	3))//read_holding_3
	               		{
	               			FS_label.Text = FlowMeter.Portata.FullScale_Scalato.ToString()+" "+FlowMeter.Portata.UT_Name+FlowMeter.Portata.TB_Name ;
	               		}
					}
            	}
            	
            	Portata_Bar.Minimum = 0;        // diventa zero quando Portata=0
            	Portata_Bar.Maximum = 100;  // è la percentuale sul fs
            	timer_LETTURA.Enabled=true;
            	
            	Modula_FORM();
             }     
    		else if (FlowMeter.Tipo_Connessione == FlowMeter.Comunicazione.Connesso_IrDA){
            	// Instant reading is not available over IrDA, so the user is told and the timer
            	// stays off.
            	MessageBox.Show(Vocabolario.GetString("err_No_abilitato_Irda"), Vocabolario.GetString("msg_LetturaIstant"), 
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
				Portata_text.Text = " --- ";

				timer_LETTURA.Enabled=false;
				
            } 
	      else
            {
            	// With no connection the readings are replaced by placeholders.
            	timer_LETTURA.Enabled=false;
            	Portata_text.Text   = "0";
            	TOTP_unit_label.Text    = "--";
            	TOTN_unit_label.Text    = "--";
            	ParzN_unit_label.Text   = "--";
            	ParzP_unit_label.Text   = "--";
            	Portata_unit_label.Text = "--/--";
            }
            this.Refresh();

        }
       catch (Exception error)
        {
            LogEventi.DEBUG_show(error.ToString());
            LogEventi.LogEventFile(error.ToString());
        }
        
    }
    	
    	
    	void tab_LETTURA_Leave(object sender, EventArgs e)
    	{
    		timer_LETTURA.Enabled = false;
    	}
    	
    	/// <summary>
    	/// Both reset buttons share bt_azzera_parziali and differ only in the command code passed.
    	/// </summary>
    	void BT_Azzera_PP_Click(object sender, EventArgs e)
    	{
    		bt_azzera_parziali(15);
    	}
    	
    	void BT_Azzera_PN_Click(object sender, EventArgs e)
    	{
    		bt_azzera_parziali(25);
    	}
    	
    	/// <summary>
    	/// Stops reading during the confirmation and the command; the finally block enables and
    	/// starts the timer again on every path, including Cancel, a failed command or an
    	/// exception, even if it was off before.
    	/// </summary>
    	private void bt_azzera_parziali(short CMD_azzera){
    		try {
	    		timer_LETTURA.Stop();
				
				dr = MessageBox.Show(Vocabolario.GetString("msg_Conferma_Del_Contat"),
					Vocabolario.GetString("msg_Azzeramento_Cont"),
					MessageBoxButtons.OKCancel, 
					MessageBoxIcon.Exclamation); 
					
        		if (dr == DialogResult.OK) {
	                // A false result from CMD_Funzioni is only written to the event log; the user
	                // sees no message.
	                if (!CMD_Funzioni(CMD_azzera, 86)) {
	                    LogEventi.LogEventFile ("errore comunicaz bt_azzera_parziali");
                    }
                }
        	}
            catch (Exception error)
            {
				LogEventi.DEBUG_show(error.ToString());
	            LogEventi.LogEventFile (error.ToString());
            }
    		finally{
				timer_LETTURA.Enabled = true;
				timer_LETTURA.Start();
    		}
    	}
    }
}
