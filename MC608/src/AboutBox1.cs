/*
 * Shows a fixed-size modal window with the product name, version and company name, which WinForms
 * takes from the assembly's attributes, plus a fixed description line.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace MC608
{
    /// <summary>
    /// Informazioni sul programma, dagli attributi dell'assembly
    /// </summary>
    public class AboutBox1 : Form
    {
        public AboutBox1()
        {
            Assembly a = Assembly.GetExecutingAssembly();
            Label testo = new Label
            {
                Dock = DockStyle.Fill,
                Padding = new Padding(12),
                Text = Application.ProductName + "\n\nVersione " + Application.ProductVersion + "\n\n" + Application.CompanyName +
                       "\n\nConfigurazione, taratura, collaudo e verifica del convertitore MC608"
            };
            // With DialogResult.OK the button ends a ShowDialog call by itself, and the Click
            // handler also calls Close for any other way of showing the window. AcceptButton lets
            // Enter do the same.
            Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            ok.Click += (s, e) => Close();
            Controls.Add(testo);
            Controls.Add(ok);
            AcceptButton = ok;
            ClientSize = new System.Drawing.Size(360, 200);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "About " + Application.ProductName;
        }
    }
}
