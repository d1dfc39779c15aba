// Stand-in for Automation.BDaq (API DAQNavi di Advantech per la scheda USB-4702, un dispositivo
// che qui non c'è). Solo i membri chiamati dal progetto. La scheda è simulata in memoria da
// SchedaSimulata: le uscite digitali rileggono quanto scritto, gli ingressi digitali e analogici
// vengono dallo stato (impostabile da un test o dal file indicato dalla variabile d'ambiente
// USB4702_STATO), le uscite analogiche sono conservate. Con la variabile MC608_BANCO (una cartella)
// la scheda è cablata al convertitore simulato come sul banco: vedi SchedaSimulata.Banco.
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Automation.BDaq
{
    public enum AccessMode { ModeRead = 0, ModeWrite = 1 }
    public enum AiSignalType { SingleEnded = 0, Differential = 1 }
    public enum ErrorCode { Success = 0, ErrorDeviceNotExist = 1, ErrorParamOutOfRange = 2, ErrorFuncNotInited = 3 }
    public enum PropertyId { CFG_FeatureChannelNumberMax, CFG_VrgTypeOfChannels, CFG_ConnectionTypeOfChannels }
    public enum ControlState { Idle = 0, Ready = 1, Running = 2, Stopped = 3 }

    /// <summary>Stato della scheda simulata (una sola USB-4702).</summary>
    public static class SchedaSimulata
    {
        public static bool Presente = true;
        public static int BID = 0;
        public static byte IngressiDigitali;
        public static byte UsciteDigitali;
        public static double[] IngressiAnalogici = new double[8];
        public static double[] UsciteAnalogiche = new double[2];
        public static int TipoConnessione;              // 0 = single ended, 1 = differenziale
        public static int[] RangeCanali = { 1, 1, 1, 1, 1, 1, 1, 1 };

        /// <summary>
        /// Righe "chiave=valore": presente, bid, di (byte, anche 0x..), ai0..ai7 (volt), tipo (0/1).
        /// </summary>
        public static void CaricaDaFile(string percorso)
        {
            foreach (string riga in File.ReadAllLines(percorso))
            {
                string[] kv = riga.Split('=');
                if (kv.Length != 2) continue;
                string k = kv[0].Trim().ToLowerInvariant(), v = kv[1].Trim();
                if (k == "presente") Presente = v != "0";
                else if (k == "bid") BID = int.Parse(v);
                else if (k == "tipo") TipoConnessione = int.Parse(v);
                else if (k == "di") IngressiDigitali = v.StartsWith("0x") ? Convert.ToByte(v.Substring(2), 16) : byte.Parse(v);
                else if (k.StartsWith("ai")) IngressiAnalogici[int.Parse(k.Substring(2))] = double.Parse(v, CultureInfo.InvariantCulture);
            }
        }

        internal static bool Esiste(string descrizione)
        {
            string file = Environment.GetEnvironmentVariable("USB4702_STATO");
            if (!string.IsNullOrEmpty(file) && File.Exists(file)) CaricaDaFile(file);
            return Presente && descrizione == "USB-4702,BID#" + BID;
        }

        #region BANCO
        // Il banco (collaudo e verificatore): nella cartella MC608_BANCO la scheda scrive "daq" (uscite
        // digitali e la parola del DAC seriale a 16 bit del banco: CS = uscita 4, CLK = DAC0, DIN = DAC1,
        // bit più alto per primo) e legge "mc608", le uscite del convertitore simulato: gp_out (ingresso 6),
        // freq (4), pulse (5 e 7), i420 (analogica 4, mA), icoil (6, mA), bck (2, V).
        private static string Banco { get { return Environment.GetEnvironmentVariable("MC608_BANCO"); } }
        private static int parolaDAC, DAC16 = 32768;

        internal static void UsciteCambiate(byte doPrima, double clkPrima)
        {
            if (string.IsNullOrEmpty(Banco)) return;
            bool cs = (UsciteDigitali & 0x10) != 0;
            if ((doPrima & 0x10) != 0 && !cs) parolaDAC = 0;
            if (!cs && clkPrima < 2.5 && UsciteAnalogiche[0] >= 2.5) parolaDAC = (parolaDAC << 1 | (UsciteAnalogiche[1] >= 2.5 ? 1 : 0)) & 0xFFFF;
            if ((doPrima & 0x10) == 0 && cs) DAC16 = parolaDAC;
            string f = Path.Combine(Banco, "daq");
            if (UsciteDigitali == doPrima && File.Exists(f)) return;   // il convertitore vede solo uscite e parola già chiusa da CS
            File.WriteAllText(f + ".tmp", "do=" + UsciteDigitali + "\ndac16=" + DAC16 + "\n");
            File.Delete(f);
            File.Move(f + ".tmp", f);
        }

        internal static void LeggiBanco()
        {
            if (string.IsNullOrEmpty(Banco)) return;
            string[] righe;
            try { righe = File.ReadAllLines(Path.Combine(Banco, "mc608")); }
            catch (IOException) { return; }
            foreach (string riga in righe)
            {
                string[] kv = riga.Split('=');
                if (kv.Length != 2) continue;
                double v = double.Parse(kv[1], CultureInfo.InvariantCulture);
                int bit = kv[0] == "gp_out" ? 0x40 : kv[0] == "freq" ? 0x10 : kv[0] == "pulse" ? 0xA0 : 0;
                if (bit != 0) IngressiDigitali = (byte)(v != 0 ? IngressiDigitali | bit : IngressiDigitali & ~bit);
                int ch = kv[0] == "i420" ? 4 : kv[0] == "icoil" ? 6 : kv[0] == "bck" ? 2 : -1;
                if (ch >= 0) { IngressiAnalogici[ch] = v; IngressiAnalogici[ch + 1] = 0; }
            }
        }
        #endregion

        /// <summary>Valore letto sul canale: in differenziale i canali sono a coppie (0-1, 2-3, ...).</summary>
        internal static double Leggi(int ch)
        {
            if (TipoConnessione == 1) return IngressiAnalogici[(2 * ch) % 8] - IngressiAnalogici[(2 * ch + 1) % 8];
            return IngressiAnalogici[ch % 8];
        }
    }

    public class BDaqDevice
    {
        private bool aperto = true;
        public int DeviceNumber { get { return SchedaSimulata.BID; } }

        public static ErrorCode Open(string description, AccessMode mode, out BDaqDevice device)
        {
            device = SchedaSimulata.Esiste(description) ? new BDaqDevice() : null;
            return device != null ? ErrorCode.Success : ErrorCode.ErrorDeviceNotExist;
        }

        public ErrorCode GetModule(int index, out BDaqAi module) { module = new BDaqAi(this); return Stato(); }
        public ErrorCode GetModule(int index, out BDaqAo module) { module = new BDaqAo(this); return Stato(); }
        public ErrorCode GetModule(int index, out BDaqDio module) { module = new BDaqDio(this); return Stato(); }
        public ErrorCode GetModule(int index, out BDaqCntr module) { module = new BDaqCntr(); return Stato(); }

        internal ErrorCode Stato() { return aperto && SchedaSimulata.Presente ? ErrorCode.Success : ErrorCode.ErrorDeviceNotExist; }

        /// <summary>Finestra della scheda: qui solo il tipo di connessione degli ingressi analogici.</summary>
        public ErrorCode ShowModalDialog(IntPtr parent, int flag)
        {
            using (Form f = new Form())
            {
                f.Text = "USB-4702,BID#" + SchedaSimulata.BID;
                f.ClientSize = new System.Drawing.Size(260, 80);
                CheckBox cb = new CheckBox { Text = "Differential", Checked = SchedaSimulata.TipoConnessione == 1, Location = new System.Drawing.Point(12, 12), AutoSize = true };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(170, 45) };
                f.Controls.Add(cb); f.Controls.Add(ok); f.AcceptButton = ok;
                if (f.ShowDialog() == DialogResult.OK) SchedaSimulata.TipoConnessione = cb.Checked ? 1 : 0;
            }
            return ErrorCode.Success;
        }

        public void Close() { aperto = false; }
    }

    public class BDaqProperty
    {
        public ErrorCode Get(PropertyId id, out int value)
        {
            value = id == PropertyId.CFG_FeatureChannelNumberMax ? 7 : id == PropertyId.CFG_ConnectionTypeOfChannels ? SchedaSimulata.TipoConnessione : SchedaSimulata.RangeCanali[0];
            return ErrorCode.Success;
        }

        public ErrorCode Get(PropertyId id, int count, int[] values)
        {
            for (int i = 0; i < count && i < 8; i++)
                values[i] = id == PropertyId.CFG_ConnectionTypeOfChannels ? SchedaSimulata.TipoConnessione : SchedaSimulata.RangeCanali[i];
            return ErrorCode.Success;
        }

        public ErrorCode Set(PropertyId id, int count, int[] values)
        {
            if (count < 1 || count > 8) return ErrorCode.ErrorParamOutOfRange;
            if (id == PropertyId.CFG_ConnectionTypeOfChannels) SchedaSimulata.TipoConnessione = values[0];
            else if (id == PropertyId.CFG_VrgTypeOfChannels) Array.Copy(values, SchedaSimulata.RangeCanali, count);
            else return ErrorCode.ErrorParamOutOfRange;
            return ErrorCode.Success;
        }
    }

    public class BDaqAi
    {
        private readonly BDaqDevice dev;
        internal BDaqAi(BDaqDevice d) { dev = d; }
        public BDaqProperty Property = new BDaqProperty();

        public ErrorCode Read(int channel, out double data) { SchedaSimulata.LeggiBanco(); data = SchedaSimulata.Leggi(channel); return dev.Stato(); }

        public ErrorCode Read(int channelStart, int channelCount, double[] data)
        {
            SchedaSimulata.LeggiBanco();
            for (int i = 0; i < channelCount; i++) data[i] = SchedaSimulata.Leggi(channelStart + i);
            return dev.Stato();
        }
    }

    public class BDaqAo
    {
        private readonly BDaqDevice dev;
        internal BDaqAo(BDaqDevice d) { dev = d; }

        public ErrorCode Write(int channel, double data)
        {
            if (channel < 0 || channel > 1) return ErrorCode.ErrorParamOutOfRange;
            double prima = SchedaSimulata.UsciteAnalogiche[0];
            SchedaSimulata.UsciteAnalogiche[channel] = data;
            SchedaSimulata.UsciteCambiate(SchedaSimulata.UsciteDigitali, prima);
            return dev.Stato();
        }
    }

    public class BDaqDio
    {
        private readonly BDaqDevice dev;
        internal BDaqDio(BDaqDevice d) { dev = d; }
        public ErrorCode DiRead(int port, out byte data) { SchedaSimulata.LeggiBanco(); data = SchedaSimulata.IngressiDigitali; return dev.Stato(); }
        public ErrorCode DoWrite(int port, byte data)
        {
            ErrorCode e = dev.Stato();
            if (e != ErrorCode.Success) return e;
            byte prima = SchedaSimulata.UsciteDigitali;
            SchedaSimulata.UsciteDigitali = data;
            SchedaSimulata.UsciteCambiate(prima, SchedaSimulata.UsciteAnalogiche[0]);
            return e;
        }
        public ErrorCode DoRead(int port, out byte data) { data = SchedaSimulata.UsciteDigitali; return dev.Stato(); }
    }

    public class BDaqCntr { }

    public class DeviceInformation
    {
        public DeviceInformation(string description) { Description = description; }
        public string Description;
    }

    public class BfdAiEventArgs : EventArgs
    {
        public BfdAiEventArgs(int count) { Count = count; }
        public int Count;
    }

    public class ScanChannel
    {
        public int ChannelCount = 1;
        public int ChannelStart;
        public int IntervalCount = 1024;
        public int Samples = 1024;
    }

    /// <summary>Acquisizione bufferizzata: riempie il buffer dallo stato della scheda in un thread.</summary>
    public class BufferedAiCtrl
    {
        public event EventHandler<BfdAiEventArgs> Stopped;
        public DeviceInformation SelectedDevice;
        public bool Streaming;
        public ScanChannel ScanChannel = new ScanChannel();
        public ControlState State = ControlState.Idle;
        private double[] buffer;

        public int BufferCapacity { get { return ScanChannel.ChannelCount * ScanChannel.Samples; } }

        public ErrorCode Prepare()
        {
            if (SelectedDevice == null || !SchedaSimulata.Esiste(SelectedDevice.Description)) return ErrorCode.ErrorDeviceNotExist;
            buffer = new double[BufferCapacity];
            State = ControlState.Ready;
            return ErrorCode.Success;
        }

        public ErrorCode Start()
        {
            if (buffer == null) return ErrorCode.ErrorFuncNotInited;
            State = ControlState.Running;
            SchedaSimulata.LeggiBanco();
            // Streaming is never read here. Each Start fills the buffer once from the current
            // simulated state on a background thread and then raises Stopped. A real buffered
            // acquisition instead samples the hardware over time.
            new Thread(() =>
            {
                for (int i = 0; i < buffer.Length; i++) buffer[i] = SchedaSimulata.Leggi(ScanChannel.ChannelStart + i % ScanChannel.ChannelCount);
                State = ControlState.Stopped;
                if (Stopped != null) Stopped(this, new BfdAiEventArgs(buffer.Length));
            }) { IsBackground = true }.Start();
            return ErrorCode.Success;
        }

        public ErrorCode GetData(int count, double[] data)
        {
            if (buffer == null) return ErrorCode.ErrorFuncNotInited;
            Array.Copy(buffer, data, Math.Min(count, Math.Min(buffer.Length, data.Length)));
            return ErrorCode.Success;
        }
    }
}
