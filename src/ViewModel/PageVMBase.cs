using System.ComponentModel;

namespace DiffWizard.ViewModel {

    /// <summary>
    /// Base class of a wizard's page.
    /// </summary>
    public abstract class PageVMBase : INotifyPropertyChanged {

        bool _isCurrentPage;

        /// <summary>
        /// Ctor for this class.
        /// </summary>
        protected PageVMBase(DiffSourceVM diffSource) {

            DiffSource = diffSource;
        }

        /// <summary>
        /// Persists diff options; shared by all pages.
        /// </summary>
        protected DiffSourceVM DiffSource { get; private set; }

        /// <summary>
        /// Title of this page.
        /// </summary>
        public abstract string DisplayName { get; }

        /// <summary>
        /// True while this page is being viewed.
        /// </summary>
        public bool IsCurrentPage {

            get { return _isCurrentPage; }
            set {

                if (value == _isCurrentPage)
                    return;

                _isCurrentPage = value;

                this.OnPropertyChanged("IsCurrentPage");
            }
        }

        /// <summary>
        /// Returns true when the user may move on from this page.
        /// </summary>
        internal abstract bool IsValid();

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string propertyName) {
            var eh = this.PropertyChanged;
            if (eh != null) {
                eh(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
