using System;

namespace MC608
{
    /// <summary>
    /// Protocollo della scatola di test del sensore sulla sua seriale.
    /// Trama: STX, ID, CMD, LEN, LEN byte di dati, CRC16 (come Modbus, byte basso per primo).
    /// Risposte: Ping con un byte di stato (0 test finito, 1 in corso, 2 errore), avvio test con
    /// un byte di conferma, risultati con otto float (bobina, isolamenti e resistenze elettrodi).
    /// </summary>
    public static class SBprotocol
    {
        public enum CMD : byte { Ping = 1, StartDryTest = 2, ReadResults = 3 }

        public const byte STX = 0x02;
        public static byte ID_rx, CMD_rx;
        public static byte[] DataRX = new byte[0];

        public static byte[] Trama(byte id, CMD comando, params byte[] dati)
        {
            byte[] t = new byte[6 + dati.Length];
            t[0] = STX; t[1] = id; t[2] = (byte)comando; t[3] = (byte)dati.Length;
            Array.Copy(dati, 0, t, 4, dati.Length);
            Array.Copy(MODBUS.COM_modbus.CRC16(t, t.Length - 2), 0, t, t.Length - 2, 2);
            return t;
        }

        public static byte[] CMD_Ping(byte id) { return Trama(id, CMD.Ping); }

        public static byte[] CMD_Start_DryTest(byte id) { return Trama(id, CMD.StartDryTest); }

        public static byte[] CMD_Get_Results(byte id) { return Trama(id, CMD.ReadResults); }

        /// <summary>
        /// Controlla la trama ricevuta (inizio, lunghezza, CRC); se è buona ne tiene ID, comando e byte
        /// </summary>
        public static bool DataRX_buf(byte[] rx)
        {
            if (rx == null || rx.Length < 6 || rx[0] != STX || rx.Length < 6 + rx[3]) return false;
            byte[] crc = MODBUS.COM_modbus.CRC16(rx, 4 + rx[3]);
            if (crc[0] != rx[4 + rx[3]] || crc[1] != rx[5 + rx[3]]) return false;
            ID_rx = rx[1];
            CMD_rx = rx[2];
            DataRX = rx;
            return true;
        }
    }
}
