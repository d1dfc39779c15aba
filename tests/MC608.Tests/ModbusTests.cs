/*
 * Drives the Modbus RTU master against the simulated converter and checks how FlowMeter's model
 * mirrors the registers. Holding registers are read in one span, changed in the model, written
 * back by range, and read again after a Reset. Input registers, commands, a raw datalogger packet
 * and error paths are checked the same way. MODBUS and FlowMeter hold static state, so settings a
 * test changes are restored in finally. RegoleModbusTests covers CRC, 32-bit word order and EEPROM
 * decoding with no serial port.
 */
using System;
using Xunit;

namespace MC608.Tests
{
    /// <summary>Il master Modbus RTU e il modello FlowMeter contro il convertitore simulato.</summary>
    public class ModbusTests : IClassFixture<ConvertitoreSimulato>
    {
        private readonly ConvertitoreSimulato convertitore;

        /// <summary>
        /// xUnit builds a new instance for each test, so the resets run each time, while the IsOpen
        /// check opens the port only once and later tests reuse it; the fixture's Dispose closes
        /// it.
        /// </summary>
        public ModbusTests(ConvertitoreSimulato c)
        {
            convertitore = c;
            FlowMeter.Reset();
            MODBUS.Reset();
            if (!MODBUS.COM_modbus.sp.IsOpen) Assert.True(MODBUS.Open(c.Porta, 9600));
        }

        [Fact]
        public void LettoIdentitaEParametri()
        {
            // The whole holding-register span 1000-1111 is read in one request; if it fails,
            // modbusStatus becomes the assertion message.
            Assert.True(MODBUS.Read(3, 1000, 1111, 3), MODBUS.COM_modbus.modbusStatus);
            Assert.Equal("3.40", FlowMeter.Release_FW.Release_name);
            Assert.Equal(123456u, FlowMeter.Convertitore.SN_Converitore);
            Assert.Equal("MAG50       ", FlowMeter.Sensore.Modello);                // 12 caratteri, come li confronta AccoppiamentoSensore
            // Matricola also comes back space-padded, here to 8 characters.
            Assert.Equal("S12345  ", FlowMeter.Sensore.Matricola);
            Assert.Equal(70f, FlowMeter.Portata.Full_Scale_M3h);
            Assert.Equal("m3/h", FlowMeter.Portata.UT_Name + FlowMeter.Portata.TB_Name);
        }

        [Fact]
        public void ParametriScrittiERiletti()
        {
            Assert.True(MODBUS.Read(3, 1000, 1111, 3));
            // Adding 500 makes the value differ from the one just read, so the re-read proves that
            // the write reached the converter.
            float volume = FlowMeter.Impulsi.Volume_ml + 500;
            FlowMeter.Impulsi.Volume_ml = volume;
            FlowMeter.Lingua_Indice = 2;
            FlowMeter.Inst.AllPort_Min = 20; FlowMeter.LCD.Light = 60;
            // Indices 11 and 2 for unit and time base are expected to read back as gal/min.
            FlowMeter.Portata.UT_Indice = 11; FlowMeter.Portata.TB_Indice = 2; FlowMeter.DINsetup_indice = 3; FlowMeter.OUT_Prg_indice = 5;
            // gli intervalli che scrive main.ParametriWrite
            Assert.True(MODBUS.write_fc16(1060, 1063, 3) && MODBUS.write_fc16(1065, 1067, 3) && MODBUS.write_fc16(1070, 1073, 3) &&
                        MODBUS.write_fc16(1080, 1082, 3) && MODBUS.write_fc16(1110, 1111, 3));
            try
            {
                // Reset clears the local model, so the checks below can pass only on values read
                // back from the converter.
                FlowMeter.Reset();
                Assert.True(MODBUS.Read(3, 1000, 1111, 3));
                Assert.Equal(volume, FlowMeter.Impulsi.Volume_ml);
                Assert.Equal(2, FlowMeter.Lingua_Indice);
                Assert.Equal("gal/min", FlowMeter.Portata.UT_Name + FlowMeter.Portata.TB_Name);
                Assert.Equal(new[] { 3, 5 }, new[] { (int)FlowMeter.DINsetup_indice, FlowMeter.OUT_Prg_indice });
                // AllPort_Max and Contrasto are not set here, so 90 and 50 are the converter's own
                // values, read back unchanged.
                Assert.Equal(new[] { 20, 90, 60, 50 }, new[] { (int)FlowMeter.Inst.AllPort_Min, FlowMeter.Inst.AllPort_Max, FlowMeter.LCD.Light, FlowMeter.LCD.Contrasto });
            }
            finally
            {
                // The unit registers 1065-1066 are put back to indices 7 and 3 so that later tests
                // see the original flow unit.
                FlowMeter.Portata.UT_Indice = 7; FlowMeter.Portata.TB_Indice = 3;
                MODBUS.write_fc16(1065, 1066, 3);
            }
        }

