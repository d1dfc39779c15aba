namespace MC608.VERIFICATOR
{
    partial class FormMessaggi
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

        private void InitializeComponent()
        {
            this.lb_notifica = new System.Windows.Forms.Label();
            this.lb_titolo = new System.Windows.Forms.Label();
            this.mC608_ReportDataSet1 = new MC608.DataBase.MC608_ReportDataSet();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.lb_Wait = new System.Windows.Forms.Label();
            this.lb_Risultati = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.mC608_ReportDataSet1)).BeginInit();
            this.SuspendLayout();
            // 
            // lb_notifica
            // 
            this.lb_notifica.AutoSize = true;
            this.lb_notifica.Font = new System.Drawing.Font("Verdana", 9.792F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_notifica.Location = new System.Drawing.Point(25, 60);
            this.lb_notifica.Name = "lb_notifica";
            this.lb_notifica.Size = new System.Drawing.Size(125, 20);
            this.lb_notifica.TabIndex = 0;
            this.lb_notifica.Text = "MESSAGGIO";
            // 
            // lb_titolo
            // 
            this.lb_titolo.AutoSize = true;
            this.lb_titolo.Font = new System.Drawing.Font("Verdana", 10.944F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_titolo.Location = new System.Drawing.Point(25, 23);
            this.lb_titolo.Name = "lb_titolo";
            this.lb_titolo.Size = new System.Drawing.Size(98, 25);
            this.lb_titolo.TabIndex = 1;
            this.lb_titolo.Text = "TITOLO";
            // 
            // mC608_ReportDataSet1
            // 
            this.mC608_ReportDataSet1.DataSetName = "MC608_ReportDataSet";
            this.mC608_ReportDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.064F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_Cancel.Location = new System.Drawing.Point(523, 89);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(124, 39);
            this.bt_Cancel.TabIndex = 2;
            this.bt_Cancel.Text = "CANCEL";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            this.bt_Cancel.Click += new System.EventHandler(this.bt_Cancel_Click);
            // 
            // lb_Wait
            // 
            this.lb_Wait.AutoSize = true;
            this.lb_Wait.Font = new System.Drawing.Font("Verdana", 9.792F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_Wait.Location = new System.Drawing.Point(471, 60);
            this.lb_Wait.Name = "lb_Wait";
            this.lb_Wait.Size = new System.Drawing.Size(169, 20);
            this.lb_Wait.TabIndex = 3;
            this.lb_Wait.Text = "Wait close test...";
            this.lb_Wait.Visible = false;
            // 
            // lb_Risultati
            // 
            this.lb_Risultati.BackColor = System.Drawing.Color.LightGray;
            this.lb_Risultati.Font = new System.Drawing.Font("Verdana", 10.944F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_Risultati.Location = new System.Drawing.Point(570, 23);
            this.lb_Risultati.Name = "lb_Risultati";
            this.lb_Risultati.Size = new System.Drawing.Size(70, 25);
            this.lb_Risultati.TabIndex = 4;
            this.lb_Risultati.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FormMessaggi
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(653, 132);
            this.ControlBox = false;
            this.Controls.Add(this.lb_Risultati);
            this.Controls.Add(this.lb_Wait);
            this.Controls.Add(this.bt_Cancel);
            this.Controls.Add(this.lb_titolo);
            this.Controls.Add(this.lb_notifica);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormMessaggi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TEST";
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.FormMessaggi_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMessaggi_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMessaggi_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.mC608_ReportDataSet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lb_notifica;
        private System.Windows.Forms.Label lb_titolo;
        private MC608.DataBase.MC608_ReportDataSet mC608_ReportDataSet1;
        private System.Windows.Forms.Label lb_Wait;
        public System.Windows.Forms.Button bt_Cancel;
        private System.Windows.Forms.Label lb_Risultati;
    }
}
