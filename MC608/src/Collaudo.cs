using System;

namespace MC608.Collaudo
{
    /// <summary>
    /// Limiti del collaudo di linea (ParametriCollaudo.xml sulla pen drive di collaudo).
    /// I valori iniziali sono quelli del file creato la prima volta.
    /// </summary>
    public class ParametriCollaudo
    {
        public DateTime DataCreazioneFile;
        public uint SN_Collaudo;
        public float Temp_Amb_min = 10, Temp_Amb_max = 45;
        public float V_min_DCDC = 3.1f, V_max_DCDC = 3.5f;
        public float V_min_Alim = 3.1f, V_max_Alim = 5.3f;
        public float V_min_Core = 1.7f, V_max_Core = 1.9f;

        public class _Para4_20mA
        {
            public float Error_max_4mA = 0.05f, Error_max_12mA = 0.05f, Error_max_20mA = 0.05f;
            public float Error_max_4mA_self = 0.1f, Error_max_12mA_self = 0.1f, Error_max_20mA_self = 0.1f;
            public float Error_max_4mA_loop = 0.1f, Error_max_12mA_loop = 0.1f, Error_max_20mA_loop = 0.1f;
        }

        public class _BackL
        {
            public float Bck_OFF_min = 0, Bck_OFF_max = 0.2f;
            public float Bck_ONDiff_min = 0.5f, Bck_ONDiff_max = 3f;
        }

        public class _ICoil
        {
            public float ICoil_min = 120, ICoil_max = 130;
            public float Offset_min = -2, Offset_max = 2;
            public float ICoilH_percMax = 5;
        }

        public class _Simul
        {
            public UInt16 DAC_Zero = 32768, DAC_Allineamento = 40000, LO_DAC = 36000, HI_DAC = 42464;
            public float IcoilNominale = 125;
            public float PortataLO_min = 0.9f, PortataLO_max = 1.1f, PortataHI_min = 2.9f, PortataHI_max = 3.1f;
            public float DevStd_LO_perc_min = 0, DevStd_LO_Perc_max = 2, DevStd_HI_perc_min = 0, DevStd_HI_Perc_max = 2;
        }

        public _Para4_20mA Para4_20mA = new _Para4_20mA();
        public _BackL BackL = new _BackL();
        public _ICoil ICoil = new _ICoil();
        public _Simul Simul = new _Simul();
    }

    /// <summary>
    /// Contatori dei numeri di serie (SerialiCollaudo.xml sulla pen drive di collaudo)
    /// </summary>
    public class SerialNumber
    {
        public uint SN_Collaudo;
        public uint SN_Convertitore;
    }
}

namespace MC608
{
    /// <summary>
    /// Temperatura ambiente del banco di collaudo
    /// </summary>
    public static class DAQ_GHI
    {
        public static float Temp;
    }
}
