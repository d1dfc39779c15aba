/*
 * Holds the verifier form's shared state and a few helpers that its test and report handlers rely
 * on. The constructor records whether the converter already has a Modbus connection from the main
 * window. CheckVerificatorON gates actions on the USB-4702 board being open and warns the operator
 * when it is not. The label helper fills the converter and sensor text either from live FlowMeter
 * data or from the current report row. SalvaParametriXML writes Parametri to the verifier folder
 * as XML.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using MC608.DataBase;

namespace MC608
{
    public partial class FormVerificator : Form
    {
        private VERIFICATOR.FormMessaggi frm_Messaggi = new VERIFICATOR.FormMessaggi();
        private ParametriVerificator Parametri = new ParametriVerificator();
        /// <summary>
        /// Report row currently shown; while null, the label helper's report branch does nothing.
        /// </summary>
        private EFV_ReportDataSet.EFV_ReportRow EFV_RowReportAttuale;
        private EFV_ReportDataSet.EFV_ReportRow EFV_RowReportRef;
        private MC608_ReportDataSet.ReportTaraturaRow RowTaratureInLineaGarvavan;
        private EFVdatabaseDataSet.TaraturaFromGarvavanRow RowTaraturaFromGarvavan;
        private StatoForm ModoForm = StatoForm.Indefinito;
        private bool MC608_poll = false;
        private bool MC608_Connessa = false;
        private bool DBGarvavanPresente = false;
        private int timeoutTestSensore = 0;
        private float KA_Taratura = 0;

        /// <param name="connessoModbus">il convertitore è già connesso in Modbus dalla finestra principale</param>
        public FormVerificator(bool connessoModbus)
        {
            InitializeComponent();
            // Set after InitializeComponent so the form starts from the caller's connection state
            // rather than the field's default false.
            MC608_Connessa = connessoModbus;
        }

        /// <summary>
        /// Vero se la scheda USB-4702 del verificatore è aperta; altrimenti lo dice all'operatore
        /// </summary>
        private bool CheckVerificatorON()
        {
            // When the board is open, this returns at once without showing any message.
            if (usB4702_1.Connessa) return true;
            MessageBox.Show("VERIFICATOR non connesso", "VERIFICATOR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return false;
        }

        /// <summary>
        /// Dati di convertitore e sensore: dal convertitore connesso o dal report mostrato
        /// </summary>
        private void AggiornaLabelDatiDaConvertitoreConnesso(bool daConvertitore)
        {
            // If daConvertitore is false and no report row is set, both labels keep their previous
            // text.
            if (daConvertitore)
            {
                lb_DatiConvertitore.Text = "SN " + FlowMeter.Convertitore.SN_Converitore + "   " + FlowMeter.Convertitore.Modello + "   FW " + FlowMeter.Release_FW.Release_name + "   HW " + FlowMeter.Release_HW.Release_name;
                lb_DatiSensore.Text = FlowMeter.Sensore.Modello + "   " + FlowMeter.Sensore.Matricola + "   DN " + FlowMeter.Sensore.Diametro;
            }
            else if (EFV_RowReportAttuale != null)
            {
                EFV_ReportDataSet.EFV_ReportRow r = EFV_RowReportAttuale;
                // Typed-row getters throw on DBNull, so each null column is shown as an empty
                // string instead.
                lb_DatiConvertitore.Text = "SN " + (r.IsSN_ConveritoreNull() ? "" : r.SN_Converitore) + "   " + (r.IsModello_ConvertitoreNull() ? "" : r.Modello_Convertitore) + "   FW " + (r.IsVer_FWNull() ? "" : r.Ver_FW) + "   HW " + (r.IsVer_HWNull() ? "" : r.Ver_HW);
                lb_DatiSensore.Text = (r.IsModello_SensoreNull() ? "" : r.Modello_Sensore) + "   " + (r.IsMatricola_SensoreNull() ? "" : r.Matricola_Sensore);
            }
        }

        /// <summary>
        /// Scrive i parametri correnti nel file della cartella VERIFICATOR
        /// </summary>
        private void SalvaParametriXML()
        {
            // Opening the path this way overwrites any existing file, and the using block closes
            // it even if serialization throws.
            using (TextWriter writer = new StreamWriter(Global.FolderVerificator + "\\" + Global.ParametriFV_File))
                new XmlSerializer(typeof(ParametriVerificator)).Serialize(writer, Parametri);
        }
    }
}
