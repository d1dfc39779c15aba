/*
 * Adds to the verificator form two delegate types and four enums that give names to integer
 * positions: eight digital input lines, seven output lines, four analog input channels and nine
 * form states. No logic lives here.
 */
using System.Windows.Forms;
using System.IO.Ports;
using System.Text;
using System.Xml.Serialization;
using System.Data;
using System.Resources;
using System.Reflection;
using System.Security;

using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing.Drawing2D;
using System.Management.Instrumentation;
using System.Globalization;

using NPlot;

using System.Data.SqlClient;

using USB4702Control;
using Automation.BDaq;

namespace MC608
{
    public partial class FormVerificator : System.Windows.Forms.Form
    {
        public delegate void LedTXDelegate(bool attiva);
        public delegate void AggiornaDelegate();

        enum DigitIN
        {
            IN0 = 0,
            IN1 = 1,
            IN2 = 2,
            IN3 = 3,
            FREQ_OUT = 4,
            PULSE_OUT = 5,
            GP_OUT = 6,
            IN7 = 7
        }

        enum OUT
        {
            nc0 = 0,
            nc1 = 1,
            RL_4_20mA = 2,
            EmptyPype = 3,
            DAC_CS = 4,
            VAux = 5,
            GP_IN = 6
        }

        /// <summary>
        /// Values are set explicitly and out of declaration order (4, 6, 0, 2), so casting a member
        /// to int yields its assigned number, never its position in the list.
        /// </summary>
        enum AnalogicIn
        {
            Out4_20mA = 4,
            Icoil = 6,
            VAlim = 0,
            Free6 = 2
        }

        enum StatoForm
        {
            Indefinito = 0,
            NonAvviabile = 1,
            ReportLineaGarvavanOK = 2,
            SulCampoRefGarvavan = 3,
            SulCampoRefInterno = 4,
            SulCampoNoRef = 5,
            Consultazione = 6,
            NonConnesso = 7,
            InGarvavanMaNonTarato = 8
        }
    }
}
