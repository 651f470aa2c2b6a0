/*
 * Keeps the old password, the new one typed twice and whether the old one is used, and raises
 * PropertyChanged with the property's name on every set, even when the value is unchanged.
 */
using System.ComponentModel;

namespace LorsaRa.Data
{
    /// <summary>
    /// The passwords typed into a PasswordDataEditor; raises PropertyChanged so that its fields follow.
    /// </summary>
    public class PasswordData : INotifyPropertyChanged
    {
        string _oldPassword;
        string _newPassword;
        string _newPassword2;
        bool _useOldPassword;

        public event PropertyChangedEventHandler PropertyChanged;

        public string OldPassword
        {
            get { return _oldPassword; }
            set { _oldPassword = value; OnPropertyChanged("OldPassword"); }
        }

        public string NewPassword
        {
            get { return _newPassword; }
            set { _newPassword = value; OnPropertyChanged("NewPassword"); }
        }

        public string NewPassword2
        {
            get { return _newPassword2; }
            set { _newPassword2 = value; OnPropertyChanged("NewPassword2"); }
        }

        public bool UseOldPassword
        {
            get { return _useOldPassword; }
            set { _useOldPassword = value; OnPropertyChanged("UseOldPassword"); }
        }

        void OnPropertyChanged(string propertyName)
        {
            // Copying the handler first means that one unsubscribed between the null check and the
            // call, say from another thread, cannot leave a null to invoke.
            var h = PropertyChanged;
            if (h != null)
                h(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
