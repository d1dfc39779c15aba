namespace MC608
{
    /// <summary>
    /// Percorsi dei file della taratura di linea (MC608_Taratura_Config.xml accanto all'eseguibile).
    /// I valori iniziali sono quelli scritti la prima volta.
    /// </summary>
    public class ConfigApplication
    {
        public class _PercorsiFile
        {
            public string report_GarvavanServer_Path = Global.report_GarvavanServer_Path;
            public string Cartella_BDL = @"\\fileserver.example\app\PRS\BDL";
            public string file_SN = @"\\fileserver.example\app\PRS\Report_MC608\MC608_Serial.txt";
            public string file_FW = @"\\fileserver.example\app\MC608Firmware\FW_MC608_Version.txt";
            public string file_FW_ByCliente = @"\\fileserver.example\app\MC608Firmware\FW_MC608_ByCliente.txt";
            public string file_report = @"\\fileserver.example\app\PRS\Report_MC608\MC608_Report.csv";
            public string file_predisp = @"\\fileserver.example\dati\Certificati_Conv_Sens\Cert_Conv.txt";
        }

        public _PercorsiFile PercorsiFile = new _PercorsiFile();
    }

    /// <summary>
    /// Codici del logo nel file BDL, nell'ordine dei loghi del convertitore (LOGO[] di Form_Taratura)
    /// </summary>
    public enum Logo_da_BDL { NEUTRO, EUROM, RACI, ETAT, BM, BR, CMS, DOROT, FTI, BMET, CRAIND }

    /// <summary>
    /// Codici della lingua nel file BDL, nell'ordine delle lingue del convertitore
    /// </summary>
    public enum Lingua_da_BDL { ING, ITAL, SPA, PORT, FRA }

    /// <summary>
    /// Tentativi di una lettura Modbus (quarto argomento di MODBUS.Read)
    /// </summary>
    public enum FirstEndEnumerator : byte { first_only = 1, end_only = 3 }
}
