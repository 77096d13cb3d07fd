/*
 * Binding list that reports a fixed, name-sorted set of property descriptors through ITypedList,
 * so data-bound controls can build columns for lists typed by an interface. The descriptors are
 * computed once in a constructor and returned for the top-level list.
 */
using NotaDeEntrega.Model.Interfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace NotaDeEntrega.Model.Otros
{
    public class InterfaceList<T> : BindingList<T>, ITypedList
    {
        private PropertyDescriptorCollection properties;

        public InterfaceList(IList<T> TheList) : base(TheList)
        {
            // Takes descriptors from the runtime type of the first item, so a list of Carpeta
            // shows Carpeta's extra fields; an empty list makes First throw
            // InvalidOperationException.
            IEnumerable<PropertyDescriptor> listPropDesc = TypeDescriptor.GetProperties(TheList.First()).Cast<PropertyDescriptor>();

            var pd = new PropertyDescriptorCollection(listPropDesc.ToArray());
            properties = pd.Sort();
        }

        public InterfaceList()
            : base()
        {
            PropertyDescriptor[] getProps = InterfaceList<T>.GetPropertiesDescriptor(typeof(T));
            PropertyDescriptorCollection pd = new PropertyDescriptorCollection(getProps);
            properties = pd.Sort();
        }

        /// <summary>
        /// Reflection on an interface type omits members of its base interfaces, so those are
        /// gathered too; for ICarpeta the result holds TableName, Destinacion, CuitCliente and
        /// Fecha.
        /// </summary>
        public static PropertyDescriptor[] GetPropertiesDescriptor(Type lType)
        {
            List<PropertyDescriptor> pl = new List<PropertyDescriptor>();
            if (lType.IsInterface)
            {
                foreach (Type t in lType.GetInterfaces())
                {
                    pl.AddRange(TypeDescriptor.GetProperties(t).Cast<PropertyDescriptor>());
                }
            }

            pl.AddRange(TypeDescriptor.GetProperties(lType).Cast<PropertyDescriptor>());
            return pl.ToArray();
        }

        #region Implementation of ITypedList

        /// <summary>
        /// For a nested accessor, describes the first accessor's property type instead of the
        /// cached top-level set.
        /// </summary>
        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            if (listAccessors != null && listAccessors.Length > 0)
            {
                return ListBindingHelper.GetListItemProperties(listAccessors[0].PropertyType);
            }
            else
            {
                return properties;
            }
        }

        public string GetListName(PropertyDescriptor[] listAccessors)
        {
            return typeof(T).Name;
        }

        #endregion
    }
}
