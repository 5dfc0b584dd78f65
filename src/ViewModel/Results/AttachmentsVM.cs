namespace DiffWizard.ViewModel.Results {

    /// <summary>
    /// ViewModel node that summarizes the attachments of a result of differences
    /// </summary>
    public class AttachmentsVM {

        /// <summary>
        /// name of this node
        /// </summary>
        static public string Name { get; private set; }

        /// <summary>
        /// description of this class
        /// </summary>
        static public string Description { get; private set; }

        /// <summary>
        /// parent result of differences
        /// </summary>
        public DiffResultVM DiffResult { get; private set; }

        /// <summary>
        /// static constructor for this class
        /// </summary>
        static AttachmentsVM() {

            // Name and Description are static and set once. Every AttachmentsVM instance reports
            // the same values.
            Name = "Attachments";
            Description = "Attachments diff summary";
        }

        /// <summary>
        /// Constructor for this class
        /// </summary>
        /// <param name="diffResult"></param>
        public AttachmentsVM(DiffResultVM diffResult) {

            DiffResult = diffResult;
        }

        /// <summary>
        /// Display name of this node
        /// </summary>
        public string DisplayName {

            // Returns Description rather than Name, so the node label is the summary text and not
            // the short name.
            get { return Description; }
        }
    }
}
