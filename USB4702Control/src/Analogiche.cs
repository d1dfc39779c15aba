/*
 * Keeps the settings of one analog input: its label, name and unit, a gain and offset, whether it
 * is differential, its voltage range and a sample count. The Category attributes group these
 * settings in a property browser, and ReadOnly marks the ones not to be edited there. FSIngresso
 * ties the range to Differenziale, so a non-differential input always reports and stores ±10 V.
 */
using System.ComponentModel;

namespace USB4702Control
{
    [TypeConverter(typeof(AnalogicConverter))]
    public class Analogiche
    {
        private string _NumeroIngresso;

        /// <summary>
        /// numAN 3 gives the label "AN3".
        /// </summary>
        public Analogiche(int numAN)
        {
            NumeroIngresso = "AN" + numAN.ToString();

        }

        /// <summary>
        /// With this constructor NumeroIngresso stays null until it is set.
        /// </summary>
        public Analogiche()
        {
        }

        /// <summary>
        /// The numeric codes are not consecutive (1 to 5, then 36 to 38), so they cannot serve as
        /// array indices.
        /// </summary>
        public enum ValueRange
        {
            V_Neg10To10 = 1,//! <summary>Voltage, -10V ~ 10V</summary>
            V_Neg5To5 = 2,//! <summary>Voltage, -5V ~ 5V</summary>
            V_Neg2pt5To2pt5 = 3,//! <summary>Voltage, -2.5V ~ 2.5V</summary>
            V_Neg1pt25To1pt25 = 4,//! <summary>Voltage, -1.25V ~ 1.25V</summary>
            V_Neg1To1 = 5,//! <summary>Voltage, -1V ~ 1V</summary>
            V_Neg2To2 = 36,//! <summary>Voltage, -2V ~ 2V</summary>
            V_Neg4To4 = 37,//! <summary>Voltage, -4V ~ 4V</summary>
            V_Neg20To20 = 38,//! <summary>Voltage, -20V ~ 20V</summary>

        }

        private ValueRange RangeTensioni = ValueRange.V_Neg10To10;
        [Category("Ingresso"), ReadOnly(true)]
        public string NumeroIngresso
        {
            get { return _NumeroIngresso; }
            set { _NumeroIngresso = value; }
        }

        private float _offsett;

        private string _NomeIngresso = "---";
        [Category("Ingresso")]
        public string NomeIngresso
        {
            get { return _NomeIngresso; }
            set { _NomeIngresso = value; }
        }
        private string _UT = "V";
        [Category("Ingresso")]
        public string UT
        {
            get { return _UT; }
            set { _UT = value; }
        }

        private float _Gain = 1;
        [Category("Linearizzazione")]
        public float Gain
        {
            get { return _Gain; }
            set { _Gain = value; }
        }
        [Category("Linearizzazione")]
        public float OffSet
        {
            get { return _offsett; }
            set { _offsett = value; }
        }
        [ReadOnly(true), Category("Ingresso")]
        public bool Differenziale { get; set; }


        [Category("Ingresso")]
        public ValueRange FSIngresso
        {
            // The getter also writes the forced ±10 V back, so a range stored while differential
            // is lost on the first read after Differenziale becomes false.
            get
            {
                if (!Differenziale)
                {
                    RangeTensioni = ValueRange.V_Neg10To10;
                }

                return RangeTensioni;

            }
            set
            {
                if (Differenziale)
                    RangeTensioni = value;
                else
                    RangeTensioni = ValueRange.V_Neg10To10;
            }
        }

        /// <summary>
        /// Being a byte, the count ranges from 0 to 255; it defaults to 1.
        /// </summary>
        private byte _NumCampMedia = 1;
        [Category("Misura")]
        public byte Media_Camp
        {
            get { return _NumCampMedia; }
            set { _NumCampMedia = value; }
        }









        /// <summary>
        /// With the default settings this gives "---: V".
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder SB = new System.Text.StringBuilder();
            SB.Append( NomeIngresso);
            SB.Append(": ");
            SB.Append(UT);
            return SB.ToString();
        }
        

    }
}
