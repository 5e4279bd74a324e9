/*
 * Compares two objects by the value of one property read through a PropertyDescriptor, in
 * ascending or descending order. Three fields hold the descriptor, a default comparer for the
 * property's runtime type, and a sign of 1 or -1. SetPropertyAndDirection replaces all three
 * together, and the constructor also calls it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace Telvovel.velraLor.DataStructures
{
    public class PropertyComparer<T> : IComparer<T>
    {
        IComparer comparer;


        PropertyDescriptor propertyDescriptor;


        /// <summary>
        /// 1 for ascending and -1 for descending; each comparison result is multiplied by it.
        /// </summary>
        int reverse;


        public PropertyComparer(PropertyDescriptor property, ListSortDirection direction)
        {
            this.SetPropertyAndDirection(property, direction);
        }



        #region IComparer<T> Members


        /// <summary>
        /// Both property values are passed as objects to the comparer picked for the property type,
        /// and the sign then flips the result when the order is descending.
        /// </summary>
        public int Compare(T x, T y)
        {
            return (this.reverse *
              this.comparer.Compare(this.propertyDescriptor.GetValue(x),
                this.propertyDescriptor.GetValue(y)));
        }
        


        #endregion


        private void SetPropertyDescriptor(PropertyDescriptor descriptor)
        {
            this.propertyDescriptor = descriptor;
            // The property type is known only at run time, so its Comparer<T>.Default is fetched
            // by reflection; an int property gets Comparer<int>.Default.
            Type comparerForPropertyType =
                typeof(Comparer<>).MakeGenericType(descriptor.PropertyType);
            this.comparer = (IComparer)comparerForPropertyType.InvokeMember(
              "Default",
              BindingFlags.Static | BindingFlags.GetProperty | BindingFlags.Public,
              null, null, null);
        }


        private void SetListSortDirection(ListSortDirection direction)
        {
            this.reverse =
              direction == ListSortDirection.Ascending ? 1 : -1;
        }


        /// <summary>
        /// The descriptor, the comparer for its property type and the sign all change.
        /// </summary>
        public void SetPropertyAndDirection(PropertyDescriptor descriptor,
                    ListSortDirection direction)
        {
            this.SetPropertyDescriptor(descriptor);
            this.SetListSortDirection(direction);
        }
    }
}
