/*
 * Mirrors a templated PasswordBox into the Password dependency property, storing either the typed
 * text or, when HashFunction is set, its hash. Typing flows through SetPassword into Password. In
 * the other direction only a null or empty Password is pushed back into the box, guarded by
 * _skipPasswordChange so that write does not echo back.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using LorsaRa.UI.WPF;

namespace LorsaRa.Data.WPF
{
    public class PasswordEditor : Control
    {
        public static readonly DependencyProperty PasswordProperty =
            DependencyProperty.Register("Password", typeof(string), typeof(PasswordEditor), new PropertyMetadata(OnPasswordChanged));

        public static readonly DependencyProperty HashFunctionProperty =
            DependencyProperty.Register("HashFunction", typeof(Func<string, string>), typeof(PasswordEditor));

        PasswordBox _passwordBox;
        /// <summary>
        /// Set only while OnPasswordChanged writes into the box, making SetPassword ignore the
        /// resulting PasswordChanged event.
        /// </summary>
        bool _skipPasswordChange;

        static PasswordEditor()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(PasswordEditor), new FrameworkPropertyMetadata(typeof(PasswordEditor)));
        }

        public PasswordEditor()
        {
            // The control itself is skipped by Tab so keyboard focus goes to the inner
            // PasswordBox.
            KeyboardNavigation.SetIsTabStop(this, false);
        }

        public string Password
        {
            get { return (string)GetValue(PasswordProperty); }
            set { SetValue(PasswordProperty, value); }
        }

        public Func<string, string> HashFunction
        {
            get { return (Func<string, string>)GetValue(HashFunctionProperty); }
            set { SetValue(HashFunctionProperty, value); }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            _passwordBox = UI.WPF.Helper.FindChild(this, "_passwordBox") as PasswordBox;
            if (_passwordBox != null)
            {
                // Seeds the box before subscribing so this initial fill does not write back; a
                // hashed Password is not the typed text and stays out of the box.
                if (HashFunction == null)
                    _passwordBox.Password = Password;
                _passwordBox.PasswordChanged += OnPasswordBoxPasswordChanged;
            }
        }

        void OnPasswordBoxPasswordChanged(object sender, RoutedEventArgs e)
        {
            SetPassword();
        }

        void SetPassword()
        {
            if (_skipPasswordChange)
                return;

            // The hash is applied to the whole box text on every change, so with a hash function
            // Password never holds the typed text.
            var f = HashFunction;
            if (f == null)
                Password = _passwordBox.Password;
            else
                Password = f(_passwordBox.Password);
        }

        static void OnPasswordChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var pe = d as PasswordEditor;
            // Non-empty values set from outside leave the box untouched, which matters when
            // Password holds a hash.
            if (pe._passwordBox != null && String.IsNullOrEmpty(e.NewValue as string))
            {
                pe._skipPasswordChange = true;
                pe._passwordBox.Password = pe.Password;
                pe._skipPasswordChange = false;
            }
        }
    }
}
