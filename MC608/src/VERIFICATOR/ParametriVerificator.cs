/*
 * Holds the limits for the field verifier tests as public fields with initial values, grouped into
 * nested classes for coil current, the 4-20 mA output, simulation and the sensor test. Each test
 * value has a min/max pair, and some groups also carry a percentage tolerance.
 */
using System;

namespace MC608
{
    /// <summary>
    /// Limiti dei test del verificatore sul campo (ParametriVerificator.xml nella cartella VERIFICATOR).
    /// I valori iniziali sono quelli scritti la prima volta.
    /// </summary>
    public class ParametriVerificator
    {
        public string SN_Verificator = "000000";
        /// <summary>
        /// Defaults to the day the object is created.
        /// </summary>
        public DateTime DataLastTaratura = DateTime.Today;

        public class _ICoil
        {
            /// <summary>
            /// Each nominal coil current has a window around it, for example 25 is accepted from 23
            /// to 27 and 125 from 119 to 131.
            /// </summary>
            public float I_25mA_min = 23, I_25mA_max = 27, I_31mA_min = 29, I_31mA_max = 33, I_50mA_min = 47, I_50mA_max = 53;
            public float I_65mA_min = 61, I_65mA_max = 69, I_125mA_min = 119, I_125mA_max = 131;
            public float Offset_min = -2, Offset_max = 2;
            public float Tolleranza_MinPerc = 5, Tolleranza_MaxPerc = 5;
        }

        public class _Para4_20mA
        {
            /// <summary>
            /// Windows are ±0.1 around 4, 12 and 20.
            /// </summary>
            public float I4mA_min = 3.9f, I4mA_max = 4.1f, I12mA_min = 11.9f, I12mA_max = 12.1f, I20mA_min = 19.9f, I20mA_max = 20.1f;
            public float Offset_min = -0.1f, Offset_max = 0.1f;
        }

        public class _Simul
        {
            /// <summary>
            /// DAC_Zero is the middle of the 16-bit unsigned range. Low_DAC lies 3232 above it and
            /// HI_DAC 9696 above it, three times as far, which matches the result windows around 1
            /// and 3 below.
            /// </summary>
            public UInt16 DAC_Zero = 32768, Low_DAC = 36000, HI_DAC = 42464;
            public float zero_Res_min = -0.05f, zero_Res_max = 0.05f;
            public float Low_Res_min = 0.9f, Low_Res_max = 1.1f, HI_Res_min = 2.9f, HI_Res_max = 3.1f;
            public float Tolleranza_MinPerc = 3, Tolleranza_MaxPerc = 3;
        }

        public class _TestSensore
        {
            public float RL_ABmin = 20, RL_ABmax = 200;
            public float RL_Min = 1000, RH_Min = 1000000;
            public float MaxDiffPerc = 10;
        }

        /// <summary>
        /// The groups are created with their defaults, so a new instance is complete without being
        /// loaded.
        /// </summary>
        public _ICoil ICoil = new _ICoil();
        public _Para4_20mA Para4_20mA = new _Para4_20mA();
        public _Simul Simul = new _Simul();
        public _TestSensore TestSensore = new _TestSensore();
    }
}
