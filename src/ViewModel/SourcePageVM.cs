using System.Collections.Generic;

namespace DiffWizard.ViewModel {

    /// <summary>
    /// Page that chooses the left and the right item.
    /// </summary>
    public class SourcePageVM : PageVMBase {

        public SourcePageVM(DiffSourceVM diffSource) : base(diffSource) {
        }

        public override string DisplayName {
            get { return "Choose the items to compare"; }
        }

        /// <summary>
        /// Items of the chosen type.
        /// </summary>
        public IList<string> Items {
            get { return DiffSource.Items; }
        }

        /// <summary>
        /// The chosen left item.
        /// </summary>
        public string Left {
            get { return DiffSource.Left; }
            set { DiffSource.Left = value; }
        }

        /// <summary>
        /// The chosen right item.
        /// </summary>
        public string Right {
            get { return DiffSource.Right; }
            set { DiffSource.Right = value; }
        }

        internal override bool IsValid() {
            return DiffSource.Left != null && DiffSource.Right != null;
        }
    }
}
