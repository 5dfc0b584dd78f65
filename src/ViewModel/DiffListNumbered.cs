using System.Collections.ObjectModel;
using System.Linq;
using DiffWizard.ViewModel.Results;
using MLItemsDiffLib;

namespace DiffWizard.ViewModel {
    /// <summary>
    /// Base class that has some common aspects of Attachment and Recipient classes
    /// </summary>
    public class DiffListNumbered : ObservableCollection<DiffProp> {

        /// <summary>
        /// Make some property get-only for incoming client
        /// </summary>
        public int Number { get; private set; }

        /// <summary>
        /// Default C'tor
        /// </summary>
        public DiffListNumbered() {
        }

        /// <summary>
        /// Lame method, need to overload it in derived classes with specific ViewModel
        /// </summary>
        public virtual void Init(int num, IDifferences diffProps, Language lang) {
            // Always throws. NestedDiffsHolder calls Init on every new T, so each concrete
            // subclass must override it.
            throw new System.NotImplementedException("Init must be initialized in \"concrete\" derived class");
        }

        /// <summary>
        /// Developer hook that help initializing the child of this class
        /// </summary>
        /// <param name="num">Serial number of this collection under the hierarchy of differences</param>
        /// <param name="diffProps">vector of differences of properties</param>
        /// <param name="lang">language's reference</param>
        protected void InitImpl(int num, IDifferences diffProps, Language lang) {

            // Clearing first makes a repeated Init replace the contents instead of appending to
            // them.
            Clear();

            // Number is set even when there are no differences, so an empty list still records its
            // position.
            Number = num;

            // A null or empty difference set leaves the list empty. The holder then drops it,
            // because it adds only lists with items.
            if (diffProps == null || diffProps.Count == 0) {
                return;
            }

            // TotalLeft, TotalRight and TotalUneq recount these items on every read and raise no
            // change events of their own.
            foreach( var diff in DiffProp.FromRCW(diffProps, lang)) {

                Add(diff);
            }
        }

        /// <summary>
        /// Property that get stoll the totals
        /// </summary>
        public int TotalLeft { get { return Items.Count(diff => diff.State == DiffStateEnum.dsLeftOnly); } }

        /// <summary>
        /// Property that get stoll the totals
        /// </summary>
        public int TotalRight { get { return Items.Count(diff => diff.State == DiffStateEnum.dsRightOnly); } }

        /// <summary>
        /// Property that get stoll the totals
        /// </summary>
        public int TotalUneq { get { return Items.Count(diff => diff.State == DiffStateEnum.dsUneq); } }
    }

    /// <summary>
    /// Class that hold differences in attachment
    /// </summary>
    public class DiffAttachment : DiffListNumbered {

        /// <summary>
        /// View being hosted
        /// </summary>
        public AttachmentVM View { get; private set; }

        /// <summary>
        /// C'tor
        /// </summary>
        public DiffAttachment() {
        }

        /// <summary>
        /// Specialization of an abstract method
        /// </summary>
        public override void Init(int num, IDifferences diffProps, Language lang) {

            // The list is filled before the view is built, so the view is created over loaded
            // data. Each Init replaces View.
            InitImpl(num, diffProps, lang);

            View = new AttachmentVM(this);   
        }
    }

    /// <summary>
    /// Class that hold differences in recipient
    /// </summary>
    public class DiffRecipient : DiffListNumbered {

        /// <summary>
        /// View being hosted
        /// </summary>
        public RecipientVM View { get; private set; }

        /// <summary>
        /// C'tor
        /// </summary>
        public DiffRecipient() {
        }

        /// <summary>
        /// Specialization of an abstract method
        /// </summary>
        public override void Init(int num, IDifferences diffProps, Language lang) {

            // The list is filled before the view is built, so the view is created over loaded
            // data. Each Init replaces View.
            InitImpl(num, diffProps, lang);

            View = new RecipientVM(this);   
        }
    }
}
