/*
 * Shows the outcome texts of a report row as label pairs and two boxes for ambient and liquid
 * temperature, prefilled from the row. SALVA writes both boxes back into the row, sets Salva to
 * true and closes the form. ANNULLA, or closing the window, leaves the row untouched and Salva
 * false, so the caller reads Salva after the form has closed.
 */
using System;
using System.Windows.Forms;
using MC608.DataBase;

namespace MC608.VERIFICATOR
{
    /// <summary>
    /// Conferma del salvataggio del report di verifica: riepilogo degli esiti e temperature da
    /// completare. Salva è vero solo se l'operatore conferma.
    /// </summary>
    public class SalvaReport : Form
    {
        public bool Salva = false;
        /// <summary>
        /// The same row object the caller passed is written to, so the caller sees the new
        /// temperatures without anything being returned.
        /// </summary>
        private readonly EFV_ReportDataSet.EFV_ReportRow riga;
        private readonly TextBox tB_TempAmbiente = new TextBox { Left = 160, Width = 120 };
        private readonly TextBox tB_TempLiquido = new TextBox { Left = 160, Width = 120 };

        public SalvaReport(ref EFV_ReportDataSet.EFV_ReportRow riga)
        {
            this.riga = riga;
            // A null column shows as empty text.
            string[,] righe = {
                { "SN convertitore", riga.IsSN_ConveritoreNull() ? "" : riga.SN_Converitore },
                { "Test sensore", riga.IsTest_Sensore_EsitoNull() ? "" : riga.Test_Sensore_Esito },
                { "Test I/O", riga.IsTest_IO_esitoNull() ? "" : riga.Test_IO_esito },
                { "Test 4-20 mA", riga.IsTest_4_20mA_esitoNull() ? "" : riga.Test_4_20mA_esito },
                { "Test I coil", riga.IsTest_Icoil_esitoNull() ? "" : riga.Test_Icoil_esito },
                { "Simulazione", riga.IsTest_Simulazione_esitoNull() ? "" : riga.Test_Simulazione_esito } };
            int y = 12;
            // Six rows at 24 px each, starting at 12, leave y at 156 after the loop.
            for (int i = 0; i < righe.GetLength(0); i++, y += 24)
            {
                Controls.Add(new Label { Text = righe[i, 0], Left = 12, Top = y, Width = 140 });
                Controls.Add(new Label { Text = righe[i, 1], Left = 160, Top = y, Width = 200 });
            }
            // The label sits 4 px lower than its TextBox to line up with the text inside the box.
            Controls.Add(new Label { Text = "Temp. ambiente", Left = 12, Top = y + 4, Width = 140 });
            tB_TempAmbiente.Top = y; tB_TempAmbiente.Text = riga.IsTemp_AmbienteNull() ? "" : riga.Temp_Ambiente;
            Controls.Add(tB_TempAmbiente);
            y += 28;
            Controls.Add(new Label { Text = "Temp. liquido", Left = 12, Top = y + 4, Width = 140 });
            tB_TempLiquido.Top = y; tB_TempLiquido.Text = riga.IsTemp_LiquidoNull() ? "" : riga.Temp_Liquido;
            Controls.Add(tB_TempLiquido);
            // y goes from 156 to 184 after the first box and to 220 here, so the buttons sit at
            // 220 and the client height is 260.
            y += 36;
            Button bt_Salva = new Button { Text = "SALVA", Left = 160, Top = y, Width = 100 };
            Button bt_Annulla = new Button { Text = "ANNULLA", Left = 270, Top = y, Width = 100 };
            bt_Salva.Click += new EventHandler(bt_Salva_Click);
            bt_Annulla.Click += (s, e) => Close();
            Controls.Add(bt_Salva);
            Controls.Add(bt_Annulla);
            ClientSize = new System.Drawing.Size(390, y + 40);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Salva report";
        }

        private void bt_Salva_Click(object sender, EventArgs e)
        {
            // The temperatures are stored exactly as typed. An empty box writes an empty string
            // rather than null.
            riga.Temp_Ambiente = tB_TempAmbiente.Text;
            riga.Temp_Liquido = tB_TempLiquido.Text;
            Salva = true;
            Close();
        }
    }
}
