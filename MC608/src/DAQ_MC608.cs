/*
 * Reads MC608 measurements over the shared MODBUS serial link, either on demand or from a timer.
 * The timer handler calls Read only while MC608_poll is true, so other code can pause polling by
 * clearing that flag without stopping the timer. Open, Close and Connetti_MC608 manage the same
 * port that Read checks first.
 */
using System;
using System.Timers;

namespace MC608
{
    /// <summary>
    /// Holds raw readings with their offsets; the derived properties subtract the offset.
    /// </summary>
    class Acquisizione
    {
		public float I4_20mA_offs;
		public float I4_20mA_raw;
		public float I_Coil_raw;
		public float I_Coil_offset;
		public float V_Cap;
		public float VCore_3;
		public float Bckl;

		
		public float I4_20mA
		{
			get
			{
				// For example, raw 12.5 and offset 0.5 give 12.0.
				return I4_20mA_raw - I4_20mA_offs;
			}
		}

		public float I_Coil_mA
		{
			get
			{
				return I_Coil_raw - I_Coil_offset;
			}
		}
    }

    static class DAQ_MC608
    {
        static private System.Timers.Timer timer_Aggiorna_IO = new System.Timers.Timer();
        static public bool MC608_poll = false;
        static public bool MC608_poll_portata = true;
       
        static private void timer_Aggiorna_IO_Tick(Object sender, EventArgs e)
        {
            if (MC608_poll == true)
            {
                Read();
            }
        }
        static public bool Read()
        {
            if (MODBUS.COM_modbus.sp.IsOpen == false) return false;
            // Reads a fixed register block first; if it fails, the later reads are not tried.
            if (MODBUS.Read(4, 42, 70, 1) == false) return false;

            if (MODBUS.Read(4, MODBUS.Registri_CMD4.Measure_m_s.address, MODBUS.Registri_CMD4.Measure_m_s.address_end, 1) == false)
            {
                // NaN marks the speed value as not valid for this cycle.
                MODBUS.Registri_CMD4.Measure_m_s.Float_Modbus = float.NaN;
                return false;
            }

            // The scaled measure is read only when MC608_poll_portata is set; a failure stores -1
            // in it.
            if ((MC608_poll_portata == true) && (MODBUS.Read(4, MODBUS.Registri_CMD4.MeasureScaled.address, MODBUS.Registri_CMD4.MeasureScaled.address_end, 1) == false))
            {
                MODBUS.Registri_CMD4.MeasureScaled.Float_Modbus = -1;
                return false;
            }
           
            return true;
        }
        /// <summary>
        /// Each call keeps a single Elapsed handler, so calling it repeatedly still makes Read run
        /// once per tick.
        /// </summary>
        static public void Set_Poll(int intervall, bool start)
        {
            timer_Aggiorna_IO.Elapsed -= new ElapsedEventHandler(timer_Aggiorna_IO_Tick);
            timer_Aggiorna_IO.Elapsed += new ElapsedEventHandler(timer_Aggiorna_IO_Tick);
            timer_Aggiorna_IO.Interval = intervall;
            timer_Aggiorna_IO.Enabled = start;
            // Setting the flag together with the timer means a stopped poll also makes any pending
            // tick skip Read.
            MC608_poll = start;
        }
        static public bool Open(string COM, int baudrate)
        {
            // Closing first lets a call with a new port or baud rate reopen the link from scratch.
            if (MODBUS.COM_modbus.sp.IsOpen == true) MODBUS.Close();
            try
            {
                if (MODBUS.Open(COM, baudrate) == true) return true;
                return false;
            }
            catch(Exception ex)
            {
                return false;
            }
        }
        static public void Close()
        {
            if (MODBUS.COM_modbus.sp.IsOpen == true) MODBUS.Close();
        }
        static public bool Connetti_MC608()
        {
            // The slave ID is copied before opening so later requests address the configured
            // device.
            MODBUS.Slave_ID = FlowMeter.Slave_ID;
            if (MODBUS.COM_modbus.sp.IsOpen == true)  MODBUS.Close();
            if (FlowMeter.COM_connesso == "") return false;
            // The port is always opened at 9600 baud here.
            if(DAQ_MC608.Open(FlowMeter.COM_connesso, 9600) == false)
            {
                DAQ_MC608.Close();
                return false;
            }
            return true;
        }
    }
}
