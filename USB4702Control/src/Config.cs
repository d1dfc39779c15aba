/*
 * Groups the settings of one device: its analog input list, DeviceName, ID_device, a description,
 * a Polling_ms interval of 200 by default, and names for IN0–IN7, OUT0–OUT7, DAC0, DAC1, COUNT_In
 * and TRIG_In. Each name defaults to a lowercase label such as "in0". All members are public
 * fields.
 */
using System;
using System.Xml.Serialization;

namespace USB4702Control
{
    public class Config
    {
        /// <summary>
        /// The constructor fills this with an empty collection, so it is not null after
        /// construction.
        /// </summary>
        public AnalogicCollection Analogiche;
        public string DataTaratura;
        public string DeviceName;
        public int ID_device;
        public String Descrizione;
        public int Polling_ms = 200;

        public string IN0_Name  = "in0"; 
        public string IN1_Name  = "in1"; 
        public string IN2_Name  = "in2"; 
        public string IN3_Name  = "in3"; 
        public string IN4_Name  = "in4"; 
        public string IN5_Name  = "in5"; 
        public string IN6_Name  = "in6"; 
        public string IN7_Name  = "in7"; 
        public string OUT0_Name = "out0"; 
        public string OUT1_Name = "out1"; 
        public string OUT2_Name = "out2"; 
        public string OUT3_Name = "out3"; 
        public string OUT4_Name = "out4"; 
        public string OUT5_Name = "out5"; 
        public string OUT6_Name = "out6"; 
        public string OUT7_Name = "out7"; 
        public string DAC0_name = "dac0"; 
        public string DAC1_name = "dac1"; 
        public string COUNT_In_name = "cnt"; 
        public string TRIG_In_name = "trig"; 

        public Config()
        {
            Analogiche = new AnalogicCollection();
        }
    }
        
}
