namespace DiffWizard.ViewModel.Results {
    /// <summary>
    /// ViewModel inner node of the hierarchy of a result of differences
    /// </summary>
    public class AttachmentVM {

        /// <summary>
        /// description of this class
        /// </summary>
        static public string Description { get; private set; }

        /// <summary>
        /// instance of the attachment class
        /// </summary>
        public DiffAttachment Attachment { get; private set; }

        /// <summary>
        /// default constructor for this class
        /// </summary>
        static AttachmentVM() {

            // Set once for the type, so every AttachmentVM shares the same Description text.
            Description = "Attachment properties diff summary";
        }

        /// <summary>
        /// Constructor for this class
        /// </summary>
        /// <param name="diffAttach"></param>
        public AttachmentVM(DiffAttachment diffAttach) {

            Attachment = diffAttach;
        }

        /// <summary>
        /// Display name of this node
        /// </summary>
        public string DisplayName {

            // Returns the shared Description, so every attachment node shows the same label. The
            // per-attachment data is reached through Attachment.
            get { return Description; }
        }
    }
}
