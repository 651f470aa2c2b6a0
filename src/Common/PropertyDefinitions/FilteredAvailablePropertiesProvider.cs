using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace LorsaRa.Common.PropertyDefinitions
{
    /// <summary>
    /// Provides the properties of T that pass Filter, by default the browsable ones.
    /// </summary>
    public class FilteredAvailablePropertiesProvider<T>
    {
        public IEnumerable<PropertyDescriptor> Properties
        {
            get { return TypeDescriptor.GetProperties(typeof(T)).Cast<PropertyDescriptor>().Where(Filter).ToList(); }
        }

        protected virtual bool Filter(PropertyDescriptor property)
        {
            return property.IsBrowsable;
        }
    }
}
