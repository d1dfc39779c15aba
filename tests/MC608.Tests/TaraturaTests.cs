/*
 * Drives the calibration window Form_Taratura against the simulated converter fixture, reading its
 * private controls and calling its private handlers by reflection. The constructor resets the
 * static FlowMeter and MODBUS state and opens the serial port only once, because the fixture and
 * port outlive each test instance. It then builds a temporary station folder holding a serialized
 * ConfigApplication whose paths all point inside it. Each test runs the form through Finestra on
 * its own STA thread, checks the message box texts that come back, and reads converter registers
 * over MODBUS to confirm what was actually written.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xunit;

namespace MC608.Tests
{
    /// <summary>
    /// La finestra di taratura (Form_Taratura) contro il convertitore simulato, con la cartella della postazione in una cartella temporanea
    /// </summary>
    public class TaraturaTests : IClassFixture<ConvertitoreSimulato>
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own station and BDL
        /// folders.
        /// </summary>
        private readonly string stazione, cartellaBDL;

        public TaraturaTests(ConvertitoreSimulato c)
        {
            // Static state from earlier tests is cleared before anything is read or written.
            FlowMeter.Reset();
            MODBUS.Reset();
            MODBUS.Slave_ID = 1;
            // The port stays open across instances, so it is opened only on first use.
            if (!MODBUS.COM_modbus.sp.IsOpen) Assert.True(MODBUS.Open(c.Porta, 9600));
            // A function 3 read of registers 1000 to 1111 fills FlowMeter from the simulator and
            // proves it answers.
            Assert.True(MODBUS.Read(3, 1000, 1111, 3));
            FlowMeter.Tipo_Connessione = FlowMeter.Comunicazione.Connesso_ModBus;      // connesso dalla finestra principale
            // A random folder name keeps parallel or repeated runs apart.
            stazione = Path.Combine(Path.GetTempPath(), "taratura_" + Path.GetRandomFileName());
            cartellaBDL = Path.Combine(stazione, "BDL");
            Directory.CreateDirectory(cartellaBDL);
            ConfigApplication config = new ConfigApplication();
            config.PercorsiFile.report_GarvavanServer_Path = Path.Combine(stazione, "MC608_Report.mdb");
            config.PercorsiFile.Cartella_BDL = cartellaBDL;
            config.PercorsiFile.file_SN = Path.Combine(stazione, "MC608_Serial.txt");
            config.PercorsiFile.file_FW = Path.Combine(stazione, "FW_MC608_Version.txt");
            config.PercorsiFile.file_FW_ByCliente = Path.Combine(stazione, "FW_MC608_ByCliente.txt");
            config.PercorsiFile.file_report = Path.Combine(stazione, "MC608_Report.csv");
            config.PercorsiFile.file_predisp = Path.Combine(stazione, "Cert_Conv.txt");
            // The config is saved under the file name given by Form_Taratura.ConfigSerial_Path,
            // inside the station folder that the static paths below point to.
            using (StreamWriter w = new StreamWriter(Path.Combine(stazione, Form_Taratura.ConfigSerial_Path)))
                new XmlSerializer(typeof(ConfigApplication)).Serialize(w, config);
            Form_Taratura.Directory_SoftWare_Collaudo = stazione;
            Form_Taratura.Cartella_Dati_Loc = stazione + "/";
        }

        /// <summary>
        /// GetField returns null for an unknown name, so a misspelled control fails with a
        /// NullReferenceException.
        /// </summary>
        private static T C<T>(Form_Taratura f, string nome) { return (T)typeof(Form_Taratura).GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f); }
        /// <summary>
        /// Handlers ending in _Click or _Tick receive a null sender and EventArgs.Empty, and other
        /// methods are called with no arguments; exceptions arrive wrapped in
        /// TargetInvocationException.
        /// </summary>
        private static void Esegui(Form_Taratura f, string metodo) { typeof(Form_Taratura).GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, metodo.EndsWith("_Click") || metodo.EndsWith("_Tick") ? new object[] { null, EventArgs.Empty } : null); }
        /// <summary>
        /// The private reader file_read must be set before Leggi_file_BDL runs; the reader is not
        /// disposed here.
        /// </summary>
        private static void CaricaBDL(Form_Taratura f, string file) { typeof(Form_Taratura).GetField("file_read", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, new StreamReader(file)); Esegui(f, "Leggi_file_BDL"); }

        /// <summary>
        /// La finestra su un thread suo (ThreadUI); restituisce i messaggi che ha mostrato
        /// </summary>
        private static List<string> Finestra(Action<Form_Taratura> prova)
        {
            return ThreadUI.Esegui(() =>
            {
                Form_Taratura f = new Form_Taratura(null);
                // The finally block stops both form timers and disposes the form even when an
                // assertion throws, so no timer keeps ticking after the test.
                try
                {
                    f.Show();                                                   // PerformClick vuole i pulsanti visibili
                    prova(f);
                }
                finally { C<System.Windows.Forms.Timer>(f, "timer_flow").Stop(); C<System.Windows.Forms.Timer>(f, "timer_ck_file_Tar").Stop(); f.Dispose(); }
            });
        }

        /// <summary>
        /// Writes a commessa file with the sensor line (model, serial, PN, DN and a last field),
        /// the converter model and serial, two LIN lines and, when cliente is set, a client line
        /// ending with the unit system.
        /// </summary>
        private string BDL(string nome, bool cliente, string unita = "METRICA")
        {
            string file = Path.Combine(cartellaBDL, nome);
            File.WriteAllText(file, "BDL;COMMESSA\nSENSORE;MAG 50;S777;PN16;50;4\nCONVERTITORE;MC 608A;MC608-001\nLIN;1;1\nLIN;2;2\n"
                + (cliente ? "CLIENTE;ACME SPA;C001;RACI;SPA;" + unita + "\n" : ""));
            return file;
        }

        [Fact]
        public void CommessaBDLCaricataEAlimentazioneControllata()
        {
            // Three variants: complete, without the client line, and with British units.
            string completo = BDL("COMM1.csv", true), vecchio = BDL("COMM2.csv", false), britannica = BDL("COMM4.csv", true, "BRITANNICA");
            List<string> messaggi = Finestra(f =>
            {
                CaricaBDL(f, completo);
                Assert.Equal("MAG 50", C<TextBox>(f, "tb_MOD_Sensore").Text);
                Assert.Equal("MC608-001", C<Label>(f, "lb_matricola_CONV").Text);
                Assert.True(C<CheckBox>(f, "checkBox_TuboVuoto").Checked);
                Assert.Equal("C001", C<TextBox>(f, "tB_CodiceCliente").Text);
                Assert.Equal(2, C<ComboBox>(f, "cB_logo").SelectedIndex);         // RACI
                Assert.Equal(2, C<ComboBox>(f, "cB_Lingua").SelectedIndex);       // SPA
                Assert.Equal("50", C<TextBox>(f, "tB_volume_imp_finale").Text);   // DN 50 metrico, in litri
                Assert.Equal("m3 /h l", C<ComboBox>(f, "comboBox_VolumePortata").Text + " " + C<ComboBox>(f, "comboBox_TempoPortata").Text + " " + C<ComboBox>(f, "cB_VolumeImpulsi").Text);
                Assert.True(C<RadioButton>(f, "radioButton_Alimentata").Checked); // MC 608A e convertitore alimentato

                // file senza la riga del cliente: valori di default, cliente in salmone
                CaricaBDL(f, vecchio);
                // Without a client line the form falls back to defaults: the client box turns
                // LightSalmon and the pulse volume is 1000.
                Assert.Equal(System.Drawing.Color.LightSalmon, C<TextBox>(f, "tb_cliente").BackColor);
                Assert.Equal("1000", C<TextBox>(f, "tB_volume_imp_finale").Text);

                // unità britanniche: galloni al minuto, impulsi in galloni dalla tabella britannica
                CaricaBDL(f, britannica);
                Assert.Equal("gal /min gal 15", C<ComboBox>(f, "comboBox_VolumePortata").Text + " " + C<ComboBox>(f, "comboBox_TempoPortata").Text + " "
                    + C<ComboBox>(f, "cB_VolumeImpulsi").Text + " " + C<TextBox>(f, "tB_volume_imp_finale").Text);
            });
            // None of the three loads shows a message box.
            Assert.Empty(messaggi);

            // riga del sensore senza diametro: il messaggio del codice
            string senzaDN = Path.Combine(cartellaBDL, "COMM3.csv");
            // Empties only the diameter field of the sensor line and keeps everything else.
            File.WriteAllText(senzaDN, File.ReadAllText(completo).Replace("PN16;50;4", "PN16;;4"));
            messaggi = Finestra(f =>
            {
                CaricaBDL(f, senzaDN);
                Assert.Equal(System.Drawing.Color.LightSalmon, C<TextBox>(f, "tB_diametro").BackColor);
            });
            // Exactly one message is shown, the one for the missing diameter.
            Assert.Equal(new[] { "Diametro Mancante !" }, messaggi.ToArray());
        }

        [Fact]
        public void KAScrittoERifiutatoOltre10()
        {
            // 12 is refused before any write, and 1.02 is then written; the messages come back in
            // click order.
            List<string> messaggi = Finestra(f =>
            {
                C<TextBox>(f, "tB_KA1_PLC").Text = "12";
                Esegui(f, "bt_Scrivi_KA1_PLC_Click");
                C<TextBox>(f, "tB_KA1_PLC").Text = "1.02";
                Esegui(f, "bt_Scrivi_KA1_PLC_Click");
            });
            Assert.Equal(new[] { "Valore troppo alto >10!", "KA scritto correttamente" }, messaggi.ToArray());
            // Zeroing the local copy first proves the value checked below was read back from the
            // converter.
            FlowMeter.Taratura.KA1_main = 0;
            Assert.True(MODBUS.Read(3, 1164, 1165, 3));
            Assert.Equal(1.02f, FlowMeter.Taratura.KA1_main, 3);
        }
    
        /// <summary>
        /// TRASMETTI PARAMETRI a mano, con il fondo scala scritto col punto decimale
        /// </summary>
        [Fact]
        public void ParametriTrasmessiConFondoScalaColPunto()
        {
            string commessa = BDL("COMM5.csv", true);
            List<string> messaggi = Finestra(f =>
            {
                CaricaBDL(f, commessa);
                C<TextBox>(f, "tb_KA_Scheda").Text = "1";
                C<TextBox>(f, "txtB_VolImp").Text = "1";
                // The full scale is typed with a decimal point, and the re-read after Reset
                // confirms 70.65 reached the converter.
                C<TextBox>(f, "tB_FondoScala").Text = "70.65";
                Esegui(f, "ImpostaParametri");
            });
            Assert.Empty(messaggi);
            FlowMeter.Reset();
            Assert.True(MODBUS.Read(3, 1000, 1111, 3));
            Assert.Equal(70.65f, FlowMeter.Portata.Full_Scale_M3h, 2);
        }

        /// <summary>
        /// Modo automatico: il PLC scrive Tar.csv (START, poi TEST con un KA nuovo), la finestra risponde in Interface.csv
        /// </summary>
        [Fact]
        public void ModoAutomaticoDaTarAInterface()
        {
            // Tar.csv names COMM1.csv, so that commessa file must exist in the BDL folder.
            BDL("COMM1.csv", true);
            string tar = Path.Combine(stazione, "Tar.csv"), risposta = Path.Combine(stazione, "Interface.csv");
            List<string> messaggi = Finestra(f =>
            {
                // la lettura periodica della finestra (registri input 26-45) porta portata e temperatura della scheda
                MODBUS.Registri_CMD4.MeasureScaled.Float_Modbus = MODBUS.Registri_CMD4.TempPcbScaled.Float_Modbus = -1;
                Esegui(f, "timer_flow_Tick");
                Assert.Equal(new[] { 35f, 25f }, new[] { MODBUS.Registri_CMD4.MeasureScaled.Float_Modbus, MODBUS.Registri_CMD4.TempPcbScaled.Float_Modbus });

                // Fields read by the form include the commessa name, the command (START), the KA
                // and, last, the systems temperature.
                File.WriteAllText(tar, "COMM1.csv;M;START;1.0;500;2500000;0;20.5;22.0\n");
                Esegui(f, "timer_ck_file_Tar_Tick");
                Assert.Contains("COMM1.csv;Garvavan;START;", File.ReadAllText(risposta));
                Assert.Contains(";INIT_OK;", File.ReadAllText(risposta));
                Assert.Equal("22.0", C<Label>(f, "lb_tempTarat").Text);              // temperatura dei sistemi dal file

                // TEST carries KA 1.05, which the form writes to the converter; registers 1164 and
                // 1165 confirm it.
                File.WriteAllText(tar, "COMM1.csv;M;TEST;1.05;500;2500000;0;20.5;22.0\n");
                Esegui(f, "timer_ck_file_Tar_Tick");
                Assert.Contains(";KA_MOD;", File.ReadAllText(risposta));
                Assert.True(MODBUS.Read(3, 1164, 1165, 3));
                Assert.Equal(1.05f, FlowMeter.Taratura.KA1_main, 3);

                // END: i KA finali dal file MultiKA (KA principale e KA 2 con la sua soglia), poi i default di fine taratura
                C<TextBox>(f, "txtB_Operatore").Text = "Mario";
                // A header line, then one row per KA with its threshold and value.
                File.WriteAllText(Path.Combine(stazione, "MultiKA.csv"), "COMM1.csv;M\n1;0;1.10\n2;2.5;1.21\n");
                File.WriteAllText(tar, "COMM1.csv;M;END;1.05;500;2500000;0;20.5;22.0\n");
                // The END command from Tar.csv is handled first, then the MultiKA tick applies the
                // final KAs; the answer file then reports OK.
                Esegui(f, "timer_ck_file_Tar_Tick");
                Esegui(f, "timer_read_MultiKA_Tick");
                Assert.Contains(";OK;", File.ReadAllText(risposta));
            });
            Assert.Empty(messaggi);
            // One read from 1164 to 1195 covers the main KA, KA 2 and its threshold.
            Assert.True(MODBUS.Read(3, 1164, 1195, 3));
            Assert.Equal(1.10f, FlowMeter.Taratura.KA1_main, 3);
            // KA 2 is stored relative to the main KA, not as the raw 1.21 from the file.
            Assert.Equal(1.10f, FlowMeter.Taratura.KA_2, 3);                    // 1.21 / 1.10
            Assert.Equal(25, FlowMeter.Taratura.KA_2_soglia);                   // 2.5 per 10

            DataBase.MC608_ReportDataSetTableAdapters.ReportTaraturaTableAdapter a = new DataBase.MC608_ReportDataSetTableAdapters.ReportTaraturaTableAdapter();
            // The adapter is pointed at the report database inside the station folder, which
            // should now hold exactly one calibration row.
            Global.SetMC608ReportConnection(Path.Combine(stazione, "MC608_Report.mdb"), ref a);
            DataBase.MC608_ReportDataSet ds = new DataBase.MC608_ReportDataSet();
            Assert.Equal(1, a.Fill(ds.ReportTaratura));
            Assert.Equal("COMM1.csv", ds.ReportTaratura[0].BDL);
            Assert.Equal(1.10f, ds.ReportTaratura[0].KA_main, 3);
            Assert.Equal("Alimentata", ds.ReportTaratura[0].PowerMode);
            // The certificate backup line is tab-separated and starts with the converter serial
            // number read below.
            Assert.Contains("123456\tMC608-001\tS777", File.ReadAllText(Path.Combine(stazione, "Cert_Conv_BCK.txt")));   // riga del certificato
            // nel convertitore: i dati della commessa (TRASMETTI) e le unità e la lingua del cliente (fine taratura)
            FlowMeter.Reset();
            Assert.True(MODBUS.Read(3, 1000, 1111, 3));
            Assert.Equal(123456u, FlowMeter.Convertitore.SN_Converitore);
            // Model and serial number come back padded with spaces to 12 characters, for example 7
            // characters plus 5 spaces for "MC 608A".
            Assert.Equal("MC 608A     ", FlowMeter.Convertitore.Modello);
            Assert.Equal("MC608-001   ", FlowMeter.Convertitore.Matricola);
            // 70.65 matches 3.14 × 0.025² m² × 10 m/s × 3600 s/h.
            Assert.Equal(70.65f, FlowMeter.Portata.Full_Scale_M3h, 2);            // DN 50: area per 10 m/s
            Assert.Equal(2, FlowMeter.Lingua_Indice);                           // SPA
            // Flow unit and time base are joined without a space, giving "m3/h", then the pulse
            // unit "l" and pulse volume 50.
            Assert.Equal("m3/h l 50", FlowMeter.Portata.UT_Name + FlowMeter.Portata.TB_Name + " " + FlowMeter.Impulsi.UT_Name + " " + FlowMeter.Impulsi.Volume_UT_corrente);
            // A function 4 read of input registers 34 to 58 brings back the counters and the
            // datalog row.
            Assert.True(MODBUS.Read(4, 34, 58, 3));
            Assert.Equal(0f, MODBUS.Registri_CMD4.TPAccScaled.Float_Modbus);    // contatori azzerati
            Assert.Equal(0u, MODBUS.Registri_CMD4.Last_Row_Datalog.Long32_Modbus); // datalog cancellato
        }
    }
}