        [Fact]
        public void FiltriEFondoScala()
        {
            // main.write_filtri e CambioFS: filtri 1100-1105, fondo scala dopo l'abilitazione 1666
            Assert.True(MODBUS.Read(3, 1000, 1111, 3));
            // Values are set in the model first; the writes below send the model's current values
            // for each range.
            FlowMeter.Filtri.Damping = 9; FlowMeter.Filtri.CutOff = 3;
            FlowMeter.Portata.Full_Scale_M3h = 140;
            try
            {
                Assert.True(MODBUS.write_fc16(1100, 1105, 3));
                // The && chain writes the full-scale range only if the enabling command succeeded.
                Assert.True(MODBUS.CMD_MC608(1666, 133, 214, 3) && MODBUS.write_fc16(MODBUS.Registri_CMD3_16.FullScale_m3.address, MODBUS.Registri_CMD3_16.FullScale_m3.address_end, 3));
                FlowMeter.Reset();
                // After Reset, the filters are re-read with function 3 and the scaled values with
                // function 4, so the checks reflect the device.
                Assert.True(MODBUS.Read(3, 1100, 1109, 3) && MODBUS.Read(4, 24, 65, 1));
                Assert.Equal(new[] { 9, 3 }, new[] { (int)FlowMeter.Filtri.Damping, FlowMeter.Filtri.CutOff });
                Assert.Equal(140f, MODBUS.Registri_CMD4.fullscale_scalato.Float_Modbus);
                Assert.Equal(25f, MODBUS.Registri_CMD4.Portata_perc.Float_Modbus);      // 35 m3/h su 140
            }
            finally
            {
                // Full scale goes back to 70, the value LettoIdentitaEParametri expects, through
                // the same register range.
                FlowMeter.Portata.Full_Scale_M3h = 70;
                MODBUS.write_fc16(MODBUS.Registri_CMD3_16.FullScale_m3.address, MODBUS.Registri_CMD3_16.FullScale_m3.address_end, 3);
            }
        }

        [Fact]
        public void RegistriInputEComandi()
        {
            Assert.True(MODBUS.Read(4, 24, 65, 1));
            // 35 is the simulated flow; against a full scale of 140 it is the same flow that gives
            // 25 % in FiltriEFondoScala.
            Assert.Equal(35f, MODBUS.Registri_CMD4.MeasureScaled.Float_Modbus);
            Assert.Equal(25f, FlowMeter.Analogiche.Temp_PCB);
            Assert.True(FlowMeter.DIGITAL_IO.S1 && FlowMeter.DIGITAL_IO.Orologio && !FlowMeter.DIGITAL_IO.GP_OUT);
            // la calibrazione dello zero porta il menu a 134 finché dura
            Assert.True(MODBUS.CMD_MC608(1665, 202, 64, 3));
            // Only register 52 (MenuPos) is read, straight after the command, while the
            // calibration is still running.
            Assert.True(MODBUS.Read(4, 52, 52, 3));
            Assert.Equal(134, MODBUS.Registri_CMD4.MenuPos.Reg_value);
        }

