/*
 * Stores named items keyed by each item's Name, and finds the first active one by scanning in
 * index order.
 */
using System.Linq;
using Common.Core.Collections;
using Common.Core.Comparison.EqualityComparers;

namespace App.Collections
{
    public sealed class NamedItemCollection<TItem> : KeyedCollectionExtended<string, TItem> where TItem : INamedItem
    {
        /// <summary>
        /// Keys are compared through CaseInsensitiveStringEqualityComparer.
        /// </summary>
        public NamedItemCollection() : base(new CaseInsensitiveStringEqualityComparer(), 10) { }

        /// <summary>
        /// Gets item key from item
        /// </summary>
        protected override string GetKeyForItem(TItem item) { return item.Name; }

        /// <summary>
        /// Gets the first active item, if any
        /// </summary>
        public INamedItem FindFirstMatch()
        {
            INamedItem returnValue = null;
            // Scans by index, so the earliest active item wins, and the break stops at it.
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].IsActive)
                {
                    returnValue = this[i];
                    break;
                }
            }

            // Stays null when the collection is empty or no item is active.
            return returnValue;
        }
    }
}
