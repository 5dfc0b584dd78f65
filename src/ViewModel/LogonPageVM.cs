using DiffWizard.Command;
using System;
using System.Windows.Input;

namespace DiffWizard.ViewModel {

    /// <summary>
    /// Page that logs on to a profile.
    /// </summary>
    public class LogonPageVM : PageVMBase {

        string _error;

        RelayCommand _logonCommand;

        public LogonPageVM(DiffSourceVM diffSource) : base(diffSource) {
        }

        public override string DisplayName {
            get { return "Log on to a profile"; }
        }

        /// <summary>
        /// Profile to log on to.
        /// </summary>
        public string Profile {
            get { return DiffSource.Profile; }
            set { DiffSource.Profile = value; }
        }

        /// <summary>
        /// Why the last log on failed; null once it succeeds.
        /// </summary>
        public string Error {

            get { return _error; }
            private set {

                _error = value;

                this.OnPropertyChanged("Error");
            }
        }

        /// <summary>
        /// Returns a command that logs on to the profile.
        /// </summary>
        public ICommand LogonCommand {

            get {

                if (_logonCommand == null)
                    _logonCommand = new RelayCommand(() => this.Logon());

                return _logonCommand;
            }
        }

        void Logon() {

            try {
                DiffSource.Logon();
                Error = null;
            } catch (Exception ex) {
                Error = ex.Message;
            }
        }

        internal override bool IsValid() {
            return DiffSource.IsLoggedOn;
        }
    }
}
