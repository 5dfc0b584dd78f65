using DiffWizard.ViewModel.Results;

namespace DiffWizard.ViewModel {

    /// <summary>
    /// Collection that holds attachments
    /// </summary>
    public class DiffAttachments : NestedDiffsHolder<DiffAttachment> {

        /// <summary>
        /// Collection-level view
        /// </summary>
        public AttachmentsVM View { get; private set; }

        /// <summary>
        /// These components hold pointer to each other - collection has pointer to parent
        /// This strong reference must be eliminated at the time of parent's release
        /// </summary>
        public DiffAttachments(DiffResultVM diffResult) : base() {

            // The collection-level view receives the parent result; the attachment entries
            // themselves are added later by Connect.
            View = new AttachmentsVM(diffResult);        
        }
    }
}
