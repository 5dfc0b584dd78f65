using DiffWizard.Utils;

namespace DiffWizard.ViewModel {
    /// <summary>
    /// Language in which property names are shown
    /// </summary>
    public class Language : IIndexable<Language.IndexEnum> {

        /// <summary>
        /// languages known to the program
        /// </summary>
        public enum IndexEnum {
            English
        }

        /// <summary>
        /// all languages, keyed by their index
        /// </summary>
        static public Set<IndexEnum, Language> Items { get; private set; }

        static Language() {

            Items = new Set<IndexEnum, Language> { new Language(IndexEnum.English) };
        }

        Language(IndexEnum index) {

            Index = index;
        }

        /// <summary>
        /// key of this language
        /// </summary>
        public IndexEnum Index { get; private set; }

        /// <summary>
        /// position of this language's property name in the engine's vector of names
        /// </summary>
        public int Id { get { return (int)Index; } }
    }
}
