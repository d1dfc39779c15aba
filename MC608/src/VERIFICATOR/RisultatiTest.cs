/*
 * Keeps the results of the verifier test groups in static fields shared by the whole application.
 * Each group has an Init_* method that resets every outcome to DaEseguire and every reading to 0,
 * and a Res_* method that combines its partial outcomes through Complessivo into the group Esito.
 * Init_* must run before a group is tested, and Res_* after its partials are set, because the
 * EsitoTxt and EsitoColor properties only read Esito. Testo and Colore turn an outcome into the
 * label and colour used for display.
 */
using System.Drawing;

namespace MC608.VERIFICATOR
{
    /// <summary>
    /// Risultati dei test del verificatore: ogni gruppo ha i suoi esiti parziali e le misure;
    /// Res_* ne ricava l'esito del gruppo (FAIL prima di tutto, poi test da eseguire, poi PASS Def)
    /// </summary>
    public static class RisultatiTest
    {
        /// <summary>
        /// The order of the values does not decide precedence, because Complessivo tests each case
        /// explicitly.
        /// </summary>
        public enum Esito { DaEseguire, PASS_Verify, PASS_Def, FAIL }

        /// <summary>
        /// Esito complessivo di più esiti parziali
        /// </summary>
        public static Esito Complessivo(params Esito[] parziali)
        {
            // With no partials at all the result is PASS_Verify.
            Esito r = Esito.PASS_Verify;
            foreach (Esito e in parziali)
            {
                // A single FAIL ends the loop at once, whatever else is in the list.
                if (e == Esito.FAIL) return Esito.FAIL;
                // Once r is DaEseguire, PASS_Def cannot replace it, because that branch requires r
                // to still be PASS_Verify. Example: (PASS_Def, DaEseguire, PASS_Verify) gives
                // PASS_Def, then DaEseguire, and DaEseguire is returned.
                if (e == Esito.DaEseguire) r = Esito.DaEseguire;
                else if (e == Esito.PASS_Def && r == Esito.PASS_Verify) r = Esito.PASS_Def;
            }
            return r;
        }

        public static string Testo(Esito e)
        {
            switch (e)
            {
                case Esito.PASS_Verify: return "PASS";
                case Esito.PASS_Def: return "PASS Def";
                case Esito.FAIL: return "FAIL";
                // DaEseguire falls here and shows as "---".
                default: return "---";
            }
        }

        public static Color Colore(Esito e)
        {
            switch (e)
            {
                case Esito.PASS_Verify: return Color.LimeGreen;
                case Esito.PASS_Def: return Color.Orange;
                case Esito.FAIL: return Color.Salmon;
                default: return Color.Yellow;
            }
        }

        public static class Sensore
        {
            /// <summary>
            /// Before Init_Sensore runs, every outcome is DaEseguire because it is the first enum
            /// value.
            /// </summary>
            public static Esito Esito, RL_AB, RH_AC, RL_DC, RL_EC, RL_TC, RH_DC, RH_EC, RH_TC;
            public static float R_Coil, H_Coil, R_AC, R_DC, R_EC, R_TC;
            public static bool dry = true;
            /// <summary>
            /// This reflects the partials only after Res_Sensor_Dry or Res_Sensor_Wet has run.
            /// </summary>
            public static string EsitoTxt { get { return Testo(Esito); } }
            public static Color EsitoColor { get { return Colore(Esito); } }
        }

        public static class IO
        {
            public static Esito Esito, GP_IN_on, GP_IN_off, GP_OUT_on, GP_OUT_off, GP_PULSE_on, GP_PULSE_off, GP_FREQ_on, GP_FREQ_Off;
            public static string EsitoTxt { get { return Testo(Esito); } }
        }

        public static class AnOut
        {
            public static Esito Esito, I_4mA, I_12mA, I_20mA, I_OffSet;
            public static float I_4mA_read, I_12mA_read, I_20mA_read, I_OffSet_read;
            public static string EsitoTxt { get { return Testo(Esito); } }
        }

        public static class ICoil
        {
            public static Esito Esito, Pos, Neg, Zero;
            public static float Pos_I, Neg_I;
            public static string EsitoTxt { get { return Testo(Esito); } }
        }

        public static class Simulazione
        {
            public static Esito Esito, Zero, LO, Hi, EmptyPype, FullPype;
            public static float Zero_read, LO_read, Hi_read;
            public static string EsitoTxt { get { return Testo(Esito); } }
        }

