using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace Telvovel.velraLor.DataStructures
{
    /// <summary>
    /// Sorts by one property through its PropertyDescriptor. The comparer is
    /// Comparer&lt;P&gt;.Default for the property's declared type, fetched by reflection.
    /// </summary>
    public class PropertyComparer<T> : IComparer<T>
    {
        readonly IComparer comparer;


        PropertyDescriptor propertyDescriptor;


        int reverse;


        public PropertyComparer(PropertyDescriptor property, ListSortDirection direction)
        {
            this.propertyDescriptor = property;
            Type comparerForPropertyType =
                typeof(Comparer<>).MakeGenericType(property.PropertyType);
            this.comparer = (IComparer)comparerForPropertyType.InvokeMember(
              "Default",
              BindingFlags.Static | BindingFlags.GetProperty | BindingFlags.Public,
              null, null, null);
            this.SetListSortDirection(direction);
        }



        #region IComparer<T> Members


        public int Compare(T x, T y)
        {
            // reverse is 1 or -1, so descending order just flips the sign of the ascending result.
            return (this.reverse *
              this.comparer.Compare(this.propertyDescriptor.GetValue(x),
                this.propertyDescriptor.GetValue(y)));
        }
        


        #endregion


        private void SetPropertyDescriptor(PropertyDescriptor descriptor)
        {
            this.propertyDescriptor = descriptor;
        }


        private void SetListSortDirection(ListSortDirection direction)
        {
            this.reverse =
              direction == ListSortDirection.Ascending ? 1 : -1;
        }


        /// <summary>
        /// Only the descriptor and the sign change. The comparer built for the constructor's
        /// property type is kept.
        /// </summary>
        public void SetPropertyAndDirection(PropertyDescriptor descriptor,
                    ListSortDirection direction)
        {
            this.SetPropertyDescriptor(descriptor);
            this.SetListSortDirection(direction);
        }
    }
}
