using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;

namespace LorsaRa.UI.WPF
{
    /// <summary>
    /// Builds templates and popups, finds named elements and shows the loading window.
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// An empty path binds the item itself.
        /// </summary>
        public static DataTemplate CreateTemplate<T>(DependencyProperty property, string path)
        {
            return CreateTemplate<T>(property, String.IsNullOrEmpty(path) ? new Binding() : new Binding(path));
        }

        /// <summary>
        /// A template of one T with the property bound; callers may set more values on VisualTree.
        /// </summary>
        public static DataTemplate CreateTemplate<T>(DependencyProperty property, BindingBase binding)
        {
            var factory = new FrameworkElementFactory(typeof(T));
            factory.SetBinding(property, binding);
            var template = new DataTemplate();
            template.VisualTree = factory;
            return template;
        }

        /// <summary>
        /// Shows a W with actionName through the template, modal, until the task ends; returns once
        /// the window is closed.
        /// </summary>
        public static void ShowLoadingTaskWindow<W>(Task task, DataTemplate contentTemplate, string actionName) where W : Window
        {
            var window = Activator.CreateInstance<W>();
            window.Content = actionName;
            window.ContentTemplate = contentTemplate;
            window.SizeToContent = SizeToContent.WidthAndHeight;
            window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // A task that has ended already queues the close, which runs once the dialog is shown.
            task.ContinueWith(t => window.Dispatcher.BeginInvoke(new Action(window.Close)));
            window.ShowDialog();
        }

        /// <summary>
        /// The first element of that name below parent in the visual tree, or null.
        /// </summary>
        public static DependencyObject FindChild(DependencyObject parent, string name)
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                var element = child as FrameworkElement;
                if (element != null && element.Name == name)
                    return child;
                var found = FindChild(child, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// A popup holding the element that closes when it loses the focus.
        /// </summary>
        public static Popup ToPopup(this UIElement element)
        {
            var popup = new Popup();
            popup.Child = element;
            popup.StaysOpen = false;
            element.IsKeyboardFocusWithinChanged += (s, e) =>
            {
                if (!(bool)e.NewValue)
                    popup.IsOpen = false;
            };
            return popup;
        }

        public static void OpenAndFocus(this Popup popup)
        {
            popup.IsOpen = true;
            popup.Child.Focus();
        }
    }
}
