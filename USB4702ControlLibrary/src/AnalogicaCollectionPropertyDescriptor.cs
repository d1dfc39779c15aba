/*
 * Shows each element of an AnalogicCollection as its own PropertyGrid row, addressed by its
 * position in the collection. Each descriptor keeps the collection and an index and reads the
 * element on every call, so the label, description and type follow whatever object is at that
 * index now. SetValue and ResetValue do nothing, so a whole element can't be replaced through its
 * row. The converter shows a collapsed collection as "Ingressi: " plus its count.
 */
using System;
using System.ComponentModel;

namespace USB4702ControlLibrary
{
    /// <summary>
    /// Una riga del PropertyGrid per ogni ingresso della collezione, legata per indice
    /// </summary>
    public class AnalogicaCollectionPropertyDescriptor : PropertyDescriptor
    {
        AnalogicCollection collection = null;
        int index = -1;

        /// <summary>
        /// The base name is "#" plus the index, so index 3 gives "#3", the same string that Name
        /// returns.
        /// </summary>
        public AnalogicaCollectionPropertyDescriptor(AnalogicCollection coll, int idx) : base("#" + idx.ToString(), null)
        {
            this.collection = coll;
            this.index = idx;
        }

        public override AttributeCollection Attributes { get { return new AttributeCollection(null); } }
        public override bool CanResetValue(object component) { return true; }
        public override Type ComponentType { get { return this.collection.GetType(); } }
        /// <summary>
        /// Every member that reads the element fails if the index is no longer inside the
        /// collection, for example after items are removed.
        /// </summary>
        public override string DisplayName { get { return this.collection[index].NumeroIngresso; } }
        public override string Description
        {
            get
            {
                Analogiche Einfo = this.collection[index];
                // For example, NumeroIngresso "AN0", NomeIngresso "Temp" and UT "°C" give "AN0,
                // nome :Temp, UnitàTecnica :°C".
                return Einfo.NumeroIngresso + ", nome :" + Einfo.NomeIngresso + ", UnitàTecnica :" + Einfo.UT;
            }
        }
        public override object GetValue(object component) { return this.collection[index]; }
        public override bool IsReadOnly { get { return false; } }
        public override string Name { get { return "#" + index.ToString(); } }
        public override Type PropertyType { get { return this.collection[index].GetType(); } }
        public override void ResetValue(object component) { }
        public override bool ShouldSerializeValue(object component) { return true; }
        public override void SetValue(object component, object value) { }
    }

    /// <summary>
    /// Visualizzazione espandibile della collezione degli ingressi analogici nel PropertyGrid
    /// </summary>
    class AnalogicCollectionConverter : ExpandableObjectConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // A collection of 8 inputs shows as "Ingressi: 8" when collapsed.
            if (value is AnalogicCollection && destinationType == typeof(string)) { return "Ingressi: " + ((AnalogicCollection)value).Count; }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
