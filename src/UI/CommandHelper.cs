namespace LorsaRa.UI.WPF
{
    /// <summary>
    /// The commands that the controls bind and their buttons invoke.
    /// </summary>
    public static class CommandHelper
    {
        public static readonly RoutedUICommandEx ViewCommand = new RoutedUICommandEx("View", "View", typeof(CommandHelper));

        public static readonly RoutedUICommandEx SetCommand = new RoutedUICommandEx("Set", "Set", typeof(CommandHelper));
    }
}
