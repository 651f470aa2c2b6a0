using System.Windows;

// Generic.xaml in this assembly holds the default style of each control.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
