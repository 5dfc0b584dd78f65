namespace DiffWizard.ViewModel.Results {
    /// <summary>
    /// ViewModel class that specializes DiffProp
    /// </summary>
    public class DifferenceVM {
        
        /// <summary>
        /// data behind this ViewModel
        /// </summary>
        public DiffProp DiffProp { get; private set; }

        /// <summary>
        /// description of this ViewModel
        /// </summary>
        static public string Description { get; private set; }

        /// <summary>
        /// Default ctor for this class
        /// </summary>
        static DifferenceVM() {

            // Static and set once, so every DifferenceVM shares the same Description.
            Description = "Property difference detail";
        }

        /// <summary>
        /// Ctor for the class
        /// </summary>
        /// <param name="diff"></param>
        public DifferenceVM(DiffProp diff) {

            this.DiffProp = diff;
        }

        /// <summary>
        /// displayanble name that point to the description
        /// </summary>
        public string DisplayName {

            // Every property-difference node shows the same label. The property-specific data is
            // reached through DiffProp.
            get { return Description; }
        }
    }
}
