/*
 * Edits a Company through a templated control styled by its type key, and carries a nested
 * properties provider for Company with a shared Instance.
 */
using System.Windows;
using System.Windows.Controls;

namespace LorsaRa.Data.WPF
{
    public class CompanyEditor : Control
    {
        public static readonly DependencyProperty CompanyProperty =
       DependencyProperty.Register("Company", typeof(Company), typeof(CompanyEditor));

        static CompanyEditor()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CompanyEditor), new FrameworkPropertyMetadata(typeof(CompanyEditor)));
        }

        public Company Company
        {
            get { return (Company)GetValue(CompanyProperty); }
            set { SetValue(CompanyProperty, value); }
        }

        /// <summary>
        /// Adds no members of its own, so all filtering behavior comes from
        /// FilteredAvailablePropertiesProvider&lt;Company&gt;.
        /// </summary>
        public class CompanyPropertiesProvider : Common.PropertyDefinitions.FilteredAvailablePropertiesProvider<Company>
        {
            public static readonly CompanyPropertiesProvider Instance = new CompanyPropertiesProvider();
        }
    }
}
