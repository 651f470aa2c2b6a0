using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace LorsaRa.UI.WPF
{
    /// <summary>
    /// A routed command whose text a button can show through ButtonTextStyle.
    /// </summary>
    public class RoutedUICommandEx : RoutedUICommand
    {
        /// <summary>
        /// A Button style whose content is the text of the button's command.
        /// </summary>
        public static readonly Style ButtonTextStyle = new Style(typeof(Button));

        static RoutedUICommandEx()
        {
            ButtonTextStyle.Setters.Add(new Setter(ContentControl.ContentProperty, new Binding("Command.Text") { RelativeSource = RelativeSource.Self }));
        }

        public RoutedUICommandEx(string text, string name, Type ownerType)
            : base(text, name, ownerType)
        {
        }
    }
}
