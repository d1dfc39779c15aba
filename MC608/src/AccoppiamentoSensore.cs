/*
 * A dialog that reads and writes the sensor coupling data of an MC608 device through the static
 * MODBUS helper: the KA factor, model text, sensor serial, diameter and full scale. A read button
 * calls MODBUS.Read for one register range. On success the code takes the decoded value from a
 * shared static FlowMeter field and copies it into its text box. A write button parses the box
 * into the same FlowMeter field, sends it with write_fc16, waits with wait_EELoad, reads it back
 * and colours the box green or salmon. The TextChanged handlers compare the box against the cached
 * FlowMeter value in the same way. Each handler sets the global MODBUS.Read_Timeout for its own
 * call, and the value saved at load is put back when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;


namespace MC608
{
    public class AccoppiamentoSensore : Form
    {
        /// <summary>
        /// Passed as the area selector to every Read and write_fc16 call and to most CMD_MC608
        /// calls; the datalog reset passes 1 instead.
        /// </summary>
        public const byte CMD3 = 3;
        private IContainer components;
        private TextBox textBox_KA;
        private TextBox textBox_Matricola_Sensore;
        private TextBox textBox_Diametro_sensore;
        private TextBox textBox_Fullscale_Gal_min;
        private TextBox textBox_Model;
        private Label label2;
        private Panel panel1;
        private Button button_WR_fullscale;
        private Button button_RD_Fullscale;
        private Button button_WR_diametro;
        private Button button_RD_diametro;
        private Button button_WR_matricola;
        private Button button_RD_matricola;
        private Button button_WR_model;
        private Button button_RD_model;
        private Button button_WR_KA;
        private Button button_RD_KA;
        private Label label1;
        private Label label4;
        private Label label3;
        private Button button_copy_ute_fabbr;
        private Label label7;
        private Label label6;
        private Label label5;
        private Button button_resetta_totalizzatori;
        private TH.WinComponents.Led led_wr_datafactory;
        private TH.WinComponents.Led led_res_counter;
        private TH.WinComponents.Led led_reset_datalog;
        private Button button_reset_datalog;




        /// <summary>
        /// Holds the global MODBUS.Read_Timeout as it was before this form changed it, so
        /// FormClosed can restore it. The initializer captures it at construction and Load captures
        /// it again.
        /// </summary>
        int time_out = MODBUS.Read_Timeout;

        public AccoppiamentoSensore()
        {
            InitializeComponent();
        }

        private void AccoppiamentoSensore_Load(object sender, EventArgs e)
        {
            // This must be saved before any handler below overwrites the global timeout.
            time_out = MODBUS.Read_Timeout;
            MODBUS.Read_Timeout = 2000; // timeout di lettura due secondi, perchè il load viene fatto scorrendo i formmi che chiamano questa form => no disptcher scrittura valori
            
            // PerformClick runs each read handler at once, in this order. button_RD_KA_Click sets
            // the timeout to 1000 before it reads, so these reads run at 1000 ms rather than 2000.
            // The diameter and full-scale reads set no timeout and inherit the 1000 left by the
            // serial read.
            button_RD_KA.PerformClick();
            button_RD_model.PerformClick();
            button_RD_matricola.PerformClick();
            button_RD_diametro.PerformClick();
            // This runs after the diameter read on purpose: the diameter TextChanged fills the
            // full-scale box with a value computed from the diameter, and this read replaces it
            // with the device value.
            button_RD_Fullscale.PerformClick();

            // These are the starting LED states. The write-data LED is turned off by any
            // successful single-field write and turned back on by the factory/user copy command.
            led_wr_datafactory.Active = true;
            led_res_counter.Active = false;
            led_reset_datalog.Active = false;
        }

        private void AccoppiamentoSensore_FormClosed(object sender, FormClosedEventArgs e)
        {          
            // This restores the timeout saved in Load, so other forms get back the value they used
            // before this dialog opened.
            MODBUS.Read_Timeout = time_out;
        }

        // per tutte le scritture,
        private void abilita_scrittura()
        {
            // CMD3 zona 1666 metto in richiesta di scrittura           
            MODBUS.CMD_MC608(1666, 133, 214, CMD3);
        }

        // *******************
        //      KA read
        // *******************
        private void button_RD_KA_Click(object sender, EventArgs e)
        {
            // The timeout is global and is set on each call, because other handlers leave it at
            // anything from 1000 to 60000 ms.
            MODBUS.Read_Timeout = 1000;

            // Read returns false on communication failure. On success, FlowMeter.Taratura.KA1_main
            // holds the value decoded from the KA register range.
            if (MODBUS.Read(CMD3, MODBUS.Registri_CMD3_16.KA_main.address, MODBUS.Registri_CMD3_16.KA_main.address_end, CMD3))
            {             
                textBox_KA.Text = FlowMeter.Taratura.KA1_main.ToString();
            }
            else
            {
                // Setting "error" fires textBox_KA_TextChanged, where Convert.ToSingle throws and
                // the box turns salmon.
                textBox_KA.Text = "error";
            }
        }

        // *******************
        //      KA write
        // *******************
        private void button_WR_KA_Click(object sender, EventArgs e)
        {
            try
            {
                MODBUS.Read_Timeout = 1000;
                // The button stays disabled while the blocking MODBUS calls run, so a second click
                // cannot start another write. The finally block re-enables it, even after the
                // early return on bad input.
                button_WR_KA.Enabled = false;
                // The enable command goes out before the text is parsed, so it is sent even when
                // the entry is then rejected.
                this.abilita_scrittura(); // abilito la scrittura per tutti i casi

                try
                {
                    // Convert.ToSingle uses the current culture. Empty or non-numeric text throws,
                    // which shows the message and returns before anything is written.
                    FlowMeter.Taratura.KA1_main = Convert.ToSingle(textBox_KA.Text);
                    // Assigning Text fires textBox_KA_TextChanged, which at this point compares
                    // the text with the value just stored.
                    textBox_KA.Text = FlowMeter.Taratura.KA1_main.ToString(); // arrotondo il valore in base alla risoluzione di scrittura
                }
                catch (Exception)
                {
                    MessageBox.Show("KA value error", "WRITE KA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

              
                // write_fc16 sends the registers from address to address_end, built from the
                // current FlowMeter values, so the field must be assigned before this call.
                if (MODBUS.write_fc16(MODBUS.Registri_CMD3_16.KA_main.address, MODBUS.Registri_CMD3_16.KA_main.address_end, CMD3))
                {
                    // The code waits for the device to finish storing before the read-back; a read
                    // issued earlier would not reflect the write.
                    MODBUS.wait_EELoad();
                    
                    // verifica valori scritti nel MC608                    
                    if (MODBUS.Read(CMD3, MODBUS.Registri_CMD3_16.KA_main.address, MODBUS.Registri_CMD3_16.KA_main.address_end, CMD3)) // dopo 0,5 s 
                    {
                        // This is an exact float comparison between the read-back value and the
                        // text parsed again. A device value stored at a different resolution shows
                        // salmon.
                        if (FlowMeter.Taratura.KA1_main == Convert.ToSingle(textBox_KA.Text))
                            textBox_KA.BackColor = Color.LightGreen;
                        else
                            textBox_KA.BackColor = Color.LightSalmon; 
                    }
                    // The LED goes off after any successful write, whether or not the read-back
                    // matched.
                    led_wr_datafactory.Active = false;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                button_WR_KA.Enabled = true;
            }
        }


        // *******************************
        //    KA TEXT CHANGED
        // ********************************
        // g1 = t1*KA // per verificare che sull'LCD il valore del flusso sia corretto
        private void textBox_KA_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The box is green only when its text parses to exactly the cached KA. Unparsable
                // text lands in the catch and turns salmon.
                if (FlowMeter.Taratura.KA1_main == Convert.ToSingle(textBox_KA.Text))
                    textBox_KA.BackColor = Color.LightGreen;
                else
                    textBox_KA.BackColor = Color.LightSalmon;  
            }
            catch (Exception)
            {
                textBox_KA.BackColor = Color.LightSalmon;
            }
        }


        // scrivo sulla funzione CMD3 tutti i parametri di funzionamento condivisi con utente, questo viene ristretto alla scrittura dello user, mentre il factory può scrivere tutto
        private void button_copy_ute_fabbr_Click(object sender, EventArgs e)
        {
            // The copy command gets 20 s, far longer than the 1000 ms used for single-field
            // writes.
            MODBUS.Read_Timeout = 20000;

            // CMD_MC608 returns false on communication failure. In that case the LED goes red and
            // a retry message is shown.
            if ( MODBUS.CMD_MC608(1665, (105), (byte)(214), CMD3))
            {
                led_wr_datafactory.Active = true;
            }                                                
            else
            {
                led_wr_datafactory.Active = false;
                MessageBox.Show("Comunication error, repeat please.", button_copy_ute_fabbr.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            
               
        }


        private void button_resetta_totalizzatori_Click(object sender, EventArgs e)
        {
            // The 5 s timeout applies to each of the three commands below.
            MODBUS.Read_Timeout = 5000;

            // Reset Batch TEMPO y TEMPO TOT + ACTIVATIONS COUNTER
            if (!MODBUS.CMD_MC608(1665, 35, 85, CMD3) || !MODBUS.CMD_MC608(1665, 15, 86, CMD3) || !MODBUS.CMD_MC608(1665, 25, 86, CMD3))
            {
                led_res_counter.Active = false;
                MessageBox.Show("Comunication error, repeat please.", button_resetta_totalizzatori.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {                
                led_res_counter.Active = true;
            }
        }
        
        private void button_reset_datalog_Click(object sender, EventArgs e)
        {
            // The datalog reset gets 60 s, the longest timeout on this form.
            MODBUS.Read_Timeout = 60000;

            // On failure only the LED reports it; no message box is shown.
            if (!MODBUS.CMD_MC608(1665, 89, 127, 1))
            {
                led_reset_datalog.Active = false;              
                return;
            }
            
            led_reset_datalog.Active = true;

        }
        
       
        //**********************************
        //          model write      
        //**********************************
        private void button_WR_model_Click(object sender, EventArgs e)
        {
            try
            {
                MODBUS.Read_Timeout = 1000;
                button_WR_model.Enabled = false;
                this.abilita_scrittura(); // abilito la scrittura per tutti i casi
                // No parsing is needed. The Modello setter takes the raw text, and reading it back
                // on the next line shows the form in which it was stored.
                FlowMeter.Sensore.Modello = textBox_Model.Text;
                textBox_Model.Text = FlowMeter.Sensore.Modello;       

                // This uses the Sensore register range, the same range the model read button uses.
                if (MODBUS.write_fc16(MODBUS.Registri_CMD3_16.Sensore.address, MODBUS.Registri_CMD3_16.Sensore.address_end, CMD3))
                {
                    MODBUS.wait_EELoad();

                    // verifica valori scritti nel MC608
                    if (MODBUS.Read(CMD3, MODBUS.Registri_CMD3_16.Sensore.address, MODBUS.Registri_CMD3_16.Sensore.address_end, CMD3)) // dopo 0,5 s 
                    {
                        // The box turns green only if the read-back model string equals the box
                        // text exactly, including any padding the setter added.
                        if ( FlowMeter.Sensore.Modello == textBox_Model.Text)
                            textBox_Model.BackColor = Color.LightGreen;
                        else
                            textBox_Model.BackColor = Color.LightSalmon;
                    }
                    led_wr_datafactory.Active = false;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                button_WR_model.Enabled = true;
            }
        }

        //**********************************
        //          model read      
        //**********************************
        private void button_RD_model_Click(object sender, EventArgs e)
        {
            MODBUS.Read_Timeout = 1000;
                        
            // per scr CMD3
            if (MODBUS.Read(CMD3, MODBUS.Registri_CMD3_16.Sensore.address, MODBUS.Registri_CMD3_16.Sensore.address_end, CMD3))
            {
                // Assigning Text fires textBox_Model_TextChanged, which pads the text and compares
                // it with the value just read.
                textBox_Model.Text = FlowMeter.Sensore.Modello;
            }
            else
            {
                // On failure only the colour changes; the box keeps its previous text.
                textBox_Model.BackColor = Color.LightSalmon;
            }
        }

        // ********************************
        //    Model TEXT CHANGED
        // ********************************
        private void textBox_Model_TextChanged(object sender, EventArgs e)
        {
            MODBUS.Read_Timeout = 1000;

            string buffer = textBox_Model.Text;

            // The text is normalised to exactly 12 characters before comparing. For example, "AB"
            // becomes "AB" plus 10 spaces, and a 15-character string keeps its first 12. MaxLength
            // limits only typing, not text set in code.
            if (buffer.Length > 12)
                buffer = buffer.Remove(12); // taglio la stringa ai primi 12 caratteri
            else
                buffer = buffer.PadRight(12); // se la stringa è breve e mancano caratteri la riempio di spazio vuoto


            // This is an ordinal string comparison, so letter case and trailing spaces both count.
            if (buffer == FlowMeter.Sensore.Modello)
                textBox_Model.BackColor = Color.LightGreen;
            else
                textBox_Model.BackColor = Color.LightSalmon;
        }

        //**********************************
        //      matricola sensore READ     
        //**********************************
        private void button_RD_matricola_Click(object sender, EventArgs e)
        {
            MODBUS.Read_Timeout = 1000;
            // per scr CMD3
            if (MODBUS.Read(CMD3, MODBUS.Registri_CMD3_16.Sensore_matricola.address, MODBUS.Registri_CMD3_16.Sensore_matricola.address_end, CMD3))
            {
                // Assigning Text fires textBox_Matricola_Sensore_TextChanged, which pads the text
                // and compares it with this value.
                textBox_Matricola_Sensore.Text = FlowMeter.Sensore.Matricola;
            }
            else
                this.textBox_Matricola_Sensore.BackColor = Color.LightSalmon;
        }

        //*******************************************
        //      Matricola sensore Write     
        //*******************************************
        private void button_WR_matricola_Click(object sender, EventArgs e)
        {
            try
            {
                MODBUS.Read_Timeout = 1000;
                button_WR_matricola.Enabled = false;
                this.abilita_scrittura(); // abilito la scrittura per tutti i casi

                // The serial is written as entered. The read-back on the next line shows the form
                // the setter stored.
                FlowMeter.Sensore.Matricola = textBox_Matricola_Sensore.Text; 
                textBox_Matricola_Sensore.Text = FlowMeter.Sensore.Matricola; // arrotondo il valore in base alla risoluzione di scrittura

                // This uses the Sensore_matricola register range, a different range from the
                // model.
                if ( MODBUS.write_fc16(MODBUS.Registri_CMD3_16.Sensore_matricola.address, MODBUS.Registri_CMD3_16.Sensore_matricola.address_end, CMD3)) // in base al tipo di scrittura ho registri diversi ed incremento diverso
                {
                    MODBUS.wait_EELoad();

                    // verifica valori scritti nel MC608
                    if (MODBUS.Read(CMD3, MODBUS.Registri_CMD3_16.Sensore_matricola.address, MODBUS.Registri_CMD3_16.Sensore_matricola.address_end, CMD3)) // dopo 0,5 s 
                    {
                        // This comparison uses the box text without padding, whereas the
                        // TextChanged handler pads to 8 characters first.
                        if ( textBox_Matricola_Sensore.Text == FlowMeter.Sensore.Matricola)
                            textBox_Matricola_Sensore.BackColor = Color.LightGreen;
                        else
                            textBox_Matricola_Sensore.BackColor = Color.LightSalmon;
                    }
                    led_wr_datafactory.Active = false;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                button_WR_matricola.Enabled = true;
            }
        }

        //***********************************************
        //          Matricola sensore TEXT CHANGED
        //***********************************************
        private void textBox_Matricola_Sensore_TextChanged(object sender, EventArgs e)
        {
            // PadRight only lengthens: "123" becomes "123" plus 5 spaces, while a 9-character
            // entry (MaxLength is 9) is compared unchanged.
            if ( textBox_Matricola_Sensore.Text.PadRight(8) == FlowMeter.Sensore.Matricola ) // riempio la stringa a 8 caratteri
                textBox_Matricola_Sensore.BackColor = Color.LightGreen;
            else
                textBox_Matricola_Sensore.BackColor = Color.LightSalmon;
        }

        //**********************************
        //      DIAMETRO sensore READ     
        //**********************************
        private void button_RD_diametro_Click(object sender, EventArgs e)
        {
            // per scr CMD3
            if (MODBUS.Read(CMD3, MODBUS.Registri_CMD3_16.Diametro_sensore.address, MODBUS.Registri_CMD3_16.Diametro_sensore.address_end, CMD3))
            {
                // Assigning Text fires the diameter TextChanged, which also rewrites the
                // full-scale box from this diameter.
                textBox_Diametro_sensore.Text = FlowMeter.Sensore.Diametro.ToString();
            }
            else
                this.textBox_Diametro_sensore.BackColor = Color.LightSalmon;
        }

        //*******************************************
        //      DIAMETRO sensore Write     
        //*******************************************
        private void button_WR_diametro_Click(object sender, EventArgs e)
        {        
            // Unlike the other writes, this path sends no abilita_scrittura command and sets no
            // timeout before the write, so it runs with the current Read_Timeout.
            button_WR_diametro.Enabled = false;

            try
            {
                try // check se è un numero quello che viene scritto
                {
                    // Convert.ToUInt16 throws on negative, fractional or over-65535 text. The
                    // catch shows the message and returns, and the finally block re-enables the
                    // button.
                    FlowMeter.Sensore.Diametro = Convert.ToUInt16(textBox_Diametro_sensore.Text);
                    // This assignment recomputes the full-scale box through the diameter
                    // TextChanged before anything is sent.
                    textBox_Diametro_sensore.Text = FlowMeter.Sensore.Diametro.ToString(); // arrotondo il valore in base alla risoluzione di scrittura
                }
                catch (Exception) 
                {
                    MessageBox.Show("Diameter value error", "WRITE DIAMETER", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (MODBUS.write_fc16(MODBUS.Registri_CMD3_16.Diametro_sensore.address, MODBUS.Registri_CMD3_16.Diametro_sensore.address_end, CMD3)) // in base al tipo di scrittura ho registri diversi ed incremento diverso
                {
                    MODBUS.wait_EELoad();

                    // verifica valori scritti nel MC608
                    if (MODBUS.Read(CMD3, MODBUS.Registri_CMD3_16.Diametro_sensore.address, MODBUS.Registri_CMD3_16.Diametro_sensore.address_end, CMD3)) // dopo 0,5 s 
                    {
                        if ( FlowMeter.Sensore.Diametro == Convert.ToUInt16 ( textBox_Diametro_sensore.Text ) )
                            textBox_Diametro_sensore.BackColor = Color.LightGreen;
                        else
                            textBox_Diametro_sensore.BackColor = Color.LightSalmon;                        
                    }
                    // The LED goes off once the write succeeded, even if the read-back did not
                    // match.
                    led_wr_datafactory.Active = false;


                    // reset FF (24V fluid fidelity) no timeout ... lungo                    
                    MODBUS.Read_Timeout = 5000;
                    // After a successful diameter write, a further command is sent with a 5 s
                    // timeout. If it fails, the code shows a message and logs it.
                    if (!MC608.MODBUS.CMD_MC608(1665, (byte)(70), 214, CMD3))
                    {
                        String str = "Set Data Sensor error, repeat please";
                        MessageBox.Show(str);
                        LogEventi.LogEventFile(str);
                    }
                }

            }
            catch (Exception err)
            {
                // Here exceptions are logged through LogEventi rather than silently dropped as in
                // the other write handlers.
                LogEventi.LogEventFile(err.ToString());
            }
            finally
            {
                button_WR_diametro.Enabled = true;
            }
        }
        
        //***********************************************
        //          DIAMETRO sensore TEXT CHANGED
        //***********************************************
        private void textBox_Diametro_sensore_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The diameter in mm divided by 2000 gives the radius in metres, so this is the
                // cross-section area in m². For 100 mm: 0.05² × 3.14 = 0.00785.
                double buffer = (Math.Pow((Convert.ToDouble(textBox_Diametro_sensore.Text) / 2000), 2) * 3.14 );
                // The area is multiplied by a fixed factor of 10, then by 3600 to give m³/h, by
                // 264.172 US gallons per m³, and divided by 60 to give gal/min. For 100 mm:
                // 0.00785 × 10 × 3600 = 282.6 m³/h, which gives about 1244.25 gal/min. This
                // assignment fires the full-scale TextChanged.
                textBox_Fullscale_Gal_min.Text = ( buffer *10*3600*264.172/60).ToString();
                
                // The box is green only if the text parses to exactly the cached diameter.
                // Non-numeric or out-of-range text throws and turns it salmon.
                if ( FlowMeter.Sensore.Diametro == Convert.ToUInt16(textBox_Diametro_sensore.Text) ) 
                    textBox_Diametro_sensore.BackColor = Color.LightGreen;
                else
                    textBox_Diametro_sensore.BackColor = Color.LightSalmon;
            }
            catch (Exception)
            {
                textBox_Diametro_sensore.BackColor = Color.LightSalmon;
            }
        }

        //***********************************************
        //      FULL SCALE (Gal/m) sensore READ     
        //***********************************************
        private void button_RD_Fullscale_Click(object sender, EventArgs e)
        {           
            // per scr CMD3
            if (MODBUS.Read(CMD3, MODBUS.Registri_CMD3_16.FullScale_m3.address, MODBUS.Registri_CMD3_16.FullScale_m3.address_end, CMD3))
            {               
                // The device holds m³/h, converted here to gal/min: 60 m³/h × 264.172 / 60 =
                // 264.172 gal/min.
                textBox_Fullscale_Gal_min.Text = ( FlowMeter.Portata.Full_Scale_M3h * 264.172/ 60).ToString();
            }
            else
            {
                // "error" never matches the formatted cached value, so the full-scale TextChanged
                // turns the box salmon.
                textBox_Fullscale_Gal_min.Text = "error";
            }
        }

        //***********************************************
        //      FULL SCALE (Gal/m) sensore WRITE     
        //***********************************************
        private void button_WR_fullscale_Click(object sender, EventArgs e)
        {           
            try
            {                
                MODBUS.Read_Timeout = 1000;
                button_WR_fullscale.Enabled = false;
                this.abilita_scrittura(); // abilito la scrittura per tutti i casi

                try
                {
                    // This is the inverse of the read conversion: gal/min / 264.172 × 60 gives
                    // m³/h, so 264.172 becomes 60. The division is done in double and cast to
                    // float before the multiplication by 60.
                    FlowMeter.Portata.Full_Scale_M3h = (float) (Convert.ToSingle(textBox_Fullscale_Gal_min.Text)/ 264.172 ) * 60;
                    // The text is re-displayed through the read conversion, so it matches what
                    // textBox_Fullscale_Gal_min_TextChanged compares against.
                    textBox_Fullscale_Gal_min.Text = (FlowMeter.Portata.Full_Scale_M3h * 264.172 / 60).ToString();// arrotondo il valore                
                }
                catch (Exception)
                {
                    MessageBox.Show("Full Scale value error", "WRITE FS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                             
                if (MODBUS.write_fc16(MODBUS.Registri_CMD3_16.FullScale_m3.address, MODBUS.Registri_CMD3_16.FullScale_m3.address_end, CMD3))
                {
                    MODBUS.wait_EELoad();

                    // verifica valori scritti nel MC608
                    if (MODBUS.Read(CMD3, MODBUS.Registri_CMD3_16.FullScale_m3.address, MODBUS.Registri_CMD3_16.FullScale_m3.address_end, CMD3)) // dopo 0,5 s 
                    {
                        // The same expression as the parse is recomputed from the box text, so the
                        // comparison is exact float equality against the read-back value.
                        if (FlowMeter.Portata.Full_Scale_M3h == (float) (Convert.ToSingle(textBox_Fullscale_Gal_min.Text) / 264.172)*60 )
                            textBox_Fullscale_Gal_min.BackColor = Color.LightGreen;
                        else
                            textBox_Fullscale_Gal_min.BackColor = Color.LightSalmon;
                    }
                    led_wr_datafactory.Active = false;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                button_WR_fullscale.Enabled = true;
            }
        }

        //***********************************************
        //      FULL SCALE (Gal/m) TEXT CHANGED
        //***********************************************
        private void textBox_Fullscale_Gal_min_TextChanged(object sender, EventArgs e)
        {
            // This compares formatted strings, not numbers. Text that is numerically equal but
            // formatted differently (e.g. "264" vs "264.172") shows salmon.
            if (textBox_Fullscale_Gal_min.Text == (FlowMeter.Portata.Full_Scale_M3h * 264.172 / 60).ToString())
                textBox_Fullscale_Gal_min.BackColor = Color.LightGreen;
            else
                textBox_Fullscale_Gal_min.BackColor = Color.LightSalmon;
        }
       
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer components container is disposed only on an explicit Dispose. The
            // controls themselves are disposed by base.Dispose through the Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox_KA = new System.Windows.Forms.TextBox();
            this.textBox_Matricola_Sensore = new System.Windows.Forms.TextBox();
            this.textBox_Diametro_sensore = new System.Windows.Forms.TextBox();
            this.textBox_Fullscale_Gal_min = new System.Windows.Forms.TextBox();
            this.textBox_Model = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.led_reset_datalog = new TH.WinComponents.Led();
            this.button_reset_datalog = new System.Windows.Forms.Button();
            this.led_res_counter = new TH.WinComponents.Led();
            this.led_wr_datafactory = new TH.WinComponents.Led();
            this.button_resetta_totalizzatori = new System.Windows.Forms.Button();
            this.button_copy_ute_fabbr = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.button_WR_fullscale = new System.Windows.Forms.Button();
            this.button_RD_Fullscale = new System.Windows.Forms.Button();
            this.button_WR_diametro = new System.Windows.Forms.Button();
            this.button_RD_diametro = new System.Windows.Forms.Button();
            this.button_WR_matricola = new System.Windows.Forms.Button();
            this.button_RD_matricola = new System.Windows.Forms.Button();
            this.button_WR_model = new System.Windows.Forms.Button();
            this.button_RD_model = new System.Windows.Forms.Button();
            this.button_WR_KA = new System.Windows.Forms.Button();
            this.button_RD_KA = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox_KA
            // 
            this.textBox_KA.BackColor = System.Drawing.Color.White;
            this.textBox_KA.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.944F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_KA.Location = new System.Drawing.Point(154, 19);
            this.textBox_KA.Name = "textBox_KA";
            this.textBox_KA.Size = new System.Drawing.Size(94, 29);
            this.textBox_KA.TabIndex = 5;
            this.textBox_KA.Text = "1";
            this.textBox_KA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_KA.TextChanged += new System.EventHandler(this.textBox_KA_TextChanged);
            // 
            // textBox_Matricola_Sensore
            // 
            this.textBox_Matricola_Sensore.BackColor = System.Drawing.Color.White;
            this.textBox_Matricola_Sensore.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Matricola_Sensore.Location = new System.Drawing.Point(155, 81);
            this.textBox_Matricola_Sensore.MaxLength = 9;
            this.textBox_Matricola_Sensore.Name = "textBox_Matricola_Sensore";
            this.textBox_Matricola_Sensore.Size = new System.Drawing.Size(93, 21);
            this.textBox_Matricola_Sensore.TabIndex = 5;
            this.textBox_Matricola_Sensore.Text = "---------";
            this.textBox_Matricola_Sensore.TextChanged += new System.EventHandler(this.textBox_Matricola_Sensore_TextChanged);
            // 
            // textBox_Diametro_sensore
            // 
            this.textBox_Diametro_sensore.BackColor = System.Drawing.Color.White;
            this.textBox_Diametro_sensore.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Diametro_sensore.Location = new System.Drawing.Point(155, 109);
            this.textBox_Diametro_sensore.MaxLength = 4;
            this.textBox_Diametro_sensore.Name = "textBox_Diametro_sensore";
            this.textBox_Diametro_sensore.Size = new System.Drawing.Size(93, 21);
            this.textBox_Diametro_sensore.TabIndex = 8;
            this.textBox_Diametro_sensore.Text = "0";
            this.textBox_Diametro_sensore.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_Diametro_sensore.TextChanged += new System.EventHandler(this.textBox_Diametro_sensore_TextChanged);
            // 
            // textBox_Fullscale_Gal_min
            // 
            this.textBox_Fullscale_Gal_min.BackColor = System.Drawing.Color.White;
            this.textBox_Fullscale_Gal_min.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Fullscale_Gal_min.Location = new System.Drawing.Point(155, 137);
            this.textBox_Fullscale_Gal_min.Name = "textBox_Fullscale_Gal_min";
            this.textBox_Fullscale_Gal_min.Size = new System.Drawing.Size(93, 21);
            this.textBox_Fullscale_Gal_min.TabIndex = 11;
            this.textBox_Fullscale_Gal_min.Text = "0";
            this.textBox_Fullscale_Gal_min.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_Fullscale_Gal_min.TextChanged += new System.EventHandler(this.textBox_Fullscale_Gal_min_TextChanged);
            // 
            // textBox_Model
            // 
            this.textBox_Model.BackColor = System.Drawing.Color.White;
            this.textBox_Model.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Model.Location = new System.Drawing.Point(120, 54);
            this.textBox_Model.MaxLength = 12;
            this.textBox_Model.Name = "textBox_Model";
            this.textBox_Model.Size = new System.Drawing.Size(128, 21);
            this.textBox_Model.TabIndex = 14;
            this.textBox_Model.Text = "--------";
            this.textBox_Model.TextChanged += new System.EventHandler(this.textBox_Model_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(117, 112);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 16);
            this.label2.TabIndex = 16;
            this.label2.Text = "mm";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.led_reset_datalog);
            this.panel1.Controls.Add(this.button_reset_datalog);
            this.panel1.Controls.Add(this.led_res_counter);
            this.panel1.Controls.Add(this.led_wr_datafactory);
            this.panel1.Controls.Add(this.button_resetta_totalizzatori);
            this.panel1.Controls.Add(this.button_copy_ute_fabbr);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.button_WR_fullscale);
            this.panel1.Controls.Add(this.button_RD_Fullscale);
            this.panel1.Controls.Add(this.button_WR_diametro);
            this.panel1.Controls.Add(this.button_RD_diametro);
            this.panel1.Controls.Add(this.button_WR_matricola);
            this.panel1.Controls.Add(this.button_RD_matricola);
            this.panel1.Controls.Add(this.button_WR_model);
            this.panel1.Controls.Add(this.button_RD_model);
            this.panel1.Controls.Add(this.button_WR_KA);
            this.panel1.Controls.Add(this.button_RD_KA);
            this.panel1.Controls.Add(this.textBox_Model);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.textBox_KA);
            this.panel1.Controls.Add(this.textBox_Fullscale_Gal_min);
            this.panel1.Controls.Add(this.textBox_Matricola_Sensore);
            this.panel1.Controls.Add(this.textBox_Diametro_sensore);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(365, 287);
            this.panel1.TabIndex = 17;
            // 
            // led_reset_datalog
            // 
            this.led_reset_datalog.BackColor = System.Drawing.Color.Transparent;
            this.led_reset_datalog.ColorOff = System.Drawing.Color.Red;
            this.led_reset_datalog.ColorOn = System.Drawing.Color.Lime;
            this.led_reset_datalog.Location = new System.Drawing.Point(327, 245);
            this.led_reset_datalog.Name = "led_reset_datalog";
            this.led_reset_datalog.Size = new System.Drawing.Size(17, 17);
            this.led_reset_datalog.TabIndex = 36;
            this.led_reset_datalog.Text = "led1";
            // 
            // button_reset_datalog
            // 
            this.button_reset_datalog.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.button_reset_datalog.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_reset_datalog.Location = new System.Drawing.Point(21, 239);
            this.button_reset_datalog.Name = "button_reset_datalog";
            this.button_reset_datalog.Size = new System.Drawing.Size(332, 29);
            this.button_reset_datalog.TabIndex = 35;
            this.button_reset_datalog.Text = "RESET DATALOG";
            this.button_reset_datalog.UseVisualStyleBackColor = false;
            this.button_reset_datalog.Click += new System.EventHandler(this.button_reset_datalog_Click);
            // 
            // led_res_counter
            // 
            this.led_res_counter.BackColor = System.Drawing.Color.Transparent;
            this.led_res_counter.ColorOff = System.Drawing.Color.Red;
            this.led_res_counter.ColorOn = System.Drawing.Color.Lime;
            this.led_res_counter.Location = new System.Drawing.Point(327, 210);
            this.led_res_counter.Name = "led_res_counter";
            this.led_res_counter.Size = new System.Drawing.Size(17, 17);
            this.led_res_counter.TabIndex = 34;
            this.led_res_counter.Text = "led3";
            // 
            // led_wr_datafactory
            // 
            this.led_wr_datafactory.BackColor = System.Drawing.Color.Transparent;
            this.led_wr_datafactory.ColorOff = System.Drawing.Color.Red;
            this.led_wr_datafactory.ColorOn = System.Drawing.Color.Lime;
            this.led_wr_datafactory.Location = new System.Drawing.Point(327, 175);
            this.led_wr_datafactory.Name = "led_wr_datafactory";
            this.led_wr_datafactory.Size = new System.Drawing.Size(17, 17);
            this.led_wr_datafactory.TabIndex = 33;
            this.led_wr_datafactory.Text = "led2";
            // 
            // button_resetta_totalizzatori
            // 
            this.button_resetta_totalizzatori.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.button_resetta_totalizzatori.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_resetta_totalizzatori.Location = new System.Drawing.Point(21, 204);
            this.button_resetta_totalizzatori.Name = "button_resetta_totalizzatori";
            this.button_resetta_totalizzatori.Size = new System.Drawing.Size(332, 29);
            this.button_resetta_totalizzatori.TabIndex = 31;
            this.button_resetta_totalizzatori.Text = "TOTAL COUNTER RESET";
            this.button_resetta_totalizzatori.UseVisualStyleBackColor = false;
            this.button_resetta_totalizzatori.Click += new System.EventHandler(this.button_resetta_totalizzatori_Click);
            // 
            // button_copy_ute_fabbr
            // 
            this.button_copy_ute_fabbr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.button_copy_ute_fabbr.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_copy_ute_fabbr.Location = new System.Drawing.Point(21, 169);
            this.button_copy_ute_fabbr.Name = "button_copy_ute_fabbr";
            this.button_copy_ute_fabbr.Size = new System.Drawing.Size(332, 29);
            this.button_copy_ute_fabbr.TabIndex = 30;
            this.button_copy_ute_fabbr.Text = "OVERWRITE Factory / User DATA";
            this.button_copy_ute_fabbr.UseVisualStyleBackColor = false;
            this.button_copy_ute_fabbr.Click += new System.EventHandler(this.button_copy_ute_fabbr_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(18, 141);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(96, 16);
            this.label7.TabIndex = 29;
            this.label7.Text = "FULL SCALE";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(18, 113);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(86, 16);
            this.label6.TabIndex = 28;
            this.label6.Text = "DIAMETER";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(18, 85);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 16);
            this.label5.TabIndex = 27;
            this.label5.Text = "SENSOR ID";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(18, 57);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 16);
            this.label4.TabIndex = 18;
            this.label4.Text = "MODEL";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.792F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(17, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 20);
            this.label3.TabIndex = 18;
            this.label3.Text = "KA";
            // 
            // button_WR_fullscale
            // 
            this.button_WR_fullscale.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_WR_fullscale.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.button_WR_fullscale.Location = new System.Drawing.Point(305, 134);
            this.button_WR_fullscale.Name = "button_WR_fullscale";
            this.button_WR_fullscale.Size = new System.Drawing.Size(48, 25);
            this.button_WR_fullscale.TabIndex = 26;
            this.button_WR_fullscale.Text = "WR";
            this.button_WR_fullscale.UseVisualStyleBackColor = true;
            this.button_WR_fullscale.Click += new System.EventHandler(this.button_WR_fullscale_Click);
            // 
            // button_RD_Fullscale
            // 
            this.button_RD_Fullscale.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_RD_Fullscale.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.button_RD_Fullscale.Location = new System.Drawing.Point(254, 135);
            this.button_RD_Fullscale.Name = "button_RD_Fullscale";
            this.button_RD_Fullscale.Size = new System.Drawing.Size(48, 25);
            this.button_RD_Fullscale.TabIndex = 25;
            this.button_RD_Fullscale.Text = "RD";
            this.button_RD_Fullscale.UseVisualStyleBackColor = true;
            this.button_RD_Fullscale.Click += new System.EventHandler(this.button_RD_Fullscale_Click);
            // 
            // button_WR_diametro
            // 
            this.button_WR_diametro.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_WR_diametro.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.button_WR_diametro.Location = new System.Drawing.Point(305, 105);
            this.button_WR_diametro.Name = "button_WR_diametro";
            this.button_WR_diametro.Size = new System.Drawing.Size(48, 25);
            this.button_WR_diametro.TabIndex = 24;
            this.button_WR_diametro.Text = "WR";
            this.button_WR_diametro.UseVisualStyleBackColor = true;
            this.button_WR_diametro.Click += new System.EventHandler(this.button_WR_diametro_Click);
            // 
            // button_RD_diametro
            // 
            this.button_RD_diametro.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_RD_diametro.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.button_RD_diametro.Location = new System.Drawing.Point(254, 106);
            this.button_RD_diametro.Name = "button_RD_diametro";
            this.button_RD_diametro.Size = new System.Drawing.Size(48, 25);
            this.button_RD_diametro.TabIndex = 23;
            this.button_RD_diametro.Text = "RD";
            this.button_RD_diametro.UseVisualStyleBackColor = true;
            this.button_RD_diametro.Click += new System.EventHandler(this.button_RD_diametro_Click);
            // 
            // button_WR_matricola
            // 
            this.button_WR_matricola.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_WR_matricola.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.button_WR_matricola.Location = new System.Drawing.Point(305, 76);
            this.button_WR_matricola.Name = "button_WR_matricola";
            this.button_WR_matricola.Size = new System.Drawing.Size(48, 25);
            this.button_WR_matricola.TabIndex = 22;
            this.button_WR_matricola.Text = "WR";
            this.button_WR_matricola.UseVisualStyleBackColor = true;
            this.button_WR_matricola.Click += new System.EventHandler(this.button_WR_matricola_Click);
            // 
            // button_RD_matricola
            // 
            this.button_RD_matricola.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_RD_matricola.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.button_RD_matricola.Location = new System.Drawing.Point(254, 77);
            this.button_RD_matricola.Name = "button_RD_matricola";
            this.button_RD_matricola.Size = new System.Drawing.Size(48, 25);
            this.button_RD_matricola.TabIndex = 21;
            this.button_RD_matricola.Text = "RD";
            this.button_RD_matricola.UseVisualStyleBackColor = true;
            this.button_RD_matricola.Click += new System.EventHandler(this.button_RD_matricola_Click);
            // 
            // button_WR_model
            // 
            this.button_WR_model.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_WR_model.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.button_WR_model.Location = new System.Drawing.Point(305, 47);
            this.button_WR_model.Name = "button_WR_model";
            this.button_WR_model.Size = new System.Drawing.Size(48, 25);
            this.button_WR_model.TabIndex = 20;
            this.button_WR_model.Text = "WR";
            this.button_WR_model.UseVisualStyleBackColor = true;
            this.button_WR_model.Click += new System.EventHandler(this.button_WR_model_Click);
            // 
            // button_RD_model
            // 
            this.button_RD_model.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_RD_model.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.button_RD_model.Location = new System.Drawing.Point(254, 48);
            this.button_RD_model.Name = "button_RD_model";
            this.button_RD_model.Size = new System.Drawing.Size(48, 25);
            this.button_RD_model.TabIndex = 19;
            this.button_RD_model.Text = "RD";
            this.button_RD_model.UseVisualStyleBackColor = true;
            this.button_RD_model.Click += new System.EventHandler(this.button_RD_model_Click);
            // 
            // button_WR_KA
            // 
            this.button_WR_KA.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_WR_KA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.button_WR_KA.Location = new System.Drawing.Point(305, 15);
            this.button_WR_KA.Name = "button_WR_KA";
            this.button_WR_KA.Size = new System.Drawing.Size(48, 25);
            this.button_WR_KA.TabIndex = 18;
            this.button_WR_KA.Text = "WR";
            this.button_WR_KA.UseVisualStyleBackColor = true;
            this.button_WR_KA.Click += new System.EventHandler(this.button_WR_KA_Click);
            // 
            // button_RD_KA
            // 
            this.button_RD_KA.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_RD_KA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.button_RD_KA.Location = new System.Drawing.Point(254, 16);
            this.button_RD_KA.Name = "button_RD_KA";
            this.button_RD_KA.Size = new System.Drawing.Size(48, 25);
            this.button_RD_KA.TabIndex = 17;
            this.button_RD_KA.Text = "RD";
            this.button_RD_KA.UseVisualStyleBackColor = true;
            this.button_RD_KA.Click += new System.EventHandler(this.button_RD_KA_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.912F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(111, 139);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 16);
            this.label1.TabIndex = 15;
            this.label1.Text = "Gal/m";
            // 
            // AccoppiamentoSensore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(389, 309);
            this.Controls.Add(this.panel1);
            this.Name = "AccoppiamentoSensore";
            this.Text = "SENSOR COUPLING";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AccoppiamentoSensore_FormClosed);
            this.Load += new System.EventHandler(this.AccoppiamentoSensore_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