        [Fact]
        public void ContatoriSimulazioneEOrologio()
        {
            Assert.True(MODBUS.CMD_MC608(1665, 15, 86, 3));                        // azzera il parziale positivo
            Assert.True(MODBUS.Read(4, 24, 65, 1));
            Assert.Equal(0f, MODBUS.Registri_CMD4.PPAccScaled.Float_Modbus);
            Assert.Equal(10f, MODBUS.Registri_CMD4.TPAccScaled.Float_Modbus);      // il totale resta
            // The total is reset by writing the key value alone to register 1146.
            FlowMeter.ResetTotP = FlowMeter.ResetTotP_key;                        // pannello 4-20 mA: RES TOT+
            Assert.True(MODBUS.write_fc16(1146, 1146, 3));
            Assert.True(MODBUS.Read(4, 24, 65, 1));
            Assert.Equal(0f, MODBUS.Registri_CMD4.TPAccScaled.Float_Modbus);
            // The percentage is stored on the command object, and SendCMD sends it with the
            // command.
            MODBUS.Comandi.ENABLE_SIMUL.Valore = 100;
            Assert.True(MODBUS.SendCMD(MODBUS.Comandi.ENABLE_SIMUL, 3));
            Assert.True(MODBUS.Read(4, 24, 65, 1));
            Assert.Equal(70f, MODBUS.Registri_CMD4.MeasureScaled.Float_Modbus);    // 100 % del fondo scala
            Assert.True(MODBUS.SendCMD(MODBUS.Comandi.DISABLE_SIMUL, 3));
            // Date and time are packed two bytes per register and written as 1206-1209. The input
            // registers then echo them back as year 30, month 12, day 24 and hour 18.
            MODBUS.Registri_CMD3_16.TIME_Week_Day.LSB_Byte = 24; MODBUS.Registri_CMD3_16.TIME_Month_Year.MSB_Byte = 12;
            MODBUS.Registri_CMD3_16.TIME_Month_Year.LSB_Byte = 30; MODBUS.Registri_CMD3_16.TIME_Hour_GMT.MSB_Byte = 18;
            MODBUS.Registri_CMD3_16.TIME_Minute_Second.MSB_Byte = 5; MODBUS.Registri_CMD3_16.TIME_Minute_Second.LSB_Byte = 0;
            Assert.True(MODBUS.write_fc16(1206, 1209, 3));
            Assert.True(MODBUS.Read(4, 47, 51, 1));
            Assert.Equal(new[] { 30, 12, 24, 18 }, new[] { (int)MODBUS.Registri_CMD4.YearMem.Reg_value, MODBUS.Registri_CMD4.MonthMem.Reg_value, MODBUS.Registri_CMD4.DayMem.Reg_value, MODBUS.Registri_CMD4.HourMem.Reg_value });
        }

        [Fact]
        public void RigheDelDatalogDecodificate()
        {
            // The packet buffer is created first, and its length is the byte count the loop waits
            // for.
            FlowMeter.DATALOGGER.Crea_array_datalogger();
            byte[] pacchetto = FlowMeter.DATALOGGER.data_pack_M25P32_485;
            MODBUS.COM_modbus.SendFc20(1, 0);                                       // blocchi 0..9: righe 0..99
            // The loop polls up to 50 × 100 ms = 5 s for a full packet; if fewer bytes arrive, the
            // read takes what is there and CheckResponse fails.
            for (int i = 0; i < 50 && MODBUS.COM_modbus.sp.BytesToRead < pacchetto.Length; i++) System.Threading.Thread.Sleep(100);
            MODBUS.COM_modbus.sp.Read(pacchetto, 0, MODBUS.COM_modbus.sp.BytesToRead);
            Assert.True(MODBUS.COM_modbus.CheckResponse(pacchetto));
            FlowMeter.DATALOGGER.Decodifica_dati(0);
            // Row 9 is 9 × 15 = 135 minutes after row 0 at midnight, so its time is 02:15.
            Assert.Equal(new DateTime(2026, 12, 1, 2, 15, 0), FlowMeter.DATALOGGER.Time[9]);   // una riga ogni 15 minuti
            Assert.Equal(35f, FlowMeter.DATALOGGER.Portata[0]);
            Assert.Equal(10f, FlowMeter.DATALOGGER.Vbatt[9]);                       // grezzo 137: (137 - 10) / 12.705
            Assert.Equal(23f, FlowMeter.DATALOGGER.TempPCB[9]);                     // grezzo 42: 42 * 1.953125 - 59
        }

