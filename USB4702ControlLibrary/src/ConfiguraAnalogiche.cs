/*
 * Shows the analog input settings of a Config in a PropertyGrid bound directly to
 * Configurazione.Analogiche, so every edit made in the grid changes that object at once. The
 * window is laid out in code, and the OK button closes it without copying, checking or undoing
 * anything.
 */
using System;
using System.Windows.Forms;

namespace USB4702ControlLibrary
{
    /// <summary>
    /// Finestra di configurazione degli ingressi analogici AN0..AN7 della Config del controllo
    /// </summary>
    public class ConfiguraAnalogiche : Form
    {
        private PropertyGrid propertyGrid_Analogiche;
        private Button bt_Chiudi;

        /// <summary>
        /// La Configurazione modificata: è la stessa istanza del controllo, ricevuta per riferimento
        /// </summary>
        public Config ConfigUSB4702 { get; private set; }

        public ConfiguraAnalogiche(ref Config Configurazione, USB4702 Controllo)
        {
            ConfigUSB4702 = Configurazione;
            this.propertyGrid_Analogiche = new PropertyGrid();
            this.bt_Chiudi = new Button();
            this.SuspendLayout();
            // Docked to the top with height 420 in a 465-pixel-high client area, the grid leaves a
            // 45-pixel strip at the bottom for the OK button at y 430.
            this.propertyGrid_Analogiche.Dock = DockStyle.Top;
            this.propertyGrid_Analogiche.Height = 420;
            this.propertyGrid_Analogiche.Name = "propertyGrid_Analogiche";
            this.propertyGrid_Analogiche.SelectedObject = Configurazione.Analogiche;
            this.bt_Chiudi.Text = "OK";
            this.bt_Chiudi.Name = "bt_Chiudi";
            this.bt_Chiudi.Location = new System.Drawing.Point(270, 430);
            // Close sets no DialogResult. The grid's changes are already in the edited object, so
            // closing does not need to apply them.
            this.bt_Chiudi.Click += (s, e) => Close();
            this.ClientSize = new System.Drawing.Size(360, 465);
            this.Controls.Add(this.propertyGrid_Analogiche);
            this.Controls.Add(this.bt_Chiudi);
            this.Name = "ConfiguraAnalogiche";
            this.Text = "Configurazione Analogiche";
            this.ResumeLayout(false);
        }
    }
}
