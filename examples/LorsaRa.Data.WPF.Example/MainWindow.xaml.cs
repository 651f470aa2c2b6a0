/*
 * Sets up the example window: editors get fresh objects and a SHA-256 hash, command-line files
 * become image appearances, and a list box is bound to a view over an in-memory source. After each
 * Add or Remove, a label shows the source's own count, which reveals which changes reached the
 * source.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows;

namespace LorsaRa.Data.WPF.Example
{
    /// <summary>
    /// The example's one window, holding each control of the library once.
    /// </summary>
    public partial class MainWindow : Window
    {
        MemoryDataSource _source = new MemoryDataSource();
        DataSourceListView _view;
        int _added;

        public MainWindow(string[] files)
        {
            InitializeComponent();
            _personEditor.Person = new Person();
            _companyEditor.Company = new Company();
            _hashedPasswordEditor.HashFunction = Sha256;

            var appearances = new List<IAppearance>();
            // GetFullPath makes a relative path absolute, as the Uri constructor needs, while the
            // shown name is the bare file name.
            foreach (var file in files)
                appearances.Add(new ImageAppearance(Path.GetFileName(file), new Uri(Path.GetFullPath(file))));
            _appearancesViewer.Appearances = appearances;

            _view = new DataSourceListView(_source, _source.Items);
            _listBox.ItemsSource = _view;
            ShowSourceCount();
        }

        static string Sha256(string text)
        {
            using (var sha = SHA256.Create())
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "");
        }

        void OnAdd(object sender, RoutedEventArgs e)
        {
            // The counter never goes down, so after Item 1 and Item 2, removing Item 1 still makes
            // the next name Item 3.
            _added++;
            _view.Add("Item " + _added);
            ShowSourceCount();
        }

        void OnRemove(object sender, RoutedEventArgs e)
        {
            _view.Remove(_listBox.SelectedItem);
            ShowSourceCount();
        }

        void ShowSourceCount()
        {
            _sourceCount.Text = "Items in the source: " + _source.Items.Count;
        }

        void OnRun(object sender, RoutedEventArgs e)
        {
            var result = Helper.DoAsync<long, Window>(SumSlowly, 500, "Adding up numbers...");
            _workResult.Text = "Result: " + result;
        }

        static long SumSlowly()
        {
            long sum = 0;
            // Thirty 100 ms pauses take about three seconds, and the result is 1 + 2 + ... + 30 =
            // 465.
            for (int i = 1; i <= 30; i++)
            {
                Thread.Sleep(100);
                sum += i;
            }
            return sum;
        }
    }
}
