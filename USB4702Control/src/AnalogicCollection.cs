/*
 * Holds a list of Analogiche input settings and describes itself to the System.ComponentModel type
 * system, so that a property browser shows each element as its own row. The collection methods are
 * a typed layer over CollectionBase's inner List. Most ICustomTypeDescriptor members hand their
 * query back to TypeDescriptor, but GetProperties creates one
 * AnalogicaCollectionPropertyDescriptor per element, keyed by position. Each descriptor reads its
 * element through the collection indexer only when it is asked. Descriptors built before an Add or
 * Remove can therefore point at a different element or past the end, so GetProperties must be
 * called again after the list changes.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace USB4702Control
{
    public class AnalogicCollection : CollectionBase , ICustomTypeDescriptor
    {
        public void Add(Analogiche emp)
        {
            List.Add(emp);
        }

        public void Remove(Analogiche emp)
        {
            List.Remove(emp);
        }

        /// <summary>
        /// The cast holds for items put in through Add; an index outside 0..Count-1 throws from the
        /// inner list.
        /// </summary>
        public Analogiche this[int index]
        {
            get { return (Analogiche)List[index]; }
        }

        #region

        /// <summary>
        /// Each delegating call passes true for noCustomTypeDesc, which makes TypeDescriptor skip
        /// this class's own ICustomTypeDescriptor members; without it these calls would come
        /// straight back here.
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

        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }


        /// <summary>
        /// Each property descriptor ignores the component it is given and reads from its stored
        /// collection, so returning the collection itself is enough.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        /// <summary>
        /// Attribute filters are ignored, and the same per-element list is returned whatever filter
        /// is passed.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            return GetProperties();
        }

        public PropertyDescriptorCollection GetProperties()
        {
            PropertyDescriptorCollection pds = new PropertyDescriptorCollection
(null);
            // In list order, element 0 becomes property "#0" and element 3 becomes "#3"; an empty
            // list gives an empty collection and no rows.
            for (int i = 0; i < this.List.Count; i++)
            {
                AnalogicaCollectionPropertyDescriptor epd = new
AnalogicaCollectionPropertyDescriptor(this, i);
                pds.Add(epd);
            }
            return pds;
        }
        #endregion
    }

    /// <summary>
    /// Exposes one element of an AnalogicCollection as a property whose value is the Analogiche
    /// object itself and whose label is its NumeroIngresso.
    /// </summary>
    public class AnalogicaCollectionPropertyDescriptor : PropertyDescriptor
    {
        AnalogicCollection collection = null;
        int index = -1;
        public AnalogicaCollectionPropertyDescriptor(AnalogicCollection coll, int idx) :
base("#" + idx.ToString(), null)
        {
            this.collection = coll;
            this.index = idx;
        }

        public override AttributeCollection Attributes
        {
            get
            {

                return new AttributeCollection(null);

            }
        }

        public override bool CanResetValue(object component)
        {
            return true;
        }

        public override Type ComponentType
        {
            get
            {
                return this.collection.GetType();
            }
        }

        public override string DisplayName
        {
            get
            {
                return this.collection[index].NumeroIngresso;
            }
        }

        public override string Description
        {
            get
            {
                // For input "AN3" named "Pressione" with unit "bar", this gives "AN3, nome
                // :Pressione, UnitàTecnica :bar".
                Analogiche Einfo = this.collection[index];
                System.Text.StringBuilder SB = new System.Text.StringBuilder();
                SB.Append(Einfo.NumeroIngresso);
                SB.Append(", nome :");
                SB.Append(Einfo.NomeIngresso );
                SB.Append(", UnitàTecnica :");
                SB.Append(Einfo.UT);
                return SB.ToString();

            }
        }


        public override object GetValue(object component)
        {
            return this.collection[index];
                
        }

        public override bool IsReadOnly
        {

            get
            {
                return false;
               
            }
        }

        public override string Name
        {
            get { return "#" + index.ToString(); }
        }

        public override Type PropertyType
        {
            get { return this.collection[index].GetType();  }
        }

        public override void ResetValue(object component)
        {
        }

        public override bool ShouldSerializeValue(object component)
        {
            return true;
        }

        /// <summary>
        /// Assignments are discarded; edits reach the element only through its own properties,
        /// because GetValue hands out the element object itself.
        /// </summary>
        public override void SetValue(object component, object value)
        {
        }

    }
}
