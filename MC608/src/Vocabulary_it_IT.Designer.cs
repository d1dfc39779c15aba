namespace MC608 {
    /// <summary>
    ///   Classe di risorse fortemente tipizzata per la ricerca di stringhe localizzate e così via.
    /// </summary>
    // Questa classe è stata generata automaticamente dalla classe StronglyTypedResourceBuilder
    // tramite uno strumento quale ResGen o Visual Studio.
    // Per aggiungere o rimuovere un membro, modificare il file con estensione ResX ed eseguire nuovamente ResGen
    // con l'opzione /str oppure ricompilare il progetto VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Vocabulary_it_IT {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Vocabulary_it_IT() {
        }
        
        /// <summary>
        ///   Restituisce l'istanza di ResourceManager nella cache utilizzata da questa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MC608.Vocabulary it-IT", typeof(Vocabulary_it_IT).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Esegue l'override della proprietà CurrentUICulture del thread corrente per tutte le
        ///   ricerche di risorse eseguite utilizzando questa classe di risorse fortemente tipizzata.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        #region visible
        internal static string _selezione {
            get {
                return ResourceManager.GetString("_selezione", resourceCulture);
            }
        }
        
        internal static string BT_Azzera_Parziali {
            get {
                return ResourceManager.GetString("BT_Azzera_Parziali", resourceCulture);
            }
        }
        
        internal static string bt_CONNETTI {
            get {
                return ResourceManager.GetString("bt_CONNETTI", resourceCulture);
            }
        }
        
        internal static string bt_DISCONNETTI {
            get {
                return ResourceManager.GetString("bt_DISCONNETTI", resourceCulture);
            }
        }
        
        internal static string bt_Filtri_Default {
            get {
                return ResourceManager.GetString("bt_Filtri_Default", resourceCulture);
            }
        }
        
        internal static string bt_Filtri_Leggi {
            get {
                return ResourceManager.GetString("bt_Filtri_Leggi", resourceCulture);
            }
        }
        
        internal static string bt_Filtri_Scrivi {
            get {
                return ResourceManager.GetString("bt_Filtri_Scrivi", resourceCulture);
            }
        }
        
        internal static string bt_imposta_orologio {
            get {
                return ResourceManager.GetString("bt_imposta_orologio", resourceCulture);
            }
        }
        
        internal static string bt_LOG_Salva {
            get {
                return ResourceManager.GetString("bt_LOG_Salva", resourceCulture);
            }
        }
        
        internal static string bt_LOG_Scarica {
            get {
                return ResourceManager.GetString("bt_LOG_Scarica", resourceCulture);
            }
        }
        
        internal static string bt_LOG_ultimo {
            get {
                return ResourceManager.GetString("bt_LOG_ultimo", resourceCulture);
            }
        }
        
        internal static string bt_par_default {
            get {
                return ResourceManager.GetString("bt_par_default", resourceCulture);
            }
        }
        
        internal static string bt_par_read {
            get {
                return ResourceManager.GetString("bt_par_read", resourceCulture);
            }
        }
        
        internal static string bt_par_write {
            get {
                return ResourceManager.GetString("bt_par_write", resourceCulture);
            }
        }
        
        internal static string bt_ResetDataLog {
            get {
                return ResourceManager.GetString("bt_ResetDataLog", resourceCulture);
            }
        }
        
        internal static string bt_SCARICA_ID {
            get {
                return ResourceManager.GetString("bt_SCARICA_ID", resourceCulture);
            }
        }

        internal static string err_Canc_Log {
            get {
                return ResourceManager.GetString("err_Canc_Log", resourceCulture);
            }
        }
        
        internal static string Err_Conn_Seriale {
            get {
                return ResourceManager.GetString("Err_Conn_Seriale", resourceCulture);
            }
        }
        
        internal static string Err_Conn_Seriale_title {
            get {
                return ResourceManager.GetString("Err_Conn_Seriale_title", resourceCulture);
            }
        }
        
        internal static string err_No_abilitato_Irda {
            get {
                return ResourceManager.GetString("err_No_abilitato_Irda", resourceCulture);
            }
        }
        
        internal static string gB_Allarmi {
            get {
                return ResourceManager.GetString("gB_Allarmi", resourceCulture);
            }
        }
        
        internal static string gB_Connessione {
            get {
                return ResourceManager.GetString("gB_Connessione", resourceCulture);
            }
        }
        
        internal static string gB_convertitore {
            get {
                return ResourceManager.GetString("gB_convertitore", resourceCulture);
            }
        }
        
        internal static string gb_IO {
            get {
                return ResourceManager.GetString("gb_IO", resourceCulture);
            }
        }
        
        internal static string gB_LCD {
            get {
                return ResourceManager.GetString("gB_LCD", resourceCulture);
            }
        }
        
        internal static string gB_lineFreq {
            get {
                return ResourceManager.GetString("gB_lineFreq", resourceCulture);
            }
        }
        
        internal static string gB_Parziali {
            get {
                return ResourceManager.GetString("gB_Parziali", resourceCulture);
            }
        }
        
        internal static string gB_sensore {
            get {
                return ResourceManager.GetString("gB_sensore", resourceCulture);
            }
        }
        
        internal static string gb_setting_COM {
            get {
                return ResourceManager.GetString("gb_setting_COM", resourceCulture);
            }
        }
        
        internal static string gB_Totalizzatori {
            get {
                return ResourceManager.GetString("gB_Totalizzatori", resourceCulture);
            }
        }
        
        internal static string gb_UnitàTecniche {
            get {
                return ResourceManager.GetString("gb_UnitàTecniche", resourceCulture);
            }
        }
        
        internal static string giorni {
            get {
                return ResourceManager.GetString("giorni", resourceCulture);
            }
        }
        
        internal static string IrDA_FIND {
            get {
                return ResourceManager.GetString("IrDA_FIND", resourceCulture);
            }
        }
        
        internal static string lb_AllMaxPort {
            get {
                return ResourceManager.GetString("lb_AllMaxPort", resourceCulture);
            }
        }
        
        internal static string lb_AllMinPort {
            get {
                return ResourceManager.GetString("lb_AllMinPort", resourceCulture);
            }
        }
        
        internal static string lb_AutoPowerOFF {
            get {
                return ResourceManager.GetString("lb_AutoPowerOFF", resourceCulture);
            }
        }
        
        internal static string lb_BaudRate {
            get {
                return ResourceManager.GetString("lb_BaudRate", resourceCulture);
            }
        }
        
        internal static string lb_Campioni {
            get {
                return ResourceManager.GetString("lb_Campioni", resourceCulture);
            }
        }
        
        internal static string lb_Conv_Firmware {
            get {
                return ResourceManager.GetString("lb_Conv_Firmware", resourceCulture);
            }
        }
        
        internal static string lb_Conv_matricola {
            get {
                return ResourceManager.GetString("lb_Conv_matricola", resourceCulture);
            }
        }
        
        internal static string lb_Conv_model {
            get {
                return ResourceManager.GetString("lb_Conv_model", resourceCulture);
            }
        }
        
        internal static string lb_Conv_serialNum {
            get {
                return ResourceManager.GetString("lb_Conv_serialNum", resourceCulture);
            }
        }
        
        internal static string lb_Durata_impulso {
            get {
                return ResourceManager.GetString("lb_Durata_impulso", resourceCulture);
            }
        }
        
        internal static string lb_frequenzaFS {
            get {
                return ResourceManager.GetString("lb_frequenzaFS", resourceCulture);
            }
        }
        
        internal static string lb_LCD_contrasto {
            get {
                return ResourceManager.GetString("lb_LCD_contrasto", resourceCulture);
            }
        }
        
        internal static string lb_LCD_light {
            get {
                return ResourceManager.GetString("lb_LCD_light", resourceCulture);
            }
        }
        
        internal static string lb_LCD_timeout {
            get {
                return ResourceManager.GetString("lb_LCD_timeout", resourceCulture);
            }
        }
        
        internal static string lb_Lingua {
            get {
                return ResourceManager.GetString("lb_Lingua", resourceCulture);
            }
        }
        
        internal static string lb_Log_portata_MC608 {
            get {
                return ResourceManager.GetString("lb_Log_portata_MC608", resourceCulture);
            }
        }
        
        internal static string lb_LOG_start {
            get {
                return ResourceManager.GetString("lb_LOG_start", resourceCulture);
            }
        }
        
        internal static string lb_LOG_stop {
            get {
                return ResourceManager.GetString("lb_LOG_stop", resourceCulture);
            }
        }
        
        internal static string lb_ModoAUX3 {
            get {
                return ResourceManager.GetString("lb_ModoAUX3", resourceCulture);
            }
        }
        
        internal static string lb_Porta_com {
            get {
                return ResourceManager.GetString("lb_Porta_com", resourceCulture);
            }
        }
        
        internal static string lb_Portata {
            get {
                return ResourceManager.GetString("lb_Portata", resourceCulture);
            }
        }
        
        internal static string lb_protocollo {
            get {
                return ResourceManager.GetString("lb_protocollo", resourceCulture);
            }
        }
        
        internal static string lb_SENS_Diametro {
            get {
                return ResourceManager.GetString("lb_SENS_Diametro", resourceCulture);
            }
        }
        
        internal static string lb_SENS_Matricola {
            get {
                return ResourceManager.GetString("lb_SENS_Matricola", resourceCulture);
            }
        }
        
        internal static string lb_SENS_Note {
            get {
                return ResourceManager.GetString("lb_SENS_Note", resourceCulture);
            }
        }
        
        internal static string lb_SENS_TuboVuoto {
            get {
                return ResourceManager.GetString("lb_SENS_TuboVuoto", resourceCulture);
            }
        }
        
        internal static string lb_slaveID {
            get {
                return ResourceManager.GetString("lb_slaveID", resourceCulture);
            }
        }
        
        internal static string lb_tempo_portata {
            get {
                return ResourceManager.GetString("lb_tempo_portata", resourceCulture);
            }
        }
        
        internal static string lb_Varie {
            get {
                return ResourceManager.GetString("lb_Varie", resourceCulture);
            }
        }
        
        internal static string lb_Volume_impulsi {
            get {
                return ResourceManager.GetString("lb_Volume_impulsi", resourceCulture);
            }
        }
        
        internal static string lb_Volume_impulsi_UT {
            get {
                return ResourceManager.GetString("lb_Volume_impulsi_UT", resourceCulture);
            }
        }
        
        internal static string lb_volume_portata {
            get {
                return ResourceManager.GetString("lb_volume_portata", resourceCulture);
            }
        }
        
        internal static string lb_volume_totalizz {
            get {
                return ResourceManager.GetString("lb_volume_totalizz", resourceCulture);
            }
        }
        
        internal static string menu_About {
            get {
                return ResourceManager.GetString("menu_About", resourceCulture);
            }
        }
        
        internal static string menu_Aggiorna_FW {
            get {
                return ResourceManager.GetString("menu_Aggiorna_FW", resourceCulture);
            }
        }
        
        internal static string menu_Apri_backup {
            get {
                return ResourceManager.GetString("menu_Apri_backup", resourceCulture);
            }
        }
        
        internal static string menu_Apri_conf {
            get {
                return ResourceManager.GetString("menu_Apri_conf", resourceCulture);
            }
        }
        
        internal static string menu_Esci {
            get {
                return ResourceManager.GetString("menu_Esci", resourceCulture);
            }
        }
        
        internal static string menu_File {
            get {
                return ResourceManager.GetString("menu_File", resourceCulture);
            }
        }
        
        internal static string menu_Impostazioni {
            get {
                return ResourceManager.GetString("menu_Impostazioni", resourceCulture);
            }
        }
        
        internal static string menu_Info {
            get {
                return ResourceManager.GetString("menu_Info", resourceCulture);
            }
        }
        
        internal static string menu_Invia_conf {
            get {
                return ResourceManager.GetString("menu_Invia_conf", resourceCulture);
            }
        }
        
        internal static string menu_Lingua {
            get {
                return ResourceManager.GetString("menu_Lingua", resourceCulture);
            }
        }
        
        internal static string menu_Salva_backup {
            get {
                return ResourceManager.GetString("menu_Salva_backup", resourceCulture);
            }
        }
        
        internal static string menu_Salva_conf {
            get {
                return ResourceManager.GetString("menu_Salva_conf", resourceCulture);
            }
        }
        
        internal static string menu_Taratura {
            get {
                return ResourceManager.GetString("menu_Taratura", resourceCulture);
            }
        }
        
        internal static string menu_WebSite {
            get {
                return ResourceManager.GetString("menu_WebSite", resourceCulture);
            }
        }
        
        internal static string min {
            get {
                return ResourceManager.GetString("min", resourceCulture);
            }
        }
        
        internal static string msg_AGGIORNAMENTO_FW {
            get {
                return ResourceManager.GetString("msg_AGGIORNAMENTO_FW", resourceCulture);
            }
        }
        
        internal static string msg_Azzeramento_Cont {
            get {
                return ResourceManager.GetString("msg_Azzeramento_Cont", resourceCulture);
            }
        }
        
        internal static string msg_CALIBRAZIONE_ZERO {
            get {
                return ResourceManager.GetString("msg_CALIBRAZIONE_ZERO", resourceCulture);
            }
        }
        
        internal static string msg_Cambio_lingua {
            get {
                return ResourceManager.GetString("msg_Cambio_lingua", resourceCulture);
            }
        }
        
        internal static string msg_com_error {
            get {
                return ResourceManager.GetString("msg_com_error", resourceCulture);
            }
        }
        
        internal static string msg_com_non_connessa {
            get {
                return ResourceManager.GetString("msg_com_non_connessa", resourceCulture);
            }
        }
        
        internal static string msg_Conferma_Del_Contat {
            get {
                return ResourceManager.GetString("msg_Conferma_Del_Contat", resourceCulture);
            }
        }
        
        internal static string msg_Conferma_wr_EEPROM {
            get {
                return ResourceManager.GetString("msg_Conferma_wr_EEPROM", resourceCulture);
            }
        }
        
        internal static string msg_Conferma_wr_EEPROM_title {
            get {
                return ResourceManager.GetString("msg_Conferma_wr_EEPROM_title", resourceCulture);
            }
        }
        
        internal static string msg_CONNESSO {
            get {
                return ResourceManager.GetString("msg_CONNESSO", resourceCulture);
            }
        }
        
        internal static string msg_DISCONNESSO {
            get {
                return ResourceManager.GetString("msg_DISCONNESSO", resourceCulture);
            }
        }

        internal static string msg_Errore_invio_CMD_CalibraZero_ripetere_operazione {
            get {
                return ResourceManager.GetString("msg_Errore_invio_CMD_CalibraZero_ripetere_operazione", resourceCulture);
            }
        }
        
        internal static string msg_imposta_Com {
            get {
                return ResourceManager.GetString("msg_imposta_Com", resourceCulture);
            }
        }
        
        internal static string msg_Irda_Connessione {
            get {
                return ResourceManager.GetString("msg_Irda_Connessione", resourceCulture);
            }
        }
        
        internal static string msg_Irda_invio_dati {
            get {
                return ResourceManager.GetString("msg_Irda_invio_dati", resourceCulture);
            }
        }
        
        internal static string msg_Irda_Invio_OK {
            get {
                return ResourceManager.GetString("msg_Irda_Invio_OK", resourceCulture);
            }
        }
        
        internal static string msg_Irda_InvioCDM {
            get {
                return ResourceManager.GetString("msg_Irda_InvioCDM", resourceCulture);
            }
        }
        
        internal static string msg_Irda_No_disp {
            get {
                return ResourceManager.GetString("msg_Irda_No_disp", resourceCulture);
            }
        }
        
        internal static string msg_Irda_No_disp_title {
            get {
                return ResourceManager.GetString("msg_Irda_No_disp_title", resourceCulture);
            }
        }
        
        internal static string msg_Irda_RDEE {
            get {
                return ResourceManager.GetString("msg_Irda_RDEE", resourceCulture);
            }
        }
        
        internal static string msg_Irda_ScaricoParametri {
            get {
                return ResourceManager.GetString("msg_Irda_ScaricoParametri", resourceCulture);
            }
        }
        
        internal static string msg_LetturaIstant {
            get {
                return ResourceManager.GetString("msg_LetturaIstant", resourceCulture);
            }
        }
        
        internal static string msg_RESET_bootloader {
            get {
                return ResourceManager.GetString("msg_RESET_bootloader", resourceCulture);
            }
        }
        
        internal static string msg_Reset_Datalogger {
            get {
                return ResourceManager.GetString("msg_Reset_Datalogger", resourceCulture);
            }
        }
        
        internal static string msg_Riavvio_Applicazione {
            get {
                return ResourceManager.GetString("msg_Riavvio_Applicazione", resourceCulture);
            }
        }
        
        internal static string msg_SicuroAvviareZero {
            get {
                return ResourceManager.GetString("msg_SicuroAvviareZero", resourceCulture);
            }
        }
        
        internal static string msg_Timeout_Connessione_strumento {
            get {
                return ResourceManager.GetString("msg_Timeout_Connessione_strumento", resourceCulture);
            }
        }
        
        internal static string nd {
            get {
                return ResourceManager.GetString("nd", resourceCulture);
            }
        }
        
        internal static string no_data_Log {
            get {
                return ResourceManager.GetString("no_data_Log", resourceCulture);
            }
        }

        internal static string ok_Canc_Log {
            get {
                return ResourceManager.GetString("ok_Canc_Log", resourceCulture);
            }
        }
        
        internal static string ore {
            get {
                return ResourceManager.GetString("ore", resourceCulture);
            }
        }
        
        internal static string sALL_ALARMS {
            get {
                return ResourceManager.GetString("sALL_ALARMS", resourceCulture);
            }
        }
        
        internal static string sBATCHING {
            get {
                return ResourceManager.GetString("sBATCHING", resourceCulture);
            }
        }
        
        internal static string sDISABLED {
            get {
                return ResourceManager.GetString("sDISABLED", resourceCulture);
            }
        }
        
        internal static string sec {
            get {
                return ResourceManager.GetString("sec", resourceCulture);
            }
        }
        
        internal static string sEPIPE {
            get {
                return ResourceManager.GetString("sEPIPE", resourceCulture);
            }
        }
        
        internal static string sEXC_FAILURE {
            get {
                return ResourceManager.GetString("sEXC_FAILURE", resourceCulture);
            }
        }
        
        internal static string sFLOW_HI {
            get {
                return ResourceManager.GetString("sFLOW_HI", resourceCulture);
            }
        }
        
        internal static string sFLOW_HI_LO {
            get {
                return ResourceManager.GetString("sFLOW_HI_LO", resourceCulture);
            }
        }
        
        internal static string sFLOW_LO {
            get {
                return ResourceManager.GetString("sFLOW_LO", resourceCulture);
            }
        }
        
        internal static string sPN_RES {
            get {
                return ResourceManager.GetString("sPN_RES", resourceCulture);
            }
        }
        
        internal static string sPP_PN_RES {
            get {
                return ResourceManager.GetString("sPP_PN_RES", resourceCulture);
            }
        }
        
        internal static string sPP_RES {
            get {
                return ResourceManager.GetString("sPP_RES", resourceCulture);
            }
        }
        
        internal static string sREVERSE_FLOW {
            get {
                return ResourceManager.GetString("sREVERSE_FLOW", resourceCulture);
            }
        }
        
        internal static string tab_Datalog {
            get {
                return ResourceManager.GetString("tab_Datalog", resourceCulture);
            }
        }
        
        internal static string tab_FILTRI {
            get {
                return ResourceManager.GetString("tab_FILTRI", resourceCulture);
            }
        }
        
        internal static string tab_GRAFICO {
            get {
                return ResourceManager.GetString("tab_GRAFICO", resourceCulture);
            }
        }
        
        internal static string tab_LETTURA {
            get {
                return ResourceManager.GetString("tab_LETTURA", resourceCulture);
            }
        }
        
        internal static string tab_MAIN {
            get {
                return ResourceManager.GetString("tab_MAIN", resourceCulture);
            }
        }
        
        internal static string title_Cancella_Datalog {
            get {
                return ResourceManager.GetString("title_Cancella_Datalog", resourceCulture);
            }
        }
        #endregion
    }
}
