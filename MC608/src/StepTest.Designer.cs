namespace MC608
{
    partial class StepTest
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            USB4702Control.Analogiche analogiche1 = new USB4702Control.Analogiche();
            USB4702Control.Analogiche analogiche2 = new USB4702Control.Analogiche();
            USB4702Control.Analogiche analogiche3 = new USB4702Control.Analogiche();
            USB4702Control.Analogiche analogiche4 = new USB4702Control.Analogiche();
            USB4702Control.Analogiche analogiche5 = new USB4702Control.Analogiche();
            USB4702Control.Analogiche analogiche6 = new USB4702Control.Analogiche();
            USB4702Control.Analogiche analogiche7 = new USB4702Control.Analogiche();
            USB4702Control.Analogiche analogiche8 = new USB4702Control.Analogiche();
            this.richTextBox_step = new System.Windows.Forms.RichTextBox();
            this.label_TEST = new System.Windows.Forms.Label();
            this.button_STOP = new System.Windows.Forms.Button();
            this.button_START_All = new System.Windows.Forms.Button();
            this.serialPort_Ir = new System.IO.Ports.SerialPort(this.components);
            this.timer_test = new System.Windows.Forms.Timer(this.components);
            this.label_step = new System.Windows.Forms.Label();
            this.label_cicli_OK = new System.Windows.Forms.Label();
            this.label_timeout = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.button_EE_init = new System.Windows.Forms.Button();
            this.panel_Digital_IO = new System.Windows.Forms.Panel();
            this.led_S1 = new TH.WinComponents.Led();
            this.led_REED = new TH.WinComponents.Led();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.led_S2 = new TH.WinComponents.Led();
            this.label12 = new System.Windows.Forms.Label();
            this.led_GP_IN = new TH.WinComponents.Led();
            this.label11 = new System.Windows.Forms.Label();
            this.led_S3 = new TH.WinComponents.Led();
            this.led_GP_OUT = new TH.WinComponents.Led();
            this.label10 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.led_Freq = new TH.WinComponents.Led();
            this.led_S4 = new TH.WinComponents.Led();
            this.label51 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.led_pulse = new TH.WinComponents.Led();
            this.label8 = new System.Windows.Forms.Label();
            this.led_timer1 = new TH.WinComponents.Led();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.led_timer2 = new TH.WinComponents.Led();
            this.label49 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.led26 = new TH.WinComponents.Led();
            this.label4 = new System.Windows.Forms.Label();
            this.led_timer3 = new TH.WinComponents.Led();
            this.led25 = new TH.WinComponents.Led();
            this.label5 = new System.Windows.Forms.Label();
            this.led_Orologio = new TH.WinComponents.Led();
            this.label48 = new System.Windows.Forms.Label();
            this.led14 = new TH.WinComponents.Led();
            this.labelCOM_MC608 = new System.Windows.Forms.Label();
            this.label_RX = new System.Windows.Forms.Label();
            this.label_TX = new System.Windows.Forms.Label();
            this.led_RX = new TH.WinComponents.Led();
            this.led_TX = new TH.WinComponents.Led();
            this.label36 = new System.Windows.Forms.Label();
            this.label_ora = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label_Data = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label_V_PCB = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label_T_PCB = new System.Windows.Forms.Label();
            this.groupBoxMC608 = new System.Windows.Forms.GroupBox();
            this.bt_EN_Verifica = new System.Windows.Forms.Button();
            this.label_VDCDC = new System.Windows.Forms.Label();
            this.l_speedFlow = new System.Windows.Forms.Label();
            this.label_V_DCDC = new System.Windows.Forms.Label();
            this.lb_Speed = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label_COM_Ir = new System.Windows.Forms.Label();
            this.ckBox_Pulsanti = new System.Windows.Forms.CheckBox();
            this.chBox_AlignKA = new System.Windows.Forms.CheckBox();
            this.chBox_4_20mA = new System.Windows.Forms.CheckBox();
            this.cB_Riparazione = new System.Windows.Forms.CheckBox();
            this.tabControl_DAQ = new System.Windows.Forms.TabControl();
            this.tabPage_USB = new System.Windows.Forms.TabPage();
            this.usB4702_1 = new USB4702Control.USB4702_();
            this.lb_SimHIG = new System.Windows.Forms.Label();
            this.lb_SimMID = new System.Windows.Forms.Label();
            this.lb_Sim0 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.bt_SET_DAC = new System.Windows.Forms.Button();
            this.led_neg = new TH.WinComponents.Led();
            this.label29 = new System.Windows.Forms.Label();
            this.button_OFF_608 = new System.Windows.Forms.Button();
            this.led_pos = new TH.WinComponents.Led();
            this.led_OFF_Coil = new TH.WinComponents.Led();
            this.tB_DAC = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.button_ON_608 = new System.Windows.Forms.Button();
            this.label25 = new System.Windows.Forms.Label();
            this.bt_TestDAC = new System.Windows.Forms.Button();
            this.led_20mA = new TH.WinComponents.Led();
            this.led_4mA = new TH.WinComponents.Led();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.led_12mA = new TH.WinComponents.Led();
            this.bt_Pausa = new System.Windows.Forms.Button();
            this.bt_START_SoloTEST = new System.Windows.Forms.Button();
            this.ckB_TestIO = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ckB_IRCom = new System.Windows.Forms.CheckBox();
            this.bt_SalvaReportSuFile = new System.Windows.Forms.Button();
            this.saveFileDialog_Report = new System.Windows.Forms.SaveFileDialog();
            this.bt_readCalibrazione = new System.Windows.Forms.Button();
            this.checkBox_SovrascriviSN = new System.Windows.Forms.CheckBox();
            this.panel_Digital_IO.SuspendLayout();
            this.groupBoxMC608.SuspendLayout();
            this.tabControl_DAQ.SuspendLayout();
            this.tabPage_USB.SuspendLayout();
            this.SuspendLayout();
            // 
            // richTextBox_step
            // 
            this.richTextBox_step.Location = new System.Drawing.Point(12, 70);
            this.richTextBox_step.Name = "richTextBox_step";
            this.richTextBox_step.Size = new System.Drawing.Size(664, 481);
            this.richTextBox_step.TabIndex = 1;
            this.richTextBox_step.Text = "";
            this.richTextBox_step.TextChanged += new System.EventHandler(this.richTextBox_step_TextChanged);
            // 
            // label_TEST
            // 
            this.label_TEST.BackColor = System.Drawing.Color.White;
            this.label_TEST.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_TEST.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.944F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_TEST.Location = new System.Drawing.Point(80, 593);
            this.label_TEST.Name = "label_TEST";
            this.label_TEST.Size = new System.Drawing.Size(596, 53);
            this.label_TEST.TabIndex = 73;
            this.label_TEST.Text = "Test";
            this.label_TEST.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button_STOP
            // 
            this.button_STOP.BackColor = System.Drawing.Color.Red;
            this.button_STOP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.792F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_STOP.ForeColor = System.Drawing.Color.White;
            this.button_STOP.Location = new System.Drawing.Point(529, 11);
            this.button_STOP.Name = "button_STOP";
            this.button_STOP.Size = new System.Drawing.Size(97, 53);
            this.button_STOP.TabIndex = 81;
            this.button_STOP.Text = "STOP";
            this.button_STOP.UseVisualStyleBackColor = false;
            this.button_STOP.Click += new System.EventHandler(this.button_STOP_Click_1);
            // 
            // button_START_All
            // 
            this.button_START_All.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.button_START_All.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.792F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_START_All.Location = new System.Drawing.Point(12, 12);
            this.button_START_All.Name = "button_START_All";
            this.button_START_All.Size = new System.Drawing.Size(365, 52);
            this.button_START_All.TabIndex = 79;
            this.button_START_All.Text = "START Test + Allineamento";
            this.button_START_All.UseVisualStyleBackColor = false;
            this.button_START_All.Click += new System.EventHandler(this.button_START_All_Click);
            // 
            // serialPort_Ir
            // 
            this.serialPort_Ir.ReadTimeout = 1000;
            // 
            // timer_test
            // 
            this.timer_test.Interval = 170;
            this.timer_test.Tick += new System.EventHandler(this.timer_test_Tick);
            // 
            // label_step
            // 
            this.label_step.BackColor = System.Drawing.Color.White;
            this.label_step.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_step.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.128F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_step.Location = new System.Drawing.Point(12, 593);
            this.label_step.Name = "label_step";
            this.label_step.Size = new System.Drawing.Size(58, 53);
            this.label_step.TabIndex = 86;
            this.label_step.Text = "0";
            this.label_step.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_cicli_OK
            // 
            this.label_cicli_OK.BackColor = System.Drawing.Color.White;
            this.label_cicli_OK.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_cicli_OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.096F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_cicli_OK.ForeColor = System.Drawing.Color.Green;
            this.label_cicli_OK.Location = new System.Drawing.Point(682, 593);
            this.label_cicli_OK.Name = "label_cicli_OK";
            this.label_cicli_OK.Size = new System.Drawing.Size(38, 25);
            this.label_cicli_OK.TabIndex = 87;
            this.label_cicli_OK.Text = "0";
            this.label_cicli_OK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_timeout
            // 
            this.label_timeout.BackColor = System.Drawing.Color.White;
            this.label_timeout.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_timeout.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.096F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_timeout.ForeColor = System.Drawing.Color.Red;
            this.label_timeout.Location = new System.Drawing.Point(682, 621);
            this.label_timeout.Name = "label_timeout";
            this.label_timeout.Size = new System.Drawing.Size(38, 25);
            this.label_timeout.TabIndex = 88;
            this.label_timeout.Text = "0";
            this.label_timeout.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // button_EE_init
            // 
            this.button_EE_init.BackColor = System.Drawing.Color.Red;
            this.button_EE_init.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_EE_init.ForeColor = System.Drawing.Color.White;
            this.button_EE_init.Location = new System.Drawing.Point(26, 505);
            this.button_EE_init.Name = "button_EE_init";
            this.button_EE_init.Size = new System.Drawing.Size(134, 28);
            this.button_EE_init.TabIndex = 91;
            this.button_EE_init.Text = "EEPROM INIT";
            this.button_EE_init.UseVisualStyleBackColor = false;
            this.button_EE_init.Click += new System.EventHandler(this.button_EE_init_Click);
            // 
            // panel_Digital_IO
            // 
            this.panel_Digital_IO.BackColor = System.Drawing.Color.White;
            this.panel_Digital_IO.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_Digital_IO.Controls.Add(this.led_S1);
            this.panel_Digital_IO.Controls.Add(this.led_REED);
            this.panel_Digital_IO.Controls.Add(this.label14);
            this.panel_Digital_IO.Controls.Add(this.label13);
            this.panel_Digital_IO.Controls.Add(this.led_S2);
            this.panel_Digital_IO.Controls.Add(this.label12);
            this.panel_Digital_IO.Controls.Add(this.led_GP_IN);
            this.panel_Digital_IO.Controls.Add(this.label11);
            this.panel_Digital_IO.Controls.Add(this.led_S3);
            this.panel_Digital_IO.Controls.Add(this.led_GP_OUT);
            this.panel_Digital_IO.Controls.Add(this.label10);
            this.panel_Digital_IO.Controls.Add(this.label52);
            this.panel_Digital_IO.Controls.Add(this.led_Freq);
            this.panel_Digital_IO.Controls.Add(this.led_S4);
            this.panel_Digital_IO.Controls.Add(this.label51);
            this.panel_Digital_IO.Controls.Add(this.label9);
            this.panel_Digital_IO.Controls.Add(this.led_pulse);
            this.panel_Digital_IO.Controls.Add(this.label8);
            this.panel_Digital_IO.Controls.Add(this.led_timer1);
            this.panel_Digital_IO.Controls.Add(this.label1);
            this.panel_Digital_IO.Controls.Add(this.label7);
            this.panel_Digital_IO.Controls.Add(this.label50);
            this.panel_Digital_IO.Controls.Add(this.label2);
            this.panel_Digital_IO.Controls.Add(this.led_timer2);
            this.panel_Digital_IO.Controls.Add(this.label49);
            this.panel_Digital_IO.Controls.Add(this.label3);
            this.panel_Digital_IO.Controls.Add(this.label6);
            this.panel_Digital_IO.Controls.Add(this.led26);
            this.panel_Digital_IO.Controls.Add(this.label4);
            this.panel_Digital_IO.Controls.Add(this.led_timer3);
            this.panel_Digital_IO.Controls.Add(this.led25);
            this.panel_Digital_IO.Controls.Add(this.label5);
            this.panel_Digital_IO.Controls.Add(this.led_Orologio);
            this.panel_Digital_IO.Controls.Add(this.label48);
            this.panel_Digital_IO.Controls.Add(this.led14);
            this.panel_Digital_IO.Location = new System.Drawing.Point(23, 70);
            this.panel_Digital_IO.Name = "panel_Digital_IO";
            this.panel_Digital_IO.Size = new System.Drawing.Size(134, 249);
            this.panel_Digital_IO.TabIndex = 110;
            // 
            // led_S1
            // 
            this.led_S1.Active = false;
            this.led_S1.BackColor = System.Drawing.Color.Transparent;
            this.led_S1.ColorOff = System.Drawing.SystemColors.Control;
            this.led_S1.ColorOn = System.Drawing.Color.Red;
            this.led_S1.Location = new System.Drawing.Point(12, 91);
            this.led_S1.Name = "led_S1";
            this.led_S1.Size = new System.Drawing.Size(14, 14);
            this.led_S1.TabIndex = 3;
            this.led_S1.Text = "led2";
            // 
            // led_REED
            // 
            this.led_REED.Active = false;
            this.led_REED.BackColor = System.Drawing.Color.Transparent;
            this.led_REED.ColorOff = System.Drawing.SystemColors.Control;
            this.led_REED.ColorOn = System.Drawing.Color.Red;
            this.led_REED.Location = new System.Drawing.Point(12, 74);
            this.led_REED.Name = "led_REED";
            this.led_REED.Size = new System.Drawing.Size(14, 14);
            this.led_REED.TabIndex = 2;
            this.led_REED.Text = "led1";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.76F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(35, 226);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(13, 9);
            this.label14.TabIndex = 31;
            this.label14.Text = "--";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.76F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(35, 209);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(42, 9);
            this.label13.TabIndex = 30;
            this.label13.Text = "Orologio";
            // 
            // led_S2
            // 
            this.led_S2.Active = false;
            this.led_S2.BackColor = System.Drawing.Color.Transparent;
            this.led_S2.ColorOff = System.Drawing.SystemColors.Control;
            this.led_S2.ColorOn = System.Drawing.Color.Red;
            this.led_S2.Location = new System.Drawing.Point(12, 108);
            this.led_S2.Name = "led_S2";
            this.led_S2.Size = new System.Drawing.Size(14, 14);
            this.led_S2.TabIndex = 4;
            this.led_S2.Text = "led3";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.76F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(35, 192);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(39, 9);
            this.label12.TabIndex = 29;
            this.label12.Text = "Timer 3";
            // 
            // led_GP_IN
            // 
            this.led_GP_IN.Active = false;
            this.led_GP_IN.BackColor = System.Drawing.Color.Transparent;
            this.led_GP_IN.ColorOff = System.Drawing.SystemColors.Control;
            this.led_GP_IN.ColorOn = System.Drawing.Color.Red;
            this.led_GP_IN.Location = new System.Drawing.Point(12, 6);
            this.led_GP_IN.Name = "led_GP_IN";
            this.led_GP_IN.Size = new System.Drawing.Size(14, 14);
            this.led_GP_IN.TabIndex = 7;
            this.led_GP_IN.Text = "led6";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.76F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(35, 175);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(39, 9);
            this.label11.TabIndex = 28;
            this.label11.Text = "Timer 2";
            // 
            // led_S3
            // 
            this.led_S3.Active = false;
            this.led_S3.BackColor = System.Drawing.Color.Transparent;
            this.led_S3.ColorOff = System.Drawing.SystemColors.Control;
            this.led_S3.ColorOn = System.Drawing.Color.Red;
            this.led_S3.Location = new System.Drawing.Point(12, 125);
            this.led_S3.Name = "led_S3";
            this.led_S3.Size = new System.Drawing.Size(14, 14);
            this.led_S3.TabIndex = 5;
            this.led_S3.Text = "led4";
            // 
            // led_GP_OUT
            // 
            this.led_GP_OUT.Active = false;
            this.led_GP_OUT.BackColor = System.Drawing.Color.Transparent;
            this.led_GP_OUT.ColorOff = System.Drawing.SystemColors.Control;
            this.led_GP_OUT.ColorOn = System.Drawing.Color.Red;
            this.led_GP_OUT.Location = new System.Drawing.Point(12, 23);
            this.led_GP_OUT.Name = "led_GP_OUT";
            this.led_GP_OUT.Size = new System.Drawing.Size(14, 14);
            this.led_GP_OUT.TabIndex = 8;
            this.led_GP_OUT.Text = "led_GP_OUT";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.76F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(35, 158);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(39, 9);
            this.label10.TabIndex = 27;
            this.label10.Text = "Timer 1";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label52.Location = new System.Drawing.Point(60, -30);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(24, 13);
            this.label52.TabIndex = 122;
            this.label52.Text = "FW";
            // 
            // led_Freq
            // 
            this.led_Freq.Active = false;
            this.led_Freq.BackColor = System.Drawing.Color.Transparent;
            this.led_Freq.ColorOff = System.Drawing.SystemColors.Control;
            this.led_Freq.ColorOn = System.Drawing.Color.Red;
            this.led_Freq.Location = new System.Drawing.Point(12, 40);
            this.led_Freq.Name = "led_Freq";
            this.led_Freq.Size = new System.Drawing.Size(14, 14);
            this.led_Freq.TabIndex = 9;
            this.led_Freq.Text = "led8";
            // 
            // led_S4
            // 
            this.led_S4.Active = false;
            this.led_S4.BackColor = System.Drawing.Color.Transparent;
            this.led_S4.ColorOff = System.Drawing.SystemColors.Control;
            this.led_S4.ColorOn = System.Drawing.Color.Red;
            this.led_S4.Location = new System.Drawing.Point(12, 142);
            this.led_S4.Name = "led_S4";
            this.led_S4.Size = new System.Drawing.Size(14, 14);
            this.led_S4.TabIndex = 6;
            this.led_S4.Text = "led5";
            // 
            // label51
            // 
            this.label51.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label51.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.064F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label51.ForeColor = System.Drawing.Color.Black;
            this.label51.Location = new System.Drawing.Point(97, -34);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(78, 23);
            this.label51.TabIndex = 121;
            this.label51.Text = "FW";
            this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.76F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(35, 56);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 9);
            this.label9.TabIndex = 26;
            this.label9.Text = "PULSE";
            // 
            // led_pulse
            // 
            this.led_pulse.Active = false;
            this.led_pulse.BackColor = System.Drawing.Color.Transparent;
            this.led_pulse.ColorOff = System.Drawing.SystemColors.Control;
            this.led_pulse.ColorOn = System.Drawing.Color.Red;
            this.led_pulse.Location = new System.Drawing.Point(12, 57);
            this.led_pulse.Name = "led_pulse";
            this.led_pulse.Size = new System.Drawing.Size(14, 14);
            this.led_pulse.TabIndex = 10;
            this.led_pulse.Text = "led_pulse";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.76F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(35, 39);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(31, 9);
            this.label8.TabIndex = 25;
            this.label8.Text = "FREQ";
            // 
            // led_timer1
            // 
            this.led_timer1.Active = false;
            this.led_timer1.BackColor = System.Drawing.Color.Transparent;
            this.led_timer1.ColorOff = System.Drawing.SystemColors.Control;
            this.led_timer1.ColorOn = System.Drawing.Color.LimeGreen;
            this.led_timer1.Location = new System.Drawing.Point(12, 159);
            this.led_timer1.Name = "led_timer1";
            this.led_timer1.Size = new System.Drawing.Size(14, 14);
            this.led_timer1.TabIndex = 11;
            this.led_timer1.Text = "led10";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.76F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(35, 73);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 9);
            this.label1.TabIndex = 18;
            this.label1.Text = "REED";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.76F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(35, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 9);
            this.label7.TabIndex = 24;
            this.label7.Text = "GP OUT";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.76F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label50.Location = new System.Drawing.Point(124, -61);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(18, 9);
            this.label50.TabIndex = 116;
            this.label50.Text = "RX";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.76F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(35, 90);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(16, 9);
            this.label2.TabIndex = 19;
            this.label2.Text = "S1";
            // 
            // led_timer2
            // 
            this.led_timer2.Active = false;
            this.led_timer2.BackColor = System.Drawing.Color.Transparent;
            this.led_timer2.ColorOff = System.Drawing.SystemColors.Control;
            this.led_timer2.ColorOn = System.Drawing.Color.LimeGreen;
            this.led_timer2.Location = new System.Drawing.Point(12, 176);
            this.led_timer2.Name = "led_timer2";
            this.led_timer2.Size = new System.Drawing.Size(14, 14);
            this.led_timer2.TabIndex = 12;
            this.led_timer2.Text = "led11";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.76F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label49.Location = new System.Drawing.Point(124, -76);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(17, 9);
            this.label49.TabIndex = 115;
            this.label49.Text = "TX";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.76F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(35, 107);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 9);
            this.label3.TabIndex = 20;
            this.label3.Text = "S2";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.76F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(35, 5);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(31, 9);
            this.label6.TabIndex = 23;
            this.label6.Text = "GP IN";
            // 
            // led26
            // 
            this.led26.Active = false;
            this.led26.BackColor = System.Drawing.Color.Transparent;
            this.led26.ColorOff = System.Drawing.SystemColors.Control;
            this.led26.ColorOn = System.Drawing.Color.Lime;
            this.led26.Location = new System.Drawing.Point(151, -60);
            this.led26.Name = "led26";
            this.led26.Size = new System.Drawing.Size(12, 12);
            this.led26.TabIndex = 114;
            this.led26.Text = "led6";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.76F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(35, 124);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(16, 9);
            this.label4.TabIndex = 21;
            this.label4.Text = "S3";
            // 
            // led_timer3
            // 
            this.led_timer3.Active = false;
            this.led_timer3.BackColor = System.Drawing.Color.Transparent;
            this.led_timer3.ColorOff = System.Drawing.SystemColors.Control;
            this.led_timer3.ColorOn = System.Drawing.Color.LimeGreen;
            this.led_timer3.Location = new System.Drawing.Point(12, 193);
            this.led_timer3.Name = "led_timer3";
            this.led_timer3.Size = new System.Drawing.Size(14, 14);
            this.led_timer3.TabIndex = 13;
            this.led_timer3.Text = "led12";
            // 
            // led25
            // 
            this.led25.Active = false;
            this.led25.BackColor = System.Drawing.Color.Transparent;
            this.led25.ColorOff = System.Drawing.SystemColors.Control;
            this.led25.ColorOn = System.Drawing.Color.Red;
            this.led25.Location = new System.Drawing.Point(151, -76);
            this.led25.Name = "led25";
            this.led25.Size = new System.Drawing.Size(12, 12);
            this.led25.TabIndex = 113;
            this.led25.Text = "led6";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.76F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(35, 141);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(16, 9);
            this.label5.TabIndex = 22;
            this.label5.Text = "S4";
            // 
            // led_Orologio
            // 
            this.led_Orologio.Active = false;
            this.led_Orologio.BackColor = System.Drawing.Color.Transparent;
            this.led_Orologio.ColorOff = System.Drawing.SystemColors.Control;
            this.led_Orologio.ColorOn = System.Drawing.Color.LimeGreen;
            this.led_Orologio.Location = new System.Drawing.Point(12, 210);
            this.led_Orologio.Name = "led_Orologio";
            this.led_Orologio.Size = new System.Drawing.Size(14, 14);
            this.led_Orologio.TabIndex = 14;
            this.led_Orologio.Text = "led13";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.944F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label48.Location = new System.Drawing.Point(67, -74);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(44, 18);
            this.label48.TabIndex = 112;
            this.label48.Text = "ATE ";
            // 
            // led14
            // 
            this.led14.Active = false;
            this.led14.BackColor = System.Drawing.Color.Transparent;
            this.led14.ColorOff = System.Drawing.SystemColors.Control;
            this.led14.ColorOn = System.Drawing.Color.LimeGreen;
            this.led14.Location = new System.Drawing.Point(12, 227);
            this.led14.Name = "led14";
            this.led14.Size = new System.Drawing.Size(14, 14);
            this.led14.TabIndex = 15;
            this.led14.Text = "led14";
            // 
            // labelCOM_MC608
            // 
            this.labelCOM_MC608.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelCOM_MC608.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.064F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCOM_MC608.ForeColor = System.Drawing.Color.Black;
            this.labelCOM_MC608.Location = new System.Drawing.Point(23, 31);
            this.labelCOM_MC608.Name = "labelCOM_MC608";
            this.labelCOM_MC608.Size = new System.Drawing.Size(78, 23);
            this.labelCOM_MC608.TabIndex = 123;
            this.labelCOM_MC608.Text = "COM?";
            this.labelCOM_MC608.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_RX
            // 
            this.label_RX.AutoSize = true;
            this.label_RX.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.76F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_RX.Location = new System.Drawing.Point(118, 42);
            this.label_RX.Name = "label_RX";
            this.label_RX.Size = new System.Drawing.Size(18, 9);
            this.label_RX.TabIndex = 120;
            this.label_RX.Text = "RX";
            // 
            // label_TX
            // 
            this.label_TX.AutoSize = true;
            this.label_TX.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.76F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_TX.Location = new System.Drawing.Point(118, 26);
            this.label_TX.Name = "label_TX";
            this.label_TX.Size = new System.Drawing.Size(17, 9);
            this.label_TX.TabIndex = 119;
            this.label_TX.Text = "TX";
            // 
            // led_RX
            // 
            this.led_RX.Active = false;
            this.led_RX.BackColor = System.Drawing.Color.Transparent;
            this.led_RX.ColorOff = System.Drawing.SystemColors.Control;
            this.led_RX.ColorOn = System.Drawing.Color.Lime;
            this.led_RX.Location = new System.Drawing.Point(145, 43);
            this.led_RX.Name = "led_RX";
            this.led_RX.Size = new System.Drawing.Size(12, 12);
            this.led_RX.TabIndex = 118;
            this.led_RX.Text = "led6";
            // 
            // led_TX
            // 
            this.led_TX.Active = false;
            this.led_TX.BackColor = System.Drawing.Color.Transparent;
            this.led_TX.ColorOff = System.Drawing.SystemColors.Control;
            this.led_TX.ColorOn = System.Drawing.Color.Red;
            this.led_TX.Location = new System.Drawing.Point(145, 26);
            this.led_TX.Name = "led_TX";
            this.led_TX.Size = new System.Drawing.Size(12, 12);
            this.led_TX.TabIndex = 117;
            this.led_TX.Text = "led6";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.Location = new System.Drawing.Point(23, 420);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(27, 13);
            this.label36.TabIndex = 132;
            this.label36.Text = "Ora";
            // 
            // label_ora
            // 
            this.label_ora.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_ora.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ora.ForeColor = System.Drawing.Color.Blue;
            this.label_ora.Location = new System.Drawing.Point(70, 418);
            this.label_ora.Name = "label_ora";
            this.label_ora.Size = new System.Drawing.Size(87, 20);
            this.label_ora.TabIndex = 131;
            this.label_ora.Text = "0";
            this.label_ora.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(23, 397);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(34, 13);
            this.label19.TabIndex = 130;
            this.label19.Text = "Data";
            // 
            // label_Data
            // 
            this.label_Data.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_Data.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Data.ForeColor = System.Drawing.Color.Blue;
            this.label_Data.Location = new System.Drawing.Point(70, 395);
            this.label_Data.Name = "label_Data";
            this.label_Data.Size = new System.Drawing.Size(87, 20);
            this.label_Data.TabIndex = 129;
            this.label_Data.Text = "0";
            this.label_Data.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(23, 353);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(42, 13);
            this.label23.TabIndex = 128;
            this.label23.Text = "V Alim";
            // 
            // label_V_PCB
            // 
            this.label_V_PCB.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_V_PCB.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_V_PCB.ForeColor = System.Drawing.Color.Blue;
            this.label_V_PCB.Location = new System.Drawing.Point(91, 349);
            this.label_V_PCB.Name = "label_V_PCB";
            this.label_V_PCB.Size = new System.Drawing.Size(66, 20);
            this.label_V_PCB.TabIndex = 127;
            this.label_V_PCB.Text = "0";
            this.label_V_PCB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(23, 330);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(41, 13);
            this.label18.TabIndex = 126;
            this.label18.Text = "T PCB";
            // 
            // label_T_PCB
            // 
            this.label_T_PCB.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_T_PCB.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_T_PCB.ForeColor = System.Drawing.Color.Blue;
            this.label_T_PCB.Location = new System.Drawing.Point(91, 326);
            this.label_T_PCB.Name = "label_T_PCB";
            this.label_T_PCB.Size = new System.Drawing.Size(66, 20);
            this.label_T_PCB.TabIndex = 125;
            this.label_T_PCB.Text = "0";
            this.label_T_PCB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBoxMC608
            // 
            this.groupBoxMC608.Controls.Add(this.bt_EN_Verifica);
            this.groupBoxMC608.Controls.Add(this.label_VDCDC);
            this.groupBoxMC608.Controls.Add(this.l_speedFlow);
            this.groupBoxMC608.Controls.Add(this.label_V_DCDC);
            this.groupBoxMC608.Controls.Add(this.lb_Speed);
            this.groupBoxMC608.Controls.Add(this.panel_Digital_IO);
            this.groupBoxMC608.Controls.Add(this.label36);
            this.groupBoxMC608.Controls.Add(this.label_TX);
            this.groupBoxMC608.Controls.Add(this.label_ora);
            this.groupBoxMC608.Controls.Add(this.button_EE_init);
            this.groupBoxMC608.Controls.Add(this.label19);
            this.groupBoxMC608.Controls.Add(this.led_TX);
            this.groupBoxMC608.Controls.Add(this.label_Data);
            this.groupBoxMC608.Controls.Add(this.led_RX);
            this.groupBoxMC608.Controls.Add(this.label23);
            this.groupBoxMC608.Controls.Add(this.label_RX);
            this.groupBoxMC608.Controls.Add(this.label_V_PCB);
            this.groupBoxMC608.Controls.Add(this.label18);
            this.groupBoxMC608.Controls.Add(this.labelCOM_MC608);
            this.groupBoxMC608.Controls.Add(this.label_T_PCB);
            this.groupBoxMC608.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.064F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxMC608.Location = new System.Drawing.Point(682, 12);
            this.groupBoxMC608.Name = "groupBoxMC608";
            this.groupBoxMC608.Size = new System.Drawing.Size(174, 539);
            this.groupBoxMC608.TabIndex = 133;
            this.groupBoxMC608.TabStop = false;
            this.groupBoxMC608.Text = "MC608";
            // 
            // bt_EN_Verifica
            // 
            this.bt_EN_Verifica.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.064F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_EN_Verifica.Location = new System.Drawing.Point(19, 464);
            this.bt_EN_Verifica.Name = "bt_EN_Verifica";
            this.bt_EN_Verifica.Size = new System.Drawing.Size(138, 25);
            this.bt_EN_Verifica.TabIndex = 174;
            this.bt_EN_Verifica.Text = "Bypass KA";
            this.bt_EN_Verifica.UseVisualStyleBackColor = true;
            this.bt_EN_Verifica.Click += new System.EventHandler(this.bt_EN_Verifica_Click);
            // 
            // label_VDCDC
            // 
            this.label_VDCDC.AutoSize = true;
            this.label_VDCDC.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_VDCDC.Location = new System.Drawing.Point(23, 376);
            this.label_VDCDC.Name = "label_VDCDC";
            this.label_VDCDC.Size = new System.Drawing.Size(53, 13);
            this.label_VDCDC.TabIndex = 134;
            this.label_VDCDC.Text = "V DCDC";
            // 
            // l_speedFlow
            // 
            this.l_speedFlow.AutoSize = true;
            this.l_speedFlow.Font = new System.Drawing.Font("Verdana", 6.912F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_speedFlow.Location = new System.Drawing.Point(16, 438);
            this.l_speedFlow.Name = "l_speedFlow";
            this.l_speedFlow.Size = new System.Drawing.Size(40, 12);
            this.l_speedFlow.TabIndex = 173;
            this.l_speedFlow.Text = "Speed";
            // 
            // label_V_DCDC
            // 
            this.label_V_DCDC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_V_DCDC.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_V_DCDC.ForeColor = System.Drawing.Color.Blue;
            this.label_V_DCDC.Location = new System.Drawing.Point(91, 372);
            this.label_V_DCDC.Name = "label_V_DCDC";
            this.label_V_DCDC.Size = new System.Drawing.Size(66, 20);
            this.label_V_DCDC.TabIndex = 133;
            this.label_V_DCDC.Text = "0";
            this.label_V_DCDC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_Speed
            // 
            this.lb_Speed.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lb_Speed.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_Speed.ForeColor = System.Drawing.Color.Blue;
            this.lb_Speed.Location = new System.Drawing.Point(73, 438);
            this.lb_Speed.Name = "lb_Speed";
            this.lb_Speed.Size = new System.Drawing.Size(84, 20);
            this.lb_Speed.TabIndex = 172;
            this.lb_Speed.Text = "0";
            this.lb_Speed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.Location = new System.Drawing.Point(728, 631);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(15, 13);
            this.label32.TabIndex = 140;
            this.label32.Text = "Ir";
            // 
            // label_COM_Ir
            // 
            this.label_COM_Ir.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_COM_Ir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.064F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_COM_Ir.ForeColor = System.Drawing.Color.Black;
            this.label_COM_Ir.Location = new System.Drawing.Point(752, 627);
            this.label_COM_Ir.Name = "label_COM_Ir";
            this.label_COM_Ir.Size = new System.Drawing.Size(78, 23);
            this.label_COM_Ir.TabIndex = 139;
            this.label_COM_Ir.Text = "COM?";
            this.label_COM_Ir.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ckBox_Pulsanti
            // 
            this.ckBox_Pulsanti.AutoSize = true;
            this.ckBox_Pulsanti.Checked = true;
            this.ckBox_Pulsanti.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckBox_Pulsanti.Location = new System.Drawing.Point(573, 121);
            this.ckBox_Pulsanti.Name = "ckBox_Pulsanti";
            this.ckBox_Pulsanti.Size = new System.Drawing.Size(87, 17);
            this.ckBox_Pulsanti.TabIndex = 136;
            this.ckBox_Pulsanti.Text = "Test Pulsanti";
            this.ckBox_Pulsanti.UseVisualStyleBackColor = true;
            // 
            // chBox_AlignKA
            // 
            this.chBox_AlignKA.AutoSize = true;
            this.chBox_AlignKA.Checked = true;
            this.chBox_AlignKA.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chBox_AlignKA.Location = new System.Drawing.Point(573, 169);
            this.chBox_AlignKA.Name = "chBox_AlignKA";
            this.chBox_AlignKA.Size = new System.Drawing.Size(66, 17);
            this.chBox_AlignKA.TabIndex = 137;
            this.chBox_AlignKA.Text = "Align KA";
            this.chBox_AlignKA.UseVisualStyleBackColor = true;
            // 
            // chBox_4_20mA
            // 
            this.chBox_4_20mA.AutoSize = true;
            this.chBox_4_20mA.Checked = true;
            this.chBox_4_20mA.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chBox_4_20mA.Location = new System.Drawing.Point(573, 137);
            this.chBox_4_20mA.Name = "chBox_4_20mA";
            this.chBox_4_20mA.Size = new System.Drawing.Size(86, 17);
            this.chBox_4_20mA.TabIndex = 138;
            this.chBox_4_20mA.Text = "Test 4-20mA";
            this.chBox_4_20mA.UseVisualStyleBackColor = true;
            // 
            // cB_Riparazione
            // 
            this.cB_Riparazione.AutoSize = true;
            this.cB_Riparazione.Location = new System.Drawing.Point(16, 568);
            this.cB_Riparazione.Name = "cB_Riparazione";
            this.cB_Riparazione.Size = new System.Drawing.Size(82, 17);
            this.cB_Riparazione.TabIndex = 139;
            this.cB_Riparazione.Text = "Riparazione";
            this.cB_Riparazione.UseVisualStyleBackColor = true;
            // 
            // tabControl_DAQ
            // 
            this.tabControl_DAQ.Controls.Add(this.tabPage_USB);
            this.tabControl_DAQ.Location = new System.Drawing.Point(868, 12);
            this.tabControl_DAQ.Name = "tabControl_DAQ";
            this.tabControl_DAQ.SelectedIndex = 0;
            this.tabControl_DAQ.Size = new System.Drawing.Size(276, 638);
            this.tabControl_DAQ.TabIndex = 140;
            // 
            // tabPage_USB
            // 
            this.tabPage_USB.Controls.Add(this.usB4702_1);
            this.tabPage_USB.Controls.Add(this.lb_SimHIG);
            this.tabPage_USB.Controls.Add(this.lb_SimMID);
            this.tabPage_USB.Controls.Add(this.lb_Sim0);
            this.tabPage_USB.Controls.Add(this.label15);
            this.tabPage_USB.Controls.Add(this.bt_SET_DAC);
            this.tabPage_USB.Controls.Add(this.led_neg);
            this.tabPage_USB.Controls.Add(this.label29);
            this.tabPage_USB.Controls.Add(this.button_OFF_608);
            this.tabPage_USB.Controls.Add(this.led_pos);
            this.tabPage_USB.Controls.Add(this.led_OFF_Coil);
            this.tabPage_USB.Controls.Add(this.tB_DAC);
            this.tabPage_USB.Controls.Add(this.label30);
            this.tabPage_USB.Controls.Add(this.button_ON_608);
            this.tabPage_USB.Controls.Add(this.label25);
            this.tabPage_USB.Controls.Add(this.bt_TestDAC);
            this.tabPage_USB.Controls.Add(this.led_20mA);
            this.tabPage_USB.Controls.Add(this.led_4mA);
            this.tabPage_USB.Controls.Add(this.label26);
            this.tabPage_USB.Controls.Add(this.label27);
            this.tabPage_USB.Controls.Add(this.led_12mA);
            this.tabPage_USB.Location = new System.Drawing.Point(4, 22);
            this.tabPage_USB.Name = "tabPage_USB";
            this.tabPage_USB.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_USB.Size = new System.Drawing.Size(268, 612);
            this.tabPage_USB.TabIndex = 1;
            this.tabPage_USB.Text = "ADV";
            this.tabPage_USB.UseVisualStyleBackColor = true;
            // 
            // usB4702_1
            // 
            this.usB4702_1.AN_Convert = new double[8];
            this.usB4702_1.AN_ConvMedia = new double[8];
            this.usB4702_1.AN_Raw = new double[8];
            this.usB4702_1.AN_RawMedia = new double[8];
            this.usB4702_1.AN0_name = "---";
            this.usB4702_1.AN1_name = "---";
            this.usB4702_1.AN2_name = "---";
            this.usB4702_1.AN3_name = "---";
            this.usB4702_1.AN4_name = "---";
            this.usB4702_1.AN5_name = "---";
            this.usB4702_1.AN6_name = "---";
            this.usB4702_1.AN7_name = "---";
            analogiche1.FSIngresso = USB4702Control.Analogiche.ValueRange.V_Neg10To10;
            analogiche1.Gain = 1F;
            analogiche1.Media_Camp = ((byte)(1));
            analogiche1.NomeIngresso = "---";
            analogiche1.OffSet = 0F;
            analogiche1.UT = "V";
            analogiche2.FSIngresso = USB4702Control.Analogiche.ValueRange.V_Neg10To10;
            analogiche2.Gain = 1F;
            analogiche2.Media_Camp = ((byte)(1));
            analogiche2.NomeIngresso = "---";
            analogiche2.OffSet = 0F;
            analogiche2.UT = "V";
            analogiche3.FSIngresso = USB4702Control.Analogiche.ValueRange.V_Neg10To10;
            analogiche3.Gain = 1F;
            analogiche3.Media_Camp = ((byte)(1));
            analogiche3.NomeIngresso = "---";
            analogiche3.OffSet = 0F;
            analogiche3.UT = "V";
            analogiche4.FSIngresso = USB4702Control.Analogiche.ValueRange.V_Neg10To10;
            analogiche4.Gain = 1F;
            analogiche4.Media_Camp = ((byte)(1));
            analogiche4.NomeIngresso = "---";
            analogiche4.OffSet = 0F;
            analogiche4.UT = "V";
            analogiche5.FSIngresso = USB4702Control.Analogiche.ValueRange.V_Neg10To10;
            analogiche5.Gain = 1F;
            analogiche5.Media_Camp = ((byte)(1));
            analogiche5.NomeIngresso = "---";
            analogiche5.OffSet = 0F;
            analogiche5.UT = "V";
            analogiche6.FSIngresso = USB4702Control.Analogiche.ValueRange.V_Neg10To10;
            analogiche6.Gain = 1F;
            analogiche6.Media_Camp = ((byte)(1));
            analogiche6.NomeIngresso = "---";
            analogiche6.OffSet = 0F;
            analogiche6.UT = "V";
            analogiche7.FSIngresso = USB4702Control.Analogiche.ValueRange.V_Neg10To10;
            analogiche7.Gain = 1F;
            analogiche7.Media_Camp = ((byte)(1));
            analogiche7.NomeIngresso = "---";
            analogiche7.OffSet = 0F;
            analogiche7.UT = "V";
            analogiche8.FSIngresso = USB4702Control.Analogiche.ValueRange.V_Neg10To10;
            analogiche8.Gain = 1F;
            analogiche8.Media_Camp = ((byte)(1));
            analogiche8.NomeIngresso = "---";
            analogiche8.OffSet = 0F;
            analogiche8.UT = "V";
            new USB4702Control.AnalogicCollection().Add(analogiche1);
            new USB4702Control.AnalogicCollection().Add(analogiche2);
            new USB4702Control.AnalogicCollection().Add(analogiche3);
            new USB4702Control.AnalogicCollection().Add(analogiche4);
            new USB4702Control.AnalogicCollection().Add(analogiche5);
            new USB4702Control.AnalogicCollection().Add(analogiche6);
            new USB4702Control.AnalogicCollection().Add(analogiche7);
            new USB4702Control.AnalogicCollection().Add(analogiche8);
            this.usB4702_1.BackColor = System.Drawing.Color.Gainsboro;
            this.usB4702_1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.usB4702_1.DAC0_name = "DAC0";
            this.usB4702_1.DAC1_name = "DAC1";
            this.usB4702_1.Descrizione = "collaudo";
            this.usB4702_1.DirectoryName = "";
            this.usB4702_1.FlashName = "COLL_MC608";
            this.usB4702_1.Font = new System.Drawing.Font("Verdana", 6.912F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.usB4702_1.Gain_0 = 1F;
            this.usB4702_1.Gain_1 = 1F;
            this.usB4702_1.Gain_2 = 1F;
            this.usB4702_1.Gain_3 = 1F;
            this.usB4702_1.Gain_4 = 1F;
            this.usB4702_1.Gain_5 = 1F;
            this.usB4702_1.Gain_6 = 1F;
            this.usB4702_1.Gain_7 = 1F;
            this.usB4702_1.ID_Device = 0;
            this.usB4702_1.IN0_name = "IN0";
            this.usB4702_1.IN1_name = "IN1";
            this.usB4702_1.IN2_name = "IN2";
            this.usB4702_1.IN3_name = "IN3";
            this.usB4702_1.IN4_name = "IN4";
            this.usB4702_1.IN5_name = "IN5";
            this.usB4702_1.IN6_name = "IN6";
            this.usB4702_1.IN7_name = "IN7";
            this.usB4702_1.Location = new System.Drawing.Point(6, 0);
            this.usB4702_1.Medie0 = ((byte)(1));
            this.usB4702_1.Medie1 = ((byte)(1));
            this.usB4702_1.Medie2 = ((byte)(1));
            this.usB4702_1.Medie3 = ((byte)(1));
            this.usB4702_1.Medie4 = ((byte)(1));
            this.usB4702_1.Medie5 = ((byte)(1));
            this.usB4702_1.Medie6 = ((byte)(1));
            this.usB4702_1.Medie7 = ((byte)(1));
            this.usB4702_1.Name = "usB4702_1";
            this.usB4702_1.OUT0_name = "OUT0";
            this.usB4702_1.OUT1_name = "OUT1";
            this.usB4702_1.OUT2_name = "OUT2";
            this.usB4702_1.OUT3_name = "OUT3";
            this.usB4702_1.OUT4_name = "OUT4";
            this.usB4702_1.OUT5_name = "OUT5";
            this.usB4702_1.OUT6_name = "OUT6";
            this.usB4702_1.OUT7_name = "OUT7";
            this.usB4702_1.PollingEnable = false;
            this.usB4702_1.Q0 = 0F;
            this.usB4702_1.Q1 = 0F;
            this.usB4702_1.Q2 = 0F;
            this.usB4702_1.Q3 = 0F;
            this.usB4702_1.Q4 = 0F;
            this.usB4702_1.Q5 = 0F;
            this.usB4702_1.Q6 = 0F;
            this.usB4702_1.Q7 = 0F;
            this.usB4702_1.Size = new System.Drawing.Size(236, 459);
            this.usB4702_1.TabIndex = 172;
            this.usB4702_1.TipoIngresso = Automation.BDaq.AiSignalType.SingleEnded;
            this.usB4702_1.UT0_name = "V";
            this.usB4702_1.UT1_name = "V";
            this.usB4702_1.UT2_name = "V";
            this.usB4702_1.UT3_name = "V";
            this.usB4702_1.UT4_name = "V";
            this.usB4702_1.UT5_name = "V";
            this.usB4702_1.UT6_name = "V";
            this.usB4702_1.UT7_name = "V";
            this.usB4702_1.XML_name = "COLL_MC608_Taratura";
            // 
            // lb_SimHIG
            // 
            this.lb_SimHIG.AutoSize = true;
            this.lb_SimHIG.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_SimHIG.Location = new System.Drawing.Point(168, 552);
            this.lb_SimHIG.Name = "lb_SimHIG";
            this.lb_SimHIG.Size = new System.Drawing.Size(19, 13);
            this.lb_SimHIG.TabIndex = 171;
            this.lb_SimHIG.Text = "- -";
            // 
            // lb_SimMID
            // 
            this.lb_SimMID.AutoSize = true;
            this.lb_SimMID.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_SimMID.Location = new System.Drawing.Point(168, 528);
            this.lb_SimMID.Name = "lb_SimMID";
            this.lb_SimMID.Size = new System.Drawing.Size(19, 13);
            this.lb_SimMID.TabIndex = 170;
            this.lb_SimMID.Text = "- -";
            // 
            // lb_Sim0
            // 
            this.lb_Sim0.AutoSize = true;
            this.lb_Sim0.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_Sim0.Location = new System.Drawing.Point(168, 504);
            this.lb_Sim0.Name = "lb_Sim0";
            this.lb_Sim0.Size = new System.Drawing.Size(19, 13);
            this.lb_Sim0.TabIndex = 169;
            this.lb_Sim0.Text = "- -";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Verdana", 6.912F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(106, 549);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(26, 12);
            this.label15.TabIndex = 159;
            this.label15.Text = "Neg";
            // 
            // bt_SET_DAC
            // 
            this.bt_SET_DAC.Location = new System.Drawing.Point(154, 580);
            this.bt_SET_DAC.Name = "bt_SET_DAC";
            this.bt_SET_DAC.Size = new System.Drawing.Size(55, 23);
            this.bt_SET_DAC.TabIndex = 168;
            this.bt_SET_DAC.Text = "SET";
            this.bt_SET_DAC.UseVisualStyleBackColor = true;
            this.bt_SET_DAC.Click += new System.EventHandler(this.bt_SET_DAC_Click);
            // 
            // led_neg
            // 
            this.led_neg.Active = false;
            this.led_neg.BackColor = System.Drawing.Color.Transparent;
            this.led_neg.ColorOff = System.Drawing.SystemColors.Control;
            this.led_neg.ColorOn = System.Drawing.Color.Red;
            this.led_neg.Location = new System.Drawing.Point(87, 549);
            this.led_neg.Name = "led_neg";
            this.led_neg.Size = new System.Drawing.Size(18, 18);
            this.led_neg.TabIndex = 158;
            this.led_neg.Text = "led6";
            this.led_neg.Click += new System.EventHandler(this.led_neg_Click);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Verdana", 6.912F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.ForeColor = System.Drawing.Color.Black;
            this.label29.Location = new System.Drawing.Point(106, 531);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(25, 12);
            this.label29.TabIndex = 157;
            this.label29.Text = "Pos";
            // 
            // button_OFF_608
            // 
            this.button_OFF_608.BackColor = System.Drawing.Color.Red;
            this.button_OFF_608.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_OFF_608.ForeColor = System.Drawing.Color.White;
            this.button_OFF_608.Location = new System.Drawing.Point(128, 465);
            this.button_OFF_608.Name = "button_OFF_608";
            this.button_OFF_608.Size = new System.Drawing.Size(114, 28);
            this.button_OFF_608.TabIndex = 90;
            this.button_OFF_608.Text = "OFF 608";
            this.button_OFF_608.UseVisualStyleBackColor = false;
            this.button_OFF_608.Click += new System.EventHandler(this.button_OFF_608_Click);
            // 
            // led_pos
            // 
            this.led_pos.Active = false;
            this.led_pos.BackColor = System.Drawing.Color.Transparent;
            this.led_pos.ColorOff = System.Drawing.SystemColors.Control;
            this.led_pos.ColorOn = System.Drawing.Color.Red;
            this.led_pos.Location = new System.Drawing.Point(87, 531);
            this.led_pos.Name = "led_pos";
            this.led_pos.Size = new System.Drawing.Size(18, 18);
            this.led_pos.TabIndex = 156;
            this.led_pos.Text = "led6";
            this.led_pos.Click += new System.EventHandler(this.led_pos_Click);
            // 
            // led_OFF_Coil
            // 
            this.led_OFF_Coil.Active = false;
            this.led_OFF_Coil.BackColor = System.Drawing.Color.Transparent;
            this.led_OFF_Coil.ColorOff = System.Drawing.SystemColors.Control;
            this.led_OFF_Coil.ColorOn = System.Drawing.Color.Red;
            this.led_OFF_Coil.Location = new System.Drawing.Point(87, 510);
            this.led_OFF_Coil.Name = "led_OFF_Coil";
            this.led_OFF_Coil.Size = new System.Drawing.Size(18, 18);
            this.led_OFF_Coil.TabIndex = 154;
            this.led_OFF_Coil.Text = "led6";
            this.led_OFF_Coil.Click += new System.EventHandler(this.led_OFF_Coil_Click);
            // 
            // tB_DAC
            // 
            this.tB_DAC.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.tB_DAC.Font = new System.Drawing.Font("Verdana", 6.912F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tB_DAC.Location = new System.Drawing.Point(87, 580);
            this.tB_DAC.Margin = new System.Windows.Forms.Padding(4);
            this.tB_DAC.Name = "tB_DAC";
            this.tB_DAC.Size = new System.Drawing.Size(63, 19);
            this.tB_DAC.TabIndex = 167;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Verdana", 6.912F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.ForeColor = System.Drawing.Color.Black;
            this.label30.Location = new System.Drawing.Point(106, 510);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(30, 12);
            this.label30.TabIndex = 155;
            this.label30.Text = "Zero";
            // 
            // button_ON_608
            // 
            this.button_ON_608.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.button_ON_608.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_ON_608.ForeColor = System.Drawing.Color.White;
            this.button_ON_608.Location = new System.Drawing.Point(2, 465);
            this.button_ON_608.Name = "button_ON_608";
            this.button_ON_608.Size = new System.Drawing.Size(114, 28);
            this.button_ON_608.TabIndex = 89;
            this.button_ON_608.Text = "ON 608";
            this.button_ON_608.UseVisualStyleBackColor = false;
            this.button_ON_608.Click += new System.EventHandler(this.button_ON_608_Click);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Verdana", 6.912F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.ForeColor = System.Drawing.Color.Black;
            this.label25.Location = new System.Drawing.Point(29, 546);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(37, 12);
            this.label25.TabIndex = 153;
            this.label25.Text = "20mA";
            // 
            // bt_TestDAC
            // 
            this.bt_TestDAC.Location = new System.Drawing.Point(17, 579);
            this.bt_TestDAC.Name = "bt_TestDAC";
            this.bt_TestDAC.Size = new System.Drawing.Size(64, 23);
            this.bt_TestDAC.TabIndex = 166;
            this.bt_TestDAC.Text = "DAC";
            this.bt_TestDAC.UseVisualStyleBackColor = true;
            this.bt_TestDAC.Click += new System.EventHandler(this.bt_TestDAC_Click);
            // 
            // led_20mA
            // 
            this.led_20mA.Active = false;
            this.led_20mA.BackColor = System.Drawing.Color.Transparent;
            this.led_20mA.ColorOff = System.Drawing.SystemColors.Control;
            this.led_20mA.ColorOn = System.Drawing.Color.Red;
            this.led_20mA.Location = new System.Drawing.Point(10, 546);
            this.led_20mA.Name = "led_20mA";
            this.led_20mA.Size = new System.Drawing.Size(18, 18);
            this.led_20mA.TabIndex = 152;
            this.led_20mA.Text = "led6";
            this.led_20mA.Click += new System.EventHandler(this.led_20mA_Click);
            // 
            // led_4mA
            // 
            this.led_4mA.Active = false;
            this.led_4mA.BackColor = System.Drawing.Color.Transparent;
            this.led_4mA.ColorOff = System.Drawing.SystemColors.Control;
            this.led_4mA.ColorOn = System.Drawing.Color.Red;
            this.led_4mA.Location = new System.Drawing.Point(10, 510);
            this.led_4mA.Name = "led_4mA";
            this.led_4mA.Size = new System.Drawing.Size(18, 18);
            this.led_4mA.TabIndex = 148;
            this.led_4mA.Text = "led6";
            this.led_4mA.Click += new System.EventHandler(this.led_4mA_Click);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Verdana", 6.912F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.ForeColor = System.Drawing.Color.Black;
            this.label26.Location = new System.Drawing.Point(29, 528);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(37, 12);
            this.label26.TabIndex = 151;
            this.label26.Text = "12mA";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Verdana", 6.912F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = System.Drawing.Color.Black;
            this.label27.Location = new System.Drawing.Point(29, 510);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(30, 12);
            this.label27.TabIndex = 149;
            this.label27.Text = "4mA";
            // 
            // led_12mA
            // 
            this.led_12mA.Active = false;
            this.led_12mA.BackColor = System.Drawing.Color.Transparent;
            this.led_12mA.ColorOff = System.Drawing.SystemColors.Control;
            this.led_12mA.ColorOn = System.Drawing.Color.Red;
            this.led_12mA.Location = new System.Drawing.Point(10, 528);
            this.led_12mA.Name = "led_12mA";
            this.led_12mA.Size = new System.Drawing.Size(18, 18);
            this.led_12mA.TabIndex = 150;
            this.led_12mA.Text = "led6";
            this.led_12mA.Click += new System.EventHandler(this.led_12mA_Click);
            // 
            // bt_Pausa
            // 
            this.bt_Pausa.BackColor = System.Drawing.Color.Yellow;
            this.bt_Pausa.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_Pausa.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.792F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_Pausa.ForeColor = System.Drawing.Color.Black;
            this.bt_Pausa.Location = new System.Drawing.Point(633, 12);
            this.bt_Pausa.Name = "bt_Pausa";
            this.bt_Pausa.Size = new System.Drawing.Size(43, 53);
            this.bt_Pausa.TabIndex = 142;
            this.bt_Pausa.Text = "II";
            this.bt_Pausa.UseVisualStyleBackColor = false;
            this.bt_Pausa.Click += new System.EventHandler(this.bt_Pausa_Click);
            // 
            // bt_START_SoloTEST
            // 
            this.bt_START_SoloTEST.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bt_START_SoloTEST.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.792F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_START_SoloTEST.Location = new System.Drawing.Point(383, 11);
            this.bt_START_SoloTEST.Name = "bt_START_SoloTEST";
            this.bt_START_SoloTEST.Size = new System.Drawing.Size(140, 52);
            this.bt_START_SoloTEST.TabIndex = 143;
            this.bt_START_SoloTEST.Text = "START RIPARAZIONE";
            this.bt_START_SoloTEST.UseVisualStyleBackColor = false;
            this.bt_START_SoloTEST.Click += new System.EventHandler(this.bt_START_SoloTEST_Click);
            // 
            // ckB_TestIO
            // 
            this.ckB_TestIO.AutoSize = true;
            this.ckB_TestIO.Checked = true;
            this.ckB_TestIO.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckB_TestIO.Location = new System.Drawing.Point(573, 153);
            this.ckB_TestIO.Name = "ckB_TestIO";
            this.ckB_TestIO.Size = new System.Drawing.Size(73, 17);
            this.ckB_TestIO.TabIndex = 144;
            this.ckB_TestIO.Text = "TEST I/O";
            this.ckB_TestIO.UseVisualStyleBackColor = true;
            // 
            // ckB_IRCom
            // 
            this.ckB_IRCom.AutoSize = true;
            this.ckB_IRCom.Checked = true;
            this.ckB_IRCom.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckB_IRCom.Location = new System.Drawing.Point(573, 185);
            this.ckB_IRCom.Name = "ckB_IRCom";
            this.ckB_IRCom.Size = new System.Drawing.Size(64, 17);
            this.ckB_IRCom.TabIndex = 145;
            this.ckB_IRCom.Text = "IR COM";
            this.ckB_IRCom.UseVisualStyleBackColor = true;
            // 
            // bt_SalvaReportSuFile
            // 
            this.bt_SalvaReportSuFile.Font = new System.Drawing.Font("Verdana", 8.064F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_SalvaReportSuFile.Location = new System.Drawing.Point(125, 560);
            this.bt_SalvaReportSuFile.Name = "bt_SalvaReportSuFile";
            this.bt_SalvaReportSuFile.Size = new System.Drawing.Size(371, 29);
            this.bt_SalvaReportSuFile.TabIndex = 175;
            this.bt_SalvaReportSuFile.Text = "SALVA REPORT SU FILE";
            this.bt_SalvaReportSuFile.UseVisualStyleBackColor = true;
            this.bt_SalvaReportSuFile.Click += new System.EventHandler(this.bt_SalvaReportSuFile_Click);
            // 
            // bt_readCalibrazione
            // 
            this.bt_readCalibrazione.Font = new System.Drawing.Font("Verdana", 8.064F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_readCalibrazione.Location = new System.Drawing.Point(504, 560);
            this.bt_readCalibrazione.Name = "bt_readCalibrazione";
            this.bt_readCalibrazione.Size = new System.Drawing.Size(156, 29);
            this.bt_readCalibrazione.TabIndex = 176;
            this.bt_readCalibrazione.Text = "READ CALIBRAZIONE";
            this.bt_readCalibrazione.UseVisualStyleBackColor = true;
            this.bt_readCalibrazione.Click += new System.EventHandler(this.bt_readCalibrazione_Click);
            // 
            // checkBox_SovrascriviSN
            // 
            this.checkBox_SovrascriviSN.AutoSize = true;
            this.checkBox_SovrascriviSN.Location = new System.Drawing.Point(573, 84);
            this.checkBox_SovrascriviSN.Name = "checkBox_SovrascriviSN";
            this.checkBox_SovrascriviSN.Size = new System.Drawing.Size(96, 17);
            this.checkBox_SovrascriviSN.TabIndex = 177;
            this.checkBox_SovrascriviSN.Text = "Sovrascrivi SN";
            this.checkBox_SovrascriviSN.UseVisualStyleBackColor = true;
            // 
            // StepTest
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1156, 662);
            this.Controls.Add(this.checkBox_SovrascriviSN);
            this.Controls.Add(this.bt_readCalibrazione);
            this.Controls.Add(this.bt_SalvaReportSuFile);
            this.Controls.Add(this.ckB_IRCom);
            this.Controls.Add(this.ckB_TestIO);
            this.Controls.Add(this.bt_START_SoloTEST);
            this.Controls.Add(this.bt_Pausa);
            this.Controls.Add(this.tabControl_DAQ);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.label_COM_Ir);
            this.Controls.Add(this.cB_Riparazione);
            this.Controls.Add(this.chBox_4_20mA);
            this.Controls.Add(this.chBox_AlignKA);
            this.Controls.Add(this.ckBox_Pulsanti);
            this.Controls.Add(this.groupBoxMC608);
            this.Controls.Add(this.label_timeout);
            this.Controls.Add(this.label_cicli_OK);
            this.Controls.Add(this.label_step);
            this.Controls.Add(this.button_STOP);
            this.Controls.Add(this.button_START_All);
            this.Controls.Add(this.label_TEST);
            this.Controls.Add(this.richTextBox_step);
            this.Name = "StepTest";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "COLLAUDO";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StepTest_FormClosing);
            this.Load += new System.EventHandler(this.StepTest_Load);
            this.Shown += new System.EventHandler(this.StepTest_Shown);
            this.panel_Digital_IO.ResumeLayout(false);
            this.panel_Digital_IO.PerformLayout();
            this.groupBoxMC608.ResumeLayout(false);
            this.groupBoxMC608.PerformLayout();
            this.tabControl_DAQ.ResumeLayout(false);
            this.tabPage_USB.ResumeLayout(false);
            this.tabPage_USB.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RichTextBox richTextBox_step;
        private System.Windows.Forms.Label label_TEST;
        private System.Windows.Forms.Button button_STOP;
        private System.Windows.Forms.Button button_START_All;
        private System.IO.Ports.SerialPort serialPort_Ir;
        private System.Windows.Forms.Timer timer_test;
        private System.Windows.Forms.Label label_step;
        private System.Windows.Forms.Label label_cicli_OK;
        private System.Windows.Forms.Label label_timeout;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button button_EE_init;
        private System.Windows.Forms.Panel panel_Digital_IO;
        private TH.WinComponents.Led led_S1;
        private TH.WinComponents.Led led_REED;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private TH.WinComponents.Led led_S2;
        private System.Windows.Forms.Label label12;
        private TH.WinComponents.Led led_GP_IN;
        private System.Windows.Forms.Label label11;
        private TH.WinComponents.Led led_S3;
        private TH.WinComponents.Led led_GP_OUT;
        private System.Windows.Forms.Label label10;
        private TH.WinComponents.Led led_Freq;
        private TH.WinComponents.Led led_S4;
        private System.Windows.Forms.Label label9;
        private TH.WinComponents.Led led_pulse;
        private System.Windows.Forms.Label label8;
        private TH.WinComponents.Led led_timer1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label2;
        private TH.WinComponents.Led led_timer2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private TH.WinComponents.Led led_timer3;
        private System.Windows.Forms.Label label5;
        private TH.WinComponents.Led led_Orologio;
        private TH.WinComponents.Led led14;
        private System.Windows.Forms.Label labelCOM_MC608;
        private System.Windows.Forms.Label label_RX;
        private System.Windows.Forms.Label label_TX;
        private TH.WinComponents.Led led_RX;
        private TH.WinComponents.Led led_TX;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label_ora;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label_Data;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label_V_PCB;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label_T_PCB;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label49;
        private TH.WinComponents.Led led26;
        private TH.WinComponents.Led led25;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.GroupBox groupBoxMC608;
        private System.Windows.Forms.Label label_VDCDC;
        private System.Windows.Forms.Label label_V_DCDC;
        private System.Windows.Forms.CheckBox ckBox_Pulsanti;
        private System.Windows.Forms.CheckBox chBox_AlignKA;
        private System.Windows.Forms.CheckBox chBox_4_20mA;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label_COM_Ir;
        private System.Windows.Forms.CheckBox cB_Riparazione;
        private System.Windows.Forms.TabControl tabControl_DAQ;
        private System.Windows.Forms.Button bt_Pausa;
        private System.Windows.Forms.Button bt_EN_Verifica;
        private System.Windows.Forms.Label l_speedFlow;
        private System.Windows.Forms.Label lb_Speed;
        private System.Windows.Forms.Button bt_START_SoloTEST;
        private System.Windows.Forms.CheckBox ckB_TestIO;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox ckB_IRCom;
        private System.Windows.Forms.Button bt_SalvaReportSuFile;
        private System.Windows.Forms.SaveFileDialog saveFileDialog_Report;
        private System.Windows.Forms.Button bt_readCalibrazione;
        private System.Windows.Forms.TabPage tabPage_USB;
        private System.Windows.Forms.Label lb_SimHIG;
        private System.Windows.Forms.Label lb_SimMID;
        private System.Windows.Forms.Label lb_Sim0;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button bt_SET_DAC;
        private TH.WinComponents.Led led_neg;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Button button_OFF_608;
        private TH.WinComponents.Led led_pos;
        private TH.WinComponents.Led led_OFF_Coil;
        private System.Windows.Forms.TextBox tB_DAC;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Button button_ON_608;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Button bt_TestDAC;
        private TH.WinComponents.Led led_20mA;
        private TH.WinComponents.Led led_4mA;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private TH.WinComponents.Led led_12mA;
        private System.Windows.Forms.CheckBox checkBox_SovrascriviSN;
        private USB4702Control.USB4702_ usB4702_1;
    }
}
