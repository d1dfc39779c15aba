/*
 * A topmost message window for a running test: callers set the title, message and result text
 * through properties that repaint at once, and poll ComandoChiusura to learn the user wants to
 * stop.
 */
using System;
using System.Windows.Forms;


namespace MC608.VERIFICATOR
{
    public partial class FormMessaggi : Form
    {
        /// <summary>
        /// Set by Cancel or by closing the form; nothing here resets it, so a reused instance stays
        /// flagged.
        /// </summary>
        public bool ComandoChiusura = false;

        public FormMessaggi()
        {
            InitializeComponent();
            lb_Wait.Visible = false;
        }

        public string Notifica
        {
            get { return lb_notifica.Text; }
            set { lb_Wait.Visible = false; lb_notifica.Text = value; lb_notifica.Refresh(); }
        }

        public string Risultato
        {
            get { return lb_Risultati.Text; }
            set { lb_Risultati.Text = value; lb_Risultati.Refresh(); }
        }

        public string TITLE
        {
            set { lb_Wait.Visible = false;  lb_titolo.Text = value; lb_titolo.Refresh(); }
        }



        private void FormMessaggi_FormClosed(object sender, FormClosedEventArgs e)
        {
            ComandoChiusura = true;
            lb_Wait.Visible = false;   
        }

        private void FormMessaggi_FormClosing(object sender, FormClosingEventArgs e)
        {
            ComandoChiusura = true;
            lb_Wait.Visible = false;

        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            ComandoChiusura = true;
            // Cancel only raises the flag and shows the wait label; the form stays open until the
            // caller reacts.
            lb_Wait.Visible = true;   
        }

        private void FormMessaggi_Activated(object sender, EventArgs e)
        {
            lb_Wait.Visible = false;
        }
    }
}
