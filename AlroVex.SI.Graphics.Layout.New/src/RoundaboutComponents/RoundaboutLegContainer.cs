/*
 * Holds a roundabout's legs and exposes them both as a list and as a dictionary keyed by leg
 * direction. Every member here reads or writes the private items list, so the KeyedCollection
 * base's own storage is not filled through these members. Keyed lookups normalise the key and scan
 * items with LINQ, comparing against each leg's Direction as stored. Nothing prevents two legs
 * from sharing a direction; when that happens, the keyed indexer throws and TryGetValue returns
 * false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;

namespace AlroVex.SI.Graphics.Layout.New.RoundaboutComponents
{
    /// <summary>
    /// Listing IList&lt;RoundaboutLeg&gt; again makes those interface calls map to the public
    /// members below rather than to the base class.
    /// </summary>
    public class RoundaboutLegContainer : KeyedCollection<Intersection.LegDirection, RoundaboutLeg>, IList<RoundaboutLeg>, IDictionary<Intersection.LegDirection, RoundaboutLeg>
    {
        /// <summary>
        /// Backing store for every member; its insertion order defines the integer index.
        /// </summary>
        private List<RoundaboutLeg> items = new List<RoundaboutLeg>();

        public RoundaboutLegContainer()
            : base()
        {
        }

        #region IList implementation

        // This methods all simply forward the call to the backing-field List.

        public int IndexOf(RoundaboutLeg item)
        {
            return items.IndexOf(item);
        }

        public void Insert(int index, RoundaboutLeg item)
        {
            items.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            items.RemoveAt(index);
        }

        /// <summary>
        /// Integer positions follow insertion order, not leg direction.
        /// </summary>
        [Obsolete("It is not advised to use integers for the index - this collection should be accessed by Intersection.LegDirection unless iterating.")]
        public RoundaboutLeg this[int index]
        {
            get { return items[index]; }
            set { items[index] = value; }
        }

        #endregion

        #region ICollection implementation

        /// <summary>
        /// Hides the base Add, so legs added through this type land in items. A call through a
        /// Collection&lt;RoundaboutLeg&gt; or KeyedCollection reference reaches the base storage
        /// instead, which these members never read. No duplicate-direction check is made.
        /// </summary>
        public void Add(RoundaboutLeg item)
        {
            items.Add(item);
        }

        public void Clear()
        {
            items.Clear();
        }

        public bool Contains(RoundaboutLeg item)
        {
            return items.Contains(item);
        }

        public void CopyTo(RoundaboutLeg[] array, int arrayIndex)
        {
            items.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return items.Count; }
        }

        public bool IsReadOnly
        {
            get { return ((IList<RoundaboutLeg>)items).IsReadOnly; }
        }

        public bool Remove(RoundaboutLeg item)
        {
            return items.Remove(item);
        }

        #endregion

        #region IEnumerable implementation
        //Note that here we do not directly implement. We instead simply cast the items list and return the result of that.
        // since Generic collections implement the non-generic IEnumerable, we can simply return this on the non-generic method
        // and we delegate the work to the collection which we are wrapping, which obviously implements IEnumerable<T> correctly.

        public IEnumerator<RoundaboutLeg> GetEnumerator()
        {
            // Enumerates legs in insertion order.
            return items.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return items.GetEnumerator();
        }

        #endregion

        #region KeyedCollection implementation
        //Note that we only need to implement the extensibility point and the default constructor to get the KeyedCollection up and running.

        protected override Intersection.LegDirection GetKeyForItem(RoundaboutLeg item)
        {
            // Consulted by the KeyedCollection base when it stores items itself, which no member
            // of this type does.
            return item.Direction;
        }

        #endregion

        #region IDictionary Implementation

        void IDictionary<Intersection.LegDirection, RoundaboutLeg>.Add(Intersection.LegDirection key, RoundaboutLeg value)
        {
            // Check that we are parsing the value against the correct key
            if (key.Normalize() != value.Direction)
            {
                // Rejects a leg whose Direction differs from the normalised key; duplicates are
                // still accepted.
                throw new ArgumentException("Key value " + key + " does not match key value of leg.");
            }

            this.Add(value);
        }

        public bool ContainsKey(Intersection.LegDirection key)
        {
            // Only the key is normalised; leg directions are compared as stored.
            key = key.Normalize();
            return this.items.Select(l => l.Direction).Contains(key);
        }

        public ICollection<Intersection.LegDirection> Keys
        {
            // Builds a new list on each call, so later changes to the container do not appear in
            // it.
            get { return this.items.Select(l => l.Direction).ToList(); }
        }

        public bool Remove(Intersection.LegDirection key)
        {
            key = key.Normalize();
            // Single throws InvalidOperationException when no leg or more than one leg matches, so
            // a missing key throws instead of returning false.
            return this.Remove(this.items.Where(l => l.Direction == key).Single());
        }

        public bool TryGetValue(Intersection.LegDirection key, out RoundaboutLeg value)
        {
            key = key.Normalize();
            // The catch turns both a missing key and a duplicated direction into false.
            try
            {
                value = this.items.Where(l => l.Direction == key).Single();
                return true;
            }
            catch
            {
                value = null;
                return false;
            }
        }

        public ICollection<RoundaboutLeg> Values
        {
            // Returns the live list itself, so changes made through it change the container.
            get { return this.items; }
        }

        public RoundaboutLeg this[Intersection.LegDirection key]
        {
            get
            {
                key = key.Normalize();
                // Throws InvalidOperationException when no leg, or more than one leg, has this
                // direction.
                return this.items.Where(l => l.Direction == key).Single();
            }
            set
            {
                key = key.Normalize();
                // Removes any existing leg with this direction, then adds through the validating
                // Add. If the new value's Direction does not match the key, the throw comes after
                // the old leg is already gone.
                RoundaboutLeg existing = this.items.Where(l => l.Direction == key).SingleOrDefault();
                if (existing != null)
                {
                    this.Remove(existing);
                }
                ((IDictionary<Intersection.LegDirection, RoundaboutLeg>)this).Add(key, value);
            }
        }

        void ICollection<KeyValuePair<Intersection.LegDirection, RoundaboutLeg>>.Add(KeyValuePair<Intersection.LegDirection, RoundaboutLeg> item)
        {
            ((IDictionary<Intersection.LegDirection, RoundaboutLeg>)this).Add(item.Key.Normalize(), item.Value);
        }

        bool ICollection<KeyValuePair<Intersection.LegDirection, RoundaboutLeg>>.Contains(KeyValuePair<Intersection.LegDirection, RoundaboutLeg> item)
        {
            // Compares the stored leg using ==, and treats any lookup failure as absent.
            try { return this[item.Key.Normalize()] == item.Value; }
            catch { return false; }
        }

        void ICollection<KeyValuePair<Intersection.LegDirection, RoundaboutLeg>>.CopyTo(KeyValuePair<Intersection.LegDirection, RoundaboutLeg>[] array, int arrayIndex)
        {
            // Array.CopyTo throws when the target has too little room after arrayIndex.
            this.items.Select(i => new KeyValuePair<Intersection.LegDirection, RoundaboutLeg>(i.Direction, i)).ToArray().CopyTo(array, arrayIndex);
        }

        bool ICollection<KeyValuePair<Intersection.LegDirection, RoundaboutLeg>>.Remove(KeyValuePair<Intersection.LegDirection, RoundaboutLeg> item)
        {
            try
            {
                // Removes only when the key's stored leg is the given value; a failed lookup
                // returns false.
                RoundaboutLeg value = this[item.Key.Normalize()];
                if (value == item.Value)
                {
                    this.Remove(item.Value);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        IEnumerator<KeyValuePair<Intersection.LegDirection, RoundaboutLeg>> IEnumerable<KeyValuePair<Intersection.LegDirection, RoundaboutLeg>>.GetEnumerator()
        {
            // Pairs are built lazily during enumeration, each keyed by the leg's own Direction.
            return (from i in this.items select new KeyValuePair<Intersection.LegDirection, RoundaboutLeg>(i.Direction, i)).GetEnumerator();
        }


        #endregion
    }
}