        public static void Init_Sensore()
        {
            Sensore.Esito = Sensore.RL_AB = Sensore.RH_AC = Sensore.RL_DC = Sensore.RL_EC = Sensore.RL_TC = Sensore.RH_DC = Sensore.RH_EC = Sensore.RH_TC = Esito.DaEseguire;
            Sensore.R_Coil = Sensore.H_Coil = Sensore.R_AC = Sensore.R_DC = Sensore.R_EC = Sensore.R_TC = 0;
        }

        public static void Init_IO()
        {
            IO.Esito = IO.GP_IN_on = IO.GP_IN_off = IO.GP_OUT_on = IO.GP_OUT_off = IO.GP_PULSE_on = IO.GP_PULSE_off = IO.GP_FREQ_on = IO.GP_FREQ_Off = Esito.DaEseguire;
        }

        public static void Init_AnalogOut()
        {
            AnOut.Esito = AnOut.I_4mA = AnOut.I_12mA = AnOut.I_20mA = AnOut.I_OffSet = Esito.DaEseguire;
            AnOut.I_4mA_read = AnOut.I_12mA_read = AnOut.I_20mA_read = AnOut.I_OffSet_read = 0;
        }

        public static void Init_ICoil()
        {
            ICoil.Esito = ICoil.Pos = ICoil.Neg = ICoil.Zero = Esito.DaEseguire;
            ICoil.Pos_I = ICoil.Neg_I = 0;
        }

        public static void Init_Simulazione()
        {
            Simulazione.Esito = Simulazione.Zero = Simulazione.LO = Simulazione.Hi = Simulazione.EmptyPype = Simulazione.FullPype = Esito.DaEseguire;
            Simulazione.Zero_read = Simulazione.LO_read = Simulazione.Hi_read = 0;
        }

        /// <summary>
        /// Test a secco: bobina, isolamenti verso massa e resistenze degli elettrodi alle due scale
        /// </summary>
        public static void Res_Sensor_Dry()
        {
            // Combines all eight sensor partials.
            Sensore.Esito = Complessivo(Sensore.RL_AB, Sensore.RH_AC, Sensore.RL_DC, Sensore.RL_EC, Sensore.RL_TC, Sensore.RH_DC, Sensore.RH_EC, Sensore.RH_TC);
        }

        /// <summary>
        /// Test con tubo pieno: solo bobina e isolamento bobina-massa (gli elettrodi sono nel liquido)
        /// </summary>
        public static void Res_Sensor_Wet()
        {
            // Only RL_AB and RH_AC count here, so an electrode result left over from a dry test
            // does not affect the wet outcome.
            Sensore.Esito = Complessivo(Sensore.RL_AB, Sensore.RH_AC);
        }

        /// <summary>
        /// L'uscita in frequenza si prova solo con alimentazione 0: non provata, non conta
        /// </summary>
        public static void Res_IO()
        {
            // If both frequency partials are untested, they count as PASS_Verify so they do not
            // hold the group at DaEseguire. If only one was run, the other is still DaEseguire,
            // and so is the combined frequency result.
            Esito frequenza = IO.GP_FREQ_on == Esito.DaEseguire && IO.GP_FREQ_Off == Esito.DaEseguire ? Esito.PASS_Verify : Complessivo(IO.GP_FREQ_on, IO.GP_FREQ_Off);
            IO.Esito = Complessivo(IO.GP_IN_on, IO.GP_IN_off, IO.GP_OUT_on, IO.GP_OUT_off, IO.GP_PULSE_on, IO.GP_PULSE_off, frequenza);
        }

        public static void Res_AnalogOut()
        {
            AnOut.Esito = Complessivo(AnOut.I_4mA, AnOut.I_12mA, AnOut.I_20mA, AnOut.I_OffSet);
        }

        public static void Res_ICoil()
        {
            ICoil.Esito = Complessivo(ICoil.Pos, ICoil.Neg, ICoil.Zero);
        }

        public static void Res_Simulazione()
        {
            // The two pipe checks count the same as the three simulated readings.
            Simulazione.Esito = Complessivo(Simulazione.Zero, Simulazione.LO, Simulazione.Hi, Simulazione.EmptyPype, Simulazione.FullPype);
        }
    }
}
