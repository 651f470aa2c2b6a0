/*
 * Edits an Address through a templated control whose only state is the Address dependency
 * property; the static constructor points DefaultStyleKey at this type so WPF applies the default
 * style keyed by AddressEditor.
 */
using System.Windows;
using System.Windows.Controls;

namespace LorsaRa.Data.WPF
{
    public class AddressEditor : Control
    {
        public static readonly DependencyProperty AddressProperty =
           DependencyProperty.Register("Address", typeof(Address), typeof(AddressEditor));

        static AddressEditor()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AddressEditor), new FrameworkPropertyMetadata(typeof(AddressEditor)));
        }

        public Address Address
        {
            get { return (Address)GetValue(AddressProperty); }
            set { SetValue(AddressProperty, value); }
        }
    }
}
