using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using MLItemsDiffLib;

namespace DiffWizard.ViewModel {

    /// <summary>
    /// Generic class that handle different kind of collections which share some common method
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class NestedDiffsHolder<T> : ObservableCollection<T> where T : DiffListNumbered, new() {

        /// <summary>
        /// Called with each index from 0 below the smaller of the two counts, to fetch that index's
        /// property differences.
        /// </summary>
        Func<int, IDifferences> _getPropDiffs;

        int _countLeft;
        int _countRight;

        /// <summary>
        /// English until Connect supplies a language, so names read before Connect come out in
        /// English.
        /// </summary>
        Language _lang = Language.Items[Language.IndexEnum.English];

        /// <summary>
        /// Default C'tor
        /// </summary>
        public NestedDiffsHolder() : base() {
        }

        /// <summary>
        /// This is a helper for multi language support
        /// </summary>
        public Language Language {

            get { return _lang; }
            private set {
                // Change notification is raised only when the value actually changes; CountLeft
                // and CountRight follow the same rule.
                if ( _lang != value) {
                    _lang = value;

                    OnPropertyChanged(new PropertyChangedEventArgs("Language"));
                }
            }
        }

        /// <summary>
        /// Count of indices of diff properties vector
        /// </summary>
        public int CountLeft {

            get { return _countLeft; }
            private set { 
                if( _countLeft != value) {
                    _countLeft = value;

                    OnPropertyChanged(new PropertyChangedEventArgs("CountLeft"));
                }
            }
        }

        /// <summary>
        /// Count of indices of diff properties vector
        /// </summary>
        public int CountRight {

            get { return _countRight; }
            private set {

                if (_countRight != value) {
                    _countRight = value;

                    OnPropertyChanged(new PropertyChangedEventArgs("CountRight"));
                }
            }
        }

        /// <summary>
        /// Sum of the entries' unequal properties
        /// </summary>
        public int TotalUneq { get { return Items.Sum(diff => diff.TotalUneq); } }

        /// <summary>
        /// Sum of the entries' left-only properties
        /// </summary>
        public int TotalLeft { get { return Items.Sum(diff => diff.TotalLeft); } }

        /// <summary>
        /// Sum of the entries' right-only properties
        /// </summary>
        public int TotalRight { get { return Items.Sum(diff => diff.TotalRight); } }

        /// <summary>
        /// Initialization routine that populates this collection
        /// diffsHolder is "the other guy" that has this instance as a child. 
        /// </summary>
        /// <param name="lang">Language of interest is important for front-end</param>
        /// <param name="countLeft">how many indeces in the diffs property vector</param>
        /// <param name="countRight">ditto</param>
        /// <param name="getPropDiffs">getter for the next leap down to attachment</param>
        internal void Connect(Language lang, int countLeft, int countRight, Func<int,IDifferences> getPropDiffs) {

            // Language, counts and getter must all be set before Reload, because Reload reads each
            // of them.
            Language = lang;

            CountLeft = countLeft;

            CountRight = countRight;

            _getPropDiffs = getPropDiffs;
            
            Reload();

            // The totals are announced after Reload, so listeners read figures from the fresh
            // content.
            OnPropertyChanged(new PropertyChangedEventArgs("TotalUneq"));
            OnPropertyChanged(new PropertyChangedEventArgs("TotalLeft"));
            OnPropertyChanged(new PropertyChangedEventArgs("TotalRight"));
        }

        /// <summary>
        /// Unload time!
        /// </summary>
        internal void Release() {
        }

        /// <summary>
        /// Loading time!
        /// </summary>
        void Reload() {

            // Cleared first, so a second Connect rebuilds the collection rather than appending to
            // it.
            Clear();

            // Only indices present on both sides are loaded. Example: left 3, right 2 loads
            // indices 0 and 1 only.
            int minCount = Math.Min(_countLeft, _countRight);

            // aux inside the loop
            for( int i = 0; i < minCount; ++i) {

                // The new() constraint allows creating T here. Init is then called on it, so T
                // must override Init.
                var diff = new T();

                diff.Init(i, _getPropDiffs(i), _lang);

                // Entries with no differing properties are skipped, so a position in this
                // collection may differ from the entry's Number.
                if (diff.Count > 0) {

                    Add(diff);
                }
            }
        }
    }
}
