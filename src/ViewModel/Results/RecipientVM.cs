namespace DiffWizard.ViewModel.Results {
    /// <summary>
    /// ViewModel inner node of the hierarchy of a result of differences
    /// </summary>
    public class RecipientVM {

        /// <summary>
        /// description of this class
        /// </summary>
        static public string Description { get; private set; }

        /// <summary>
        /// instance of the recipient class
        /// </summary>
        public DiffRecipient Recipient { get; private set; }

        /// <summary>
        /// default constructor for this class
        /// </summary>
        static RecipientVM() {

            Description = "Recipient properties diff summary";
        }

        /// <summary>
        /// Constructor for this class
        /// </summary>
        /// <param name="diffRecipient"></param>
        public RecipientVM(DiffRecipient diffRecipient) {

            Recipient = diffRecipient;
        }

        /// <summary>
        /// Display name of this node
        /// </summary>
        public string DisplayName {

            get { return Description; }
        }
    }
}
