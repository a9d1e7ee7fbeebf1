/*
 * Wraps a LockList<T> and exposes list operations, raising ListChanged only after a mutation has
 * taken effect. Each mutating member makes one LockList call, which returns a
 * ListMutationEventArgs<T>. The runtime subtype of that result decides whether the event fires and
 * what the method returns or outputs; the subtypes are add, insert, remove, replace, replace-all,
 * move, clear and a no-mutation "exist" kind. Read-only members such as indexing, searching and
 * enumeration pass straight through and raise nothing. Handlers receive the same args object
 * LockList produced, so they see the added items, removed items and index of that one operation.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace VirtualMux.Collections
{
    /// <summary>
    /// Implements IMutableChangeList&lt;T&gt; by delegation and keeps no state besides the inner
    /// list and the event's handlers.
    /// </summary>
    public class ChangeList<T> : IMutableChangeList<T>
    {
        /// <summary>
        /// The only item store. Every read and write goes through it; ChangeList adds only event
        /// raising and result shaping on top.
        /// </summary>
        private readonly LockList<T> _list;

        public ChangeList()
        {
            _list = new LockList<T>();
        }

        public ChangeList(int capacity)
        {
            _list = new LockList<T>(capacity);
        }

        public ChangeList(IEnumerable<T> collection)
        {
            _list = new LockList<T>(collection);
        }

        /// <summary>
        /// Not raised when the returned args are of an unexpected kind, so a call that changes
        /// nothing stays silent. Handlers run on the calling thread after the LockList call has
        /// returned.
        /// </summary>
        public event EventHandler<ListMutationEventArgs<T>> ListChanged;

        /// <summary>
        /// Thread-safe clear of all items.
        /// </summary>
        /// <returns>Array of removed items</returns>
        public T[] Empty()
        {
            // The event fires only for a clear result, but the removed items are returned either
            // way. RemovedItems is never null, because the args base class substitutes an empty
            // array.
            ListMutationEventArgs<T> eventArgs = _list.Clean();
            if (eventArgs is ListMutationClearEventArgs<T>)
            {
                OnListChanged(eventArgs);
            }

            return eventArgs.RemovedItems;
        }

        public T[] ToArray()
        {
            return _list.ToArray();
        }

        public bool TryGetAt(int index, out T item)
        {
            return _list.TryGetAt(index, out item);
        }

        public bool TryRemoveAt(int index, out T removedItem)
        {
            ListMutationEventArgs<T> eventArgs = _list.TryRemoveAt(index);
            // Both checks must pass. A remove result that carries no removed item is treated as
            // failure, so the method gives false, a default out value and no event.
            if (eventArgs is ListMutationRemoveEventArgs<T> && eventArgs.TryGetFirstRemoved(out removedItem))
            {
                OnListChanged(eventArgs);
                return true;
            }

            removedItem = default(T);
            return false;
        }

        protected virtual void OnListChanged(ListMutationEventArgs<T> e)
        {
            // The field is read once into a local, and the null-conditional call skips raising
            // when there are no subscribers.
            EventHandler<ListMutationEventArgs<T>> handler = ListChanged;
            handler?.Invoke(this, e);
        }

        public int IndexOf(T item)
        {
            return _list.IndexOf(item);
        }

        public void Insert(int index, T item)
        {
            ListMutationEventArgs<T> eventArgs = _list.InsertItem(index, item);
            if (eventArgs is ListMutationInsertEventArgs<T>)
            {
                OnListChanged(eventArgs);
            }
        }

        public void RemoveAt(int index)
        {
            // Unlike TryRemoveAt, this reports nothing back. A non-remove result simply ends the
            // call without an event.
            ListMutationEventArgs<T> eventArgs = _list.TryRemoveAt(index);
            if (eventArgs is ListMutationRemoveEventArgs<T>)
            {
                OnListChanged(eventArgs);
            }
        }

        public T this[int index]
        {
            get { return _list[index]; }
            set
            {
                // Only a replace result raises the event; any other result leaves the setter
                // silent.
                ListMutationEventArgs<T> eventArgs = _list.SetItem(index, value);
                if (eventArgs is ListMutationReplaceEventArgs<T>)
                {
                    OnListChanged(eventArgs);
                }
            }
        }

        public void Add(T item)
        {
            ListMutationEventArgs<T> eventArgs = _list.AddItem(item);
            if (eventArgs is ListMutationAddEventArgs<T>)
            {
                OnListChanged(eventArgs);
            }
        }

        /// <summary>
        /// Thread-safe add of single item.
        /// </summary>
        /// <param name="item">Item to add</param>
        /// <returns>Index where item was added, or -1 if canceled.</returns>
        public int AddItem(T item)
        {
            // Returns the Index carried by the add args. The -1 returned for the no-add case
            // matches the args' default Index.
            ListMutationEventArgs<T> eventArgs = _list.AddItem(item);
            if (eventArgs is ListMutationAddEventArgs<T>)
            {
                OnListChanged(eventArgs);
                return eventArgs.Index;
            }

            return -1;
        }

        public void Clear()
        {
            // Goes through Empty so that both share one clear-and-notify path; the removed items
            // are discarded here.
            Empty();
        }

        public bool Contains(T item)
        {
            return _list.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            _list.CopyTo(array, arrayIndex);
        }

        public int Count => _list.Count;

        public bool IsReadOnly => false;

        public bool Remove(T item)
        {
            ListMutationEventArgs<T> eventArgs = _list.RemoveItem(item);
            if (eventArgs is ListMutationRemoveEventArgs<T>)
            {
                OnListChanged(eventArgs);
                return true;
            }

            return false;
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public bool All(Func<T, bool> predicate)
        {
            return _list.All(predicate);
        }

        public bool Any(Func<T, bool> predicate)
        {
            return _list.Any(predicate);
        }

        public ReadOnlyArray<T> SafeCopy()
        {
            return _list.SafeCopy();
        }

        public bool TryGetFirst(Func<T, bool> predicate, out T matchingItem)
        {
            return _list.TryGetFirst(predicate, out matchingItem);
        }

        public void AddRange(T[] items)
        {
            // One AddItems call yields one args object, so handlers see the whole batch in a
            // single event rather than one event per item.
            ListMutationEventArgs<T> eventArgs = _list.AddItems(items);
            if (eventArgs is ListMutationAddEventArgs<T>)
            {
                OnListChanged(eventArgs);
            }
        }

        /// <summary>
        /// Thread-safe add of a single item that is not yet in the list.
        /// </summary>
        /// <param name="item">Item to add</param>
        /// <returns>True if the item was added, otherwise false.</returns>
        public bool AddOnce(T item)
        {
            // AddDistinct decides whether the item is already present. A non-add result means
            // nothing changed, so the method returns false and raises no event.
            ListMutationEventArgs<T> eventArgs = _list.AddDistinct(item);
            if (eventArgs is ListMutationAddEventArgs<T>)
            {
                OnListChanged(eventArgs);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Conditionally adds a new item to this collection in a single locked operation.
        /// </summary>
        /// <param name="predicate">Condition checked against the existing items.</param>
        /// <param name="provider">Provider for a new item to add.</param>
        /// <param name="itemInList">The added item, or the existing item reported when nothing was added.</param>
        /// <returns>True when a new item is added, otherwise false.</returns>
        public bool AddIfAll(Func<T, bool> predicate, Func<T> provider, out T itemInList)
        {
            // There are three outcomes. An add result holding an added item raises the event,
            // returns true and outputs the new item. An exist result returns false and outputs the
            // existing item LockList reported. Anything else, including an add result with an
            // empty added array, returns false and outputs default.
            ListMutationEventArgs<T> eventArgs = _list.AddIfAll(predicate, provider);
            if (eventArgs is ListMutationAddEventArgs<T>)
            {
                if (eventArgs.TryGetFirstAdded(out itemInList))
                {
                    OnListChanged(eventArgs);
                    return true;
                }
            }
            else if (eventArgs is ListNoMutationExistEventArgs<T>)
            {
                var noAdd = (ListNoMutationExistEventArgs<T>) eventArgs;
                itemInList = noAdd.ExistingItem;
                return false;
            }

            itemInList = default(T);
            return false;
        }

        /// <summary>
        /// Conditionally adds a new item to this collection in a single locked operation.
        /// </summary>
        /// <param name="predicate">Condition checked against the existing items.</param>
        /// <param name="item">The item to add.</param>
        public bool AddIfAll(Func<T, bool> predicate, T item)
        {
            // Both non-add branches return false, so the caller cannot tell an exist result from
            // any other failure, and no item is reported.
            ListMutationEventArgs<T> eventArgs = _list.AddIfAll(predicate, item);
            if (eventArgs is ListMutationAddEventArgs<T>)
            {
                OnListChanged(eventArgs);
                return true;
            }

            if (eventArgs is ListNoMutationExistEventArgs<T>)
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// Conditionally adds a new item to this collection in a single locked operation.
        /// </summary>
        /// <param name="predicate">Condition checked against the existing items.</param>
        /// <param name="provider">Provider for a new item to add.</param>
        /// <param name="itemInList">The added item, or the existing item reported when nothing was added.</param>
        /// <returns>True when a new item is added, otherwise false.</returns>
        public bool AddIfNone(Func<T, bool> predicate, Func<T> provider, out T itemInList)
        {
            // Uses the same outcome mapping as the provider overload of AddIfAll, with
            // LockList.AddIfNone deciding whether to add.
            ListMutationEventArgs<T> eventArgs = _list.AddIfNone(predicate, provider);
            if (eventArgs is ListMutationAddEventArgs<T>)
            {
                if (eventArgs.TryGetFirstAdded(out itemInList))
                {
                    OnListChanged(eventArgs);
                    return true;
                }
            }
            else if (eventArgs is ListNoMutationExistEventArgs<T>)
            {
                var noAdd = (ListNoMutationExistEventArgs<T>) eventArgs;
                itemInList = noAdd.ExistingItem;
                return false;
            }

            itemInList = default(T);
            return false;
        }

        /// <summary>
        /// Conditionally adds a new item to this collection in a single locked operation.
        /// </summary>
        /// <param name="predicate">Condition checked against the existing items.</param>
        /// <param name="item">The item to add.</param>
        public bool AddIfNone(Func<T, bool> predicate, T item)
        {
            // Returns true only for an add result; the exist case and every other result return
            // false without an event.
            ListMutationEventArgs<T> eventArgs = _list.AddIfNone(predicate, item);
            if (eventArgs is ListMutationAddEventArgs<T>)
            {
                OnListChanged(eventArgs);
                return true;
            }

            if (eventArgs is ListNoMutationExistEventArgs<T>)
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// Inserts the item at the given index, or adds it when the index is at or beyond the end of the list.
        /// </summary>
        /// <param name="index">Where the item is to be inserted.</param>
        /// <param name="item">The item to insert or add.</param>
        public void InsertOrAdd(int index, T item)
        {
            // Either an add or an insert result raises the event, since LockList chooses which one
            // happened. The caller is told neither which one nor where.
            ListMutationEventArgs<T> eventArgs = _list.InsertOrAdd(index, item);

            if (eventArgs is ListMutationAddEventArgs<T>)
            {
                OnListChanged(eventArgs);
            }
            else if (eventArgs is ListMutationInsertEventArgs<T>)
            {
                OnListChanged(eventArgs);
            }
        }

        public bool ReplaceAll(T[] newItems)
        {
            // Only a replace-all result counts as a change. Any other result returns false without
            // an event.
            ListMutationEventArgs<T> eventArgs = _list.ReplaceIfDifferent(newItems);

            if (eventArgs is ListMutationReplaceAllEventArgs<T>)
            {
                OnListChanged(eventArgs);
                return true;
            }

            return false;
        }

        public bool ReplaceFirst(Func<T, bool> predicate, T newItem, out T oldItem)
        {
            // A replace result whose removed array is empty is treated as no replacement, so
            // oldItem is default and no event is raised.
            ListMutationEventArgs<T> eventArgs = _list.ReplaceFirst(predicate, newItem);
            if (eventArgs is ListMutationReplaceEventArgs<T>)
            {
                if (eventArgs.TryGetFirstRemoved(out oldItem))
                {
                    OnListChanged(eventArgs);
                    return true;
                }
            }

            oldItem = default(T);
            return false;
        }

        public bool ReplaceFirst(Func<T, bool> predicate, Func<T> generator, out T oldItem, out T newItem)
        {
            // Both the old item and the generated item must be present in the args for success. If
            // either is missing, both outs are reset to default and the event is not raised.
            ListMutationEventArgs<T> eventArgs = _list.ReplaceFirst(predicate, generator);
            if (eventArgs is ListMutationReplaceEventArgs<T>)
            {
                if (eventArgs.TryGetFirstRemoved(out oldItem) && eventArgs.TryGetFirstAdded(out newItem))
                {
                    OnListChanged(eventArgs);
                    return true;
                }
            }

            oldItem = default(T);
            newItem = default(T);
            return false;
        }

        public bool ReplaceOrAdd(Func<T, bool> predicate, T newItem, out T oldItem)
        {
            // Wraps the fixed item in a lambda so both overloads share one path; the new-item out
            // is discarded.
            return ReplaceOrAdd(predicate, () => newItem, out oldItem, out T _);
        }

        public bool ReplaceOrAdd(Func<T, bool> predicate, Func<T> generator, out T oldItem, out T newItem)
        {
            // The generator is invoked here, before LockList is called, exactly once per call
            // whichever outcome follows.
            ListMutationEventArgs<T> eventArgs = _list.ReplaceOrAdd(predicate, generator());
            // The return value separates a replace (true) from an add (false), but both raise the
            // event. In every branch TryGetFirstRemoved and TryGetFirstAdded yield default when
            // the args hold no such item.
            if (eventArgs is ListMutationReplaceEventArgs<T>)
            {
                OnListChanged(eventArgs);
                eventArgs.TryGetFirstRemoved(out oldItem);
                eventArgs.TryGetFirstAdded(out newItem);
                return true;
            }

            if (eventArgs is ListMutationAddEventArgs<T>)
            {
                OnListChanged(eventArgs);
                eventArgs.TryGetFirstRemoved(out oldItem);
                eventArgs.TryGetFirstAdded(out newItem);
                return false;
            }

            oldItem = default(T);
            newItem = default(T);
            return false;
        }

        public int RemoveAll(Func<T, bool> predicate, out T[] removedItems)
        {
            // The count and the array come from the args whatever their kind. A non-remove result
            // therefore yields its RemovedItems, an empty array unless set, and no event.
            ListMutationEventArgs<T> eventArgs = _list.RemoveAll(predicate);
            if (eventArgs is ListMutationRemoveEventArgs<T>)
            {
                OnListChanged(eventArgs);
            }

            removedItems = eventArgs.RemovedItems;
            return eventArgs.RemovedItems.Length;
        }

        public int RemoveAll(Func<T, bool> predicate)
        {
            T[] _;
            return RemoveAll(predicate, out _);
        }

        public bool RemoveFirst(Func<T, bool> predicate)
        {
            T _;
            return RemoveFirst(predicate, out _);
        }

        public bool RemoveFirst(Func<T, bool> predicate, out T removed)
        {
            // Success needs a remove result with at least one removed item; the first removed item
            // becomes the out value.
            ListMutationEventArgs<T> eventArgs = _list.RemoveFirst(predicate);
            if (eventArgs is ListMutationRemoveEventArgs<T>)
            {
                if (eventArgs.TryGetFirstRemoved(out removed))
                {
                    OnListChanged(eventArgs);
                    return true;
                }
            }

            removed = default(T);
            return false;
        }

        public bool RemoveFirst(out T removed)
        {
            // Whatever LockList.RemoveFirst() removes is reported as the first removed item. Any
            // non-remove or empty result returns false with removed set to default.
            ListMutationEventArgs<T> eventArgs = _list.RemoveFirst();
            if (eventArgs is ListMutationRemoveEventArgs<T>)
            {
                if (eventArgs.TryGetFirstRemoved(out removed))
                {
                    OnListChanged(eventArgs);
                    return true;
                }
            }

            removed = default(T);
            return false;
        }

        public bool RemoveFirst()
        {
            T _;
            return RemoveFirst(out _);
        }

        public bool RemoveLast(Func<T, bool> predicate)
        {
            T _;
            return RemoveLast(predicate, out _);
        }

        public bool RemoveLast(Func<T, bool> predicate, out T removed)
        {
            // The out value is RemovedItems[0] of the args, the same accessor the RemoveFirst
            // overloads use.
            ListMutationEventArgs<T> eventArgs = _list.RemoveLast(predicate);
            if (eventArgs is ListMutationRemoveEventArgs<T>)
            {
                if (eventArgs.TryGetFirstRemoved(out removed))
                {
                    OnListChanged(eventArgs);
                    return true;
                }
            }

            removed = default(T);
            return false;
        }

        public bool RemoveLast(out T removed)
        {
            ListMutationEventArgs<T> eventArgs = _list.RemoveLast();
            if (eventArgs is ListMutationRemoveEventArgs<T>)
            {
                if (eventArgs.TryGetFirstRemoved(out removed))
                {
                    OnListChanged(eventArgs);
                    return true;
                }
            }

            removed = default(T);
            return false;
        }

        public bool RemoveLast()
        {
            T _;
            return RemoveLast(out _);
        }

        public bool AddIfAny(Func<T, bool> predicate, Func<T> provider, out T addedItem)
        {
            // Unlike AddIfAll and AddIfNone, this reports no existing item when nothing is added;
            // addedItem is default on every failure path.
            ListMutationEventArgs<T> eventArgs = _list.AddIfAny(predicate, provider);
            if (eventArgs is ListMutationAddEventArgs<T>)
            {
                if (eventArgs.TryGetFirstAdded(out addedItem))
                {
                    OnListChanged(eventArgs);
                    return true;
                }
            }

            addedItem = default(T);
            return false;
        }

        public bool AddIfAny(Func<T, bool> predicate, T item)
        {
            // Returns true and raises the event only for an add result; any other result returns
            // false.
            ListMutationEventArgs<T> eventArgs = _list.AddIfAny(predicate, item);
            if (eventArgs is ListMutationAddEventArgs<T>)
            {
                OnListChanged(eventArgs);
                return true;
            }

            return false;
        }

        public bool TryGetFirstNot(Func<T, bool> predicate, out T itemInList)
        {
            return _list.TryGetFirstNot(predicate, out itemInList);
        }

        public bool Move(int oldIndex, int newIndex, out T movedItem)
        {
            // Success needs a move result with at least one moved item. The first moved item is
            // reported; on failure movedItem is default and no event fires.
            ListMutationEventArgs<T> eventArgs = _list.Move(oldIndex, newIndex);
            if (eventArgs is ListMutationMoveEventArgs<T> moveArgs)
            {
                if (moveArgs.MovedItems.Length > 0)
                {
                    movedItem = moveArgs.MovedItems[0];
                    OnListChanged(eventArgs);
                    return true;
                }
            }

            movedItem = default(T);
            return false;
        }

        public bool TryMove(T sourceItem, T targetItem, bool before)
        {
            // Uses the same success test as Move, but LockList locates the positions from the two
            // items and the before flag. The moved item is not reported.
            ListMutationEventArgs<T> eventArgs = _list.TryMove(sourceItem, targetItem, before);
            if (eventArgs is ListMutationMoveEventArgs<T> moveArgs)
            {
                if (moveArgs.MovedItems.Length > 0)
                {
                    OnListChanged(eventArgs);
                    return true;
                }
            }

            return false;
        }
    }
}
