/*
 * Describes analog input channels as objects that a property browser such as the Windows Forms
 * PropertyGrid can show and edit. Analogiche holds one channel's settings: name, unit, gain,
 * offset, averaging sample count and full-scale range. The range stays tied to the Differenziale
 * flag. AnalogicCollection groups channels and, through ICustomTypeDescriptor, presents each item
 * as its own property row. The custom converter lets each row expand and labels it with the
 * channel name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;

namespace USB4702ControlLibrary
{

    
    /// <summary>
    /// The converter makes editors show this object as an expandable node, with the channel name as
    /// its collapsed text.
    /// </summary>
    [TypeConverter(typeof(AnalogicConverter))]
    public class Analogiche
    {
        #region variabili globali
        /// <summary>
        /// Stays null unless the numbered constructor is used.
        /// </summary>
        private string _NumeroIngresso;
        private string _NomeIngresso = "---";
        private string _UT = "V";
        private float _Gain = 1f;
        private float _offsett;
        /// <summary>
        /// Defaults to 1; being a byte it ranges 0 to 255, and nothing here rejects 0.
        /// </summary>
        private byte _NumCampMedia=1;
        #endregion

        #region ##################   Funzioni di  Ingresso / Linearizzazione   ##################

        public enum ValueRange
        {
            V_Neg10To10 = 1,
            V_Neg5To5 = 2,
            V_Neg2pt5To2pt5 = 3,
            V_Neg1pt25To1pt25 = 4,
            V_Neg1To1 = 5,
            V_Neg2To2 = 36,
            V_Neg4To4 = 37,
            V_Neg20To20 = 38
        }
        /// <summary>
        /// Backing store for FSIngresso; both its getter and setter may overwrite it.
        /// </summary>
        private ValueRange RangeTensioni = ValueRange.V_Neg10To10;

        /// <summary>
        /// Accepts any byte as is; no validation happens here.
        /// </summary>
        [System.ComponentModel.Category("Misura")]
        public byte Media_Camp
        {
            get
            {
                return _NumCampMedia;
            }
            set
            {
                _NumCampMedia = value;
            }

        }


        [System.ComponentModel.Category("Ingresso")]
        public string NomeIngresso
        {
            get
            {
                return _NomeIngresso;
            }
            set
            {
                _NomeIngresso = value;
            }
        }

        /// <summary>
        /// ReadOnly only blocks editing in the property browser; the public setter still works from
        /// code.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("Ingresso")]
        public string NumeroIngresso
        {
            get
            {
                return _NumeroIngresso;
            }
            set
            {
                _NumeroIngresso = value;
            }
        }

        [System.ComponentModel.Category("Ingresso")]
        public string UT
        {
            get
            {
                return _UT;
            }
            set
            {
                _UT = value;
            }
        }

        
        [System.ComponentModel.Category("Linearizzazione")]
        public float Gain
        {
            get
            {
                return _Gain;
            }
            set
            {
                _Gain = value;
            }
        }

        [System.ComponentModel.Category("Linearizzazione")]
        public float OffSet
        {
            get
            {
                return _offsett;
            }
            set
            {
                _offsett = value;
            }
        }

        /// <summary>
        /// Read-only in the browser, so only code changes it; FSIngresso depends on it.
        /// </summary>
        [System.ComponentModel.Category("Ingresso")]
        [System.ComponentModel.ReadOnly(true)]
        public bool Differenziale { get; set; }

        [System.ComponentModel.Category("Ingresso")]
        public ValueRange FSIngresso
        {
            get
            {
                // The getter writes as well as reads. Example: with Differenziale true, set
                // V_Neg5To5, then set Differenziale false. Reading returns V_Neg10To10 and stores
                // it, so switching back to true still yields V_Neg10To10 until the range is set
                // again.
                if (Differenziale == false)
                    RangeTensioni = ValueRange.V_Neg10To10;
                
                return RangeTensioni;
            }
            set
            {
                // When the input is single-ended the requested value is discarded and the range is
                // pinned to ±10 V.
                if (Differenziale == true)
                    RangeTensioni = value;
                else
                    RangeTensioni = ValueRange.V_Neg10To10;
            }
        }

        #endregion


        /// <summary>
        /// Costruttore di default
        /// </summary>
        /// <param name="numAN">è il numero dell'ingresso.</param>
        public Analogiche(int numAN)
        {
            // For example, numAN 3 gives "AN3".
            this.NumeroIngresso = "AN" + numAN.ToString();
        }

        /// <summary>
        /// Leaves NumeroIngresso null; name, unit and gain keep their field defaults.
        /// </summary>
        public Analogiche()
        {
        }

        /// <summary>
        /// Restituisce il nome dell'ingresso seguito dall'unità di misura.
        /// </summary>
        /// <returns>Stringa "NomeIngresso: UT".</returns>
        public override string ToString()
        {
            // A fresh instance gives "---: V" from the field defaults.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(this.NomeIngresso);
            sb.Append(": ");
            sb.Append(this.UT);
            return sb.ToString();
        }

    }

    #region Class ANalogica Converter Property
    /// <summary>
    /// Converter per la visualizzazione espandibile degli ingressi analogici nel PropertyGrid.
    /// </summary>
    class AnalogicConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// Reports true when asked about AnalogicCollection; every other type is left to
        /// ExpandableObjectConverter.
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context,
        System.Type sourceType)
        {

            if (sourceType == typeof(AnalogicCollection))
            {
                return true;
            }
            return base.CanConvertTo(context, sourceType);
        }
        public override object ConvertTo(ITypeDescriptorContext context,
        System.Globalization.CultureInfo culture, object value, System.Type destinationType)
        {
            // Only Analogiche-to-string is handled, and it yields NomeIngresso alone, without the
            // unit that ToString appends. Every other pair goes to the base class.
            if (value is Analogiche)
            {
                if (destinationType == typeof(System.String))
                {
                    return ((Analogiche)value).NomeIngresso;
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
    /// <summary>
    /// Another custom class based collection 
    /// </summary>
    public class AnalogicCollection : System.Collections.CollectionBase, ICustomTypeDescriptor
    {
        /// <summary>
        /// Items are kept in CollectionBase's inner list in insertion order.
        /// </summary>
        public void Add(Analogiche emp)
        {
            List.Add(emp);
        }
        public void Remove(Analogiche emp)
        {
            List.Remove(emp);
        }
        /// <summary>
        /// Read-only indexer. The cast requires every stored item to be an Analogiche, and an index
        /// outside 0..Count-1 throws.
        /// </summary>
        public Analogiche this[int index]
        {
            get
            {
                return ((Analogiche)(List[index]));
            }
        }
       
        #region ICustomTypeDescriptor impl


        /// <summary>
        /// Each descriptor method passes true for noCustomTypeDesc, so TypeDescriptor uses default
        /// reflection instead of calling back into this implementation and recursing.
        /// </summary>
        public string GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }

        public string GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);

        }


        public object GetEditor(System.Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }


        public EventDescriptorCollection GetEvents(System.Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);

        }

        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);

        }

        /// <summary>
        /// Every property descriptor is told that the collection itself owns the value.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        /// <summary>
        /// The attribute filter is ignored, so browsers asking for filtered properties get the same
        /// per-item list.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(System.Attribute[] attributes)
        {
            return GetProperties();
        }

        public PropertyDescriptorCollection GetProperties()
        {
            // Create a collection object to hold property descriptors
            PropertyDescriptorCollection pds = new PropertyDescriptorCollection(null);

            // Iterate the list of inputs
            for (int i = 0; i < this.List.Count; i++)
            {
                // Create a property descriptor for the input item and add to the property descriptor collection
                AnalogicaCollectionPropertyDescriptor pd = new AnalogicaCollectionPropertyDescriptor(this, i);
                // A new collection is built on every call, one descriptor per item with index i in
                // list order, so it follows the current contents. An empty collection yields no
                // properties.
                pds.Add(pd);
            }
            // return the property descriptor collection
            return pds;
        }
        #endregion
    }

    #endregion
}
