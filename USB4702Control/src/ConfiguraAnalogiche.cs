/*
 * Shows the analog inputs of a configuration in a PropertyGrid, so edits change the collection
 * objects directly. The constructor builds the controls and then calls RefAnalogiche, which can be
 * called again to point the same window at another configuration. OK calls Close, and the
 * FormClosing handler hides the window and raises FormInChiusura instead of letting a user close
 * dispose it.
 */
using System;
using System.Windows.Forms;

namespace USB4702Control
{
    /// <summary>
    /// Finestra di configurazione degli ingressi analogici AN0..AN7 di Config.Analogiche.
    /// L'istanza è unica e riusata: alla chiusura si nasconde e solleva FormInChiusura.
    /// </summary>
    public class ConfiguraAnalogiche : Form
    {
        public event EventHandler FormInChiusura;
        private Config Configurazione;
        private USB4702_ Controllo;
        private PropertyGrid propertyGrid_Analogiche;
        private Button bt_Chiudi;

        public ConfiguraAnalogiche(ref Config Configurazione, USB4702_ Controllo)
        {
            InitializeComponent();
            RefAnalogiche(ref Configurazione, Controllo);
        }

        public void RefAnalogiche(ref Config Configurazione, USB4702_ Controllo)
        {
            this.Configurazione = Configurazione;
            this.Controllo = Controllo;
            // The grid keeps this collection instance, so if Configurazione.Analogiche is replaced
            // later, the grid stays on the old one until RefAnalogiche runs again.
            propertyGrid_Analogiche.SelectedObject = Configurazione.Analogiche;
        }

        private void InitializeComponent()
        {
            this.propertyGrid_Analogiche = new PropertyGrid();
            this.bt_Chiudi = new Button();
            this.SuspendLayout();
            this.propertyGrid_Analogiche.Dock = DockStyle.Top;
            this.propertyGrid_Analogiche.Height = 420;
            this.propertyGrid_Analogiche.Name = "propertyGrid_Analogiche";
            this.bt_Chiudi.Text = "OK";
            this.bt_Chiudi.Name = "bt_Chiudi";
            this.bt_Chiudi.Location = new System.Drawing.Point(270, 430);
            this.bt_Chiudi.Click += new EventHandler(this.bt_Chiudi_Click);
            this.ClientSize = new System.Drawing.Size(360, 465);
            this.Controls.Add(this.propertyGrid_Analogiche);
            this.Controls.Add(this.bt_Chiudi);
            this.Name = "ConfiguraAnalogiche";
            this.Text = "Configurazione Analogiche";
            this.FormClosing += new FormClosingEventHandler(this.ConfiguraAnalogiche_FormClosing);
            this.ResumeLayout(false);
        }

        private void bt_Chiudi_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ConfiguraAnalogiche_FormClosing(object sender, FormClosingEventArgs e)
        {
            // L'istanza è riusata dal controllo: non si chiude, si nasconde
            if (e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; }
            // On other close reasons, such as application shutdown, the close is not cancelled,
            // but the window is still hidden and the event is still raised.
            Hide();
            if (FormInChiusura != null) { FormInChiusura(this, EventArgs.Empty); }
        }
    }
}
