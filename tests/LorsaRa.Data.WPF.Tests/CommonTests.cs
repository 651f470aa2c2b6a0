using System;
using System.ComponentModel;
using System.Linq;
using LorsaRa.Common;
using LorsaRa.Common.PropertyDefinitions;
using Xunit;

namespace LorsaRa.Data.WPF.Tests
{
    /// <summary>
    /// The property provider's filter, and the null check that picks the default loading template.
    /// </summary>
    public class CommonTests
    {
        class Item
        {
            public string Shown { get { return null; } }

            [Browsable(false)]
            public string Hidden { get { return null; } }

            public string Other { get { return null; } }
        }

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

        [Fact]
        public void IsNullTakesNullAndDBNull()
        {
            Assert.True(TypeHelper.IsNull(null));
            Assert.True(TypeHelper.IsNull(DBNull.Value));
            Assert.False(TypeHelper.IsNull(""));
        }
    }
}
