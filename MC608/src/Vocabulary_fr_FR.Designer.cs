namespace MC608
{
    /// <summary>
    /// This class is emitted by the strongly typed resource builder from the matching .resx file.
    /// Regenerating it replaces any hand edit here, so add or rename strings in the .resx instead.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Vocabulary_fr_FR
    {

        /// <summary>
        /// This is shared by all properties and all callers. It stays null until the
        /// ResourceManager getter first runs, and that getter only ever creates it once per
        /// successful assignment.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// This is null by default. While it stays null, each GetString uses the calling thread's
        /// CurrentUICulture at the moment of the call, so two threads with different UI cultures
        /// can get different text from the same property.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// Every member is static, so no instance is ever needed. The constructor exists only
        /// because the generator emits one, and the attribute stops code analysis from flagging it
        /// as uncalled.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Vocabulary_fr_FR()
        {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The manager is created lazily, with no lock. If two threads read this for the
                // first time together, each can build its own manager and the later assignment
                // wins. Both read the same embedded resources, so callers see the same strings
                // either way.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    // The space and "fr-FR" are part of the base name here. They do not select a
                    // culture. A lookup for culture fr-FR will try a satellite named after this
                    // whole base name plus that culture, and falls back to this set when there is
                    // none. If no embedded resource carries exactly this name, every GetString
                    // below throws MissingManifestResourceException instead of returning null.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MC608.Vocabulary fr-FR", typeof(Vocabulary_fr_FR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            // The field is static. Setting it changes the culture for every property of this class
            // at once, on every thread, until it is set back to null.
            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// Keys are matched case-sensitively and must equal the .resx entry names exactly,
        /// including the leading underscore here. When a key is missing from the resolved culture
        /// and all its fallbacks, the property returns null rather than throwing, so callers that
        /// assign the result straight to a control text get an empty caption.
        /// </summary>
        internal static string _selezione
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("_selezione", resourceCulture);
            }
        }

        internal static string BT_Azzera_Parziali
        {
            get
            {
                // This is the same pattern as the properties above and below. The literal key is
                // what the lookup depends on, so renaming the property is harmless, but renaming
                // the string breaks the match.
                return Vocabulary_fr_FR.ResourceManager.GetString("BT_Azzera_Parziali", resourceCulture);
            }
        }

        internal static string bt_CONNETTI
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("bt_CONNETTI", resourceCulture);
            }
        }

        internal static string bt_DISCONNETTI
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("bt_DISCONNETTI", resourceCulture);
            }
        }

        internal static string bt_Filtri_Default
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("bt_Filtri_Default", resourceCulture);
            }
        }

        internal static string bt_Filtri_Leggi
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("bt_Filtri_Leggi", resourceCulture);
            }
        }

        internal static string bt_Filtri_Scrivi
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("bt_Filtri_Scrivi", resourceCulture);
            }
        }

        internal static string bt_imposta_orologio
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("bt_imposta_orologio", resourceCulture);
            }
        }

        internal static string bt_LOG_Salva
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("bt_LOG_Salva", resourceCulture);
            }
        }

        internal static string bt_LOG_Scarica
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("bt_LOG_Scarica", resourceCulture);
            }
        }

        internal static string bt_LOG_ultimo
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("bt_LOG_ultimo", resourceCulture);
            }
        }

        internal static string bt_par_default
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("bt_par_default", resourceCulture);
            }
        }

        internal static string bt_par_read
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("bt_par_read", resourceCulture);
            }
        }

        internal static string bt_par_write
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("bt_par_write", resourceCulture);
            }
        }

        internal static string bt_ResetDataLog
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("bt_ResetDataLog", resourceCulture);
            }
        }

        internal static string bt_SCARICA_ID
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("bt_SCARICA_ID", resourceCulture);
            }
        }

        internal static string err_Canc_Log
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("err_Canc_Log", resourceCulture);
            }
        }

        internal static string Err_Conn_Seriale
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("Err_Conn_Seriale", resourceCulture);
            }
        }

        /// <summary>
        /// This title and Err_Conn_Seriale are separate keys looked up independently. Either one
        /// can be missing, and so null, while the other is present.
        /// </summary>
        internal static string Err_Conn_Seriale_title
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("Err_Conn_Seriale_title", resourceCulture);
            }
        }

        internal static string err_No_abilitato_Irda
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("err_No_abilitato_Irda", resourceCulture);
            }
        }

        internal static string gB_Allarmi
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("gB_Allarmi", resourceCulture);
            }
        }

        internal static string gB_Connessione
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("gB_Connessione", resourceCulture);
            }
        }

        internal static string gB_convertitore
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("gB_convertitore", resourceCulture);
            }
        }

        internal static string gb_IO
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("gb_IO", resourceCulture);
            }
        }

        internal static string gB_LCD
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("gB_LCD", resourceCulture);
            }
        }

        internal static string gB_lineFreq
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("gB_lineFreq", resourceCulture);
            }
        }

        internal static string gB_Parziali
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("gB_Parziali", resourceCulture);
            }
        }

        internal static string gB_sensore
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("gB_sensore", resourceCulture);
            }
        }

        internal static string gb_setting_COM
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("gb_setting_COM", resourceCulture);
            }
        }

        internal static string gB_Totalizzatori
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("gB_Totalizzatori", resourceCulture);
            }
        }

        /// <summary>
        /// This key holds a non-ASCII character. It must stay character-for-character equal to the
        /// .resx entry. A resource saved with the accent decomposed, or in another encoding, breaks
        /// only this one lookup, and it returns null.
        /// </summary>
        internal static string gb_UnitàTecniche
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("gb_UnitàTecniche", resourceCulture);
            }
        }

        internal static string giorni
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("giorni", resourceCulture);
            }
        }

        internal static string IrDA_FIND
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("IrDA_FIND", resourceCulture);
            }
        }

        internal static string lb_AllMaxPort
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("lb_AllMaxPort", resourceCulture);
            }
        }

        internal static string lb_AllMinPort
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("lb_AllMinPort", resourceCulture);
            }
        }

        internal static string lb_AutoPowerOFF
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("lb_AutoPowerOFF", resourceCulture);
            }
        }

        internal static string lb_BaudRate
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("lb_BaudRate", resourceCulture);
            }
        }

        internal static string lb_Campioni
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("lb_Campioni", resourceCulture);
            }
        }

        internal static string lb_Conv_Firmware
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("lb_Conv_Firmware", resourceCulture);
            }
        }

        internal static string lb_Conv_matricola
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("lb_Conv_matricola", resourceCulture);
            }
        }

        internal static string lb_Conv_model
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("lb_Conv_model", resourceCulture);
            }
        }

        internal static string lb_Conv_serialNum
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("lb_Conv_serialNum", resourceCulture);
            }
        }

        internal static string lb_Durata_impulso
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("lb_Durata_impulso", resourceCulture);
            }
        }

        internal static string lb_frequenzaFS
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("lb_frequenzaFS", resourceCulture);
            }
        }

        internal static string lb_LCD_contrasto
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("lb_LCD_contrasto", resourceCulture);
            }
        }

        internal static string lb_LCD_light
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("lb_LCD_light", resourceCulture);
            }
        }

        internal static string lb_LCD_timeout
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("lb_LCD_timeout", resourceCulture);
            }
        }

        internal static string lb_Lingua
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("lb_Lingua", resourceCulture);
            }
        }

        internal static string lb_Log_portata_MC608
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("lb_Log_portata_MC608", resourceCulture);
            }
        }

        internal static string lb_LOG_start
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("lb_LOG_start", resourceCulture);
            }
        }

        internal static string lb_LOG_stop
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("lb_LOG_stop", resourceCulture);
            }
        }

        internal static string lb_ModoAUX3
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("lb_ModoAUX3", resourceCulture);
            }
        }

        internal static string lb_Porta_com
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("lb_Porta_com", resourceCulture);
            }
        }

        internal static string lb_Portata
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("lb_Portata", resourceCulture);
            }
        }

        internal static string lb_protocollo
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("lb_protocollo", resourceCulture);
            }
        }

        internal static string lb_SENS_Diametro
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("lb_SENS_Diametro", resourceCulture);
            }
        }

        internal static string lb_SENS_Matricola
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("lb_SENS_Matricola", resourceCulture);
            }
        }

        internal static string lb_SENS_Note
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("lb_SENS_Note", resourceCulture);
            }
        }

        internal static string lb_SENS_TuboVuoto
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("lb_SENS_TuboVuoto", resourceCulture);
            }
        }

        internal static string lb_slaveID
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("lb_slaveID", resourceCulture);
            }
        }

        internal static string lb_tempo_portata
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("lb_tempo_portata", resourceCulture);
            }
        }

        internal static string lb_Varie
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("lb_Varie", resourceCulture);
            }
        }

        internal static string lb_Volume_impulsi
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("lb_Volume_impulsi", resourceCulture);
            }
        }

        internal static string lb_Volume_impulsi_UT
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("lb_Volume_impulsi_UT", resourceCulture);
            }
        }

        internal static string lb_volume_portata
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("lb_volume_portata", resourceCulture);
            }
        }

        internal static string lb_volume_totalizz
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("lb_volume_totalizz", resourceCulture);
            }
        }

        internal static string menu_About
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("menu_About", resourceCulture);
            }
        }

        internal static string menu_Aggiorna_FW
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("menu_Aggiorna_FW", resourceCulture);
            }
        }

        internal static string menu_Apri_backup
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("menu_Apri_backup", resourceCulture);
            }
        }

        internal static string menu_Apri_conf
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("menu_Apri_conf", resourceCulture);
            }
        }

        internal static string menu_Esci
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("menu_Esci", resourceCulture);
            }
        }

        internal static string menu_File
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("menu_File", resourceCulture);
            }
        }

        internal static string menu_Impostazioni
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("menu_Impostazioni", resourceCulture);
            }
        }

        internal static string menu_Info
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("menu_Info", resourceCulture);
            }
        }

        internal static string menu_Invia_conf
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("menu_Invia_conf", resourceCulture);
            }
        }

        internal static string menu_Lingua
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("menu_Lingua", resourceCulture);
            }
        }

        internal static string menu_Salva_backup
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("menu_Salva_backup", resourceCulture);
            }
        }

        internal static string menu_Salva_conf
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("menu_Salva_conf", resourceCulture);
            }
        }

        internal static string menu_Taratura
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("menu_Taratura", resourceCulture);
            }
        }

        internal static string menu_WebSite
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("menu_WebSite", resourceCulture);
            }
        }

        internal static string min
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("min", resourceCulture);
            }
        }

        internal static string msg_AGGIORNAMENTO_FW
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("msg_AGGIORNAMENTO_FW", resourceCulture);
            }
        }

        internal static string msg_Azzeramento_Cont
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("msg_Azzeramento_Cont", resourceCulture);
            }
        }

        internal static string msg_CALIBRAZIONE_ZERO
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("msg_CALIBRAZIONE_ZERO", resourceCulture);
            }
        }

        internal static string msg_Cambio_lingua
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("msg_Cambio_lingua", resourceCulture);
            }
        }

        internal static string msg_com_error
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("msg_com_error", resourceCulture);
            }
        }

        internal static string msg_com_non_connessa
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("msg_com_non_connessa", resourceCulture);
            }
        }

        internal static string msg_Conferma_Del_Contat
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("msg_Conferma_Del_Contat", resourceCulture);
            }
        }

        internal static string msg_Conferma_wr_EEPROM
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("msg_Conferma_wr_EEPROM", resourceCulture);
            }
        }

        internal static string msg_Conferma_wr_EEPROM_title
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("msg_Conferma_wr_EEPROM_title", resourceCulture);
            }
        }

        internal static string msg_CONNESSO
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("msg_CONNESSO", resourceCulture);
            }
        }

        internal static string msg_DISCONNESSO
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("msg_DISCONNESSO", resourceCulture);
            }
        }

        internal static string msg_Errore_invio_CMD_CalibraZero_ripetere_operazione
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("msg_Errore_invio_CMD_CalibraZero_ripetere_operazione", resourceCulture);
            }
        }

        internal static string msg_imposta_Com
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("msg_imposta_Com", resourceCulture);
            }
        }

        internal static string msg_Irda_Connessione
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("msg_Irda_Connessione", resourceCulture);
            }
        }

        internal static string msg_Irda_invio_dati
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("msg_Irda_invio_dati", resourceCulture);
            }
        }

        internal static string msg_Irda_Invio_OK
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("msg_Irda_Invio_OK", resourceCulture);
            }
        }

        internal static string msg_Irda_InvioCDM
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("msg_Irda_InvioCDM", resourceCulture);
            }
        }

        internal static string msg_Irda_No_disp
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("msg_Irda_No_disp", resourceCulture);
            }
        }

        internal static string msg_Irda_No_disp_title
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("msg_Irda_No_disp_title", resourceCulture);
            }
        }

        internal static string msg_Irda_RDEE
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("msg_Irda_RDEE", resourceCulture);
            }
        }

        internal static string msg_Irda_ScaricoParametri
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("msg_Irda_ScaricoParametri", resourceCulture);
            }
        }

        internal static string msg_LetturaIstant
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("msg_LetturaIstant", resourceCulture);
            }
        }

        internal static string msg_RESET_bootloader
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("msg_RESET_bootloader", resourceCulture);
            }
        }

        internal static string msg_Reset_Datalogger
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("msg_Reset_Datalogger", resourceCulture);
            }
        }

        internal static string msg_Riavvio_Applicazione
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("msg_Riavvio_Applicazione", resourceCulture);
            }
        }

        internal static string msg_SicuroAvviareZero
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("msg_SicuroAvviareZero", resourceCulture);
            }
        }

        internal static string msg_Timeout_Connessione_strumento
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("msg_Timeout_Connessione_strumento", resourceCulture);
            }
        }

        internal static string nd
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("nd", resourceCulture);
            }
        }

        internal static string no_data_Log
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("no_data_Log", resourceCulture);
            }
        }

        internal static string ok_Canc_Log
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("ok_Canc_Log", resourceCulture);
            }
        }

        internal static string ore
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("ore", resourceCulture);
            }
        }

        internal static string sALL_ALARMS
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("sALL_ALARMS", resourceCulture);
            }
        }

        internal static string sBATCHING
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("sBATCHING", resourceCulture);
            }
        }

        internal static string sDISABLED
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("sDISABLED", resourceCulture);
            }
        }

        internal static string sec
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("sec", resourceCulture);
            }
        }

        internal static string sEPIPE
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("sEPIPE", resourceCulture);
            }
        }

        internal static string sEXC_FAILURE
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("sEXC_FAILURE", resourceCulture);
            }
        }

        internal static string sFLOW_HI
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("sFLOW_HI", resourceCulture);
            }
        }

        internal static string sFLOW_HI_LO
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("sFLOW_HI_LO", resourceCulture);
            }
        }

        internal static string sFLOW_LO
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("sFLOW_LO", resourceCulture);
            }
        }

        internal static string sPN_RES
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("sPN_RES", resourceCulture);
            }
        }

        internal static string sPP_PN_RES
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("sPP_PN_RES", resourceCulture);
            }
        }

        internal static string sPP_RES
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("sPP_RES", resourceCulture);
            }
        }

        internal static string sREVERSE_FLOW
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("sREVERSE_FLOW", resourceCulture);
            }
        }

        internal static string tab_Datalog
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("tab_Datalog", resourceCulture);
            }
        }

        internal static string tab_FILTRI
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("tab_FILTRI", resourceCulture);
            }
        }

        internal static string tab_GRAFICO
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("tab_GRAFICO", resourceCulture);
            }
        }

        internal static string tab_LETTURA
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("tab_LETTURA", resourceCulture);
            }
        }

        internal static string tab_MAIN
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("tab_MAIN", resourceCulture);
            }
        }

        internal static string title_Cancella_Datalog
        {
            get
            {
                return Vocabulary_fr_FR.ResourceManager.GetString("title_Cancella_Datalog", resourceCulture);
            }
        }
    }
}
