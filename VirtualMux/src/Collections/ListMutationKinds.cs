/*
 * Event argument types for a list that reports its own changes, one class for each kind of change:
 * add, insert, remove, clear, replace one, replace all and move. Two more classes describe calls
 * that changed nothing. Each constructor passes a mutation number to the ListMutationEventArgs
 * base and fills the base's Index, AddedItems or RemovedItems as its kind needs. Both no-change
 * types pass mutation number 0.
 */
using System;

namespace VirtualMux.Collections
{
    /// <summary>
    /// A list that reports each of its changes through ListChanged.
    /// </summary>
    public interface IChangeList<T> : ILockList<T>
    {
        event EventHandler<ListMutationEventArgs<T>> ListChanged;
    }

    /// <summary>
    /// Shared outcome of a call that changed nothing; mutation number 0.
    /// </summary>
    public class ListNoMutationEventArgs<T> : ListMutationEventArgs<T>
    {
        /// <summary>
        /// A no-change outcome carries no data, so one shared instance serves each T, and the
        /// private constructor stops other code from making more.
        /// </summary>
        public static readonly ListNoMutationEventArgs<T> Instance = new ListNoMutationEventArgs<T>();

        private ListNoMutationEventArgs() : base(0)
        {
        }
    }

    /// <summary>
    /// Nothing was added because the list already holds a matching item.
    /// </summary>
    public class ListNoMutationExistEventArgs<T> : ListMutationEventArgs<T>
    {
        /// <summary>
        /// The list is left unchanged, so the mutation number is 0, and the item already present is
        /// handed to the handler.
        /// </summary>
        public ListNoMutationExistEventArgs(T existingItem) : base(0)
        {
            ExistingItem = existingItem;
        }

        public T ExistingItem { get; private set; }
    }

    public class ListMutationAddEventArgs<T> : ListMutationEventArgs<T>
    {
        public ListMutationAddEventArgs(uint mutation, int index, T[] addedItems) : base(mutation)
        {
            Index = index;
            AddedItems = addedItems;
        }
    }

    public class ListMutationInsertEventArgs<T> : ListMutationEventArgs<T>
    {
        public ListMutationInsertEventArgs(uint mutation, int index, T[] insertedItems) : base(mutation)
        {
            Index = index;
            AddedItems = insertedItems;
        }
    }

    public class ListMutationRemoveEventArgs<T> : ListMutationEventArgs<T>
    {
        public ListMutationRemoveEventArgs(uint mutation, int index, T[] removedItems) : base(mutation)
        {
            Index = index;
            RemovedItems = removedItems;
        }
    }

    public class ListMutationClearEventArgs<T> : ListMutationEventArgs<T>
    {
        /// <summary>
        /// A clear has no index, and every item that was in the list goes into RemovedItems.
        /// </summary>
        public ListMutationClearEventArgs(uint mutation, T[] clearedItems) : base(mutation)
        {
            RemovedItems = clearedItems;
        }
    }

    public class ListMutationReplaceEventArgs<T> : ListMutationEventArgs<T>
    {
        /// <summary>
        /// A replacement is reported as a removal and an addition at the same index, each as a
        /// one-item array.
        /// </summary>
        public ListMutationReplaceEventArgs(uint mutation, int index, T oldItem, T newItem) : base(mutation)
        {
            Index = index;
            RemovedItems = new[] { oldItem };
            AddedItems = new[] { newItem };
        }
    }

    public class ListMutationReplaceAllEventArgs<T> : ListMutationEventArgs<T>
    {
        /// <summary>
        /// No index is set because the whole content is swapped: the old items go in RemovedItems
        /// and the new ones in AddedItems.
        /// </summary>
        public ListMutationReplaceAllEventArgs(uint mutation, T[] oldItems, T[] newItems) : base(mutation)
        {
            RemovedItems = oldItems;
            AddedItems = newItems;
        }
    }

    /// <summary>
    /// Index is where the item now stands; Increment is how far it moved.
    /// </summary>
    public class ListMutationMoveEventArgs<T> : ListMutationEventArgs<T>
    {
        public ListMutationMoveEventArgs(uint mutation, int newIndex, int increment, T[] movedItems) : base(mutation)
        {
            Index = newIndex;
            Increment = increment;
            // A null movedItems becomes the base's EmptyArray, so handlers can loop over
            // MovedItems without checking for null.
            MovedItems = movedItems ?? EmptyArray;
        }

        public int Increment { get; private set; }
        public T[] MovedItems { get; private set; }
    }
}
