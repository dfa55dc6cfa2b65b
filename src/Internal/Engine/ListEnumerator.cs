/*
 * Enumerates an IList by index. The list's Count is captured on construction and on each Reset.
 * MoveNext advances the index, and Current reads the list at that index or throws when the index
 * is out of range.
 */
namespace Daldatec.Internal.Engine
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    public partial class ListEnumerator<T> : IEnumerator<T>
    {
        private IList<T> list;
        /// <summary>
        /// The value -1 means before the first element, and a value at or past count means after
        /// the last.
        /// </summary>
        private int pos;
        /// <summary>
        /// This is a snapshot of list.Count, so items added after the last Reset are not visited.
        /// </summary>
        private int count;

        public ListEnumerator(IList<T> list)
        {
            if (list == null)
            {
                throw new ArgumentNullException("list");
            }

            this.list = list;
            // Construction shares Reset's start state.
            Reset();
        }

        public T Current
        {
            get
            {
                int pos = this.pos;
                if ((pos != -1) && (this.count > pos))
                {
                    return this.list[pos];
                }
                throw new InvalidOperationException("The enumerator is positioned before the first or after the last element.");
            }
        }

        public object CurrentNonGeneric
        {
            get
            {
                return this.Current;
            }
        }

        object IEnumerator.Current
        {
            get
            {
                return this.CurrentNonGeneric;
            }
        }

        private void DisposeManaged()
        {
        }

        public bool MoveNext()
        {
            // Example: with count 2, calls return true, true, then false as pos moves through 0, 1
            // and 2.
            int num = this.pos + 1;
            this.pos = num;
            return (num < this.count);
        }

        public void Reset()
        {
            this.count = this.list.Count;
            this.pos = -1;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeManaged();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
