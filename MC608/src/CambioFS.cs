/*
 * Reads and changes the converter's full-scale flow over Modbus. On Load it reads the FullScale_m3
 * holding range with function 3, and only after a successful read it shows Portata.Full_Scale_M3h.
 * SCRIVI validates the entry, stores it in the EEPROM image, then sends the command and the
 * function-16 write, and closes the window only if both succeed.
 */
using System;
using System.Windows.Forms;

namespace MC608
{
    /// <summary>
    /// Cambio del fondo scala (m3/h) del convertitore connesso in Modbus
    /// </summary>
    public class CambioFS : Form
    {
        private readonly TextBox tB_FondoScala = new TextBox { Left = 150, Top = 16, Width = 100 };
        private readonly Button bt_Scrivi = new Button { Text = "SCRIVI", Left = 150, Top = 50, Width = 100 };

        public CambioFS()
        {
            Controls.Add(new Label { Text = "Fondo scala (m3/h)", Left = 12, Top = 20, Width = 135 });
            Controls.Add(tB_FondoScala);
            Controls.Add(bt_Scrivi);
            bt_Scrivi.Click += new EventHandler(bt_Scrivi_Click);
            ClientSize = new System.Drawing.Size(270, 90);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Text = "F.S.";
            Load += (s, e) =>
            {
                if (MODBUS.Read(3, MODBUS.Registri_CMD3_16.FullScale_m3.address, MODBUS.Registri_CMD3_16.FullScale_m3.address_end, 3))
                    tB_FondoScala.Text = FlowMeter.Portata.Full_Scale_M3h.ToString();
            };
        }

        private void bt_Scrivi_Click(object sender, EventArgs e)
        {
            float fs;
            // Parsing uses the current culture's decimal separator. Text that does not parse, zero
            // and negative values stop here and nothing is sent.
            if (!float.TryParse(tB_FondoScala.Text, out fs) || fs <= 0) { MessageBox.Show("Valore non valido"); return; }
            // The image changes before any traffic, so it keeps the new value even when the calls
            // below fail.
            FlowMeter.Portata.Full_Scale_M3h = fs;
            // il fondo scala è un registro di backup: prima l'abilitazione alla scrittura
            if (MODBUS.CMD_MC608(1666, 133, 214, 3)
                && MODBUS.write_fc16(MODBUS.Registri_CMD3_16.FullScale_m3.address, MODBUS.Registri_CMD3_16.FullScale_m3.address_end, 3))
            {
                MODBUS.wait_EELoad();
                Close();
            }
            else MessageBox.Show(MODBUS.COM_modbus.modbusStatus, "F.S.", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
