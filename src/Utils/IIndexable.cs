namespace DiffWizard.Utils {
    /// <summary>
    /// An item that carries its own key, read by Set
    /// </summary>
    /// <typeparam name="TKey">type of the key</typeparam>
    public interface IIndexable<TKey> {

        /// <summary>
        /// key of this item
        /// </summary>
        TKey Index { get; }
    }
}
