namespace DiffWizard.ViewModel.Results {

    /// <summary>
    /// ViewModel node that summarizes the properties of a result of differences
    /// </summary>
    public class PropertiesVM {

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
        static PropertiesVM() {

            Name = "Properties";
            Description = "Properties diff summary";
        }

        /// <summary>
        /// Constructor for this class
        /// </summary>
        /// <param name="diffResult"></param>
        public PropertiesVM(DiffResultVM diffResult) {

            DiffResult = diffResult;
        }

        /// <summary>
        /// Display name of this node
        /// </summary>
        public string DisplayName {

            get { return Description; }
        }
    }
}