        [Fact]
        public void PortaInesistenteNonSiApre()
        {
            // main.Connetti mostra il suo msg_com_error quando Open restituisce false
            Assert.False(MODBUS.Open("/dev/ttyMC608_assente", 9600));
        }

        [Fact]
        public void SlaveSbagliatoNonRisponde()
        {
            // Slave_ID and Read_Timeout are static and restored in finally. 300 ms shortens the
            // wait, since slave 7 gets no reply and the read can only end by timeout.
            byte slave = MODBUS.Slave_ID;
            int attesa = MODBUS.Read_Timeout;
            MODBUS.Slave_ID = 7; MODBUS.Read_Timeout = 300;
            try { Assert.False(MODBUS.Read(3, 1000, 1002, 1)); Assert.Equal("Timeout", MODBUS.COM_modbus.modbusStatus); }
            finally { MODBUS.Slave_ID = slave; MODBUS.Read_Timeout = attesa; }
        }
    }

    /// <summary>Regole su cui il protocollo e il modello poggiano, senza seriale.</summary>
    public class RegoleModbusTests
    {
        [Fact]
        public void Crc16ETramaCorrotta()
        {
            // The frame is a standard read request (slave 1, function 3, start 0, 10 registers)
            // with its CRC low byte first. CRC16 over the first 6 bytes gives the last two, and
            // changing byte 3 makes CheckResponse fail.
            byte[] trama = { 0x01, 0x03, 0x00, 0x00, 0x00, 0x0A, 0xC5, 0xCD };
            Assert.Equal(new byte[] { 0xC5, 0xCD }, MODBUS.COM_modbus.CRC16(trama, 6));
            Assert.True(MODBUS.COM_modbus.CheckResponse(trama));
            trama[3] = 1;
            Assert.False(MODBUS.COM_modbus.CheckResponse(trama));
        }

        [Fact]
        public void OrdineDelleParoleAl32Bit()
        {
            // Registers 10 and 11 together hold one 32-bit value.
            MODBUS.Registro r = new MODBUS.Registro(10, 11);
            try
            {
                MODBUS.Reverse_mdb = false;
                // With Reverse_mdb false, the high word comes first. Switching it to true reads
                // the same two words swapped, so 0x3F80,0x0000 gives 0x00003F80, and a write of
                // 0x12345678 stores the low word first.
                r.Float_Modbus = 1.0f;                      // 0x3F800000
                Assert.Equal(new ushort[] { 0x3F80, 0x0000 }, r.Parole);
                MODBUS.Reverse_mdb = true;
                Assert.Equal(0x00003F80u, r.Long32_Modbus);
                r.Long32_Modbus = 0x12345678u;
                Assert.Equal(new ushort[] { 0x5678, 0x1234 }, r.Parole);
            }
            finally { MODBUS.Reverse_mdb = false; }
        }

        [Fact]
        public void ImmagineEepromDecodificata()
        {
            FlowMeter.Reset();
            // The properties checked below decode directly from this byte array, so writing into
            // it changes what they return.
            byte[] ee = FlowMeter.Parametri_EE_byte;
            ee[3] = 2; ee[4] = 5;                                            // firmware 2.05
            BitConverter.GetBytes(36f).CopyTo(ee, 175);                      // fondo scala 36 m3/h
            ee[179] = 4; ee[180] = 1;                                        // l/s
            BitConverter.GetBytes(250f).CopyTo(ee, 182); ee[188] = 4;        // impulso da 250 ml, in litri
            Assert.Equal("2.05", FlowMeter.Release_FW.Release_name);
            // 36 m3/h shown in l/s is 36000 l / 3600 s = 10.
            Assert.Equal(10f, FlowMeter.Portata.FullScale_Scalato, 3);
            // 250 ml expressed in litres is 0.25.
            Assert.Equal(0.25f, FlowMeter.Impulsi.Volume_UT_corrente, 4);
            // Setting Intervallo_min writes back into the same array, at byte 230.
            FlowMeter.DATALOGGER.Intervallo_min = 15;
            Assert.Equal(15, ee[230]);                                       // l'IrDA manda il byte 230
        }
    }
}
