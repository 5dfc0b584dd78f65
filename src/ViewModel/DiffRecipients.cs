using DiffWizard.ViewModel.Results;

namespace DiffWizard.ViewModel {

    /// <summary>
    /// Collection that holds recipients
    /// </summary>
    public class DiffRecipients : NestedDiffsHolder<DiffRecipient> {

        /// <summary>
        /// View shows collection
        /// </summary>
        public RecipientsVM View { get; private set; }

        /// <summary>
        /// This is an assisting class that does methodic tasks
        /// </summary>
        public DiffRecipients(DiffResultVM diffResult) : base() {

            // The collection-level view receives the parent result, with entries added later by
            // Connect.
            View = new RecipientsVM(diffResult);
        }
    }
}
