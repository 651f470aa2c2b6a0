/*
 * Shows an XPS file in a DocumentViewer, driven by the Source path property: each change closes
 * the package opened for the old path, then opens the new one read-only and shows its fixed
 * document sequence.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Xps.Packaging;

namespace LorsaRa.UI.WPF
{
    /// <summary>
    /// Shows the pages of the XPS file whose path is Source; nothing for an empty source.
    /// </summary>
    public class XpsDocumentPageViewer : DocumentViewer
    {
        public static readonly DependencyProperty SourceProperty =
            DependencyProperty.Register("Source", typeof(string), typeof(XpsDocumentPageViewer), new PropertyMetadata(OnSourceChanged));

        XpsDocument _xpsDocument;

        public string Source
        {
            get { return (string)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        static void OnSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var viewer = (XpsDocumentPageViewer)d;
            // The pages are detached before their package is closed.
            viewer.Document = null;
            if (viewer._xpsDocument != null)
                viewer._xpsDocument.Close();
            viewer._xpsDocument = null;

            var path = e.NewValue as string;
            if (String.IsNullOrEmpty(path))
                return;
            // If opening throws, the viewer stays empty, since the old document is already gone.
            viewer._xpsDocument = new XpsDocument(path, FileAccess.Read);
            viewer.Document = viewer._xpsDocument.GetFixedDocumentSequence();
        }
    }
}
