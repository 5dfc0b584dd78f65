using DiffWizard.ViewModel.Results;
using MLItemsDiffLib;

namespace DiffWizard.ViewModel {
    /// <summary>
    /// Difference of a single property with its left and right values
    /// </summary>
    public class DiffProp {

        /// <summary>
        /// left side's raw data
        /// </summary>
        public PropValue Left { get; private set; }

        /// <summary>
        /// right side's raw data
        /// </summary>
        public PropValue Right { get; private set; }

        /// <summary>
        /// name of the property
        /// </summary>
        public string PropName { get; private set; }

        /// <summary>
        /// diff state of this property
        /// </summary>
        public DiffStateEnum State { get; private set; }

        /// <summary>
        /// view for this
        /// </summary>
        public DifferenceVM View { get; private set; }

        /// <summary>
        /// Both sides are built from the same PropType, so Left.Type and Right.Type always match.
        /// </summary>
        public DiffProp(IDiffProp diff, Language lang) {

            // Each side receives the opposite value as "other", which decides whether it is
            // coloured as one-sided or unequal.
            Left = new PropValue(diff.PropType, diff.Left, diff.Right, true);

            Right = new PropValue(diff.PropType, diff.Right, diff.Left, false);

            State = diff.State;

            // The property name is picked by the language Id, so a list built for one language
            // shows names in that language only.
            PropName = diff.PropName[lang.Id];

            // make view model object
            View = new DifferenceVM(this);         
        }

        /// <summary>
        /// given a COM smartness implement method that smartly converts left and right differenes to collection
        /// </summary>
        /// <returns></returns>
        static public System.Collections.Generic.IEnumerable<DiffProp> FromRCW(IDifferences diffProps, Language lang) {

            // Lazy iterator. Each enumeration walks the COM collection again and builds new
            // DiffProp objects.
            foreach ( var obj in diffProps) {

                // Every element is expected to be an IDiffProp; any other element makes the cast
                // throw.
                var diff = (IDiffProp)obj;
                
                yield return new DiffProp(diff, lang);
            }
        }
    }
}
