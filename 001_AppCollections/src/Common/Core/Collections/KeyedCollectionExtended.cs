/*
 * Passes a key comparer and a count threshold through to KeyedCollection, for derived keyed
 * collections to build on.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Common.Core.Collections
{
    public abstract class KeyedCollectionExtended<TKey, TItem> : KeyedCollection<TKey, TItem>
    {
        protected KeyedCollectionExtended(IEqualityComparer<TKey> comparer, int dictionaryCreationThreshold)
            : base(comparer, dictionaryCreationThreshold) { }
    }
}
