using DiffWizard.ViewModel.Results;
using System.Collections.ObjectModel;
using System.Text;

namespace DiffWizard.ViewModel {

    /// <summary>
    /// Top-level collection that holds properties; holds view too
    /// </summary>
    public class DiffProperties : ObservableCollection<DiffProp> {

        /// <summary>
        /// View shows collection
        /// </summary>
        public PropertiesVM View { get; private set; }

        /// <summary>
        /// Where the collection and its view come to work
        /// </summary>
        /// <param name="diffResult">Pointer to parent, strong reference</param>
        public DiffProperties(DiffResultVM diffResult) : base() {

            // The view holds the parent result; the property entries are added separately.
            View = new PropertiesVM(diffResult);
        }

        /// <summary>
        /// For debug purpose
        /// </summary>
        /// <returns></returns>
        public override string ToString() {

            StringBuilder lines = new StringBuilder();

            // One property name per line, in collection order. An empty collection gives an empty
            // string.
            foreach( var item in Items) {

                lines.AppendLine(item.PropName);
            }

            return lines.ToString();
        }

        /// <summary>
        /// for debug purpose
        /// </summary>
        protected override void InsertItem(int index, DiffProp item) {

            base.InsertItem(index, item);

            // Only insertions announce List. Removal, replacement and Clear do not, so a binding
            // to List can stay stale after them.
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("List"));
        }

        /// <summary>
        /// for debug purpose
        /// </summary>
        public string List { get { return ToString(); } }
    }
}
