/*
 * Displays one IAppearance by letting a DataTemplateSelector pick its template. On the View
 * command it opens a second viewer with the same appearance and selector in a popup. The nested
 * selector holds predicate-to-template pairs. Its shared Instance, which is the default
 * TemplateSelector, gets an entry for XPS URIs when its type initializes, and it falls back to an
 * Image template for any other ImageAppearance. The XPS entry stores the template object present
 * at that moment, so reassigning XpsTemplate later does not change it, while ImageTemplate is read
 * at every selection.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Windows.Data;
using System.Windows.Media;
using LorsaRa.UI.WPF;
using System.Windows.Input;
using LorsaRa.Common.Text;

namespace LorsaRa.Data.WPF
{
    public class AppearanceViewer : Control
    {
        public static readonly DependencyProperty AppearanceProperty =
            DependencyProperty.Register("Appearance", typeof(IAppearance), typeof(AppearanceViewer));

        public static readonly DependencyProperty TemplateSelectorProperty =
            DependencyProperty.Register("TemplateSelector", typeof(DataTemplateSelector), typeof(AppearanceViewer), new UIPropertyMetadata(DelegateTemplateSelector.Instance));

        static AppearanceViewer()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AppearanceViewer), new FrameworkPropertyMetadata(typeof(AppearanceViewer)));
        }

        public AppearanceViewer()
        {
            CommandBindings.Add(new CommandBinding(CommandHelper.ViewCommand, OnView));
        }

        public IAppearance Appearance
        {
            get { return (IAppearance)GetValue(AppearanceProperty); }
            set { SetValue(AppearanceProperty, value); }
        }

        public DelegateTemplateSelector TemplateSelector
        {
            // Reads through as, so a selector of some other DataTemplateSelector type stored in
            // the property comes back as null.
            get { return GetValue(TemplateSelectorProperty) as DelegateTemplateSelector; }
            set { SetValue(TemplateSelectorProperty, value); }
        }

        void OnView(object sender, ExecutedRoutedEventArgs e)
        {
            var viewer = new AppearanceViewer();
            viewer.Appearance = Appearance;
            viewer.TemplateSelector = TemplateSelector;
            var p = viewer.ToPopup();
            // Rect(Size) puts the rectangle at origin with the main window's render size, and
            // Center placement centers the popup inside it.
            p.PlacementRectangle = new Rect(Application.Current.MainWindow.RenderSize);
            p.Placement = System.Windows.Controls.Primitives.PlacementMode.Center;
            p.OpenAndFocus();
        }

        public class DelegateTemplateSelector : DataTemplateSelector
        {
            /// <summary>
            /// Initialized before the static constructor body runs, so that body can already
            /// register entries in Instance's dictionary.
            /// </summary>
            public static readonly DelegateTemplateSelector Instance = new DelegateTemplateSelector();
            public static DataTemplate ImageTemplate;
            public static DataTemplate XpsTemplate;

            Dictionary<Predicate<IAppearance>, DataTemplate> _delegateToTemplate = new Dictionary<Predicate<IAppearance>, DataTemplate>();

            static DelegateTemplateSelector()
            {
                XpsTemplate = UI.WPF.Helper.CreateTemplate<XpsDocumentPageViewer>(XpsDocumentPageViewer.SourceProperty, "Uri.Value.OriginalString");
                Instance.DelegateToTemplate[CreateUriPredicate("*.xps")] = XpsTemplate;
                ImageTemplate = UI.WPF.Helper.CreateTemplate<Image>(Image.SourceProperty, new Binding("Uri.Value.OriginalString") { FallbackValue = null });
                ImageTemplate.VisualTree.SetValue(Image.StretchProperty, Stretch.Uniform);
            }

            protected DelegateTemplateSelector()
            {

            }

            public IDictionary<Predicate<IAppearance>, DataTemplate> DelegateToTemplate
            {
                get { return _delegateToTemplate; }
            }

            /// <summary>
            /// The predicate is false for anything that is not an ImageAppearance or has a null
            /// Uri; otherwise the URI text is matched against uriMask with wildcards, as for the
            /// "*.xps" entry.
            /// </summary>
            public static Predicate<IAppearance> CreateUriPredicate(string uriMask)
            {
                return a =>
                {
                    var b = a as ImageAppearance;
                    if (b == null)
                        return false;
                    if (b.Uri == null)
                        return false;
                    return b.Uri.ToString().Contains(uriMask, FindTextTypes.Wildcards, false, false, false);
                };
            }

            public override DataTemplate SelectTemplate(object item, DependencyObject container)
            {
                // Only Appearance instances reach the predicates; entries are tried in the
                // dictionary's enumeration order and the first one that returns true wins.
                var a = item as Appearance;
                if (a != null)
                {
                    foreach (var i in DelegateToTemplate)
                    {
                        if (i.Key(a))
                            return i.Value;
                    }
                }

                if (a is ImageAppearance)
                    return ImageTemplate;

                return base.SelectTemplate(item, container);
            }
        }
    }
}
