using System.ComponentModel;

namespace USB4702Control
{
    /// <summary>
    /// Valori degli ingressi analogici dell'istanza del controllo: Raw, medie e valori convertiti
    /// </summary>
    public class ANALOGICHE
    {
        public double[] Raw = new double[8];
        public double[] RawMedia = new double[8];
        public double[] CovertIst = new double[8];
        public double[] CovertMedia = new double[8];
        // Fino a 256 campioni per canale: Media_Camp è un byte
        public double[,] MedieRawArray = new double[8, 256];
    }

    /// <summary>
    /// Visualizzazione espandibile di un ingresso analogico nel PropertyGrid: la riga chiusa mostra NomeIngresso
    /// </summary>
    class AnalogicConverter : ExpandableObjectConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, System.Type destinationType)
        {
            if (value is Analogiche && destinationType == typeof(string)) { return ((Analogiche)value).NomeIngresso; }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    /// <summary>
    /// Visualizzazione espandibile della collezione degli ingressi analogici nel PropertyGrid
    /// </summary>
    class AnalogicCollectionConverter : ExpandableObjectConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, System.Type destinationType)
        {
            if (value is AnalogicCollection && destinationType == typeof(string)) { return "Ingressi: " + ((AnalogicCollection)value).Count; }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
