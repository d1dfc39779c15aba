/*
 * Opens a serial port chosen from the ports found on the machine and from a baud list. A timer
 * that runs from construction until the form closes drains whatever bytes are waiting and appends
 * them to the log as one timestamped line of space-separated hex, but only while the port is open.
 * The Open button toggles the port between open and closed, and closing the form stops the timer
 * before closing the port. Save writes the log text to a file the user picks.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;

namespace MC608
{
    /// <summary>
    /// Registro del traffico di una porta seriale: i byte ricevuti in esadecimale, salvabili su file
    /// </summary>
    public class Serial_LOG : Form
    {
        private readonly SerialPort porta = new SerialPort();
        private readonly ComboBox cB_Porta = new ComboBox { Left = 8, Top = 8, Width = 150, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox cB_Baud = new ComboBox { Left = 164, Top = 8, Width = 90, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly Button bt_Apri = new Button { Left = 260, Top = 6, Width = 90, Text = "Apri" };
        private readonly Button bt_Salva = new Button { Left = 356, Top = 6, Width = 90, Text = "Salva" };
        private readonly Timer timer_Lettura = new Timer { Interval = 100 };      // Mono non solleva DataReceived: i byte arrivati si leggono col timer
        private readonly TextBox tB_Log = new TextBox { Left = 8, Top = 40, Width = 560, Height = 360, Multiline = true, ScrollBars = ScrollBars.Vertical, ReadOnly = true, Font = new System.Drawing.Font("Courier New", 9F) };

        public Serial_LOG()
        {
            cB_Porta.Items.AddRange(SerialPort.GetPortNames());
            // With no ports present nothing is selected, so the port name is empty and the later
            // Open attempt fails inside the try, showing its message.
            if (cB_Porta.Items.Count > 0) cB_Porta.SelectedIndex = 0;
            cB_Baud.Items.AddRange(FlowMeter.BaudRate_ModBus_list);
            cB_Baud.SelectedIndex = 0;
            Controls.AddRange(new Control[] { cB_Porta, cB_Baud, bt_Apri, bt_Salva, tB_Log });
            bt_Apri.Click += new EventHandler(bt_Apri_Click);
            bt_Salva.Click += new EventHandler(bt_Salva_Click);
            timer_Lettura.Tick += (s, e) =>
            {
                // Does nothing while the port is closed or nothing has arrived, so the timer can
                // tick safely before Open and after Close.
                if (!porta.IsOpen || porta.BytesToRead == 0) return;
                byte[] b = new byte[porta.BytesToRead];
                // Read may return fewer bytes than were sized, so only the first n bytes are
                // formatted below.
                int n = porta.Read(b, 0, b.Length);
                // BitConverter produces "01-03-0A"; turning the dashes into spaces gives lines
                // such as "HH:mm:ss.fff 01 03 0A", one line per tick that found data.
                tB_Log.AppendText(DateTime.Now.ToString("HH:mm:ss.fff ") + BitConverter.ToString(b, 0, n).Replace('-', ' ') + Environment.NewLine);
            };
            timer_Lettura.Start();
            FormClosing += (s, e) => { timer_Lettura.Stop(); if (porta.IsOpen) porta.Close(); };
            ClientSize = new System.Drawing.Size(576, 408);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Serial LOG";
        }

        private void bt_Apri_Click(object sender, EventArgs e)
        {
            try
            {
                // The same button closes an open port and returns without reopening it, so each
                // click flips the state.
                if (porta.IsOpen) { porta.Close(); bt_Apri.Text = "Apri"; return; }
                porta.PortName = cB_Porta.Text;
                // A port name or baud text that cannot be used makes Convert or Open throw, and
                // the catch shows the message while leaving the button text unchanged.
                porta.BaudRate = Convert.ToInt32(cB_Baud.Text);
                porta.Open();
                bt_Apri.Text = "Chiudi";
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Serial LOG"); }
        }

        private void bt_Salva_Click(object sender, EventArgs e)
        {
            // ASCII is enough because the log holds only hex digits, spaces, colons, periods and
            // line breaks.
            using (SaveFileDialog d = new SaveFileDialog { Filter = "txt|*.txt", FileName = "SerialLOG.txt" })
                if (d.ShowDialog() == DialogResult.OK) File.WriteAllText(d.FileName, tB_Log.Text, Encoding.ASCII);
        }
    }
}
