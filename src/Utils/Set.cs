using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DiffWizard.Utils {
    /// <summary>
    /// Specializing KeyedCollection for expedite use
    /// </summary>
    /// <typeparam name="TKey">type of key for the collections</typeparam>
    /// <typeparam name="TVal">type of value for the collections</typeparam>
    public class Set<TKey, TVal> : KeyedCollection<TKey, TVal> where TVal : IIndexable<TKey> {

        public Set():base() {
        }

        public Set(IEqualityComparer<TKey> comparer):base(comparer) {
        }

        /// <summary>
        /// Passing a dictCreationThreshold lets a small collection use linear search. The lookup
        /// dictionary is built only after the item count passes the threshold.
        /// </summary>
        public Set(IEqualityComparer<TKey> comparer, int dictCreationThreshold) : base (comparer, dictCreationThreshold) {
            
        }

        /// <summary>
        /// The key is read from the item's Index. It must not change while the item is in the
        /// collection, or keyed lookups will miss it.
        /// </summary>
        protected override TKey GetKeyForItem(TVal val) {
            return val.Index;
        }
    }

    /// <summary>
    /// Unary class that serv for custom KeyedCollection
    /// </summary>
    /// <typeparam name="TVal">type that also server as key</typeparam>
    public class Set<TVal> : KeyedCollection<TVal, TVal> {

        public Set() : base() {
        }

        public Set(IEqualityComparer<TVal> comparer) : base(comparer) {
        }

        public Set(IEqualityComparer<TVal> comparer, int dictCreationThreshold) : base(comparer, dictCreationThreshold) {

        }

        /// <summary>
        /// Each item is its own key, so adding an item equal to one already present (by the
        /// comparer) throws.
        /// </summary>
        protected override TVal GetKeyForItem(TVal val) {
            return val;
        }
    }
}
