/*
 * Edits a Person through a templated control whose only state is the Person dependency property,
 * with its default style looked up by the PersonEditor type key.
 */
using System.Windows;
using System.Windows.Controls;

namespace LorsaRa.Data.WPF
{
    public class PersonEditor : Control
    {
        public static readonly DependencyProperty PersonProperty =
            DependencyProperty.Register("Person", typeof(Person), typeof(PersonEditor));

        static PersonEditor()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(PersonEditor), new FrameworkPropertyMetadata(typeof(PersonEditor)));
        }

        public Person Person
        {
            get { return (Person)GetValue(PersonProperty); }
            set { SetValue(PersonProperty, value); }
        }
    }
}
