/*
 * Shows a sequence of IAppearance items, with an InTabs flag that defaults to true and an
 * AppearanceTemplate whose default renders each item in a centered AppearanceViewer.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using LorsaRa.UI.WPF;

namespace LorsaRa.Data.WPF
{
    public class AppearancesViewer : Control
    {
        public static readonly DependencyProperty AppearancesProperty =
           DependencyProperty.Register("Appearances", typeof(IEnumerable<IAppearance>), typeof(AppearancesViewer));

        public static readonly DependencyProperty InTabsProperty = DependencyProperty.Register("InTabs", typeof(bool), typeof(AppearancesViewer), new PropertyMetadata(true));

        public static readonly DependencyProperty AppearanceTemplateProperty;

        static AppearancesViewer()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AppearancesViewer), new FrameworkPropertyMetadata(typeof(AppearancesViewer)));

            // The empty binding path binds AppearanceViewer.Appearance to the data item itself, so
            // each item of Appearances becomes the viewer's appearance.
            var template = UI.WPF.Helper.CreateTemplate<AppearanceViewer>(AppearanceViewer.AppearanceProperty, "");
            template.VisualTree.SetValue(HorizontalAlignmentProperty, HorizontalAlignment.Center);
            template.VisualTree.SetValue(VerticalAlignmentProperty, VerticalAlignment.Center);
            // Registered here instead of in a field initializer because its default metadata needs
            // the template built just above; that one template object is the default for every
            // AppearancesViewer.
            AppearanceTemplateProperty = 
                DependencyProperty.Register("AppearanceTemplate", typeof(DataTemplate), typeof(AppearancesViewer),
                new PropertyMetadata(template));
        }

        public IEnumerable<IAppearance> Appearances
        {
            get { return GetValue(AppearancesProperty) as IEnumerable<IAppearance>; }
            set { SetValue(AppearancesProperty, value); }
        }

        public bool InTabs
        {
            get { return (bool)GetValue(InTabsProperty); }
            set { SetValue(InTabsProperty, value); }
        }

        public DataTemplate AppearanceTemplate
        {
            get { return (DataTemplate)GetValue(AppearanceTemplateProperty); }
            set { SetValue(AppearanceTemplateProperty, value); }
        }
    }
}
