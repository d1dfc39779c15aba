namespace USB4702ControlLibrary
{
    partial class USB4702
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Liberare le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lb_IN0 = new System.Windows.Forms.Label();
            this.lb_IN1 = new System.Windows.Forms.Label();
            this.lb_IN2 = new System.Windows.Forms.Label();
            this.lb_IN3 = new System.Windows.Forms.Label();
            this.lb_IN4 = new System.Windows.Forms.Label();
            this.lb_IN5 = new System.Windows.Forms.Label();
            this.lb_IN6 = new System.Windows.Forms.Label();
            this.lb_IN7 = new System.Windows.Forms.Label();
            this.lb_OUT7 = new System.Windows.Forms.Label();
            this.lb_OUT6 = new System.Windows.Forms.Label();
            this.lb_OUT5 = new System.Windows.Forms.Label();
            this.lb_OUT4 = new System.Windows.Forms.Label();
            this.lb_OUT3 = new System.Windows.Forms.Label();
            this.lb_OUT2 = new System.Windows.Forms.Label();
            this.lb_OUT1 = new System.Windows.Forms.Label();
            this.lb_OUT0 = new System.Windows.Forms.Label();
            this.lb_name_AN0 = new System.Windows.Forms.Label();
            this.lb_AN0 = new System.Windows.Forms.Label();
            this.lb_AN1 = new System.Windows.Forms.Label();
            this.lb_name_AN1 = new System.Windows.Forms.Label();
            this.lb_AN2 = new System.Windows.Forms.Label();
            this.lb_name_AN2 = new System.Windows.Forms.Label();
            this.lb_AN3 = new System.Windows.Forms.Label();
            this.lb_name_AN3 = new System.Windows.Forms.Label();
            this.lb_AN4 = new System.Windows.Forms.Label();
            this.lb_name_AN4 = new System.Windows.Forms.Label();
            this.lb_AN5 = new System.Windows.Forms.Label();
            this.lb_name_AN5 = new System.Windows.Forms.Label();
            this.lb_AN6 = new System.Windows.Forms.Label();
            this.lb_name_AN6 = new System.Windows.Forms.Label();
            this.lb_AN7 = new System.Windows.Forms.Label();
            this.lb_name_AN7 = new System.Windows.Forms.Label();
            this.LED_IN4 = new TH.WinComponents.Led();
            this.LED_IN5 = new TH.WinComponents.Led();
            this.LED_IN6 = new TH.WinComponents.Led();
            this.LED_IN7 = new TH.WinComponents.Led();
            this.LED_IN3 = new TH.WinComponents.Led();
            this.LED_IN2 = new TH.WinComponents.Led();
            this.LED_IN1 = new TH.WinComponents.Led();
            this.LED_IN0 = new TH.WinComponents.Led();
            this.LED_OUT7 = new TH.WinComponents.Led();
            this.LED_OUT6 = new TH.WinComponents.Led();
            this.LED_OUT5 = new TH.WinComponents.Led();
            this.LED_OUT4 = new TH.WinComponents.Led();
            this.LED_OUT3 = new TH.WinComponents.Led();
            this.LED_OUT1 = new TH.WinComponents.Led();
            this.LED_OUT2 = new TH.WinComponents.Led();
            this.LED_OUT0 = new TH.WinComponents.Led();
            this.lb_name_DAC1 = new System.Windows.Forms.Label();
            this.lb_name_DAC0 = new System.Windows.Forms.Label();
            this.tB_DAC0 = new System.Windows.Forms.TextBox();
            this.tB_DAC1 = new System.Windows.Forms.TextBox();
            this.lb_info = new System.Windows.Forms.Label();
            this.timer_read = new System.Windows.Forms.Timer(this.components);
            this.led_read = new TH.WinComponents.Led();
            this.label1 = new System.Windows.Forms.Label();
            this.led_error = new TH.WinComponents.Led();
            this.lb_Error = new System.Windows.Forms.Label();
            this.lb_UT0 = new System.Windows.Forms.Label();
            this.lb_UT1 = new System.Windows.Forms.Label();
            this.lb_UT2 = new System.Windows.Forms.Label();
            this.lb_UT3 = new System.Windows.Forms.Label();
            this.lb_UT4 = new System.Windows.Forms.Label();
            this.lb_UT5 = new System.Windows.Forms.Label();
            this.lb_UT6 = new System.Windows.Forms.Label();
            this.lb_UT7 = new System.Windows.Forms.Label();
            this.cB_polling = new System.Windows.Forms.CheckBox();
            this.lb_Count = new System.Windows.Forms.Label();
            this.lb_nameCount = new System.Windows.Forms.Label();
            this.cB_visualizzazioneAN = new System.Windows.Forms.ComboBox();
            this.bt_CFG_DAQ = new System.Windows.Forms.Button();
            this.bt_CFG_Analogiche = new System.Windows.Forms.Button();
            this.led_connessione = new TH.WinComponents.Led();
            this.backgroundWorker_read = new System.ComponentModel.BackgroundWorker();
            this.bt_load = new System.Windows.Forms.Button();
            this.bt_Save = new System.Windows.Forms.Button();
            this.lb_connesso = new System.Windows.Forms.Label();
            this.tB_timePolling = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lb_IN0
            // 
            this.lb_IN0.AutoSize = true;
            this.lb_IN0.Font = new System.Drawing.Font("Verdana", 5.76F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_IN0.ForeColor = System.Drawing.Color.Blue;
            this.lb_IN0.Location = new System.Drawing.Point(29, 82);
            this.lb_IN0.Name = "lb_IN0";
            this.lb_IN0.Size = new System.Drawing.Size(30, 13);
            this.lb_IN0.TabIndex = 16;
            this.lb_IN0.Text = "IN0";
            // 
            // lb_IN1
            // 
            this.lb_IN1.AutoSize = true;
            this.lb_IN1.Font = new System.Drawing.Font("Verdana", 5.76F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_IN1.ForeColor = System.Drawing.Color.Blue;
            this.lb_IN1.Location = new System.Drawing.Point(29, 99);
            this.lb_IN1.Name = "lb_IN1";
            this.lb_IN1.Size = new System.Drawing.Size(30, 13);
            this.lb_IN1.TabIndex = 17;
            this.lb_IN1.Text = "IN1";
            // 
            // lb_IN2
            // 
            this.lb_IN2.AutoSize = true;
            this.lb_IN2.Font = new System.Drawing.Font("Verdana", 5.76F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_IN2.ForeColor = System.Drawing.Color.Blue;
            this.lb_IN2.Location = new System.Drawing.Point(29, 116);
            this.lb_IN2.Name = "lb_IN2";
            this.lb_IN2.Size = new System.Drawing.Size(30, 13);
            this.lb_IN2.TabIndex = 18;
            this.lb_IN2.Text = "IN2";
            // 
            // lb_IN3
            // 
            this.lb_IN3.AutoSize = true;
            this.lb_IN3.Font = new System.Drawing.Font("Verdana", 5.76F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_IN3.ForeColor = System.Drawing.Color.Blue;
            this.lb_IN3.Location = new System.Drawing.Point(29, 133);
            this.lb_IN3.Name = "lb_IN3";
            this.lb_IN3.Size = new System.Drawing.Size(30, 13);
            this.lb_IN3.TabIndex = 19;
            this.lb_IN3.Text = "IN3";
            // 
            // lb_IN4
            // 
            this.lb_IN4.AutoSize = true;
            this.lb_IN4.Font = new System.Drawing.Font("Verdana", 5.76F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_IN4.ForeColor = System.Drawing.Color.Blue;
            this.lb_IN4.Location = new System.Drawing.Point(29, 150);
            this.lb_IN4.Name = "lb_IN4";
            this.lb_IN4.Size = new System.Drawing.Size(30, 13);
            this.lb_IN4.TabIndex = 20;
            this.lb_IN4.Text = "IN4";
            // 
            // lb_IN5
            // 
            this.lb_IN5.AutoSize = true;
            this.lb_IN5.Font = new System.Drawing.Font("Verdana", 5.76F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_IN5.ForeColor = System.Drawing.Color.Blue;
            this.lb_IN5.Location = new System.Drawing.Point(29, 167);
            this.lb_IN5.Name = "lb_IN5";
            this.lb_IN5.Size = new System.Drawing.Size(30, 13);
            this.lb_IN5.TabIndex = 21;
            this.lb_IN5.Text = "IN5";
            // 
            // lb_IN6
            // 
            this.lb_IN6.AutoSize = true;
            this.lb_IN6.Font = new System.Drawing.Font("Verdana", 5.76F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_IN6.ForeColor = System.Drawing.Color.Blue;
            this.lb_IN6.Location = new System.Drawing.Point(29, 184);
            this.lb_IN6.Name = "lb_IN6";
            this.lb_IN6.Size = new System.Drawing.Size(30, 13);
            this.lb_IN6.TabIndex = 22;
            this.lb_IN6.Text = "IN6";
            // 
            // lb_IN7
            // 
            this.lb_IN7.AutoSize = true;
            this.lb_IN7.Font = new System.Drawing.Font("Verdana", 5.76F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_IN7.ForeColor = System.Drawing.Color.Blue;
            this.lb_IN7.Location = new System.Drawing.Point(29, 201);
            this.lb_IN7.Name = "lb_IN7";
            this.lb_IN7.Size = new System.Drawing.Size(30, 13);
            this.lb_IN7.TabIndex = 23;
            this.lb_IN7.Text = "IN7";
            // 
            // lb_OUT7
            // 
            this.lb_OUT7.AutoSize = true;
            this.lb_OUT7.Font = new System.Drawing.Font("Verdana", 5.76F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_OUT7.ForeColor = System.Drawing.Color.Blue;
            this.lb_OUT7.Location = new System.Drawing.Point(121, 204);
            this.lb_OUT7.Name = "lb_OUT7";
            this.lb_OUT7.Size = new System.Drawing.Size(41, 13);
            this.lb_OUT7.TabIndex = 31;
            this.lb_OUT7.Text = "OUT7";
            // 
            // lb_OUT6
            // 
            this.lb_OUT6.AutoSize = true;
            this.lb_OUT6.Font = new System.Drawing.Font("Verdana", 5.76F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_OUT6.ForeColor = System.Drawing.Color.Blue;
            this.lb_OUT6.Location = new System.Drawing.Point(121, 187);
            this.lb_OUT6.Name = "lb_OUT6";
            this.lb_OUT6.Size = new System.Drawing.Size(41, 13);
            this.lb_OUT6.TabIndex = 30;
            this.lb_OUT6.Text = "OUT6";
            // 
            // lb_OUT5
            // 
            this.lb_OUT5.AutoSize = true;
            this.lb_OUT5.Font = new System.Drawing.Font("Verdana", 5.76F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_OUT5.ForeColor = System.Drawing.Color.Blue;
            this.lb_OUT5.Location = new System.Drawing.Point(121, 170);
            this.lb_OUT5.Name = "lb_OUT5";
            this.lb_OUT5.Size = new System.Drawing.Size(41, 13);
            this.lb_OUT5.TabIndex = 29;
            this.lb_OUT5.Text = "OUT5";
            // 
            // lb_OUT4
            // 
            this.lb_OUT4.AutoSize = true;
            this.lb_OUT4.Font = new System.Drawing.Font("Verdana", 5.76F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_OUT4.ForeColor = System.Drawing.Color.Blue;
            this.lb_OUT4.Location = new System.Drawing.Point(121, 153);
            this.lb_OUT4.Name = "lb_OUT4";
            this.lb_OUT4.Size = new System.Drawing.Size(41, 13);
            this.lb_OUT4.TabIndex = 28;
            this.lb_OUT4.Text = "OUT4";
            // 
            // lb_OUT3
            // 
            this.lb_OUT3.AutoSize = true;
            this.lb_OUT3.Font = new System.Drawing.Font("Verdana", 5.76F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_OUT3.ForeColor = System.Drawing.Color.Blue;
            this.lb_OUT3.Location = new System.Drawing.Point(121, 136);
            this.lb_OUT3.Name = "lb_OUT3";
            this.lb_OUT3.Size = new System.Drawing.Size(41, 13);
            this.lb_OUT3.TabIndex = 27;
            this.lb_OUT3.Text = "OUT3";
            // 
            // lb_OUT2
            // 
            this.lb_OUT2.AutoSize = true;
            this.lb_OUT2.Font = new System.Drawing.Font("Verdana", 5.76F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_OUT2.ForeColor = System.Drawing.Color.Blue;
            this.lb_OUT2.Location = new System.Drawing.Point(121, 119);
            this.lb_OUT2.Name = "lb_OUT2";
            this.lb_OUT2.Size = new System.Drawing.Size(41, 13);
            this.lb_OUT2.TabIndex = 26;
            this.lb_OUT2.Text = "OUT2";
            // 
            // lb_OUT1
            // 
            this.lb_OUT1.AutoSize = true;
            this.lb_OUT1.Font = new System.Drawing.Font("Verdana", 5.76F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_OUT1.ForeColor = System.Drawing.Color.Blue;
            this.lb_OUT1.Location = new System.Drawing.Point(121, 102);
            this.lb_OUT1.Name = "lb_OUT1";
            this.lb_OUT1.Size = new System.Drawing.Size(41, 13);
            this.lb_OUT1.TabIndex = 25;
            this.lb_OUT1.Text = "OUT1";
            // 
            // lb_OUT0
            // 
            this.lb_OUT0.AutoSize = true;
            this.lb_OUT0.Font = new System.Drawing.Font("Verdana", 5.76F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_OUT0.ForeColor = System.Drawing.Color.Blue;
            this.lb_OUT0.Location = new System.Drawing.Point(121, 85);
            this.lb_OUT0.Name = "lb_OUT0";
            this.lb_OUT0.Size = new System.Drawing.Size(41, 13);
            this.lb_OUT0.TabIndex = 24;
            this.lb_OUT0.Text = "OUT0";
            // 
            // lb_name_AN0
            // 
            this.lb_name_AN0.AutoSize = true;
            this.lb_name_AN0.Font = new System.Drawing.Font("Verdana", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_name_AN0.ForeColor = System.Drawing.Color.Blue;
            this.lb_name_AN0.Location = new System.Drawing.Point(108, 304);
            this.lb_name_AN0.Name = "lb_name_AN0";
            this.lb_name_AN0.Size = new System.Drawing.Size(37, 16);
            this.lb_name_AN0.TabIndex = 32;
            this.lb_name_AN0.Text = "AN0";
            // 
            // lb_AN0
            // 
            this.lb_AN0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lb_AN0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lb_AN0.Font = new System.Drawing.Font("Verdana", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_AN0.ForeColor = System.Drawing.Color.Blue;
            this.lb_AN0.Location = new System.Drawing.Point(9, 304);
            this.lb_AN0.Name = "lb_AN0";
            this.lb_AN0.Size = new System.Drawing.Size(68, 16);
            this.lb_AN0.TabIndex = 33;
            this.lb_AN0.Text = "0.000";
            this.lb_AN0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lb_AN1
            // 
            this.lb_AN1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lb_AN1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lb_AN1.Font = new System.Drawing.Font("Verdana", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_AN1.ForeColor = System.Drawing.Color.Blue;
            this.lb_AN1.Location = new System.Drawing.Point(9, 321);
            this.lb_AN1.Name = "lb_AN1";
            this.lb_AN1.Size = new System.Drawing.Size(68, 16);
            this.lb_AN1.TabIndex = 35;
            this.lb_AN1.Text = "0.000";
            this.lb_AN1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lb_name_AN1
            // 
            this.lb_name_AN1.AutoSize = true;
            this.lb_name_AN1.Font = new System.Drawing.Font("Verdana", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_name_AN1.ForeColor = System.Drawing.Color.Blue;
            this.lb_name_AN1.Location = new System.Drawing.Point(108, 321);
            this.lb_name_AN1.Name = "lb_name_AN1";
            this.lb_name_AN1.Size = new System.Drawing.Size(37, 16);
            this.lb_name_AN1.TabIndex = 34;
            this.lb_name_AN1.Text = "AN1";
            // 
            // lb_AN2
            // 
            this.lb_AN2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lb_AN2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lb_AN2.Font = new System.Drawing.Font("Verdana", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_AN2.ForeColor = System.Drawing.Color.Blue;
            this.lb_AN2.Location = new System.Drawing.Point(9, 338);
            this.lb_AN2.Name = "lb_AN2";
            this.lb_AN2.Size = new System.Drawing.Size(68, 16);
            this.lb_AN2.TabIndex = 37;
            this.lb_AN2.Text = "0.000";
            this.lb_AN2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lb_name_AN2
            // 
            this.lb_name_AN2.AutoSize = true;
            this.lb_name_AN2.Font = new System.Drawing.Font("Verdana", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_name_AN2.ForeColor = System.Drawing.Color.Blue;
            this.lb_name_AN2.Location = new System.Drawing.Point(108, 338);
            this.lb_name_AN2.Name = "lb_name_AN2";
            this.lb_name_AN2.Size = new System.Drawing.Size(37, 16);
            this.lb_name_AN2.TabIndex = 36;
            this.lb_name_AN2.Text = "AN2";
            // 
            // lb_AN3
            // 
            this.lb_AN3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lb_AN3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lb_AN3.Font = new System.Drawing.Font("Verdana", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_AN3.ForeColor = System.Drawing.Color.Blue;
            this.lb_AN3.Location = new System.Drawing.Point(9, 355);
            this.lb_AN3.Name = "lb_AN3";
            this.lb_AN3.Size = new System.Drawing.Size(68, 16);
            this.lb_AN3.TabIndex = 39;
            this.lb_AN3.Text = "0.000";
            this.lb_AN3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lb_name_AN3
            // 
            this.lb_name_AN3.AutoSize = true;
            this.lb_name_AN3.Font = new System.Drawing.Font("Verdana", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_name_AN3.ForeColor = System.Drawing.Color.Blue;
            this.lb_name_AN3.Location = new System.Drawing.Point(108, 355);
            this.lb_name_AN3.Name = "lb_name_AN3";
            this.lb_name_AN3.Size = new System.Drawing.Size(37, 16);
            this.lb_name_AN3.TabIndex = 38;
            this.lb_name_AN3.Text = "AN3";
            // 
            // lb_AN4
            // 
            this.lb_AN4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lb_AN4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lb_AN4.Font = new System.Drawing.Font("Verdana", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_AN4.ForeColor = System.Drawing.Color.Blue;
            this.lb_AN4.Location = new System.Drawing.Point(9, 372);
            this.lb_AN4.Name = "lb_AN4";
            this.lb_AN4.Size = new System.Drawing.Size(68, 16);
            this.lb_AN4.TabIndex = 41;
            this.lb_AN4.Text = "0.000";
            this.lb_AN4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lb_name_AN4
            // 
            this.lb_name_AN4.AutoSize = true;
            this.lb_name_AN4.Font = new System.Drawing.Font("Verdana", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_name_AN4.ForeColor = System.Drawing.Color.Blue;
            this.lb_name_AN4.Location = new System.Drawing.Point(108, 372);
            this.lb_name_AN4.Name = "lb_name_AN4";
            this.lb_name_AN4.Size = new System.Drawing.Size(37, 16);
            this.lb_name_AN4.TabIndex = 40;
            this.lb_name_AN4.Text = "AN4";
            // 
            // lb_AN5
            // 
            this.lb_AN5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lb_AN5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lb_AN5.Font = new System.Drawing.Font("Verdana", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_AN5.ForeColor = System.Drawing.Color.Blue;
            this.lb_AN5.Location = new System.Drawing.Point(9, 389);
            this.lb_AN5.Name = "lb_AN5";
            this.lb_AN5.Size = new System.Drawing.Size(68, 16);
            this.lb_AN5.TabIndex = 43;
            this.lb_AN5.Text = "0.000";
            this.lb_AN5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lb_name_AN5
            // 
            this.lb_name_AN5.AutoSize = true;
            this.lb_name_AN5.Font = new System.Drawing.Font("Verdana", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_name_AN5.ForeColor = System.Drawing.Color.Blue;
            this.lb_name_AN5.Location = new System.Drawing.Point(108, 389);
            this.lb_name_AN5.Name = "lb_name_AN5";
            this.lb_name_AN5.Size = new System.Drawing.Size(37, 16);
            this.lb_name_AN5.TabIndex = 42;
            this.lb_name_AN5.Text = "AN5";
            // 
            // lb_AN6
            // 
            this.lb_AN6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lb_AN6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lb_AN6.Font = new System.Drawing.Font("Verdana", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_AN6.ForeColor = System.Drawing.Color.Blue;
            this.lb_AN6.Location = new System.Drawing.Point(9, 406);
            this.lb_AN6.Name = "lb_AN6";
            this.lb_AN6.Size = new System.Drawing.Size(68, 16);
            this.lb_AN6.TabIndex = 45;
            this.lb_AN6.Text = "0.000";
            this.lb_AN6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lb_name_AN6
            // 
            this.lb_name_AN6.AutoSize = true;
            this.lb_name_AN6.Font = new System.Drawing.Font("Verdana", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_name_AN6.ForeColor = System.Drawing.Color.Blue;
            this.lb_name_AN6.Location = new System.Drawing.Point(108, 406);
            this.lb_name_AN6.Name = "lb_name_AN6";
            this.lb_name_AN6.Size = new System.Drawing.Size(37, 16);
            this.lb_name_AN6.TabIndex = 44;
            this.lb_name_AN6.Text = "AN6";
            // 
            // lb_AN7
            // 
            this.lb_AN7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lb_AN7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lb_AN7.Font = new System.Drawing.Font("Verdana", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_AN7.ForeColor = System.Drawing.Color.Blue;
            this.lb_AN7.Location = new System.Drawing.Point(9, 423);
            this.lb_AN7.Name = "lb_AN7";
            this.lb_AN7.Size = new System.Drawing.Size(68, 16);
            this.lb_AN7.TabIndex = 47;
            this.lb_AN7.Text = "0.000";
            this.lb_AN7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lb_name_AN7
            // 
            this.lb_name_AN7.AutoSize = true;
            this.lb_name_AN7.Font = new System.Drawing.Font("Verdana", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_name_AN7.ForeColor = System.Drawing.Color.Blue;
            this.lb_name_AN7.Location = new System.Drawing.Point(108, 423);
            this.lb_name_AN7.Name = "lb_name_AN7";
            this.lb_name_AN7.Size = new System.Drawing.Size(37, 16);
            this.lb_name_AN7.TabIndex = 46;
            this.lb_name_AN7.Text = "AN7";
            // 
            // LED_IN4
            // 
            this.LED_IN4.BackColor = System.Drawing.Color.Transparent;
            this.LED_IN4.ColorOff = System.Drawing.SystemColors.Control;
            this.LED_IN4.ColorOn = System.Drawing.Color.Red;
            this.LED_IN4.Location = new System.Drawing.Point(8, 153);
            this.LED_IN4.Name = "LED_IN4";
            this.LED_IN4.Size = new System.Drawing.Size(15, 15);
            this.LED_IN4.TabIndex = 63;
            this.LED_IN4.Text = "led5";
            // 
            // LED_IN5
            // 
            this.LED_IN5.BackColor = System.Drawing.Color.Transparent;
            this.LED_IN5.ColorOff = System.Drawing.SystemColors.Control;
            this.LED_IN5.ColorOn = System.Drawing.Color.Red;
            this.LED_IN5.Location = new System.Drawing.Point(8, 170);
            this.LED_IN5.Name = "LED_IN5";
            this.LED_IN5.Size = new System.Drawing.Size(15, 15);
            this.LED_IN5.TabIndex = 62;
            this.LED_IN5.Text = "led6";
            // 
            // LED_IN6
            // 
            this.LED_IN6.BackColor = System.Drawing.Color.Transparent;
            this.LED_IN6.ColorOff = System.Drawing.SystemColors.Control;
            this.LED_IN6.ColorOn = System.Drawing.Color.Red;
            this.LED_IN6.Location = new System.Drawing.Point(8, 187);
            this.LED_IN6.Name = "LED_IN6";
            this.LED_IN6.Size = new System.Drawing.Size(15, 15);
            this.LED_IN6.TabIndex = 61;
            this.LED_IN6.Text = "led7";
            // 
            // LED_IN7
            // 
            this.LED_IN7.BackColor = System.Drawing.Color.Transparent;
            this.LED_IN7.ColorOff = System.Drawing.SystemColors.Control;
            this.LED_IN7.ColorOn = System.Drawing.Color.Red;
            this.LED_IN7.Location = new System.Drawing.Point(8, 204);
            this.LED_IN7.Name = "LED_IN7";
            this.LED_IN7.Size = new System.Drawing.Size(15, 15);
            this.LED_IN7.TabIndex = 60;
            this.LED_IN7.Text = "led8";
            // 
            // LED_IN3
            // 
            this.LED_IN3.BackColor = System.Drawing.Color.Transparent;
            this.LED_IN3.ColorOff = System.Drawing.SystemColors.Control;
            this.LED_IN3.ColorOn = System.Drawing.Color.Red;
            this.LED_IN3.Location = new System.Drawing.Point(8, 136);
            this.LED_IN3.Name = "LED_IN3";
            this.LED_IN3.Size = new System.Drawing.Size(15, 15);
            this.LED_IN3.TabIndex = 59;
            this.LED_IN3.Text = "led4";
            // 
            // LED_IN2
            // 
            this.LED_IN2.BackColor = System.Drawing.Color.Transparent;
            this.LED_IN2.ColorOff = System.Drawing.SystemColors.Control;
            this.LED_IN2.ColorOn = System.Drawing.Color.Red;
            this.LED_IN2.Location = new System.Drawing.Point(8, 119);
            this.LED_IN2.Name = "LED_IN2";
            this.LED_IN2.Size = new System.Drawing.Size(15, 15);
            this.LED_IN2.TabIndex = 58;
            this.LED_IN2.Text = "led3";
            // 
            // LED_IN1
            // 
            this.LED_IN1.BackColor = System.Drawing.Color.Transparent;
            this.LED_IN1.ColorOff = System.Drawing.SystemColors.Control;
            this.LED_IN1.ColorOn = System.Drawing.Color.Red;
            this.LED_IN1.Location = new System.Drawing.Point(8, 102);
            this.LED_IN1.Name = "LED_IN1";
            this.LED_IN1.Size = new System.Drawing.Size(15, 15);
            this.LED_IN1.TabIndex = 57;
            this.LED_IN1.Text = "led2";
            // 
            // LED_IN0
            // 
            this.LED_IN0.BackColor = System.Drawing.Color.Transparent;
            this.LED_IN0.ColorOff = System.Drawing.SystemColors.Control;
            this.LED_IN0.ColorOn = System.Drawing.Color.Red;
            this.LED_IN0.Location = new System.Drawing.Point(8, 85);
            this.LED_IN0.Name = "LED_IN0";
            this.LED_IN0.Size = new System.Drawing.Size(15, 15);
            this.LED_IN0.TabIndex = 56;
            this.LED_IN0.Text = "led9";
            // 
            // LED_OUT7
            // 
            this.LED_OUT7.BackColor = System.Drawing.Color.Transparent;
            this.LED_OUT7.ColorOff = System.Drawing.SystemColors.Control;
            this.LED_OUT7.ColorOn = System.Drawing.Color.Lime;
            this.LED_OUT7.Location = new System.Drawing.Point(100, 204);
            this.LED_OUT7.Name = "LED_OUT7";
            this.LED_OUT7.Size = new System.Drawing.Size(15, 15);
            this.LED_OUT7.TabIndex = 71;
            this.LED_OUT7.Text = "led1";
            this.LED_OUT7.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LED_OUTX_MouseClick);
            // 
            // LED_OUT6
            // 
            this.LED_OUT6.BackColor = System.Drawing.Color.Transparent;
            this.LED_OUT6.ColorOff = System.Drawing.SystemColors.Control;
            this.LED_OUT6.ColorOn = System.Drawing.Color.Lime;
            this.LED_OUT6.Location = new System.Drawing.Point(100, 187);
            this.LED_OUT6.Name = "LED_OUT6";
            this.LED_OUT6.Size = new System.Drawing.Size(15, 15);
            this.LED_OUT6.TabIndex = 70;
            this.LED_OUT6.Text = "led10";
            this.LED_OUT6.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LED_OUTX_MouseClick);
            // 
            // LED_OUT5
            // 
            this.LED_OUT5.BackColor = System.Drawing.Color.Transparent;
            this.LED_OUT5.ColorOff = System.Drawing.SystemColors.Control;
            this.LED_OUT5.ColorOn = System.Drawing.Color.Lime;
            this.LED_OUT5.Location = new System.Drawing.Point(100, 170);
            this.LED_OUT5.Name = "LED_OUT5";
            this.LED_OUT5.Size = new System.Drawing.Size(15, 15);
            this.LED_OUT5.TabIndex = 69;
            this.LED_OUT5.Text = "led11";
            this.LED_OUT5.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LED_OUTX_MouseClick);
            // 
            // LED_OUT4
            // 
            this.LED_OUT4.BackColor = System.Drawing.Color.Transparent;
            this.LED_OUT4.ColorOff = System.Drawing.SystemColors.Control;
            this.LED_OUT4.ColorOn = System.Drawing.Color.Lime;
            this.LED_OUT4.Location = new System.Drawing.Point(100, 153);
            this.LED_OUT4.Name = "LED_OUT4";
            this.LED_OUT4.Size = new System.Drawing.Size(15, 15);
            this.LED_OUT4.TabIndex = 68;
            this.LED_OUT4.Text = "led12";
            this.LED_OUT4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LED_OUTX_MouseClick);
            // 
            // LED_OUT3
            // 
            this.LED_OUT3.BackColor = System.Drawing.Color.Transparent;
            this.LED_OUT3.ColorOff = System.Drawing.SystemColors.Control;
            this.LED_OUT3.ColorOn = System.Drawing.Color.Lime;
            this.LED_OUT3.Location = new System.Drawing.Point(100, 136);
            this.LED_OUT3.Name = "LED_OUT3";
            this.LED_OUT3.Size = new System.Drawing.Size(15, 15);
            this.LED_OUT3.TabIndex = 67;
            this.LED_OUT3.Text = "led13";
            this.LED_OUT3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LED_OUTX_MouseClick);
            // 
            // LED_OUT1
            // 
            this.LED_OUT1.BackColor = System.Drawing.Color.Transparent;
            this.LED_OUT1.ColorOff = System.Drawing.SystemColors.Control;
            this.LED_OUT1.ColorOn = System.Drawing.Color.Lime;
            this.LED_OUT1.Location = new System.Drawing.Point(100, 102);
            this.LED_OUT1.Name = "LED_OUT1";
            this.LED_OUT1.Size = new System.Drawing.Size(15, 15);
            this.LED_OUT1.TabIndex = 66;
            this.LED_OUT1.Text = "led14";
            this.LED_OUT1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LED_OUTX_MouseClick);
            // 
            // LED_OUT2
            // 
            this.LED_OUT2.BackColor = System.Drawing.Color.Transparent;
            this.LED_OUT2.ColorOff = System.Drawing.SystemColors.Control;
            this.LED_OUT2.ColorOn = System.Drawing.Color.Lime;
            this.LED_OUT2.Location = new System.Drawing.Point(100, 119);
            this.LED_OUT2.Name = "LED_OUT2";
            this.LED_OUT2.Size = new System.Drawing.Size(15, 15);
            this.LED_OUT2.TabIndex = 65;
            this.LED_OUT2.Text = "led15";
            this.LED_OUT2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LED_OUTX_MouseClick);
            // 
            // LED_OUT0
            // 
            this.LED_OUT0.BackColor = System.Drawing.Color.Transparent;
            this.LED_OUT0.ColorOff = System.Drawing.SystemColors.Control;
            this.LED_OUT0.ColorOn = System.Drawing.Color.Lime;
            this.LED_OUT0.Location = new System.Drawing.Point(100, 85);
            this.LED_OUT0.Name = "LED_OUT0";
            this.LED_OUT0.Size = new System.Drawing.Size(15, 15);
            this.LED_OUT0.TabIndex = 64;
            this.LED_OUT0.Text = "led16";
            this.LED_OUT0.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LED_OUTX_MouseClick);
            // 
            // lb_name_DAC1
            // 
            this.lb_name_DAC1.AutoSize = true;
            this.lb_name_DAC1.Font = new System.Drawing.Font("Verdana", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_name_DAC1.ForeColor = System.Drawing.Color.Blue;
            this.lb_name_DAC1.Location = new System.Drawing.Point(79, 467);
            this.lb_name_DAC1.Name = "lb_name_DAC1";
            this.lb_name_DAC1.Size = new System.Drawing.Size(47, 16);
            this.lb_name_DAC1.TabIndex = 74;
            this.lb_name_DAC1.Text = "DAC1";
            // 
            // lb_name_DAC0
            // 
            this.lb_name_DAC0.AutoSize = true;
            this.lb_name_DAC0.Font = new System.Drawing.Font("Verdana", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_name_DAC0.ForeColor = System.Drawing.Color.Blue;
            this.lb_name_DAC0.Location = new System.Drawing.Point(79, 445);
            this.lb_name_DAC0.Name = "lb_name_DAC0";
            this.lb_name_DAC0.Size = new System.Drawing.Size(47, 16);
            this.lb_name_DAC0.TabIndex = 72;
            this.lb_name_DAC0.Text = "DAC0";
            // 
            // tB_DAC0
            // 
            this.tB_DAC0.Font = new System.Drawing.Font("Verdana", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tB_DAC0.ForeColor = System.Drawing.Color.Blue;
            this.tB_DAC0.Location = new System.Drawing.Point(9, 441);
            this.tB_DAC0.Name = "tB_DAC0";
            this.tB_DAC0.Size = new System.Drawing.Size(68, 22);
            this.tB_DAC0.TabIndex = 81;
            this.tB_DAC0.Text = "0.00V";
            this.tB_DAC0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tB_DAC0.Enter += new System.EventHandler(this.tB_DAC0_Leave);
            this.tB_DAC0.Leave += new System.EventHandler(this.tB_DAC0_Leave);
            // 
            // tB_DAC1
            // 
            this.tB_DAC1.Font = new System.Drawing.Font("Verdana", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tB_DAC1.ForeColor = System.Drawing.Color.Blue;
            this.tB_DAC1.Location = new System.Drawing.Point(9, 465);
            this.tB_DAC1.Name = "tB_DAC1";
            this.tB_DAC1.Size = new System.Drawing.Size(68, 22);
            this.tB_DAC1.TabIndex = 82;
            this.tB_DAC1.Text = "0.00V";
            this.tB_DAC1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tB_DAC1.Enter += new System.EventHandler(this.tB_DAC1_Leave);
            this.tB_DAC1.Leave += new System.EventHandler(this.tB_DAC1_Leave);
            // 
            // lb_info
            // 
            this.lb_info.AutoSize = true;
            this.lb_info.Font = new System.Drawing.Font("Verdana", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_info.ForeColor = System.Drawing.Color.Blue;
            this.lb_info.Location = new System.Drawing.Point(75, 20);
            this.lb_info.Name = "lb_info";
            this.lb_info.Size = new System.Drawing.Size(15, 16);
            this.lb_info.TabIndex = 84;
            this.lb_info.Text = "-";
            // 
            // timer_read
            // 
            this.timer_read.Tick += new System.EventHandler(this.timer_read_Tick);
            // 
            // led_read
            // 
            this.led_read.Active = false;
            this.led_read.BackColor = System.Drawing.Color.Transparent;
            this.led_read.ColorOff = System.Drawing.SystemColors.Control;
            this.led_read.ColorOn = System.Drawing.Color.Green;
            this.led_read.Location = new System.Drawing.Point(51, 39);
            this.led_read.Name = "led_read";
            this.led_read.Size = new System.Drawing.Size(15, 15);
            this.led_read.TabIndex = 91;
            this.led_read.Text = "led8";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(6, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 16);
            this.label1.TabIndex = 92;
            this.label1.Text = "Com";
            // 
            // led_error
            // 
            this.led_error.Active = false;
            this.led_error.BackColor = System.Drawing.Color.Transparent;
            this.led_error.ColorOff = System.Drawing.SystemColors.Control;
            this.led_error.ColorOn = System.Drawing.Color.Red;
            this.led_error.Location = new System.Drawing.Point(51, 57);
            this.led_error.Name = "led_error";
            this.led_error.Size = new System.Drawing.Size(15, 15);
            this.led_error.TabIndex = 94;
            this.led_error.Text = "led9";
            // 
            // lb_Error
            // 
            this.lb_Error.AutoSize = true;
            this.lb_Error.Font = new System.Drawing.Font("Verdana", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_Error.ForeColor = System.Drawing.Color.Blue;
            this.lb_Error.Location = new System.Drawing.Point(6, 57);
            this.lb_Error.Name = "lb_Error";
            this.lb_Error.Size = new System.Drawing.Size(29, 16);
            this.lb_Error.TabIndex = 93;
            this.lb_Error.Text = "Err";
            // 
            // lb_UT0
            // 
            this.lb_UT0.AutoSize = true;
            this.lb_UT0.Font = new System.Drawing.Font("Verdana", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_UT0.ForeColor = System.Drawing.Color.Blue;
            this.lb_UT0.Location = new System.Drawing.Point(79, 305);
            this.lb_UT0.Name = "lb_UT0";
            this.lb_UT0.Size = new System.Drawing.Size(18, 16);
            this.lb_UT0.TabIndex = 96;
            this.lb_UT0.Text = "V";
            this.lb_UT0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_UT1
            // 
            this.lb_UT1.AutoSize = true;
            this.lb_UT1.Font = new System.Drawing.Font("Verdana", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_UT1.ForeColor = System.Drawing.Color.Blue;
            this.lb_UT1.Location = new System.Drawing.Point(79, 321);
            this.lb_UT1.Name = "lb_UT1";
            this.lb_UT1.Size = new System.Drawing.Size(18, 16);
            this.lb_UT1.TabIndex = 97;
            this.lb_UT1.Text = "V";
            this.lb_UT1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_UT2
            // 
            this.lb_UT2.AutoSize = true;
            this.lb_UT2.Font = new System.Drawing.Font("Verdana", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_UT2.ForeColor = System.Drawing.Color.Blue;
            this.lb_UT2.Location = new System.Drawing.Point(79, 338);
            this.lb_UT2.Name = "lb_UT2";
            this.lb_UT2.Size = new System.Drawing.Size(18, 16);
            this.lb_UT2.TabIndex = 98;
            this.lb_UT2.Text = "V";
            this.lb_UT2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_UT3
            // 
            this.lb_UT3.AutoSize = true;
            this.lb_UT3.Font = new System.Drawing.Font("Verdana", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_UT3.ForeColor = System.Drawing.Color.Blue;
            this.lb_UT3.Location = new System.Drawing.Point(79, 355);
            this.lb_UT3.Name = "lb_UT3";
            this.lb_UT3.Size = new System.Drawing.Size(18, 16);
            this.lb_UT3.TabIndex = 99;
            this.lb_UT3.Text = "V";
            this.lb_UT3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_UT4
            // 
            this.lb_UT4.AutoSize = true;
            this.lb_UT4.Font = new System.Drawing.Font("Verdana", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_UT4.ForeColor = System.Drawing.Color.Blue;
            this.lb_UT4.Location = new System.Drawing.Point(79, 372);
            this.lb_UT4.Name = "lb_UT4";
            this.lb_UT4.Size = new System.Drawing.Size(18, 16);
            this.lb_UT4.TabIndex = 100;
            this.lb_UT4.Text = "V";
            this.lb_UT4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_UT5
            // 
            this.lb_UT5.AutoSize = true;
            this.lb_UT5.Font = new System.Drawing.Font("Verdana", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_UT5.ForeColor = System.Drawing.Color.Blue;
            this.lb_UT5.Location = new System.Drawing.Point(79, 389);
            this.lb_UT5.Name = "lb_UT5";
            this.lb_UT5.Size = new System.Drawing.Size(18, 16);
            this.lb_UT5.TabIndex = 101;
            this.lb_UT5.Text = "V";
            this.lb_UT5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_UT6
            // 
            this.lb_UT6.AutoSize = true;
            this.lb_UT6.Font = new System.Drawing.Font("Verdana", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_UT6.ForeColor = System.Drawing.Color.Blue;
            this.lb_UT6.Location = new System.Drawing.Point(79, 406);
            this.lb_UT6.Name = "lb_UT6";
            this.lb_UT6.Size = new System.Drawing.Size(18, 16);
            this.lb_UT6.TabIndex = 102;
            this.lb_UT6.Text = "V";
            this.lb_UT6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_UT7
            // 
            this.lb_UT7.AutoSize = true;
            this.lb_UT7.Font = new System.Drawing.Font("Verdana", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_UT7.ForeColor = System.Drawing.Color.Blue;
            this.lb_UT7.Location = new System.Drawing.Point(79, 423);
            this.lb_UT7.Name = "lb_UT7";
            this.lb_UT7.Size = new System.Drawing.Size(18, 16);
            this.lb_UT7.TabIndex = 103;
            this.lb_UT7.Text = "V";
            this.lb_UT7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cB_polling
            // 
            this.cB_polling.AutoSize = true;
            this.cB_polling.Location = new System.Drawing.Point(181, 46);
            this.cB_polling.Name = "cB_polling";
            this.cB_polling.Size = new System.Drawing.Size(18, 17);
            this.cB_polling.TabIndex = 105;
            this.cB_polling.UseVisualStyleBackColor = true;
            this.cB_polling.CheckedChanged += new System.EventHandler(this.cB_polling_CheckedChanged);
            // 
            // lb_Count
            // 
            this.lb_Count.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lb_Count.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lb_Count.Font = new System.Drawing.Font("Verdana", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_Count.ForeColor = System.Drawing.Color.Blue;
            this.lb_Count.Location = new System.Drawing.Point(9, 229);
            this.lb_Count.Name = "lb_Count";
            this.lb_Count.Size = new System.Drawing.Size(68, 16);
            this.lb_Count.TabIndex = 80;
            this.lb_Count.Text = "0";
            this.lb_Count.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lb_nameCount
            // 
            this.lb_nameCount.AutoSize = true;
            this.lb_nameCount.Font = new System.Drawing.Font("Verdana", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_nameCount.ForeColor = System.Drawing.Color.Blue;
            this.lb_nameCount.Location = new System.Drawing.Point(83, 229);
            this.lb_nameCount.Name = "lb_nameCount";
            this.lb_nameCount.Size = new System.Drawing.Size(51, 16);
            this.lb_nameCount.TabIndex = 79;
            this.lb_nameCount.Text = "Count";
            // 
            // cB_visualizzazioneAN
            // 
            this.cB_visualizzazioneAN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cB_visualizzazioneAN.FormattingEnabled = true;
            this.cB_visualizzazioneAN.Location = new System.Drawing.Point(9, 269);
            this.cB_visualizzazioneAN.Name = "cB_visualizzazioneAN";
            this.cB_visualizzazioneAN.Size = new System.Drawing.Size(132, 24);
            this.cB_visualizzazioneAN.TabIndex = 110;
            // 
            // bt_CFG_DAQ
            // 
            this.bt_CFG_DAQ.BackgroundImage = global::USB4702Control.Properties.Resources.Impostazioni_72x72_;
            this.bt_CFG_DAQ.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bt_CFG_DAQ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_CFG_DAQ.FlatAppearance.BorderSize = 0;
            this.bt_CFG_DAQ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_CFG_DAQ.Font = new System.Drawing.Font("Verdana", 5.76F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_CFG_DAQ.Location = new System.Drawing.Point(165, 452);
            this.bt_CFG_DAQ.Name = "bt_CFG_DAQ";
            this.bt_CFG_DAQ.Size = new System.Drawing.Size(34, 31);
            this.bt_CFG_DAQ.TabIndex = 116;
            this.bt_CFG_DAQ.UseVisualStyleBackColor = false;
            this.bt_CFG_DAQ.Click += new System.EventHandler(this.bt_CFG_DAQ_Click);
            // 
            // bt_CFG_Analogiche
            // 
            this.bt_CFG_Analogiche.BackgroundImage = global::USB4702Control.Properties.Resources.Control_Panel;
            this.bt_CFG_Analogiche.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bt_CFG_Analogiche.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_CFG_Analogiche.FlatAppearance.BorderSize = 0;
            this.bt_CFG_Analogiche.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_CFG_Analogiche.Font = new System.Drawing.Font("Verdana", 5.76F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_CFG_Analogiche.Location = new System.Drawing.Point(157, 265);
            this.bt_CFG_Analogiche.Name = "bt_CFG_Analogiche";
            this.bt_CFG_Analogiche.Size = new System.Drawing.Size(34, 31);
            this.bt_CFG_Analogiche.TabIndex = 112;
            this.bt_CFG_Analogiche.UseVisualStyleBackColor = false;
            this.bt_CFG_Analogiche.Click += new System.EventHandler(this.bt_CFG_Analogiche_Click);
            // 
            // led_connessione
            // 
            this.led_connessione.Active = false;
            this.led_connessione.BackColor = System.Drawing.Color.Transparent;
            this.led_connessione.ColorOff = System.Drawing.Color.Red;
            this.led_connessione.ColorOn = System.Drawing.Color.Lime;
            this.led_connessione.Location = new System.Drawing.Point(51, 21);
            this.led_connessione.Name = "led_connessione";
            this.led_connessione.Size = new System.Drawing.Size(15, 15);
            this.led_connessione.TabIndex = 117;
            this.led_connessione.Text = "led9";
            this.led_connessione.Click += new System.EventHandler(this.led_connessione_Click);
            // 
            // backgroundWorker_read
            // 
            this.backgroundWorker_read.WorkerSupportsCancellation = true;
            this.backgroundWorker_read.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_read_DoWork);
            this.backgroundWorker_read.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_read_RunWorkerCompleted);
            // 
            // bt_load
            // 
            this.bt_load.BackgroundImage = global::USB4702Control.Properties.Resources.Floppy_Disk_Green;
            this.bt_load.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bt_load.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_load.FlatAppearance.BorderSize = 0;
            this.bt_load.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_load.Font = new System.Drawing.Font("Verdana", 5.76F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_load.Location = new System.Drawing.Point(169, 6);
            this.bt_load.Name = "bt_load";
            this.bt_load.Size = new System.Drawing.Size(30, 30);
            this.bt_load.TabIndex = 124;
            this.bt_load.UseVisualStyleBackColor = false;
            this.bt_load.Click += new System.EventHandler(this.bt_load_Click);
            // 
            // bt_Save
            // 
            this.bt_Save.BackgroundImage = global::USB4702Control.Properties.Resources.Floppy_Disk_Red;
            this.bt_Save.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bt_Save.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_Save.FlatAppearance.BorderSize = 0;
            this.bt_Save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Save.Font = new System.Drawing.Font("Verdana", 5.76F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_Save.Location = new System.Drawing.Point(129, 6);
            this.bt_Save.Name = "bt_Save";
            this.bt_Save.Size = new System.Drawing.Size(30, 30);
            this.bt_Save.TabIndex = 123;
            this.bt_Save.UseVisualStyleBackColor = false;
            this.bt_Save.Click += new System.EventHandler(this.bt_Save_Click);
            // 
            // lb_connesso
            // 
            this.lb_connesso.AutoSize = true;
            this.lb_connesso.Font = new System.Drawing.Font("Verdana", 6.912F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_connesso.ForeColor = System.Drawing.Color.Blue;
            this.lb_connesso.Location = new System.Drawing.Point(6, 20);
            this.lb_connesso.Name = "lb_connesso";
            this.lb_connesso.Size = new System.Drawing.Size(37, 16);
            this.lb_connesso.TabIndex = 125;
            this.lb_connesso.Text = "Link";
            // 
            // tB_timePolling
            // 
            this.tB_timePolling.Font = new System.Drawing.Font("Verdana", 5.76F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tB_timePolling.ForeColor = System.Drawing.Color.Blue;
            this.tB_timePolling.Location = new System.Drawing.Point(146, 42);
            this.tB_timePolling.Name = "tB_timePolling";
            this.tB_timePolling.Size = new System.Drawing.Size(29, 20);
            this.tB_timePolling.TabIndex = 108;
            this.tB_timePolling.Text = "100";
            this.tB_timePolling.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // USB4702
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.lb_connesso);
            this.Controls.Add(this.bt_load);
            this.Controls.Add(this.bt_Save);
            this.Controls.Add(this.led_connessione);
            this.Controls.Add(this.bt_CFG_DAQ);
            this.Controls.Add(this.bt_CFG_Analogiche);
            this.Controls.Add(this.cB_visualizzazioneAN);
            this.Controls.Add(this.tB_timePolling);
            this.Controls.Add(this.cB_polling);
            this.Controls.Add(this.lb_UT7);
            this.Controls.Add(this.lb_UT6);
            this.Controls.Add(this.lb_UT5);
            this.Controls.Add(this.lb_UT4);
            this.Controls.Add(this.lb_UT3);
            this.Controls.Add(this.lb_UT2);
            this.Controls.Add(this.lb_UT1);
            this.Controls.Add(this.lb_UT0);
            this.Controls.Add(this.led_error);
            this.Controls.Add(this.lb_Error);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.led_read);
            this.Controls.Add(this.lb_info);
            this.Controls.Add(this.tB_DAC1);
            this.Controls.Add(this.tB_DAC0);
            this.Controls.Add(this.lb_Count);
            this.Controls.Add(this.lb_nameCount);
            this.Controls.Add(this.lb_name_DAC1);
            this.Controls.Add(this.lb_name_DAC0);
            this.Controls.Add(this.LED_OUT7);
            this.Controls.Add(this.LED_OUT6);
            this.Controls.Add(this.LED_OUT5);
            this.Controls.Add(this.LED_OUT4);
            this.Controls.Add(this.LED_OUT3);
            this.Controls.Add(this.LED_OUT1);
            this.Controls.Add(this.LED_OUT2);
            this.Controls.Add(this.LED_OUT0);
            this.Controls.Add(this.LED_IN4);
            this.Controls.Add(this.LED_IN5);
            this.Controls.Add(this.LED_IN6);
            this.Controls.Add(this.LED_IN7);
            this.Controls.Add(this.LED_IN3);
            this.Controls.Add(this.LED_IN2);
            this.Controls.Add(this.LED_IN1);
            this.Controls.Add(this.LED_IN0);
            this.Controls.Add(this.lb_AN7);
            this.Controls.Add(this.lb_name_AN7);
            this.Controls.Add(this.lb_AN6);
            this.Controls.Add(this.lb_name_AN6);
            this.Controls.Add(this.lb_AN5);
            this.Controls.Add(this.lb_name_AN5);
            this.Controls.Add(this.lb_AN4);
            this.Controls.Add(this.lb_name_AN4);
            this.Controls.Add(this.lb_AN3);
            this.Controls.Add(this.lb_name_AN3);
            this.Controls.Add(this.lb_AN2);
            this.Controls.Add(this.lb_name_AN2);
            this.Controls.Add(this.lb_AN1);
            this.Controls.Add(this.lb_name_AN1);
            this.Controls.Add(this.lb_AN0);
            this.Controls.Add(this.lb_name_AN0);
            this.Controls.Add(this.lb_OUT7);
            this.Controls.Add(this.lb_OUT6);
            this.Controls.Add(this.lb_OUT5);
            this.Controls.Add(this.lb_OUT4);
            this.Controls.Add(this.lb_OUT3);
            this.Controls.Add(this.lb_OUT2);
            this.Controls.Add(this.lb_OUT1);
            this.Controls.Add(this.lb_OUT0);
            this.Controls.Add(this.lb_IN7);
            this.Controls.Add(this.lb_IN6);
            this.Controls.Add(this.lb_IN5);
            this.Controls.Add(this.lb_IN4);
            this.Controls.Add(this.lb_IN3);
            this.Controls.Add(this.lb_IN2);
            this.Controls.Add(this.lb_IN1);
            this.Controls.Add(this.lb_IN0);
            this.Name = "USB4702";
            this.Size = new System.Drawing.Size(207, 496);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lb_IN0;
        private System.Windows.Forms.Label lb_IN1;
        private System.Windows.Forms.Label lb_IN2;
        private System.Windows.Forms.Label lb_IN3;
        private System.Windows.Forms.Label lb_IN4;
        private System.Windows.Forms.Label lb_IN5;
        private System.Windows.Forms.Label lb_IN6;
        private System.Windows.Forms.Label lb_IN7;
        private System.Windows.Forms.Label lb_OUT7;
        private System.Windows.Forms.Label lb_OUT6;
        private System.Windows.Forms.Label lb_OUT5;
        private System.Windows.Forms.Label lb_OUT4;
        private System.Windows.Forms.Label lb_OUT3;
        private System.Windows.Forms.Label lb_OUT2;
        private System.Windows.Forms.Label lb_OUT1;
        private System.Windows.Forms.Label lb_OUT0;
        private System.Windows.Forms.Label lb_name_AN0;
        private System.Windows.Forms.Label lb_AN0;
        private System.Windows.Forms.Label lb_AN1;
        private System.Windows.Forms.Label lb_name_AN1;
        private System.Windows.Forms.Label lb_AN2;
        private System.Windows.Forms.Label lb_name_AN2;
        private System.Windows.Forms.Label lb_AN3;
        private System.Windows.Forms.Label lb_name_AN3;
        private System.Windows.Forms.Label lb_AN4;
        private System.Windows.Forms.Label lb_name_AN4;
        private System.Windows.Forms.Label lb_AN5;
        private System.Windows.Forms.Label lb_name_AN5;
        private System.Windows.Forms.Label lb_AN6;
        private System.Windows.Forms.Label lb_name_AN6;
        private System.Windows.Forms.Label lb_AN7;
        private System.Windows.Forms.Label lb_name_AN7;
        private TH.WinComponents.Led LED_IN4;
        private TH.WinComponents.Led LED_IN5;
        private TH.WinComponents.Led LED_IN6;
        private TH.WinComponents.Led LED_IN7;
        private TH.WinComponents.Led LED_IN3;
        private TH.WinComponents.Led LED_IN2;
        private TH.WinComponents.Led LED_IN1;
        private TH.WinComponents.Led LED_IN0;
        private TH.WinComponents.Led LED_OUT7;
        private TH.WinComponents.Led LED_OUT6;
        private TH.WinComponents.Led LED_OUT5;
        private TH.WinComponents.Led LED_OUT4;
        private TH.WinComponents.Led LED_OUT3;
        private TH.WinComponents.Led LED_OUT1;
        private TH.WinComponents.Led LED_OUT2;
        private TH.WinComponents.Led LED_OUT0;
        private System.Windows.Forms.Label lb_name_DAC1;
        private System.Windows.Forms.Label lb_name_DAC0;
        private System.Windows.Forms.TextBox tB_DAC0;
        private System.Windows.Forms.TextBox tB_DAC1;
        private System.Windows.Forms.Label lb_info;
        private System.Windows.Forms.Timer timer_read;
        private TH.WinComponents.Led led_read;
        private System.Windows.Forms.Label label1;
        private TH.WinComponents.Led led_error;
        private System.Windows.Forms.Label lb_Error;
        private System.Windows.Forms.Label lb_UT0;
        private System.Windows.Forms.Label lb_UT1;
        private System.Windows.Forms.Label lb_UT2;
        private System.Windows.Forms.Label lb_UT3;
        private System.Windows.Forms.Label lb_UT4;
        private System.Windows.Forms.Label lb_UT5;
        private System.Windows.Forms.Label lb_UT6;
        private System.Windows.Forms.Label lb_UT7;
        private System.Windows.Forms.CheckBox cB_polling;
        private System.Windows.Forms.Label lb_Count;
        private System.Windows.Forms.Label lb_nameCount;
        private System.Windows.Forms.ComboBox cB_visualizzazioneAN;
        private System.Windows.Forms.Button bt_CFG_Analogiche;
        private System.Windows.Forms.Button bt_CFG_DAQ;
        private TH.WinComponents.Led led_connessione;
        private System.ComponentModel.BackgroundWorker backgroundWorker_read;
        private System.Windows.Forms.Button bt_load;
        private System.Windows.Forms.Button bt_Save;
        private System.Windows.Forms.Label lb_connesso;
        private System.Windows.Forms.TextBox tB_timePolling;



    }
}
