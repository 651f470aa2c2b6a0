using System.ComponentModel;
using System.Linq;
using LorsaRa.Common.PropertyDefinitions;
using Xunit;

namespace LorsaRa.Data.WPF.Tests
{
    /// <summary>
    /// The property provider gives the properties that pass its filter.
    /// </summary>
    public class PropertiesProviderTests
    {
        /// <summary>
        /// A type with one property that is not browsable.
        /// </summary>
        class Item
        {
            public string Shown { get { return null; } }

            [Browsable(false)]
            public string Hidden { get { return null; } }

            public string Other { get { return null; } }
        }

        /// <summary>
        /// Narrows the default filter to the property Shown.
        /// </summary>
        class ShownOnlyProvider : FilteredAvailablePropertiesProvider<Item>
        {
            protected override bool Filter(PropertyDescriptor property)
            {
                return base.Filter(property) && property.Name == "Shown";
            }
        }

        [Fact]
        public void ProviderKeepsThePropertiesThatPassTheFilter()
        {
            var names = new FilteredAvailablePropertiesProvider<Item>().Properties.Select(p => p.Name).OrderBy(n => n);
            Assert.Equal(new[] { "Other", "Shown" }, names);
            Assert.Equal(new[] { "Shown" }, new ShownOnlyProvider().Properties.Select(p => p.Name));
        }
    }
}
