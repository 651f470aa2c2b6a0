/*
 * Lets the user change a password. PasswordData holds the old, new and repeated new entries, and
 * the Set command is enabled only when they agree with the current Password. Running the command
 * copies the new entry into Password and clears all three. Changing Password also decides whether
 * the old entry is used.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using LorsaRa.Common;
using LorsaRa.UI.WPF;

namespace LorsaRa.Data.WPF
{
    public class PasswordDataEditor : Control
    {
        public static readonly DependencyProperty PasswordProperty =
            DependencyProperty.Register("Password", typeof(string), typeof(PasswordDataEditor), new PropertyMetadata(OnPasswordChanged));

        static PasswordDataEditor()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(PasswordDataEditor), new FrameworkPropertyMetadata(typeof(PasswordDataEditor)));
        }

        PasswordData _passwordData = new PasswordData();
 
        public static Style ButtonStyle = RoutedUICommandEx.ButtonTextStyle;

        public PasswordDataEditor()
        {
            CommandBindings.Add(new CommandBinding(CommandHelper.SetCommand, OnSet, OnCanSet));
        }

        public PasswordData PasswordData
        {
            get { return _passwordData; }
        }

        public string Password
        {
            get { return GetValue(PasswordProperty) as string; }
            set { SetValue(PasswordProperty, value); }
        }

        void OnSet(object sender, ExecutedRoutedEventArgs e)
        {
            Password = PasswordData.NewPassword;
            PasswordData.OldPassword = null;
            PasswordData.NewPassword = null;
            PasswordData.NewPassword2 = null;
        }

        /// <summary>
        /// Example: with Password null, OldPassword "", and NewPassword and NewPassword2 both
        /// "abc", the command is enabled; a NewPassword2 of "abd" disables it.
        /// </summary>
        void OnCanSet(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = StringEquals(Password, PasswordData.OldPassword) && 
                           !String.IsNullOrEmpty(PasswordData.NewPassword) &&
                           PasswordData.NewPassword == PasswordData.NewPassword2;
        }

        /// <summary>
        /// Treats null and empty as equal, otherwise an ordinal case-sensitive comparison, so ("",
        /// null) is true and ("abc", "ABC") false.
        /// </summary>
        static bool StringEquals(string a, string b)
        {
            if (String.IsNullOrEmpty(a) && String.IsNullOrEmpty(b))
                return true;
            return String.Equals(a, b);
        }

        /// <summary>
        /// UseOldPassword becomes true only when the new Password is non-empty, so the old entry is
        /// flagged as used only when a current password exists.
        /// </summary>
        static void OnPasswordChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as PasswordDataEditor)._passwordData.UseOldPassword = !String.IsNullOrEmpty(e.NewValue as string);
        }
    }
}
