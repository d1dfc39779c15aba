/*
 * Holds UI and device helpers: text highlighting in a RichTextBox, single MC608 commands, and a
 * serial-number counter kept in a file. Each command wrapper clears DAQ_MC608.MC608_poll for the
 * length of its MODBUS call, so the polling timer's tick skips Read meanwhile, then sets the flag
 * to true, whatever it was before.
 */
using System;
using System.Linq;
using System.IO;
using System.Timers;
using System.Windows.Forms;
using System.Drawing;




namespace MC608
{
    public static class Funzioni 
    {

        public static void HighlightPhrase(System.Windows.Forms.RichTextBox box, string phrase, Color color)
        {
            if (string.IsNullOrEmpty(phrase)) return;
            int pos = box.SelectionStart;
            string s = box.Text;

            int startIndex = 0;
            while (true)
            {
                // The search is case-insensitive under the current culture.
                int index = s.IndexOf(phrase, startIndex, StringComparison.CurrentCultureIgnoreCase);
                if (index < 0) break;

                box.SelectionStart = index;
                box.SelectionLength = phrase.Length;
                box.SelectionColor = color;
                // Moving on by one, not by the phrase length, also colors overlapping matches:
                // "aa" in "aaa" is found at 0 and at 1.
                startIndex = index + 1;
            }

            // The caret is restored with black as the selection color, so text typed there
            // afterwards is not in the highlight color.
            box.SelectionStart = pos;
            box.SelectionLength = 0;
            box.SelectionColor = Color.Black;
        }
        public static bool Abilito_I_O(Byte value)
        {
            DAQ_MC608.MC608_poll = false;
            bool result = MODBUS.CMD_MC608(0x0684, value, 155, 03);
            DAQ_MC608.MC608_poll = true;
            return result;
        }
        public static bool Set_SimPortata(Byte percent)
        {
            DAQ_MC608.MC608_poll = false;
            bool result = MODBUS.CMD_MC608(0x683, percent,144, 03);
            DAQ_MC608.MC608_poll = true;
            return result;
        }
        public static bool Disable_Simulaz()
        {
            DAQ_MC608.MC608_poll = false;
            // Writes to the same address as Set_SimPortata, with zero values and 04 as the last
            // argument instead of 03.
            bool result = MODBUS.CMD_MC608(0x683,0,0, 04);
            DAQ_MC608.MC608_poll = true;
            return result;
        }
        public static bool Set_Backlight(Byte percent)
        {
            DAQ_MC608.MC608_poll = false;
            bool result = MODBUS.CMD_MC608(0x685, percent, 12,03);
            DAQ_MC608.MC608_poll = true;
            return result;
        }
        public static UInt32 Recupera_numero_seriale(bool scrivi)
        {
            try
            {
                uint NumSerial = 0;

                // The counter file sits in MC608ARCH on the root of the drive the program runs
                // from.
                string path_serial = Path.GetPathRoot(Application.ExecutablePath) + "MC608ARCH\\Serial.txt";

                if(!File.Exists(path_serial))
                {
                    using (FileStream fw = new FileStream(path_serial, FileMode.Append))
                    {
                        using (StreamWriter writer = new StreamWriter(fw))
                        {
                            // A new file starts at 30000, so the first number returned is 30001.
                            writer.WriteLine((30000).ToString());
                            writer.Flush();
                            writer.Close();
                            fw.Close();
                        }
                    }
                }

                if (File.Exists(path_serial))
                {
                    using (StreamReader fi = new StreamReader(path_serial))
                    {
                        // Only the first line is read; the result is the stored number plus one.
                        NumSerial = (Convert.ToUInt32(fi.ReadLine())) + 1;
                        fi.Close();
                    }
                }

                // Without scrivi the next number is only previewed: the file is unchanged, and the
                // same number comes back on the next call.
                if (scrivi == true)
                {
                    // Truncate replaces the old value, so the file always holds the last number
                    // handed out.
                    using (FileStream fw = new FileStream(path_serial, FileMode.Truncate))
                    {
                        using (StreamWriter writer = new StreamWriter(fw))
                        {
                            writer.WriteLine((NumSerial).ToString());
                            writer.Flush();
                            writer.Close();
                            fw.Close();
                        }
                    }
                }
                return NumSerial;
            }
            catch (Exception es)
            {
                // Any error, such as a missing MC608ARCH folder or a non-numeric line, is shown to
                // the user and gives 0.
                MessageBox.Show(es.ToString());
                return 0;
            }

        }
        
      

    }

    
}
