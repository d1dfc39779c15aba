/*
 * Loads ReportTaratura records from the report database into a read-only grid, narrows them with
 * prefix text filters and two flag filters, and exports them in two ways. ApplicaFiltri is the one
 * place that turns the five text boxes and two check boxes into a BindingSource filter string, and
 * the filter controls, the reload button and the reset button all go through it. The database
 * export copies a template file into a chosen folder and points two EFV table adapters at that
 * copy. It then writes a Sistema row and copies each record flagged Immagine, field by field, into
 * TaraturaFromGarvavan. The CSV export writes whatever rows the grid shows under the current
 * filter. mC608_ReportDataSet is shared state that the load, the reload and the database export
 * all refill, and the grid reaches it only through reportTaraturaBindingSource.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MC608.DataBase;

namespace MC608
{
    /// <summary>
    /// Form that owns both datasets, their adapters and every filter and export control. Handlers
    /// are attached in InitializeComponent, so a new handler has no effect unless it is wired
    /// there.
    /// </summary>
    public class ReportLinea : System.Windows.Forms.Form
    {
        /// <summary>
        /// Container that owns the binding source, which is created with it as owner. Dispose
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView dataGridView1;
        /// <summary>
        /// Typed report dataset whose ReportTaratura table is the single in-memory copy behind the
        /// grid, the filters and both exports.
        /// </summary>
        private MC608.DataBase.MC608_ReportDataSet mC608_ReportDataSet;
        /// <summary>
        /// ClearBeforeFill is set to true in InitializeComponent, so each Fill or FillByImmagine
        /// replaces the table's rows instead of adding to them.
        /// </summary>
        private MC608.DataBase.MC608_ReportDataSetTableAdapters.ReportTaraturaTableAdapter reportTaraturaTableAdapter;
        private System.Windows.Forms.Button bt_Aggiorna;
        /// <summary>
        /// The grid binds to this source rather than to the table, so the Filter string set here
        /// decides which rows the grid shows and which rows the CSV export writes.
        /// </summary>
        private System.Windows.Forms.BindingSource reportTaraturaBindingSource;
        private System.Windows.Forms.Button bt_EsportaReport;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        /// <summary>
        /// Its connection is set at each database export to the copied file, so between exports it
        /// still points at the last copy.
        /// </summary>
        private MC608.DataBase.EFVdatabaseDataSetTableAdapters.TaraturaFromGarvavanTableAdapter taraturaFromGarvavanTableAdapter1;
        /// <summary>
        /// Kept for the life of the form and refilled on every export. Because both EFV adapters
        /// clear before they fill, rows from an earlier export are discarded first.
        /// </summary>
        private MC608.DataBase.EFVdatabaseDataSet efVdatabaseDataSet1;
        private MC608.DataBase.EFVdatabaseDataSetTableAdapters.SistemaTableAdapter sistemaTableAdapter1;
        /// <summary>
        /// Together with the next two boxes, its text becomes a LIKE prefix condition in
        /// ApplicaFiltri.
        /// </summary>
        private System.Windows.Forms.TextBox tB_BDL;
        private System.Windows.Forms.TextBox tB_SN_Conv;
        private System.Windows.Forms.TextBox tB_Matricola;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// When checked, keeps only rows whose Immagine flag is TRUE. Immagine is the same flag the
        /// database export uses to pick records.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_Verificator;
        /// <summary>
        /// Hidden in the grid, but it still holds the record key that CellClick reads.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn iDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn bDLDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataCalibrazioneDataGridViewTextBoxColumn;
        /// <summary>
        /// Shows the Immagine flag under the header VERIFIC.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn ImmagineColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNConveritoreDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn modelloConvertitoreDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn matricolaConvertitoreDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn verHWDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn verFWDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn elettrodiDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn inserzioneDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn tuboVuotoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dNDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn iCoilDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fondoScalaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn versioneDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn matricolaSensoreDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn modelloSensoreDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn materialeCorpoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn materialeElettrodiDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn materialeRivestimentoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn noteSensoreDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ricettaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn frequenzaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn operatoreTaratDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pNDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn logoIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn logoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn linguaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn noteCommessaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn alimentazioneDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn powerModeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cOILON1WAITDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cOILON2WAITDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cOILOFFDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cOILINVDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tempPCBTaraturaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tempLiquidoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn offsetCollaudoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn offsetTaraturaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn kAAlignDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn kAmainDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn kAflowDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn kA2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn kA2SogliaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn kA3DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn kA3SogliaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn kA4DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn kA4SogliaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn kA5DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn kA5SogliaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn kA6DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn kA6SogliaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn kA7DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn kA7SogliaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn kA8DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn kA8SogliaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn kA9DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn kA9SogliaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn kA10DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn kA10SogliaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn noteConvertitoreDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn verSWDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn impiantoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn offsetImmagineDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNFIELDCALIBRATORDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn iDImmagineDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn kAlignImmagineDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn verSWImmagineDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataImmagineDataGridViewTextBoxColumn;
        /// <summary>
        /// Bound to the source column Operatore_Immagfine, whose value the database export copies
        /// into Operatore_Immagine.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn operatoreImmagfineDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tempAmbienteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tempPCBImmagineDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn iCoilPOSimmagineDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn iCoilNEGimmagineDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn wetTestDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn resCoilDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn impCoilDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn isolCoilGroundDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn isolCoilElectrodeEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn isolCoilElectrodeDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn isolCoilElectrodeTDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn capCoilGroundDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn capCoilElectrodeEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn capCoilElectrodeDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn capCoilElectrodeTDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dACSim0DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dACSimLODataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dACSimHIDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn flow0DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn flowLODataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn flowHIDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn noteImmagineDataGridViewTextBoxColumn;
        /// <summary>
        /// When checked, keeps only rows whose TuboVuoto flag is TRUE.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_tb;
        /// <summary>
        /// Shows the grid's row count and is updated from the binding source's ListChanged event.
        /// </summary>
        private System.Windows.Forms.Label label_count;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Filters on the Logo column, which is labelled LOGO on screen.
        /// </summary>
        private System.Windows.Forms.TextBox tB_Cliente;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Filters on Ver_FW with the same prefix match as the other text boxes.
        /// </summary>
        private System.Windows.Forms.TextBox tB_verFW;
        private System.Windows.Forms.Button bt_AzzeraFiltri;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button bt_EsportaCSV;
        /// <summary>
        /// Its default extension, file name and type filter are set again on each CSV export click.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;

        /// <summary>
        /// Only builds the controls. No data is read until the Load event runs.
        /// </summary>
        public ReportLinea()
        {
            this.InitializeComponent();
        }

       
        /// <summary>
        /// Unlike AGGIORNA, this first load is not wrapped in a try, so a failure here is not
        /// caught in this method.
        /// </summary>
        private void ReportLinea_Load (System.Object sender, System.EventArgs e)
        {
            // Runs before any filter is set, so the grid and the counter start with every row the
            // adapter returns.
            this.reportTaraturaTableAdapter.Fill(this.mC608_ReportDataSet.ReportTaratura);
        }

        private void bt_Aggiorna_Click (System.Object sender, System.EventArgs e)
        {
            try
            {
                // The filter is dropped before the reload and then rebuilt by ApplicaFiltri, so
                // the refreshed data is shown through the current text box values.
                this.reportTaraturaBindingSource.RemoveFilter();
                // Because the adapter clears before it fills, this also restores the full table
                // after a database export has reduced the grid to Immagine records.
                this.reportTaraturaTableAdapter.Fill(this.mC608_ReportDataSet.ReportTaratura);
                // Text typed before the reload is kept. For example, a BDL box holding "12" still
                // shows only BDL values that start with 12 after the refresh.
                this.ApplicaFiltri();
            }
            catch (System.Exception)
            {
                // Any failure during reload or filtering ends up here with the same message.
                System.Windows.Forms.MessageBox.Show ("Nessun DB trovato");
            }
        }

      
        /// <summary>
        /// Maps the clicked grid row back to its dataset row through the key in the hidden ID
        /// column.
        /// </summary>
        private void dataGridView1_CellClick (System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 when the column header is clicked, and that header has no ID cell to
            // read.
            if (e.RowIndex != - 1)
            {
                // The hidden ID column still carries the key value, and the cast expects it to be
                // boxed as an int.
                int t = ((int) (this.dataGridView1.Rows[e.RowIndex].Cells[this.iDDataGridViewTextBoxColumn.Index].Value));
                // Searches the loaded ReportTaratura table by primary key.
                this.mC608_ReportDataSet.ReportTaratura.FindByID(t);
            }
        }

        /// <summary>
        /// Builds the export database in the chosen folder. The template under the startup DataBase
        /// folder is copied there and overwritten if it already exists. The table adapter is then
        /// pointed at the copy, a Sistema row is added, and every record with Immagine set to true
        /// is appended.
        /// </summary>
        private void bt_EsportaReport_Click (System.Object sender, System.EventArgs e)
        {
            // The trailing backslash lets the template file name be appended directly to this
            // folder.
            string path = (System.Windows.Forms.Application.StartupPath + "\\DataBase\\");
            // Lets the user create the target folder from inside the dialog.
            this.folderBrowserDialog1.ShowNewFolderButton = true;
            // Cancelling the dialog ends the handler before any file, adapter or dataset is
            // touched.
            if (this.folderBrowserDialog1.ShowDialog().Equals (System.Windows.Forms.DialogResult.OK))
            {
                // The target keeps the template's file name. An export to a folder that already
                // holds one therefore replaces the earlier file.
                string File_Target = this.folderBrowserDialog1.SelectedPath + Global.Export_namem_db_file;
                // Overwriting means each export starts from the template's contents, not from rows
                // a previous export left in that folder.
                FileSystem.FileSystemFunzioni.FileCopia (path + Global.Export_namem_db_file, File_Target, true, System.Security.AccessControl.FileSystemRights.FullControl);
                // This step must come before the Fill and Update calls below. Otherwise they would
                // use the adapter's previous connection instead of the new copy.
                Global.SetEFV_databaseConnection(File_Target, ref this.taraturaFromGarvavanTableAdapter1);
                // The Sistema adapter must also be repointed, or the Sistema row would go to
                // whichever file it was connected to before.
                Global.SetEFV_databaseConnection(File_Target, ref this.sistemaTableAdapter1);
                //leggi i dati
		        this.taraturaFromGarvavanTableAdapter1.Fill(this.efVdatabaseDataSet1.TaraturaFromGarvavan);
                // Loads the rows already in the fresh copy. Because ClearBeforeFill is true, any
                // Sistema rows from a previous export are dropped from the dataset first.
                this.sistemaTableAdapter1.Fill(this.efVdatabaseDataSet1.Sistema);
                //agiungi la riga dati sistema
                EFVdatabaseDataSet.SistemaRow rigaSistema = this.efVdatabaseDataSet1.Sistema.NewSistemaRow();
                // Local time at the moment of export.
                rigaSistema.Esportazione_Data = System.DateTime.Now; ;
                // Version string of the running application, recorded with the export.
                rigaSistema.Esportazione_FW = Application.ProductVersion;

                // The row stays in Added state until the Update below inserts it.
                this.efVdatabaseDataSet1.Sistema.AddSistemaRow(rigaSistema);
                // Writes the Sistema row to the copy. AcceptChanges then marks it unchanged so a
                // later Update does not send it again.
                this.sistemaTableAdapter1.Update(this.efVdatabaseDataSet1);
                this.efVdatabaseDataSet1.Sistema.AcceptChanges();
                // The report table adapter clears before it fills, so this replaces the rows in
                // the grid with only the records where Immagine is true. The grid keeps showing
                // this set until AGGIORNA reloads it.
                this.reportTaraturaTableAdapter.FillByImmagine(this.mC608_ReportDataSet.ReportTaratura, true);
		
                //salva i dati sul database esport
		        MC608_ReportDataSet.ReportTaraturaRow[] astRow = ((MC608.DataBase.MC608_ReportDataSet.ReportTaraturaRow[]) (this.mC608_ReportDataSet.ReportTaratura.Select()));
                // With no matching records nothing is copied and no message is shown. The Sistema
                // row has already been written by this point.
                if (astRow.Length > 0)
                {
                    // Each pass adds one new TaraturaFromGarvavan row. All of them stay in Added
                    // state until the single Update after the loop.
                    for (int h = 0; h < astRow.Length; h++)
                    {
                        // The row is added to the table before its fields are set. The values are
                        // then assigned to a row the table already holds.
                        EFVdatabaseDataSet.TaraturaFromGarvavanRow r = this.efVdatabaseDataSet1.TaraturaFromGarvavan.NewTaraturaFromGarvavanRow();
                        this.efVdatabaseDataSet1.TaraturaFromGarvavan.AddTaraturaFromGarvavanRow (r);
					    // Up to ICoil these fields have no guard, so a DBNull here throws out of
					    // the handler in the same way as the KA block.
					    r.BDL = astRow[h].BDL;
					    r.DN = astRow[h].DN;
                        r.Matricola_Convertitore = astRow[h].Matricola_Convertitore;
                        r.Matricola_Sensore = astRow[h].Matricola_Sensore;

                        r.Modello_Convertitore = astRow[h].Modello_Convertitore;
                        r.Modello_Sensore = astRow[h].Modello_Sensore;
                        r.Note_Convertitore = astRow[h].Note_Convertitore;
                        r.SN_Converitore = astRow[h].SN_Converitore;

                        r.ICoil = astRow[h].ICoil;
                        // Typed row getters throw when the source column is DBNull. Each try group
                        // falls back to defaults for all of its fields, including any that were
                        // already copied before the failing one, and shows a message once per
                        // failing group per record.
                        try
                        {
                            // WetTest is a flag, while the capacitance fields share numeric zero
                            // as their fallback.
                            r.WetTest = astRow[h].WetTest;
                            r.Cap_Coil_Electrode_D = astRow[h].Cap_Coil_Electrode_D;
                            r.Cap_Coil_Electrode_E = astRow[h].Cap_Coil_Electrode_E;
                            r.Cap_Coil_Electrode_T = astRow[h].Cap_Coil_Electrode_T;
                            r.Cap_Coil_Ground = astRow[h].Cap_Coil_Ground;
                        }
                        catch (System.Exception oo)
                        {
                            // The whole exception text, including its stack trace, goes into the
                            // message box. One bad record can therefore show up to three boxes.
                            System.Windows.Forms.MessageBox.Show("exception" + oo);
                            r.WetTest = false;
                            r.Cap_Coil_Electrode_D = 0;
                            r.Cap_Coil_Electrode_E = 0;
                            r.Cap_Coil_Electrode_T = 0;
                            r.Cap_Coil_Ground = 0;
                        }

                        try
                        {
                            // For example, a record whose Flow_0 is null keeps none of the seven
                            // values in this group, and all of them become 0.
                            r.KAlign_Immagine = astRow[h].KAlign_Immagine;
                            r.DAC_Sim_0 = astRow[h].DAC_Sim_0;
                            r.DAC_Sim_HI = astRow[h].DAC_Sim_HI;
                            r.DAC_Sim_LO = astRow[h].DAC_Sim_LO;
                            r.Flow_0 = astRow[h].Flow_0;
                            r.Flow_HI = astRow[h].Flow_HI;
                            r.Flow_LO = astRow[h].Flow_LO;
                        }
                        catch (System.Exception oo)
                        {
                            System.Windows.Forms.MessageBox.Show("exception" + oo);
                            r.KAlign_Immagine = 0;
                            r.DAC_Sim_0 = 0;
                            r.DAC_Sim_HI = 0;
                            r.DAC_Sim_LO = 0;
                            r.Flow_0 = 0;
                            r.Flow_HI = 0;
                            r.Flow_LO = 0;
                        }
                        
                        try
                        {
                            // Data_Calibrazione is in the same group as the image fields. A null
                            // in any of them also resets the calibration date to
                            // DateTime.MinValue.
                            r.Data_Calibrazione = astRow[h].Data_Calibrazione;
                            // Both dates fall back to DateTime.MinValue when this group fails.
                            r.Data_Immagine = astRow[h].Data_Immagine;
                            r.ICoil_NEG_immagine = astRow[h].ICoil_NEG_immagine;
                            r.ICoil_POS_immagine = astRow[h].ICoil_POS_immagine;
                            // ID_Immagine is written as 0 whether or not this group succeeds.
                            r.ID_Immagine = 0;
                            r.Imp_Coil = astRow[h].Imp_Coil;
                            r.Offset_Collaudo = astRow[h].Offset_Collaudo;
                            r.Offset_Immagine = astRow[h].Offset_Immagine;
                            r.Offset_Taratura = astRow[h].Offset_Taratura;
                            // The source and target tables name this column differently:
                            // Operatore_Immagfine on the report side and Operatore_Immagine on the
                            // export side.
                            r.Operatore_Immagine = astRow[h].Operatore_Immagfine;
                            r.Res_Coil = astRow[h].Res_Coil;
                            r.SN_FIELDCALIBRATOR = astRow[h].SN_FIELDCALIBRATOR;
                            r.Note_Immagine = astRow[h].Note_Immagine;
                            r.TempPCB_Immagine = astRow[h].TempPCB_Immagine;
                            r.Ver_SW_Immagine = astRow[h].Ver_SW_Immagine;
                        }
                        catch (System.Exception oo)
                        {
                            System.Windows.Forms.MessageBox.Show("exception" + oo);
                            // DateTime.MinValue stands for no date in the exported row.
                            r.Data_Calibrazione = System.DateTime.MinValue;
                            r.Data_Immagine = System.DateTime.MinValue;
                            r.ICoil_NEG_immagine = 0;
                            r.ICoil_POS_immagine = 0;
                            // Same value as in the try block, so ID_Immagine is 0 in every
                            // exported row.
                            r.ID_Immagine = 0;
                            r.Imp_Coil = 0;
                            r.Offset_Collaudo = 0;
                            r.Offset_Immagine = 0;
                            r.Offset_Taratura = 0;
                            // Text fields fall back to "--" while numeric fields fall back to 0.
                            r.Operatore_Immagine ="--";
                            r.Res_Coil = 0;
                            r.SN_FIELDCALIBRATOR ="--";
                            r.Note_Immagine = "--";
                            r.TempPCB_Immagine = 0;
                            r.Ver_SW_Immagine = "--";
                        }
                        // Temp_Ambiente is guarded on its own and falls back to 0 without showing
                        // a message.
                        try
                        {
                            // Read on its own so that a missing ambient temperature does not wipe
                            // the image group above.
                            r.Temp_Ambiente =  astRow[h].Temp_Ambiente;
                        }
                        catch (System.Exception)
                        {
                            r.Temp_Ambiente = 0;
                            
                        }

                        // These KA fields have no guard. A DBNull in any of them throws out of the
                        // loop and out of the handler.
                        r.KA_10 = astRow[h].KA_10;
                        // Each threshold is copied next to its KA value, from KA_2 through KA_10.
                        r.KA_10_Soglia = astRow[h].KA_10_Soglia;
                        r.KA_2 = astRow[h].KA_2;
                        r.KA_2_Soglia = astRow[h].KA_2_Soglia;
                        r.KA_3 = astRow[h].KA_3;
                        r.KA_3_Soglia = astRow[h].KA_3_Soglia;
                        r.KA_4 = astRow[h].KA_4;
                        r.KA_4_Soglia = astRow[h].KA_4_Soglia;
                        r.KA_5 = astRow[h].KA_5;
                        r.KA_5_Soglia = astRow[h].KA_5_Soglia;
                        r.KA_6 = astRow[h].KA_6;
                        r.KA_6_Soglia = astRow[h].KA_6_Soglia;
                        r.KA_7 = astRow[h].KA_7;
                        r.KA_7_Soglia = astRow[h].KA_7_Soglia;
                        r.KA_8 = astRow[h].KA_8;
                        r.KA_8_Soglia = astRow[h].KA_8_Soglia;
                        r.KA_9 = astRow[h].KA_9;
                        r.KA_9_Soglia = astRow[h].KA_9_Soglia;
                        // KA_Align and KA_main come last in the copy, after the numbered pairs.
                        r.KA_Align = astRow[h].KA_Align;
                        r.KA_main = astRow[h].KA_main;
                    }

                    // Stays 0 unless Update succeeds. It is only shown on the success path.
                    int i = 0;
                    // A single Update sends every row added in the loop, so either the whole batch
                    // is attempted or none of it is.
                    try
                    {
                        // Update returns the number of rows it affected, and that number is shown
                        // as the exported count.
                        i = this.taraturaFromGarvavanTableAdapter1.Update(this.efVdatabaseDataSet1.TaraturaFromGarvavan);
                    }
                    catch (System.Exception)
                    {
                        // Shown in place of the count whenever the Update throws, whatever the
                        // cause.
                        System.Windows.Forms.MessageBox.Show("Nessun Record Esportato");
                        // On failure the rows added in this run are discarded from the dataset.
                        // The Sistema row was already committed earlier and stays in the copy.
                        this.efVdatabaseDataSet1.TaraturaFromGarvavan.RejectChanges();
                        // Returning here skips AcceptChanges and the count message.
                        return;
                    }
                    // After a successful write the rows are marked unchanged so they are not
                    // inserted twice.
                    this.efVdatabaseDataSet1.TaraturaFromGarvavan.AcceptChanges();

                    // For example, three inserted records show "Esportati 3 Record".
                    System.Windows.Forms.MessageBox.Show("Esportati " + i.ToString() + " Record ");
                }
            }
        }


        /// <summary>
        /// Shared handler for all five text boxes and both check boxes. Every edit rebuilds the
        /// whole filter from scratch rather than changing it step by step.
        /// </summary>
        private void tB_Filtri_TextChanged (System.Object sender, System.EventArgs e)
        {
            // Sender and event arguments are ignored, so the result is the same whichever control
            // raised the event.
            this.ApplicaFiltri();
		    
        }

        /// <summary>
        /// Escapes user text for a DataColumn LIKE expression. The wildcards '*' and '%' and the
        /// brackets are wrapped in brackets so they match literally, and a single quote is doubled
        /// so it cannot close the string literal. For example "AB*1" becomes "AB[*]1" and "O'R"
        /// becomes "O''R". Every other character passes through unchanged, and an empty input gives
        /// an empty string.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            // Builds a new string rather than changing the input, so the text box value itself
            // stays unescaped.
            StringBuilder sb = new StringBuilder();
            // Each character is handled on its own, so a mixed input such as "A*'B" becomes
            // "A[*]''B".
            foreach (char c in value)
            {
                // Wrapping a bracket in brackets is how a DataColumn expression matches a literal
                // '[' or ']'.
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            // The result is only ever placed between the single quotes of a LIKE literal by
            // ApplicaFiltri.
            return sb.ToString();
        }

        /// <summary>
        /// Builds one row filter from every non-empty text box and every checked box, joined with
        /// AND. When nothing is set the filter is the empty string and the binding source shows all
        /// loaded rows.
        /// </summary>
        private void ApplicaFiltri ()
        {
            // Starts empty. Empty is also what it stays when no control is set, and that clears
            // the filter.
            string Filtro = string.Empty;

            // Text made only of spaces still counts as non-empty and becomes a prefix of spaces.
            if (this.tB_Matricola.Text != string.Empty)
            {
                // The trailing '*' makes each text filter a prefix match, so "123" keeps "12345"
                // but not "0123". The escaping is applied before the '*' is added, so only this
                // final wildcard stays active.
                Filtro = Filtro + this.mC608_ReportDataSet.ReportTaratura.Matricola_ConvertitoreColumn.ColumnName + " LIKE '" + EscapeFilterValue(this.tB_Matricola.Text) + "*'";
            }
		    // Conditions are appended in a fixed order: Matricola, BDL, SN, Logo, Ver_FW,
		    // Immagine, TuboVuoto.
		    if (this.tB_BDL.Text != string.Empty)
            {
                // AND is added only when an earlier condition exists, so the expression never
                // starts with a dangling operator.
                if(Filtro != string.Empty)
                    Filtro += " AND ";
                // For example, BDL "12" with SN "A" gives "BDL LIKE '12*' AND SN_Converitore LIKE
                // 'A*'".
                Filtro = Filtro + this.mC608_ReportDataSet.ReportTaratura.BDLColumn.ColumnName + " LIKE '" + EscapeFilterValue(this.tB_BDL.Text) + "*'";
            }
            if (this.tB_SN_Conv.Text != string.Empty)
            {
                if (Filtro != string.Empty)
                    Filtro += " AND ";
                // SN_Converitore is the dataset's own column name and is used as it stands.
                Filtro = Filtro + this.mC608_ReportDataSet.ReportTaratura.SN_ConveritoreColumn.ColumnName + " LIKE '" + EscapeFilterValue(this.tB_SN_Conv.Text) + "*'";
            }
            if (this.tB_Cliente.Text != string.Empty)
            {
                if (Filtro != string.Empty)
                    Filtro += " AND ";
                // The box named Cliente filters on the Logo column.
                Filtro = Filtro + this.mC608_ReportDataSet.ReportTaratura.LogoColumn.ColumnName + " LIKE '" + EscapeFilterValue(this.tB_Cliente.Text) + "*'";
            }
            if (this.tB_verFW.Text != string.Empty)
            {
                if (Filtro != string.Empty)
                    Filtro += " AND ";
                // Prefix match on the firmware version, so "1." keeps "1.2" and "1.10".
                Filtro = Filtro + this.mC608_ReportDataSet.ReportTaratura.Ver_FWColumn.ColumnName + " LIKE '" + EscapeFilterValue(this.tB_verFW.Text) + "*'";
            }

            // A checked box keeps only rows whose flag is TRUE. An unchecked box adds no condition
            // at all; it never selects the FALSE rows.
            if (this.checkBox_Verificator.Checked == true)
            {
                if (Filtro != string.Empty)
                    Filtro += " AND ";
                // Compares the boolean column with the TRUE literal of the expression syntax.
                Filtro = Filtro + this.mC608_ReportDataSet.ReportTaratura.ImmagineColumn.ColumnName + " = TRUE";
            }
            if (this.checkBox_tb.Checked == true)
            {
                if (Filtro != string.Empty)
                    Filtro += " AND ";
                // Same pattern as the Immagine flag, applied to TuboVuoto.
                Filtro = Filtro + this.mC608_ReportDataSet.ReportTaratura.TuboVuotoColumn.ColumnName + " = TRUE";
            }

            // Setting Filter raises ListChanged, which refreshes the record counter.
            this.reportTaraturaBindingSource.Filter = Filtro;
            
        }

        /// <summary>
        /// Also fires when Fill or FillByImmagine reloads the table, so the counter follows loads,
        /// reloads and exports as well as filter changes.
        /// </summary>
        private void reportTaraturaBindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            // RowCount matches the filtered record count because the grid allows no user-added
            // rows, so there is no extra placeholder row.
            this.label_count.Text = (dataGridView1.RowCount).ToString();
        }

        private void reportTaraturaBindingSource_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            
        }

        /// <summary>
        /// Clears every text box and check box. Each change fires the filter handler, and the final
        /// call and RemoveFilter leave the grid showing all loaded rows.
        /// </summary>
        private void bt_AzzeraFiltri_Click(object sender, EventArgs e)
        {
            // A change event fires only when a value actually changes. This sequence therefore
            // rebuilds the filter between zero and seven times.
            this.tB_Matricola.Text = string.Empty;
            this.tB_BDL.Text = string.Empty;
            this.tB_SN_Conv.Text = string.Empty;
            this.tB_Cliente.Text = string.Empty;
            this.tB_verFW.Text = string.Empty;

            // Unchecking raises CheckedChanged, which is wired to the same filter handler as the
            // text boxes.
            this.checkBox_Verificator.Checked = false;
            this.checkBox_tb.Checked = false;
            
            // Covers the case where every control was already clear and no change event fired.
            this.ApplicaFiltri();

            // Clears the filter on the binding source.
            this.reportTaraturaBindingSource.RemoveFilter();
        }

        /// <summary>
        /// Writes the header text, then one line of column headers, then one line per grid row.
        /// Columns follow the grid's Columns collection, so the hidden ID and LogoID columns are
        /// included and the user's reordering of columns on screen is not reflected. Every field,
        /// including the last one, is followed by the separator. The grid rows reflect the current
        /// filter.
        /// </summary>
        public void CreateCSVFile(string intestazione, DataGridView dgv, string strFilePath, char separatore)
        {
            // Create the CSV file to which grid data will be exported.
            StreamWriter sw = new StreamWriter(strFilePath, false);
            // Written as given. The header lines carry their own separators and line breaks.
            sw.Write(intestazione);

            foreach (DataGridViewColumn col in dgv.Columns)
            {
                // Uses the on-screen header text, such as "Tubo Vuoto", not the dataset column
                // names.
                sw.Write(col.HeaderText + separatore);
            }
            // Header lines written by the caller end in "\n", while the lines written here end
            // with the writer's NewLine.
            sw.Write(sw.NewLine);
            // Only rows that pass the current filter are in the grid. With user-added rows turned
            // off, there is no trailing empty row.
            foreach (DataGridViewRow dr in dgv.Rows)
            {
                foreach (DataGridViewCell dc in dr.Cells)
                {
                    // ToString uses the current culture. In a locale with a decimal comma, 1.5 is
                    // written as "1,5", which the semicolon separator keeps apart from the field
                    // breaks.
                    sw.Write(dc.Value.ToString() + separatore);
                }
                sw.Write(sw.NewLine);
            }
            // Closing flushes the buffered text to disk and releases the file.
            sw.Close();
        }

        /// <summary>
        /// Exports the visible grid to the chosen file. A semicolon is used for .csv and a tab for
        /// .txt.
        /// </summary>
        private void bt_EsportaCSV_Click(object sender, EventArgs e)
        {
            // Stays the separator for any extension other than .txt or .csv.
            char separatore = ';';
            DateTime ora = System.DateTime.Now;
            // Added when the user types a file name with no extension.
            saveFileDialog1.DefaultExt = ".csv";
            // The time uses dots rather than a colon because a colon is not allowed in Windows
            // file names.
            saveFileDialog1.FileName = "Exp_Database " + ora.ToString("dd-MM-yyyy HH.mm");
            // The first entry, CSV, is the one selected by default.
            saveFileDialog1.Filter ="CSV Files (*.csv)|*.csv|TXT Files (*.txt)|*.txt";

            try
            {
                if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The extension comparison is case-sensitive, so a file named ".TXT" keeps the
                    // semicolon separator.
                    if (System.IO.Path.GetExtension(saveFileDialog1.FileName) == ".txt")
                    {
                        // A tab-separated file opened under the .txt extension.
                        separatore = '\t';
                    }
                    if (System.IO.Path.GetExtension(saveFileDialog1.FileName) == ".csv")
                    {
                        // Sets the semicolon again explicitly for .csv.
                        separatore = ';';
                    }
                    // The header holds fixed labels, the program version and the export time. Each
                    // line uses the same separator as the grid data.
                    string intestazione = "SW" + separatore + "Espostazione Database Garvavan\n";
                    // The version line lets a reader match the file to the program that wrote it.
                    intestazione += "SW" + separatore + System.Windows.Forms.Application.ProductVersion + "\n";
                    intestazione += "\n";
                    // ora.ToString() follows the current culture, unlike the fixed pattern used in
                    // the file name.
                    intestazione += "date" + separatore + ora.ToString() + "\n";
                    intestazione += "**********\n";
                    // Passing the form's grid means the file reflects the filters active at the
                    // moment of export.
                    CreateCSVFile(intestazione, dataGridView1, saveFileDialog1.FileName, separatore);
                }
            }
            catch (Exception ex)
            {
                // Errors from the dialog or the file write are only logged to the event file and
                // are not shown to the user.
                MC608.LogEventi.LogEventFile(ex.ToString());
            }

        }

        /// <summary>
        /// Standard form disposal: components owns the binding source.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on explicit disposal, not from a finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Columns are bound by DataPropertyName to the ReportTaratura fields. All of them are
        /// read-only because the grid is only for viewing.
        /// </summary>
        private static DataGridViewTextBoxColumn CreateTextColumn(string dataPropertyName, string headerText, string name)
        {
            // Shared by every text column so that each one is bound and read-only in the same way.
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.DataPropertyName = dataPropertyName;
            column.HeaderText = headerText;
            column.Name = name;
            column.ReadOnly = true;
            return column;
        }

        /// <summary>
        /// This is the check-box version of CreateTextColumn and is used for the boolean fields.
        /// </summary>
        private static DataGridViewCheckBoxColumn CreateCheckColumn(string dataPropertyName, string headerText, string name)
        {
            // Boolean fields such as Immagine, Inserzione, TuboVuoto and WetTest use this helper.
            DataGridViewCheckBoxColumn column = new DataGridViewCheckBoxColumn();
            column.DataPropertyName = dataPropertyName;
            column.HeaderText = headerText;
            column.Name = name;
            column.ReadOnly = true;
            return column;
        }

        /// <summary>
        /// Fonts are created in points with the default character set, matching the designer
        /// output.
        /// </summary>
        private static Font CreateBoldFont(float size)
        {
            // Every label, the check boxes and the grid header use this one helper and differ only
            // in size.
            return new System.Drawing.Font("Microsoft Sans Serif", size, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        }

        /// <summary>
        /// Builds the columns first and then the other controls, and wires every handler.
        /// AutoGenerateColumns is false, so only the columns in the AddRange list appear, in that
        /// order. That order also sets the column order of the CSV export. BeginInit and EndInit
        /// bracket the setup, and the data binding takes effect when EndInit is called.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();

            this.iDDataGridViewTextBoxColumn = CreateTextColumn("ID", "ID", "iDDataGridViewTextBoxColumn");
            this.iDDataGridViewTextBoxColumn.Visible = false;
            this.bDLDataGridViewTextBoxColumn = CreateTextColumn("BDL", "BDL", "bDLDataGridViewTextBoxColumn");
            this.bDLDataGridViewTextBoxColumn.Width = 125;
            this.dataCalibrazioneDataGridViewTextBoxColumn = CreateTextColumn("Data_Calibrazione", "Data Calibrazione", "dataCalibrazioneDataGridViewTextBoxColumn");
            this.ImmagineColumn = CreateCheckColumn("Immagine", "VERIFIC.", "ImmagineColumn");
            this.ImmagineColumn.Width = 75;
            this.sNConveritoreDataGridViewTextBoxColumn = CreateTextColumn("SN_Converitore", "SN Converitore", "sNConveritoreDataGridViewTextBoxColumn");
            this.modelloConvertitoreDataGridViewTextBoxColumn = CreateTextColumn("Modello_Convertitore", "Modello Convertitore", "modelloConvertitoreDataGridViewTextBoxColumn");
            this.matricolaConvertitoreDataGridViewTextBoxColumn = CreateTextColumn("Matricola_Convertitore", "Matricola Convertitore", "matricolaConvertitoreDataGridViewTextBoxColumn");
            this.verHWDataGridViewTextBoxColumn = CreateTextColumn("Ver_HW", "Ver HW", "verHWDataGridViewTextBoxColumn");
            this.verHWDataGridViewTextBoxColumn.Width = 60;
            this.verFWDataGridViewTextBoxColumn = CreateTextColumn("Ver_FW", "Ver FW", "verFWDataGridViewTextBoxColumn");
            this.verFWDataGridViewTextBoxColumn.Width = 60;
            this.elettrodiDataGridViewTextBoxColumn = CreateTextColumn("Elettrodi", "Elettrodi", "elettrodiDataGridViewTextBoxColumn");
            this.elettrodiDataGridViewTextBoxColumn.Width = 80;
            this.inserzioneDataGridViewCheckBoxColumn = CreateCheckColumn("Inserzione", "Inserz.", "inserzioneDataGridViewCheckBoxColumn");
            this.inserzioneDataGridViewCheckBoxColumn.Width = 50;
            this.tuboVuotoDataGridViewCheckBoxColumn = CreateCheckColumn("TuboVuoto", "Tubo Vuoto", "tuboVuotoDataGridViewCheckBoxColumn");
            this.tuboVuotoDataGridViewCheckBoxColumn.Width = 60;
            this.dNDataGridViewTextBoxColumn = CreateTextColumn("DN", "DN", "dNDataGridViewTextBoxColumn");
            this.dNDataGridViewTextBoxColumn.Width = 65;
            this.iCoilDataGridViewTextBoxColumn = CreateTextColumn("ICoil", "ICoil", "iCoilDataGridViewTextBoxColumn");
            this.iCoilDataGridViewTextBoxColumn.Width = 80;
            this.fondoScalaDataGridViewTextBoxColumn = CreateTextColumn("FondoScala", "FondoScala", "fondoScalaDataGridViewTextBoxColumn");
            this.versioneDataGridViewTextBoxColumn = CreateTextColumn("Versione", "Versione", "versioneDataGridViewTextBoxColumn");
            this.matricolaSensoreDataGridViewTextBoxColumn = CreateTextColumn("Matricola_Sensore", "Matricola Sensore", "matricolaSensoreDataGridViewTextBoxColumn");
            this.modelloSensoreDataGridViewTextBoxColumn = CreateTextColumn("Modello_Sensore", "Modello Sensore", "modelloSensoreDataGridViewTextBoxColumn");
            this.materialeCorpoDataGridViewTextBoxColumn = CreateTextColumn("Materiale_Corpo", "Materiale Corpo", "materialeCorpoDataGridViewTextBoxColumn");
            this.materialeElettrodiDataGridViewTextBoxColumn = CreateTextColumn("Materiale_Elettrodi", "Materiale Elettrodi", "materialeElettrodiDataGridViewTextBoxColumn");
            this.materialeRivestimentoDataGridViewTextBoxColumn = CreateTextColumn("Materiale_Rivestimento", "Materiale Rivestimento", "materialeRivestimentoDataGridViewTextBoxColumn");
            this.noteSensoreDataGridViewTextBoxColumn = CreateTextColumn("Note_Sensore", "Note Sensore", "noteSensoreDataGridViewTextBoxColumn");
            this.ricettaDataGridViewTextBoxColumn = CreateTextColumn("Ricetta", "Ricetta", "ricettaDataGridViewTextBoxColumn");
            this.frequenzaDataGridViewTextBoxColumn = CreateTextColumn("Frequenza", "Frequenza", "frequenzaDataGridViewTextBoxColumn");
            this.operatoreTaratDataGridViewTextBoxColumn = CreateTextColumn("OperatoreTarat", "Operatore Tarat", "operatoreTaratDataGridViewTextBoxColumn");
            this.pNDataGridViewTextBoxColumn = CreateTextColumn("PN", "PN", "pNDataGridViewTextBoxColumn");
            this.pNDataGridViewTextBoxColumn.Width = 50;
            this.logoIDDataGridViewTextBoxColumn = CreateTextColumn("LogoID", "LogoID", "logoIDDataGridViewTextBoxColumn");
            this.logoIDDataGridViewTextBoxColumn.Visible = false;
            this.logoDataGridViewTextBoxColumn = CreateTextColumn("Logo", "Logo", "logoDataGridViewTextBoxColumn");
            this.linguaDataGridViewTextBoxColumn = CreateTextColumn("Lingua", "Lingua", "linguaDataGridViewTextBoxColumn");
            this.noteCommessaDataGridViewTextBoxColumn = CreateTextColumn("Note_Commessa", "Note Commessa", "noteCommessaDataGridViewTextBoxColumn");
            this.alimentazioneDataGridViewTextBoxColumn = CreateTextColumn("Alimentazione", "Power Mode ID", "alimentazioneDataGridViewTextBoxColumn");
            this.alimentazioneDataGridViewTextBoxColumn.FillWeight = 50F;
            this.powerModeDataGridViewTextBoxColumn = CreateTextColumn("PowerMode", "PowerMode", "powerModeDataGridViewTextBoxColumn");
            this.cOILON1WAITDataGridViewTextBoxColumn = CreateTextColumn("COIL_ON_1_WAIT", "COIL_ON_1_WAIT", "cOILON1WAITDataGridViewTextBoxColumn");
            this.cOILON2WAITDataGridViewTextBoxColumn = CreateTextColumn("COIL_ON_2_WAIT", "COIL_ON_2_WAIT", "cOILON2WAITDataGridViewTextBoxColumn");
            this.cOILOFFDataGridViewTextBoxColumn = CreateTextColumn("COIL_OFF", "COIL_OFF", "cOILOFFDataGridViewTextBoxColumn");
            this.cOILINVDataGridViewTextBoxColumn = CreateTextColumn("COIL_INV", "COIL_INV", "cOILINVDataGridViewTextBoxColumn");
            this.tempPCBTaraturaDataGridViewTextBoxColumn = CreateTextColumn("TempPCB_Taratura", "TempPCB Taratura", "tempPCBTaraturaDataGridViewTextBoxColumn");
            this.tempLiquidoDataGridViewTextBoxColumn = CreateTextColumn("Temp_Liquido", "Temp Liquido", "tempLiquidoDataGridViewTextBoxColumn");
            this.offsetCollaudoDataGridViewTextBoxColumn = CreateTextColumn("Offset_Collaudo", "Offset Collaudo", "offsetCollaudoDataGridViewTextBoxColumn");
            this.offsetTaraturaDataGridViewTextBoxColumn = CreateTextColumn("Offset_Taratura", "Offset Taratura", "offsetTaraturaDataGridViewTextBoxColumn");
            this.kAAlignDataGridViewTextBoxColumn = CreateTextColumn("KA_Align", "KA Align", "kAAlignDataGridViewTextBoxColumn");
            this.kAmainDataGridViewTextBoxColumn = CreateTextColumn("KA_main", "KA main", "kAmainDataGridViewTextBoxColumn");
            this.kAflowDataGridViewTextBoxColumn = CreateTextColumn("KA_flow", "KA m/s", "kAflowDataGridViewTextBoxColumn");
            this.kA2DataGridViewTextBoxColumn = CreateTextColumn("KA_2", "KA_2", "kA2DataGridViewTextBoxColumn");
            this.kA2SogliaDataGridViewTextBoxColumn = CreateTextColumn("KA_2_Soglia", "KA_2_Soglia", "kA2SogliaDataGridViewTextBoxColumn");
            this.kA3DataGridViewTextBoxColumn = CreateTextColumn("KA_3", "KA_3", "kA3DataGridViewTextBoxColumn");
            this.kA3SogliaDataGridViewTextBoxColumn = CreateTextColumn("KA_3_Soglia", "KA_3_Soglia", "kA3SogliaDataGridViewTextBoxColumn");
            this.kA4DataGridViewTextBoxColumn = CreateTextColumn("KA_4", "KA_4", "kA4DataGridViewTextBoxColumn");
            this.kA4SogliaDataGridViewTextBoxColumn = CreateTextColumn("KA_4_Soglia", "KA_4_Soglia", "kA4SogliaDataGridViewTextBoxColumn");
            this.kA5DataGridViewTextBoxColumn = CreateTextColumn("KA_5", "KA_5", "kA5DataGridViewTextBoxColumn");
            this.kA5SogliaDataGridViewTextBoxColumn = CreateTextColumn("KA_5_Soglia", "KA_5_Soglia", "kA5SogliaDataGridViewTextBoxColumn");
            this.kA6DataGridViewTextBoxColumn = CreateTextColumn("KA_6", "KA_6", "kA6DataGridViewTextBoxColumn");
            this.kA6SogliaDataGridViewTextBoxColumn = CreateTextColumn("KA_6_Soglia", "KA_6_Soglia", "kA6SogliaDataGridViewTextBoxColumn");
            this.kA7DataGridViewTextBoxColumn = CreateTextColumn("KA_7", "KA_7", "kA7DataGridViewTextBoxColumn");
            this.kA7SogliaDataGridViewTextBoxColumn = CreateTextColumn("KA_7_Soglia", "KA_7_Soglia", "kA7SogliaDataGridViewTextBoxColumn");
            this.kA8DataGridViewTextBoxColumn = CreateTextColumn("KA_8", "KA_8", "kA8DataGridViewTextBoxColumn");
            this.kA8SogliaDataGridViewTextBoxColumn = CreateTextColumn("KA_8_Soglia", "KA_8_Soglia", "kA8SogliaDataGridViewTextBoxColumn");
            this.kA9DataGridViewTextBoxColumn = CreateTextColumn("KA_9", "KA_9", "kA9DataGridViewTextBoxColumn");
            this.kA9SogliaDataGridViewTextBoxColumn = CreateTextColumn("KA_9_Soglia", "KA_9_Soglia", "kA9SogliaDataGridViewTextBoxColumn");
            this.kA10DataGridViewTextBoxColumn = CreateTextColumn("KA_10", "KA_10", "kA10DataGridViewTextBoxColumn");
            this.kA10SogliaDataGridViewTextBoxColumn = CreateTextColumn("KA_10_Soglia", "KA_10_Soglia", "kA10SogliaDataGridViewTextBoxColumn");
            this.noteConvertitoreDataGridViewTextBoxColumn = CreateTextColumn("Note_Convertitore", "Note Convertitore", "noteConvertitoreDataGridViewTextBoxColumn");
            this.verSWDataGridViewTextBoxColumn = CreateTextColumn("Ver_SW", "Ver SW", "verSWDataGridViewTextBoxColumn");
            this.impiantoDataGridViewTextBoxColumn = CreateTextColumn("Impianto", "Impianto", "impiantoDataGridViewTextBoxColumn");
            this.offsetImmagineDataGridViewTextBoxColumn = CreateTextColumn("Offset_Immagine", "Offset Immagine", "offsetImmagineDataGridViewTextBoxColumn");
            this.sNFIELDCALIBRATORDataGridViewTextBoxColumn = CreateTextColumn("SN_FIELDCALIBRATOR", "SN FIELDCALIBR.", "sNFIELDCALIBRATORDataGridViewTextBoxColumn");
            this.iDImmagineDataGridViewTextBoxColumn = CreateTextColumn("ID_Immagine", "ID Immagine", "iDImmagineDataGridViewTextBoxColumn");
            this.kAlignImmagineDataGridViewTextBoxColumn = CreateTextColumn("KAlign_Immagine", "KAlign Immagine", "kAlignImmagineDataGridViewTextBoxColumn");
            this.verSWImmagineDataGridViewTextBoxColumn = CreateTextColumn("Ver_SW_Immagine", "Ver_SW Immagine", "verSWImmagineDataGridViewTextBoxColumn");
            this.dataImmagineDataGridViewTextBoxColumn = CreateTextColumn("Data_Immagine", "Data_Immagine", "dataImmagineDataGridViewTextBoxColumn");
            this.operatoreImmagfineDataGridViewTextBoxColumn = CreateTextColumn("Operatore_Immagfine", "Operatore Valigetta", "operatoreImmagfineDataGridViewTextBoxColumn");
            this.tempAmbienteDataGridViewTextBoxColumn = CreateTextColumn("Temp_Ambiente", "Temp Ambiente", "tempAmbienteDataGridViewTextBoxColumn");
            this.tempPCBImmagineDataGridViewTextBoxColumn = CreateTextColumn("TempPCB_Immagine", "TempPCB Immagine", "tempPCBImmagineDataGridViewTextBoxColumn");
            this.iCoilPOSimmagineDataGridViewTextBoxColumn = CreateTextColumn("ICoil_POS_immagine", "ICoil_POS immagine", "iCoilPOSimmagineDataGridViewTextBoxColumn");
            this.iCoilNEGimmagineDataGridViewTextBoxColumn = CreateTextColumn("ICoil_NEG_immagine", "ICoil_NEG immagine", "iCoilNEGimmagineDataGridViewTextBoxColumn");
            this.wetTestDataGridViewCheckBoxColumn = CreateCheckColumn("WetTest", "WetTest", "wetTestDataGridViewCheckBoxColumn");
            this.resCoilDataGridViewTextBoxColumn = CreateTextColumn("Res_Coil", "Res_Coil", "resCoilDataGridViewTextBoxColumn");
            this.impCoilDataGridViewTextBoxColumn = CreateTextColumn("Imp_Coil", "Imp_Coil", "impCoilDataGridViewTextBoxColumn");
            this.isolCoilGroundDataGridViewTextBoxColumn = CreateTextColumn("Isol_Coil_Ground", "Isol_Coil_Ground", "isolCoilGroundDataGridViewTextBoxColumn");
            this.isolCoilElectrodeEDataGridViewTextBoxColumn = CreateTextColumn("Isol_Coil_Electrode_E", "Isol_Coil_Electrode_E", "isolCoilElectrodeEDataGridViewTextBoxColumn");
            this.isolCoilElectrodeDDataGridViewTextBoxColumn = CreateTextColumn("Isol_Coil_Electrode_D", "Isol_Coil_Electrode_D", "isolCoilElectrodeDDataGridViewTextBoxColumn");
            this.isolCoilElectrodeTDataGridViewTextBoxColumn = CreateTextColumn("Isol_Coil_Electrode_T", "Isol_Coil_Electrode_T", "isolCoilElectrodeTDataGridViewTextBoxColumn");
            this.capCoilGroundDataGridViewTextBoxColumn = CreateTextColumn("Cap_Coil_Ground", "Cap_Coil_Ground", "capCoilGroundDataGridViewTextBoxColumn");
            this.capCoilElectrodeEDataGridViewTextBoxColumn = CreateTextColumn("Cap_Coil_Electrode_E", "Cap_Coil_Electrode_E", "capCoilElectrodeEDataGridViewTextBoxColumn");
            this.capCoilElectrodeDDataGridViewTextBoxColumn = CreateTextColumn("Cap_Coil_Electrode_D", "Cap_Coil_Electrode_D", "capCoilElectrodeDDataGridViewTextBoxColumn");
            this.capCoilElectrodeTDataGridViewTextBoxColumn = CreateTextColumn("Cap_Coil_Electrode_T", "Cap_Coil_Electrode_T", "capCoilElectrodeTDataGridViewTextBoxColumn");
            this.dACSim0DataGridViewTextBoxColumn = CreateTextColumn("DAC_Sim_0", "DAC_Sim 0", "dACSim0DataGridViewTextBoxColumn");
            this.dACSimLODataGridViewTextBoxColumn = CreateTextColumn("DAC_Sim_LO", "DAC_Sim LO", "dACSimLODataGridViewTextBoxColumn");
            this.dACSimHIDataGridViewTextBoxColumn = CreateTextColumn("DAC_Sim_HI", "DAC_Sim HI", "dACSimHIDataGridViewTextBoxColumn");
            this.flow0DataGridViewTextBoxColumn = CreateTextColumn("Flow_0", "Flow 0", "flow0DataGridViewTextBoxColumn");
            this.flowLODataGridViewTextBoxColumn = CreateTextColumn("Flow_LO", "Flow LO", "flowLODataGridViewTextBoxColumn");
            this.flowHIDataGridViewTextBoxColumn = CreateTextColumn("Flow_HI", "Flow HI", "flowHIDataGridViewTextBoxColumn");
            this.noteImmagineDataGridViewTextBoxColumn = CreateTextColumn("Note_Immagine", "Note_Immagine", "noteImmagineDataGridViewTextBoxColumn");
            this.noteImmagineDataGridViewTextBoxColumn.Width = 400;

            this.reportTaraturaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.mC608_ReportDataSet = new MC608.DataBase.MC608_ReportDataSet();
            this.reportTaraturaTableAdapter = new MC608.DataBase.MC608_ReportDataSetTableAdapters.ReportTaraturaTableAdapter();
            this.bt_Aggiorna = new System.Windows.Forms.Button();
            this.bt_EsportaReport = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.taraturaFromGarvavanTableAdapter1 = new MC608.DataBase.EFVdatabaseDataSetTableAdapters.TaraturaFromGarvavanTableAdapter();
            this.efVdatabaseDataSet1 = new MC608.DataBase.EFVdatabaseDataSet();
            this.sistemaTableAdapter1 = new MC608.DataBase.EFVdatabaseDataSetTableAdapters.SistemaTableAdapter();
            this.tB_BDL = new System.Windows.Forms.TextBox();
            this.tB_SN_Conv = new System.Windows.Forms.TextBox();
            this.tB_Matricola = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBox_Verificator = new System.Windows.Forms.CheckBox();
            this.checkBox_tb = new System.Windows.Forms.CheckBox();
            this.label_count = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tB_Cliente = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tB_verFW = new System.Windows.Forms.TextBox();
            this.bt_AzzeraFiltri = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.bt_EsportaCSV = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportTaraturaBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mC608_ReportDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.efVdatabaseDataSet1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.AutoGenerateColumns = false;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = CreateBoldFont(6.912F);
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.iDDataGridViewTextBoxColumn,
            this.bDLDataGridViewTextBoxColumn,
            this.dataCalibrazioneDataGridViewTextBoxColumn,
            this.ImmagineColumn,
            this.sNConveritoreDataGridViewTextBoxColumn,
            this.modelloConvertitoreDataGridViewTextBoxColumn,
            this.matricolaConvertitoreDataGridViewTextBoxColumn,
            this.verHWDataGridViewTextBoxColumn,
            this.verFWDataGridViewTextBoxColumn,
            this.elettrodiDataGridViewTextBoxColumn,
            this.inserzioneDataGridViewCheckBoxColumn,
            this.tuboVuotoDataGridViewCheckBoxColumn,
            this.dNDataGridViewTextBoxColumn,
            this.iCoilDataGridViewTextBoxColumn,
            this.fondoScalaDataGridViewTextBoxColumn,
            this.versioneDataGridViewTextBoxColumn,
            this.matricolaSensoreDataGridViewTextBoxColumn,
            this.modelloSensoreDataGridViewTextBoxColumn,
            this.materialeCorpoDataGridViewTextBoxColumn,
            this.materialeElettrodiDataGridViewTextBoxColumn,
            this.materialeRivestimentoDataGridViewTextBoxColumn,
            this.noteSensoreDataGridViewTextBoxColumn,
            this.ricettaDataGridViewTextBoxColumn,
            this.frequenzaDataGridViewTextBoxColumn,
            this.operatoreTaratDataGridViewTextBoxColumn,
            this.pNDataGridViewTextBoxColumn,
            this.logoIDDataGridViewTextBoxColumn,
            this.logoDataGridViewTextBoxColumn,
            this.linguaDataGridViewTextBoxColumn,
            this.noteCommessaDataGridViewTextBoxColumn,
            this.alimentazioneDataGridViewTextBoxColumn,
            this.powerModeDataGridViewTextBoxColumn,
            this.cOILON1WAITDataGridViewTextBoxColumn,
            this.cOILON2WAITDataGridViewTextBoxColumn,
            this.cOILOFFDataGridViewTextBoxColumn,
            this.cOILINVDataGridViewTextBoxColumn,
            this.tempPCBTaraturaDataGridViewTextBoxColumn,
            this.tempLiquidoDataGridViewTextBoxColumn,
            this.offsetCollaudoDataGridViewTextBoxColumn,
            this.offsetTaraturaDataGridViewTextBoxColumn,
            this.kAAlignDataGridViewTextBoxColumn,
            this.kAmainDataGridViewTextBoxColumn,
            this.kAflowDataGridViewTextBoxColumn,
            this.kA2DataGridViewTextBoxColumn,
            this.kA2SogliaDataGridViewTextBoxColumn,
            this.kA3DataGridViewTextBoxColumn,
            this.kA3SogliaDataGridViewTextBoxColumn,
            this.kA4DataGridViewTextBoxColumn,
            this.kA4SogliaDataGridViewTextBoxColumn,
            this.kA5DataGridViewTextBoxColumn,
            this.kA5SogliaDataGridViewTextBoxColumn,
            this.kA6DataGridViewTextBoxColumn,
            this.kA6SogliaDataGridViewTextBoxColumn,
            this.kA7DataGridViewTextBoxColumn,
            this.kA7SogliaDataGridViewTextBoxColumn,
            this.kA8DataGridViewTextBoxColumn,
            this.kA8SogliaDataGridViewTextBoxColumn,
            this.kA9DataGridViewTextBoxColumn,
            this.kA9SogliaDataGridViewTextBoxColumn,
            this.kA10DataGridViewTextBoxColumn,
            this.kA10SogliaDataGridViewTextBoxColumn,
            this.noteConvertitoreDataGridViewTextBoxColumn,
            this.verSWDataGridViewTextBoxColumn,
            this.impiantoDataGridViewTextBoxColumn,
            this.offsetImmagineDataGridViewTextBoxColumn,
            this.sNFIELDCALIBRATORDataGridViewTextBoxColumn,
            this.iDImmagineDataGridViewTextBoxColumn,
            this.kAlignImmagineDataGridViewTextBoxColumn,
            this.verSWImmagineDataGridViewTextBoxColumn,
            this.dataImmagineDataGridViewTextBoxColumn,
            this.operatoreImmagfineDataGridViewTextBoxColumn,
            this.tempAmbienteDataGridViewTextBoxColumn,
            this.tempPCBImmagineDataGridViewTextBoxColumn,
            this.iCoilPOSimmagineDataGridViewTextBoxColumn,
            this.iCoilNEGimmagineDataGridViewTextBoxColumn,
            this.wetTestDataGridViewCheckBoxColumn,
            this.resCoilDataGridViewTextBoxColumn,
            this.impCoilDataGridViewTextBoxColumn,
            this.isolCoilGroundDataGridViewTextBoxColumn,
            this.isolCoilElectrodeEDataGridViewTextBoxColumn,
            this.isolCoilElectrodeDDataGridViewTextBoxColumn,
            this.isolCoilElectrodeTDataGridViewTextBoxColumn,
            this.capCoilGroundDataGridViewTextBoxColumn,
            this.capCoilElectrodeEDataGridViewTextBoxColumn,
            this.capCoilElectrodeDDataGridViewTextBoxColumn,
            this.capCoilElectrodeTDataGridViewTextBoxColumn,
            this.dACSim0DataGridViewTextBoxColumn,
            this.dACSimLODataGridViewTextBoxColumn,
            this.dACSimHIDataGridViewTextBoxColumn,
            this.flow0DataGridViewTextBoxColumn,
            this.flowLODataGridViewTextBoxColumn,
            this.flowHIDataGridViewTextBoxColumn,
            this.noteImmagineDataGridViewTextBoxColumn});
            this.dataGridView1.DataSource = this.reportTaraturaBindingSource;
            this.dataGridView1.Location = new System.Drawing.Point(7, 98);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(1220, 574);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // reportTaraturaBindingSource
            // 
            this.reportTaraturaBindingSource.DataMember = "ReportTaratura";
            this.reportTaraturaBindingSource.DataSource = this.mC608_ReportDataSet;
            this.reportTaraturaBindingSource.BindingComplete += new System.Windows.Forms.BindingCompleteEventHandler(this.reportTaraturaBindingSource_BindingComplete);
            this.reportTaraturaBindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.reportTaraturaBindingSource_ListChanged);
            // 
            // mC608_ReportDataSet
            // 
            this.mC608_ReportDataSet.DataSetName = "MC608_ReportDataSet";
            this.mC608_ReportDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // reportTaraturaTableAdapter
            // 
            this.reportTaraturaTableAdapter.ClearBeforeFill = true;
            // 
            // bt_Aggiorna
            // 
            this.bt_Aggiorna.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_Aggiorna.Location = new System.Drawing.Point(797, 47);
            this.bt_Aggiorna.Name = "bt_Aggiorna";
            this.bt_Aggiorna.Size = new System.Drawing.Size(131, 35);
            this.bt_Aggiorna.TabIndex = 1;
            this.bt_Aggiorna.Text = "AGGIORNA";
            this.bt_Aggiorna.UseVisualStyleBackColor = true;
            this.bt_Aggiorna.Click += new System.EventHandler(this.bt_Aggiorna_Click);
            // 
            // bt_EsportaReport
            // 
            this.bt_EsportaReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_EsportaReport.Location = new System.Drawing.Point(951, 7);
            this.bt_EsportaReport.Name = "bt_EsportaReport";
            this.bt_EsportaReport.Size = new System.Drawing.Size(276, 36);
            this.bt_EsportaReport.TabIndex = 2;
            this.bt_EsportaReport.Text = "ESPORTA DB FIELDCALIBRATOR";
            this.bt_EsportaReport.UseVisualStyleBackColor = true;
            this.bt_EsportaReport.Click += new System.EventHandler(this.bt_EsportaReport_Click);
            // 
            // taraturaFromGarvavanTableAdapter1
            // 
            this.taraturaFromGarvavanTableAdapter1.ClearBeforeFill = true;
            // 
            // efVdatabaseDataSet1
            // 
            this.efVdatabaseDataSet1.DataSetName = "EFVdatabaseDataSet";
            this.efVdatabaseDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // sistemaTableAdapter1
            // 
            this.sistemaTableAdapter1.ClearBeforeFill = true;
            // 
            // tB_BDL
            // 
            this.tB_BDL.BackColor = System.Drawing.Color.LemonChiffon;
            this.tB_BDL.Location = new System.Drawing.Point(124, 12);
            this.tB_BDL.Name = "tB_BDL";
            this.tB_BDL.Size = new System.Drawing.Size(98, 22);
            this.tB_BDL.TabIndex = 3;
            this.tB_BDL.TextChanged += new System.EventHandler(this.tB_Filtri_TextChanged);
            // 
            // tB_SN_Conv
            // 
            this.tB_SN_Conv.BackColor = System.Drawing.Color.LemonChiffon;
            this.tB_SN_Conv.Location = new System.Drawing.Point(124, 38);
            this.tB_SN_Conv.Name = "tB_SN_Conv";
            this.tB_SN_Conv.Size = new System.Drawing.Size(98, 22);
            this.tB_SN_Conv.TabIndex = 4;
            this.tB_SN_Conv.TextChanged += new System.EventHandler(this.tB_Filtri_TextChanged);
            // 
            // tB_Matricola
            // 
            this.tB_Matricola.BackColor = System.Drawing.Color.LemonChiffon;
            this.tB_Matricola.Location = new System.Drawing.Point(124, 64);
            this.tB_Matricola.Name = "tB_Matricola";
            this.tB_Matricola.Size = new System.Drawing.Size(98, 22);
            this.tB_Matricola.TabIndex = 5;
            this.tB_Matricola.TextChanged += new System.EventHandler(this.tB_Filtri_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = CreateBoldFont(6.912F);
            this.label1.Location = new System.Drawing.Point(23, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 16);
            this.label1.TabIndex = 6;
            this.label1.Text = "BDL";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = CreateBoldFont(6.912F);
            this.label2.Location = new System.Drawing.Point(23, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 16);
            this.label2.TabIndex = 7;
            this.label2.Text = "SN Conv";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = CreateBoldFont(6.912F);
            this.label3.Location = new System.Drawing.Point(23, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 16);
            this.label3.TabIndex = 8;
            this.label3.Text = "Matric.Conv";
            // 
            // checkBox_Verificator
            // 
            this.checkBox_Verificator.AutoSize = true;
            this.checkBox_Verificator.Font = CreateBoldFont(6.912F);
            this.checkBox_Verificator.Location = new System.Drawing.Point(435, 7);
            this.checkBox_Verificator.Name = "checkBox_Verificator";
            this.checkBox_Verificator.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox_Verificator.Size = new System.Drawing.Size(119, 20);
            this.checkBox_Verificator.TabIndex = 9;
            this.checkBox_Verificator.Text = "VEIFICATOR";
            this.checkBox_Verificator.UseVisualStyleBackColor = true;
            this.checkBox_Verificator.CheckedChanged += new System.EventHandler(this.tB_Filtri_TextChanged);
            // 
            // checkBox_tb
            // 
            this.checkBox_tb.AutoSize = true;
            this.checkBox_tb.Font = CreateBoldFont(6.912F);
            this.checkBox_tb.Location = new System.Drawing.Point(444, 28);
            this.checkBox_tb.Name = "checkBox_tb";
            this.checkBox_tb.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox_tb.Size = new System.Drawing.Size(110, 20);
            this.checkBox_tb.TabIndex = 10;
            this.checkBox_tb.Text = "Tubo Vuoto";
            this.checkBox_tb.UseVisualStyleBackColor = true;
            this.checkBox_tb.CheckedChanged += new System.EventHandler(this.tB_Filtri_TextChanged);
            // 
            // label_count
            // 
            this.label_count.BackColor = System.Drawing.Color.White;
            this.label_count.Font = CreateBoldFont(8.064F);
            this.label_count.Location = new System.Drawing.Point(486, 71);
            this.label_count.Name = "label_count";
            this.label_count.Size = new System.Drawing.Size(68, 18);
            this.label_count.TabIndex = 11;
            this.label_count.Text = "0";
            this.label_count.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = CreateBoldFont(6.912F);
            this.label4.Location = new System.Drawing.Point(260, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 16);
            this.label4.TabIndex = 13;
            this.label4.Text = "LOGO";
            // 
            // tB_Cliente
            // 
            this.tB_Cliente.BackColor = System.Drawing.Color.LemonChiffon;
            this.tB_Cliente.Location = new System.Drawing.Point(320, 5);
            this.tB_Cliente.Name = "tB_Cliente";
            this.tB_Cliente.Size = new System.Drawing.Size(98, 22);
            this.tB_Cliente.TabIndex = 12;
            this.tB_Cliente.TextChanged += new System.EventHandler(this.tB_Filtri_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = CreateBoldFont(6.912F);
            this.label5.Location = new System.Drawing.Point(260, 31);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 16);
            this.label5.TabIndex = 15;
            this.label5.Text = "FirmWare";
            // 
            // tB_verFW
            // 
            this.tB_verFW.BackColor = System.Drawing.Color.LemonChiffon;
            this.tB_verFW.Location = new System.Drawing.Point(360, 29);
            this.tB_verFW.Name = "tB_verFW";
            this.tB_verFW.Size = new System.Drawing.Size(58, 22);
            this.tB_verFW.TabIndex = 16;
            this.tB_verFW.TextChanged += new System.EventHandler(this.tB_Filtri_TextChanged);
            // 
            // bt_AzzeraFiltri
            // 
            this.bt_AzzeraFiltri.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_AzzeraFiltri.Location = new System.Drawing.Point(797, 7);
            this.bt_AzzeraFiltri.Name = "bt_AzzeraFiltri";
            this.bt_AzzeraFiltri.Size = new System.Drawing.Size(131, 35);
            this.bt_AzzeraFiltri.TabIndex = 17;
            this.bt_AzzeraFiltri.Text = "Azzera Filtri";
            this.bt_AzzeraFiltri.UseVisualStyleBackColor = true;
            this.bt_AzzeraFiltri.Click += new System.EventHandler(this.bt_AzzeraFiltri_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = CreateBoldFont(6.912F);
            this.label6.Location = new System.Drawing.Point(405, 73);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 16);
            this.label6.TabIndex = 18;
            this.label6.Text = "RECORD";
            // 
            // bt_EsportaCSV
            // 
            this.bt_EsportaCSV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_EsportaCSV.Location = new System.Drawing.Point(951, 46);
            this.bt_EsportaCSV.Name = "bt_EsportaCSV";
            this.bt_EsportaCSV.Size = new System.Drawing.Size(276, 36);
            this.bt_EsportaCSV.TabIndex = 19;
            this.bt_EsportaCSV.Text = "ESPORTA CSV";
            this.bt_EsportaCSV.UseVisualStyleBackColor = true;
            this.bt_EsportaCSV.Click += new System.EventHandler(this.bt_EsportaCSV_Click);
            // 
            // ReportLinea
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1232, 684);
            this.Controls.Add(this.bt_EsportaCSV);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.bt_AzzeraFiltri);
            this.Controls.Add(this.tB_verFW);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tB_Cliente);
            this.Controls.Add(this.label_count);
            this.Controls.Add(this.checkBox_tb);
            this.Controls.Add(this.checkBox_Verificator);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tB_Matricola);
            this.Controls.Add(this.tB_SN_Conv);
            this.Controls.Add(this.tB_BDL);
            this.Controls.Add(this.bt_EsportaReport);
            this.Controls.Add(this.bt_Aggiorna);
            this.Controls.Add(this.dataGridView1);
            this.Name = "ReportLinea";
            this.Text = "ReportLinea";
            this.Load += new System.EventHandler(this.ReportLinea_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportTaraturaBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mC608_ReportDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.efVdatabaseDataSet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
