using DiffWizard.Command;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;

namespace DiffWizard.ViewModel {

    /// <summary>
    /// ViewModel of a difference wizard.
    /// </summary>
    public class WizardVM : INotifyPropertyChanged {

        /// <summary>
        /// Persists diff options.
        /// </summary>
        public DiffSourceVM DiffSource { get; internal set; }

        /// <summary>
        /// Ctor for this class.
        /// </summary>
        public WizardVM(DiffSourceVM diffSource) {

            // A null source is replaced with a fresh DiffSourceVM, so DiffSource is never null
            // after construction.
            if (diffSource == null) {
                DiffSource = new DiffSourceVM();
            } else {
                DiffSource = diffSource;
            }

            // Reading Pages here creates the pages, and they capture DiffSource. DiffSource must
            // therefore be assigned before this line.
            this.CurrentPage = this.Pages[0];
        }

        /// <summary>
        /// Cancels differencing and closes the wizard.
        /// </summary>
        private void CancelDiff() {

            // The engine is released and the reference dropped before closing. A second cancel
            // then skips the release instead of repeating it.
            if (DiffSource != null) {
                DiffSource.ReleaseEngine();
                DiffSource = null;
            }

            OnRequestClose();
        }

        PageVMBase _currentPage;

        RelayCommand _cancelCommand;
        RelayCommand _moveNextCommand;
        RelayCommand _movePreviousCommand;

        ReadOnlyCollection<PageVMBase> _pages;

        /// <summary>
        /// Returns the user interface page that is currently being viewed.
        /// </summary>
        public PageVMBase CurrentPage {

            get { return _currentPage; }
            private set {

                // Assigning the same page again returns early, so no IsCurrentPage toggling or
                // change notification happens.
                if (value == _currentPage)
                    return;

                // The old page is cleared before the new one is flagged, so at most one page has
                // IsCurrentPage true.
                if (_currentPage != null)
                    _currentPage.IsCurrentPage = false;

                _currentPage = value;

                if (_currentPage != null)
                    _currentPage.IsCurrentPage = true;

                this.OnPropertyChanged("CurrentPage");
                // IsOnLastPage is derived from CurrentPage and has no setter of its own, so it is
                // announced here.
                this.OnPropertyChanged("IsOnLastPage");
            }
        }

        /// <summary>
        /// Returns a command that cancels the page navigation process.
        /// </summary>
        public ICommand CancelCommand {

            get {

                // Created lazily once and cached, so bindings always receive the same command
                // instance.
                if (_cancelCommand == null)
                    _cancelCommand = new RelayCommand(() => this.CancelDiff());

                return _cancelCommand;
            }
        }

        /// <summary>
        /// Returns a command that navigates to the next page.
        /// </summary>
        public ICommand MoveNextCommand {

            get {

                // The predicate is re-evaluated whenever WPF requeries commands. Next is enabled
                // only while the current page reports IsValid.
                if (_moveNextCommand == null)
                    _moveNextCommand = new RelayCommand(
                        () => this.MoveToNextPage(),
                        () => this.CanMoveToNextPage);

                return _moveNextCommand;
            }
        }

        /// <summary>
        /// Returns a command that navigates to the previous page.
        /// </summary>
        public ICommand MovePreviousCommand {

            get {

                if (_movePreviousCommand == null)
                    _movePreviousCommand = new RelayCommand(
                        () => this.MoveToPreviousPage(),
                        () => this.CanMoveToPreviousPage);

                return _movePreviousCommand;
            }
        }

        /// <summary>
        /// Returns true if there is a previous page to navigate to.
        /// </summary>
        private bool CanMoveToPreviousPage {
            // The index is -1 when there is no current page and 0 on the first page. Both cases
            // disable Previous.
            get { return 0 < this.CurrentPageIndex; }
        }

        /// <summary>
        /// Navigates to the most recently viewed page.
        /// </summary>
        private void MoveToPreviousPage() {
            if (this.CanMoveToPreviousPage)
                this.CurrentPage = Pages[CurrentPageIndex - 1];
        }

        /// <summary>
        /// Gets the collection of available pages.
        /// </summary>
        public ReadOnlyCollection<PageVMBase> Pages {

            get {

                if (_pages == null)
                    this.CreatePages();

                return _pages;
            }
        }

        /// <summary>
        /// Returns true if there are more pages to navigate to.
        /// </summary>
        private bool CanMoveToNextPage {
            // Validity of the current page is the only gate; being on the last page does not
            // disable Next.
            get { return this.CurrentPage != null && this.CurrentPage.IsValid(); }
        }

        /// <summary>
        /// Navigates to a new page.
        /// </summary>
        private void MoveToNextPage() {

            if (this.CanMoveToNextPage) {
                // With 3 pages, Next moves from index 0 to 1 and from 1 to 2. On index 2 it closes
                // the wizard instead.
                if (this.CurrentPageIndex < this.Pages.Count - 1) {
                    this.CurrentPage = this.Pages[this.CurrentPageIndex + 1];
                } else {
                    this.OnRequestClose();
                }
            }
        }

        /// <summary>
        /// Returns true if the user is on the last page.
        /// </summary>
        public bool IsOnLastPage {
            // With the 3 pages created below, this is true only at index 2. It is false when
            // CurrentPage is null, because the index is then -1.
            get { return this.CurrentPageIndex == this.Pages.Count - 1; }
        }

        /// <summary>
        /// Create and initialize the pages through which the user iterates.
        /// </summary>
        private void CreatePages() {

            // All three pages wrap the same DiffSource instance, so what one page edits is visible
            // to the others.
            var logonPage = new LogonPageVM(DiffSource);
            var typePage = new TypePageVM(DiffSource);
            var sourcePage = new SourcePageVM(DiffSource);

            // The list order is the navigation order: logon, then type, then source.
            var pages = new List<PageVMBase> {
                logonPage,
                typePage,
                sourcePage
            };

            this._pages = new ReadOnlyCollection<PageVMBase>(pages);
        }

        /// <summary>
        /// Returns the index of the user interface page currently being viewed,
        /// or returns -1 if the value of the CurrentPage property is null.
        /// </summary>
        private int CurrentPageIndex {

            get {

                // Guards IndexOf against a null page. A page that is not in Pages also yields -1.
                if (this.CurrentPage == null)
                    return -1;

                return this.Pages.IndexOf(this.CurrentPage);
            }
        }

        /// <summary>
        /// Raised when this workflow should be closed.
        /// </summary>
        public event EventHandler RequestClose;

        /// <summary>
        /// Raises the RequestClose event.
        /// </summary>
        void OnRequestClose() {

            // The handler is copied to a local first, so an unsubscribe between the null check and
            // the call cannot leave a null delegate.
            var handler = this.RequestClose;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        public event PropertyChangedEventHandler PropertyChanged;
        void OnPropertyChanged(string propertyName) {
            var eh = this.PropertyChanged;
            if (eh != null) {
                eh(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
