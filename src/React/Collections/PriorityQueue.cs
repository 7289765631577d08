using System;
using System.Collections.Generic;

namespace React.Collections
{
    /*
     * Heap-based priority queue implementation (internal use).
     */
    public class PriorityQueue<T> where T : IComparable<T>
    {

        public PriorityQueue()
        {
            items = new List<T>();
        }

        public bool Contains(T item)
        {
            // Linear scan of the backing list. It uses T's default equality, not its priority
            // order.
            return items.Contains(item);
        }

        public bool Empty
        {
            get { return (items.Count == 0); }
        }

        public T First
        {
            get
            {
                // With one item, index Count - 1 is 0. Otherwise the root at index 0 holds the
                // smallest item under CompareTo.
                if (items.Count <= 1)
                    return items[items.Count - 1];
                else
                    return items[0];
            }
        }

        /// <summary>
        /// Adds an element to the pq
        /// </summary>
        public void Push(T item)
        {
            // Add item to the end of the list
            lock (this)
            {
                items.Add(item);
                // Moves the new last item toward the root until its parent is not greater than it.
                SiftDown(0, items.Count - 1);
            }
        }

        /// <summary>
        /// Removes and returns the first element
        /// </summary> 
        public T Pop()
        {
            lock (this)
            {
                // Takes the last item off first, so a single-item queue is emptied without any
                // sifting. Popping an empty queue throws.
                T lastElement = items[items.Count - 1];
                items.RemoveAt(items.Count - 1);

                T first;
                if (items.Count > 0)
                {
                    first = items[0];
                    // Puts the last item at the root, then sifts to restore heap order.
                    items[0] = lastElement;
                    SiftUp(0);
                }
                else
                    first = lastElement;

                return first;
            }
        }

        /// <summary>
        /// Default pq comparison check
        /// assumes T is comparable
        /// </summary>
        private int Compare(T A, T B)
        {
            return A.CompareTo(B);
        }

        /// <summary>
        /// Make sure the priority heap structure is correct.
        /// </summary>
        void SiftDown(int startpos, int pos)
        {
            T newitem = items[pos];
            while (pos > startpos)
            {
                // Parent of index i is (i - 1) / 2. For example, indexes 5 and 6 both have parent
                // 2.
                int parentpos = (pos - 1) >> 1;
                T parent = items[parentpos];
                // Ties stop the climb, so equal items keep their place.
                if (Compare(parent, newitem) <= 0)
                    break;
                items[pos] = parent;
                pos = parentpos;
            }
            items[pos] = newitem;
        }

        /** 
         * Make sure the pq heap structure is intact
         */
        void SiftUp(int pos)
        {
            int endpos = items.Count;
            int startpos = pos;
            T item = items[pos];
            // Children of i sit at 2i + 1 and 2i + 2.
            int childpos = 2 * pos + 1;
            while (childpos < endpos)
            {
                int rightpos = childpos + 1;
                // Picks the smaller child. On a tie the right child is taken.
                if (rightpos < endpos && !(Compare(items[childpos], items[rightpos]) < 0))
                    childpos = rightpos;
                // Pushes the hole all the way down to a leaf without comparing against item.
                items[pos] = items[childpos];
                pos = childpos;
                childpos = 2 * pos + 1;
            }

            items[pos] = item;
            // Then lifts item back up from that leaf, but not above where it started.
            SiftDown(startpos, pos);
        }


        private List<T> items;
    }
}
