/*
 * Base class for the args ChangeList receives from LockList and passes on to ListChanged handlers.
 * It carries a uint mutation code fixed at construction, arrays of added and removed items that
 * subclasses fill through protected setters, and an index that defaults to -1. The added and
 * removed arrays are never null: they start as a shared empty array, and a null assignment is
 * replaced by it, so callers can read Length without checks. Comparison orders args by mutation
 * code alone.
 */
using System;

namespace VirtualMux.Collections
{
    public abstract class ListMutationEventArgs<T> : EventArgs, IComparable<ListMutationEventArgs<T>>, IComparable<uint>, IComparable
    {
        private T[] _addedItems = EmptyArray;
        private T[] _removedItems = EmptyArray;
        private int _index = -1;

        /// <summary>
        /// Shared per closed type T. Being zero-length, it cannot be altered through the public
        /// getters.
        /// </summary>
        protected static readonly T[] EmptyArray = new T[0];

        public ListMutationEventArgs(uint mutation)
        {
            Mutation = mutation;
        }

        public uint Mutation { get; }

        public T[] AddedItems
        {
            get { return _addedItems; }
            protected set { _addedItems = value ?? EmptyArray; }
        }

        public T[] RemovedItems
        {
            get { return _removedItems; }
            protected set { _removedItems = value ?? EmptyArray; }
        }

        public int Index
        {
            get { return _index; }
            protected set { _index = value; }
        }

        public bool TryGetFirstAdded(out T addedItem)
        {
            T[] addedItems = AddedItems;
            if (addedItems.Length > 0)
            {
                addedItem = addedItems[0];
                return true;
            }

            addedItem = default(T);
            return false;
        }

        public bool TryGetFirstRemoved(out T removedItem)
        {
            T[] removedItems = RemovedItems;
            if (removedItems.Length > 0)
            {
                removedItem = removedItems[0];
                return true;
            }

            removedItem = default(T);
            return false;
        }

        public int CompareTo(ListMutationEventArgs<T> other)
        {
            // A null other compares as equal (0) instead of throwing; otherwise only the mutation
            // codes are compared.
            return other == null ? 0 : Mutation.CompareTo(other.Mutation);
        }

        public int CompareTo(uint other)
        {
            return Mutation.CompareTo(other);
        }

        public int CompareTo(object obj)
        {
            var candidate = obj as ListMutationEventArgs<T>;
            if (candidate != null)
            {
                return Mutation.CompareTo(candidate.Mutation);
            }

            // A boxed uint compares directly against the mutation code, consistent with
            // CompareTo(uint).
            if (obj is uint)
            {
                var low = (uint) obj;
                return Mutation.CompareTo(low);
            }

            // Objects that are neither args of the same T nor a boxed uint compare as equal.
            return 0;
        }
    }
}
