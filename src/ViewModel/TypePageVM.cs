using System.Collections.Generic;

namespace DiffWizard.ViewModel {

    /// <summary>
    /// Page that chooses the type of the items to compare.
    /// </summary>
    public class TypePageVM : PageVMBase {

        public TypePageVM(DiffSourceVM diffSource) : base(diffSource) {
        }

        public override string DisplayName {
            get { return "Choose the type of the items"; }
        }

        /// <summary>
        /// Item types of the profile.
        /// </summary>
        public IList<string> ItemTypes {
            get { return DiffSource.ItemTypes; }
        }

        /// <summary>
        /// The chosen item type.
        /// </summary>
        public string ItemType {
            get { return DiffSource.ItemType; }
            set { DiffSource.ItemType = value; }
        }

        internal override bool IsValid() {
            return DiffSource.ItemType != null;
        }
    }
}
