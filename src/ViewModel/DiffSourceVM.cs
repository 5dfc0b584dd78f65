using DiffWizard.ViewModel.Results;
using MLItemsDiffLib;
using System.Collections.Generic;

namespace DiffWizard.ViewModel {

    /// <summary>
    /// Persists diff options and holds the engine that computes the differences.
    /// </summary>
    public class DiffSourceVM {

        ItemsDiff _engine;

        string _itemType;

        /// <summary>
        /// Profile to log on to.
        /// </summary>
        public string Profile { get; set; }

        /// <summary>
        /// Type of the items to compare; choosing another type drops the chosen items.
        /// </summary>
        public string ItemType {
            get { return _itemType; }
            set {
                if (value == _itemType)
                    return;

                _itemType = value;
                Left = Right = null;
            }
        }

        /// <summary>
        /// Name of the left item.
        /// </summary>
        public string Left { get; set; }

        /// <summary>
        /// Name of the right item.
        /// </summary>
        public string Right { get; set; }

        /// <summary>
        /// True once Logon succeeded.
        /// </summary>
        public bool IsLoggedOn {
            get { return _engine != null; }
        }

        /// <summary>
        /// Logs on to Profile; an engine error is thrown to the caller and leaves no engine.
        /// </summary>
        public void Logon() {

            ReleaseEngine();

            var engine = new ItemsDiff();
            engine.Logon(Profile);

            _engine = engine;
            ItemType = null;
        }

        /// <summary>
        /// Item types of the profile.
        /// </summary>
        public IList<string> ItemTypes {
            get { return _engine.ItemTypes; }
        }

        /// <summary>
        /// Items of the chosen type.
        /// </summary>
        public IList<string> Items {
            get { return _engine.Items(ItemType); }
        }

        /// <summary>
        /// Differences of Left and Right, with property names in the given language.
        /// </summary>
        public DiffResultVM Diff(Language lang) {

            _engine.Diff(Left, Right);

            return new DiffResultVM(_engine, lang);
        }

        /// <summary>
        /// Logs off and drops the engine.
        /// </summary>
        public void ReleaseEngine() {

            if (_engine != null) {
                _engine.Logoff();
                _engine = null;
            }
        }
    }
}
