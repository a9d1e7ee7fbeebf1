/*
 * A list that many threads can share: every read and every change locks on the inner List<T>, and
 * every change returns an event-args object describing what happened, or the shared
 * ListNoMutationEventArgs instance when nothing changed. Each change ends in one of the
 * apply*Unsafe helpers, which drop the cached ReadOnlyArray and stamp the result with the next
 * value of a mutation counter. Enumeration and ToArray go through SafeCopy, which builds that
 * ReadOnlyArray once after a change and returns the same instance until the next change. Compound
 * operations such as AddIfAll, InsertOrAdd and TryMove call other locking methods while already
 * holding the lock, which works because C# lock is reentrant for the owning thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace VirtualMux.Collections
{
    public class LockList<T>
        : IEnumerable<T>
        , IMutableLockList<T>
    {
        /// <summary>
        /// Holds the items and is also the single object every method locks on, so all operations
        /// on one instance are serialized.
        /// </summary>
        readonly List<T> _list;
        /// <summary>
        /// Last ReadOnlyArray handed out by SafeCopy, or null after any change; volatile so the
        /// unlocked read in SafeCopy sees the null written by a mutating thread.
        /// </summary>
        volatile ReadOnlyArray<T> _cache;
        /// <summary>
        /// Sequence number for change results; it is pre-incremented, so the first change reports 1
        /// and later ones count up from there.
        /// </summary>
        uint _mutation = 0;

        public LockList()
        {
            _list = new List<T>();
        }

        public LockList(int capacity)
        {
            _list = new List<T>(capacity);
        }

        public LockList(IEnumerable<T> collection)
        {
            _list = new List<T>(collection);
        }

        /// <summary>
        /// Callers must already hold the lock on _list. Only the first match is replaced, in place,
        /// so the reported index is its position; with no match the list is untouched.
        /// </summary>
        private ListMutationEventArgs<T> unsafeReplaceFirst(Func<T,bool> predicate, T newItem)
        {
            for(var i = 0; i < _list.Count; i++)
            {
                var item = _list[i];
                if(predicate(item))
                {
                    _list[i] = newItem;
                    return applyReplacedUnsafe(item, newItem, i);
                }
            }
            return ListNoMutationEventArgs<T>.Instance;
        }

        /// <summary>
        /// Same scan as the overload above, but the generator runs only after a match is found, so
        /// a miss never calls it.
        /// </summary>
        private ListMutationEventArgs<T> unsafeReplaceFirst(Func<T,bool> predicate, Func<T> generator)
        {
            for(var i = 0; i < _list.Count; i++)
            {
                var item = _list[i];
                if(predicate(item))
                {
                    var newItem = generator();
                    _list[i] = newItem;
                    return applyReplacedUnsafe(item, newItem, i);
                }
            }
            return ListNoMutationEventArgs<T>.Instance;
        }

        /// <summary>
        /// Each apply*Unsafe helper assumes the caller holds the lock and has already changed
        /// _list. It clears _cache so the next SafeCopy rebuilds, then numbers the result with
        /// ++_mutation.
        /// </summary>
        private ListMutationAddEventArgs<T> applyAddedUnsafe(int index, params T[] addedItems)
        {
            _cache = null;
            return new ListMutationAddEventArgs<T>(++_mutation, index, addedItems);
        }

        private ListMutationRemoveEventArgs<T> applyRemovedUnsafe(int index, params T[] removedItems)
        {
            _cache = null;
            return new ListMutationRemoveEventArgs<T>(++_mutation, index, removedItems);
        }

        private ListMutationClearEventArgs<T> applyClearedUnsafe(T[] clearedItems)
        {
            _cache = null;
            return new ListMutationClearEventArgs<T>(++_mutation, clearedItems);
        }

        private ListMutationInsertEventArgs<T> applyInsertedUnsafe(int index, params T[] insertedItems)
        {
            _cache = null;
            return new ListMutationInsertEventArgs<T>(++_mutation, index, insertedItems);
        }

        private ListMutationReplaceEventArgs<T> applyReplacedUnsafe(T oldItem, T newItem, int index)
        {
            _cache = null;
            return new ListMutationReplaceEventArgs<T>(++_mutation, index, oldItem, newItem);
        }

        private ListMutationReplaceAllEventArgs<T> applyReplacedAllUnsafe(T[] oldItems, T[] newItems)
        {
            _cache = null;
            return new ListMutationReplaceAllEventArgs<T>(++_mutation, oldItems, newItems);
        }

        /// <summary>
        /// The increment is signed: positive when the item moved toward the end, negative when it
        /// moved toward the start.
        /// </summary>
        private ListMutationMoveEventArgs<T> applyMovedUnsafe(int newIndex, T movedItem, int increment)
        {
            _cache = null;
            return new ListMutationMoveEventArgs<T>(++_mutation, newIndex,increment,new[]{movedItem});
        }

        /// <summary>
        /// Unequal lengths end the check at once; otherwise elements are compared pairwise with the
        /// default comparer. For example, [1,2] against [1,3] returns true at index 1.
        /// </summary>
        static bool areDifferent<U>(IList<U> list, U[] array)
        {
            if(list.Count != array.Length) return true;
            for(var i = 0; i < array.Length; ++i)
            {
                if(!EqualityComparer<U>.Default.Equals(array[i],list[i])) return true;
            }
            return false;
        }

        #region Lock-safe interface

        #region CRUD

        /// <summary>
        /// Clears all items from the lock-list, returning affected data.
        /// </summary>
        public ListMutationEventArgs<T> Clean()
        {
            // An empty list returns no mutation, so the counter and cache stay as they were.
            lock(_list)
            {
                if (_list.Count > 0)
                {
                    // The items are snapshotted before Clear so the result can carry what was
                    // removed.
                    var oldItems = _list.ToArray();
                    _list.Clear();
                    return applyClearedUnsafe(oldItems);
                }
                return ListNoMutationEventArgs<T>.Instance;
            }
        }

        public T[] ToArray()
        {
            // Built from the cached ReadOnlyArray rather than from _list, so the lock is taken
            // only when the cache must be rebuilt.
            return SafeCopy().ToArray();
        }

        public bool TryGetAt(int index, out T item)
        {
            lock(_list)
            {
                // An out-of-range index, negative included, returns false with item set to default
                // instead of throwing.
                if(index >= 0 && index < _list.Count)
                {
                    item = _list[index];
                    return true;
                }
            }
            item = default(T);
            return false;
        }

        /// <summary>
        /// Moves sourceItem so it ends up directly before or after targetItem. Each item is located
        /// by its first equal occurrence, and a missing item means no mutation.
        /// </summary>
        public ListMutationEventArgs<T> TryMove(T sourceItem, T targetItem, bool before)
        {
            lock(_list)
            {
                var sourceIndex = _list.IndexOf(sourceItem);
                if(sourceIndex >= 0)
                {
                    var targetIndex = _list.IndexOf(targetItem);
                    if(targetIndex >= 0)
                    {
                        int newIndex;
                        // With [A,B,C,D], moving A next to C: before gives newIndex 1, so the list
                        // becomes [B,A,C,D]; after gives 2, so it becomes [B,C,A,D]. The target
                        // shifts left once A leaves, hence the minus one.
                        if(sourceIndex < targetIndex)
                        {
                            newIndex = before ? targetIndex - 1 : targetIndex;
                        }
                        else if(sourceIndex > targetIndex)
                        {
                            // With [A,B,C,D], moving D next to B: before gives newIndex 1, so the
                            // list becomes [A,D,B,C]; after gives 2, so it becomes [A,B,D,C].
                            newIndex = before ? targetIndex : targetIndex + 1;
                        }
                        else
                        {
                            return ListNoMutationEventArgs<T>.Instance;
                        }
                        // Move takes the same lock again on this thread, so the index lookups and
                        // the move happen without another thread getting in between.
                        return Move(sourceIndex, newIndex);
                    }
                }
            }
            return ListNoMutationEventArgs<T>.Instance;
        }

        public ListMutationEventArgs<T> TryRemoveAt(int index)
        {
            lock(_list)
            {
                // Unlike SetItem, this range check turns a bad index into no mutation rather than
                // an exception.
                if(index >= 0 && index < _list.Count)
                {
                    var removedItem = _list[index];
                    _list.RemoveAt(index);
                    return applyRemovedUnsafe(index, removedItem);
                }
                return ListNoMutationEventArgs<T>.Instance;
            }
        }

        /// <summary>
        /// Add an item to the lock-list, returning affected data.
        /// </summary>
        public ListMutationEventArgs<T> AddItem(T item)
        {
            lock(_list)
            {
                // The count before Add is the index the new item lands at; for example, a list of
                // 3 reports index 3.
                var index = _list.Count;
                _list.Add(item);
                return applyAddedUnsafe(index, item);
            }
        }

        public ListMutationEventArgs<T> AddDistinct(T item)
        {
            lock(_list)
            {
                // Equality follows List<T>.Contains, so duplicates are judged by the default
                // comparer for T.
                if(!_list.Contains(item))
                {
                    var index = _list.Count;
                    _list.Add(item);
                    return applyAddedUnsafe(index, item);
                }
                return ListNoMutationEventArgs<T>.Instance;
            }
        }

        /// <summary>
        /// Removes the first-instance of an item in the lock-list, returning affected data.
        /// </summary>
        public ListMutationEventArgs<T> RemoveItem(T item)
        {
            lock(_list)
            {
                // Only the first equal occurrence is removed; later duplicates stay. The reported
                // index is where it sat before removal.
                var index = _list.IndexOf(item);
                if(index >= 0)
                {
                    _list.RemoveAt(index);
                    return applyRemovedUnsafe(index,item);
                }
                return ListNoMutationEventArgs<T>.Instance;
            }
        }

        public ListMutationEventArgs<T> SetItem(int index, T item)
        {
            lock(_list)
            {
                // No range check here: List<T> throws ArgumentOutOfRangeException for a bad index
                // before anything is changed.
                var old = _list[index];
                _list[index] = item;
                return applyReplacedUnsafe(old,item,index);
            }
        }

        public int IndexOf(T item)
        {
            lock(_list)
            {
                return _list.IndexOf(item);
            }
        }

        public ListMutationEventArgs<T> InsertItem(int index, T item)
        {
            lock(_list)
            {
                // List<T>.Insert accepts index equal to Count, which appends; anything outside
                // 0..Count throws.
                _list.Insert(index, item);
                return applyInsertedUnsafe(index,item);
            }
        }

        public T this[int index]
        {
            get
            {
                lock(_list)
                {
                    return _list[index];
                }
            }
        }

        public bool Contains(T item)
        {
            lock(_list)
            {
                return _list.Contains(item);
            }
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            lock(_list)
            {
                _list.CopyTo(array, arrayIndex);
            }
        }

        public int Count
        {
            get
            {
                return _list.Count;
            }
        }

        public IEnumerator<T> GetEnumerator()
        {
            // Readers iterate the cached ReadOnlyArray without holding the lock. Changes replace
            // _cache with null rather than altering the cached object.
            return SafeCopy().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion

        #region Advanced


        /// <summary>
        /// Checks that all items pass the predicate. After the first failure, the check is aborted.
        /// </summary>
        public bool All(Func<T,bool> predicate)
        {
            // The predicate runs under the lock, and an empty list returns true.
            lock(_list)
            {
                foreach(var item in _list)
                {
                    if(!predicate(item)) return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Checks that any item pass the predicate. After the first success, the check is aborted.
        /// </summary>
        public bool Any(Func<T,bool> predicate)
        {
            // The predicate runs under the lock, and an empty list returns false.
            lock(_list)
            {
                foreach(var item in _list)
                {
                    if(predicate(item)) return true;
                }
            }
            return false;
        }

        public ReadOnlyArray<T> SafeCopy()
        {
            // The first check has no lock: while the cache is valid, readers never contend for the
            // list.
            var cacheCopy = _cache;
            if (cacheCopy == null)
            {
                lock(_list)
                {
                    // The cache is read a second time under the lock because another thread may
                    // have rebuilt it between the first check and acquiring the lock.
                    cacheCopy = _cache;
                    if (cacheCopy == null)
                    {
                        var newCopy = new ReadOnlyArray<T>(_list);
                        _cache = newCopy;
                        return newCopy;
                    }
                }
            }
            return cacheCopy;
        }

        public bool TryGetFirst(Func<T,bool> predicate, out T matchingItem)
        {
            lock(_list)
            {
                foreach(var item in _list)
                {
                    if(predicate(item))
                    {
                        matchingItem = item;
                        return true;
                    }
                }
            }
            matchingItem = default(T);
            return false;
        }

        public ListMutationEventArgs<T> AddItems(T[] items)
        {
            lock(_list)
            {
                // The reported index is where the first added item lands. The whole batch becomes
                // one add result and one counter step.
                var index = _list.Count;
                _list.AddRange(items);
                return applyAddedUnsafe(index,items);
            }
        }

        /// <summary>
        /// Add an item only if all items pass the predicate.
        /// </summary>
        /// <returns>If the item checks pass, the item is added and the add mutation is returned. If any of the items fails, the item is not added and the failing item is returned.</returns>
        public ListMutationEventArgs<T> AddIfAll(Func<T,bool> predicate, Func<T> provider)
        {
            // The predicate check and the add both happen under one lock, so no other thread can
            // slip in an item between them. An empty list passes, so the provider runs and the
            // item is added.
            lock(_list)
            {
                T existingItem;
                if(TryGetFirstNot(predicate, out existingItem))
                {
                    // On failure the result carries the first item that failed the predicate, and
                    // the provider is never called.
                    return new ListNoMutationExistEventArgs<T>(existingItem);
                }
                // Passes, so add item.
                var newItem = provider();
                // AddItem locks again on this thread, which the reentrant lock allows, and
                // produces the normal add result.
                return AddItem(newItem);
            }
        }

        
        public ListMutationEventArgs<T> AddIfAll(Func<T,bool> predicate, T item)
        {
            lock(_list)
            {
                // Unlike the provider overload, a failure here returns the plain no-mutation
                // instance without the failing item.
                if(_list.All(predicate))
                {
                    return AddItem(item);
                }
                return ListNoMutationEventArgs<T>.Instance;
            }
        }

        /// <summary>
        ///  Add an item only if no item passes the predicate.
        /// </summary>
        /// <returns>If no item passes, the item is added and the add mutation is returned. If any of the items passes, the item is not added and the passing item is returned.</returns>
        public ListMutationEventArgs<T> AddIfNone(Func<T,bool> predicate, Func<T> provider)
        {
            // The search and the add share one lock. When some item matches, the result carries
            // that first match and the provider is not called.
            lock(_list)
            {
                T existingItem;
                if(TryGetFirst(predicate, out existingItem))
                {
                    return new ListNoMutationExistEventArgs<T>(existingItem);
                }
                // Passes, so add item.
                var newItem = provider();
                return AddItem(newItem);
            }
        }

        public ListMutationEventArgs<T> AddIfNone(Func<T,bool> predicate, T item)
        {
            lock(_list)
            {
                // Uses LINQ Any over _list directly, so a match yields the plain no-mutation
                // instance.
                if(!_list.Any(predicate))
                {
                    return AddItem(item);
                }
                return ListNoMutationEventArgs<T>.Instance;
            }
        }

        public ListMutationEventArgs<T> InsertOrAdd(int index, T item)
        {
            lock(_list)
            {
                // Any index outside 0..Count-1 appends instead of throwing. For example, -1 or 10
                // on a three-item list both add at index 3.
                if(index >= 0 && index < _list.Count)
                {
                    return InsertItem(index,item);
                }
                else
                {
                    return AddItem(item);
                }
            }
        }

        public ListMutationEventArgs<T> ReplaceIfDifferent(T[] newItems)
        {
            lock(_list)
            {
                // Replaces the whole content in one locked step only when the length or some
                // element differs, so an identical array causes no mutation and no counter step.
                var change = areDifferent(_list, newItems);
                if(change)
                {
                    // The old contents are captured before Clear so the result can report both old
                    // and new items.
                    var oldItems = _list.ToArray();
                    _list.Clear();
                    _list.AddRange(newItems);
                    return applyReplacedAllUnsafe(oldItems, newItems);
                }
                return ListNoMutationEventArgs<T>.Instance;
            }
        }

        /// <summary>
        /// Replace the first item that passes the predicate.
        /// </summary>
        /// <returns>The replace mutation if an item passes, otherwise no mutation.</returns>
        public ListMutationEventArgs<T> ReplaceFirst(Func<T,bool> predicate, T newItem)
        {
            lock(_list)
            {
                return unsafeReplaceFirst(predicate,newItem);
            }
        }

        /// <summary>
        /// Replace the first item that passes the predicate with a generated item.
        /// </summary>
        /// <returns>The replace mutation if an item passes, otherwise no mutation.</returns>
        public ListMutationEventArgs<T> ReplaceFirst(Func<T,bool> predicate, Func<T> generator)
        {
            lock(_list)
            {
                return unsafeReplaceFirst(predicate,generator);
            }
        }

        public ListMutationEventArgs<T> ReplaceOrAdd(Func<T,bool> predicate, T newItem)
        {
            lock(_list)
            {
                var replaceResult = unsafeReplaceFirst(predicate,newItem);
                // The type of the result tells a replacement apart from no mutation. Any other
                // result means no match, so the item is appended instead.
                var replaceOperation = replaceResult as ListMutationReplaceEventArgs<T>;
                if(replaceOperation != null)
                {
                    return replaceOperation;
                }
                return AddItem(newItem);
            }
        }

        public ListMutationEventArgs<T> RemoveAll(Func<T,bool> predicate)
        {
            lock(_list)
            {
                var removedItems = new List<T>();
                // Removes every matching item in one pass under the lock and reports them together
                // as one result.
                for(var i = 0; i < _list.Count; ++i)
                {
                    var listItem = _list[i];
                    if (predicate(listItem))
                    {
                        removedItems.Add(listItem);
                        _list.RemoveAt(i);
                        // After RemoveAt the next item shifts into slot i, so i is stepped back to
                        // test it. Without this, consecutive matches would be skipped.
                        i--;
                    }
                }
                if(removedItems.Count > 0)
                {
                    // Index -1 is reported because the removed items can come from scattered
                    // positions.
                    return applyRemovedUnsafe(-1,removedItems.ToArray());
                }
                return ListNoMutationEventArgs<T>.Instance;
            }
        }

        public ListMutationEventArgs<T> RemoveFirst(Func<T,bool> predicate)
        {
            lock(_list)
            {
                // Scans from the front, and only the first match is removed; its pre-removal index
                // is reported.
                for(var i = 0; i < _list.Count; ++i)
                {
                    var listItem = _list[i];
                    if (predicate(listItem))
                    {
                        _list.RemoveAt(i);
                        return applyRemovedUnsafe(i, listItem);
                    }
                }
            }
            return ListNoMutationEventArgs<T>.Instance;
        }

        /// <summary>
        /// Remove the first item in the list, if present, returning affected data if any.
        /// </summary>
        /// <remarks>
        /// Useful for Queue-like operations
        /// </remarks>
        public ListMutationEventArgs<T> RemoveFirst()
        {
            lock(_list)
            {
                // Removing index 0 shifts every remaining item down by one.
                if (_list.Count > 0)
                {
                    var removedItem = _list[0];
                    _list.RemoveAt(0);
                    return applyRemovedUnsafe(0, removedItem);
                }
                return ListNoMutationEventArgs<T>.Instance;
            }
        }

        public ListMutationEventArgs<T> RemoveLast(Func<T,bool> predicate)
        {
            lock(_list)
            {
                // Scans from the end, so the last match is removed and its index is reported.
                for(var i = _list.Count-1; i >= 0; --i)
                {
                    var listItem = _list[i];
                    if (predicate(listItem))
                    {
                        _list.RemoveAt(i);
                        return applyRemovedUnsafe(i, listItem);
                    }
                }
            }
            return ListNoMutationEventArgs<T>.Instance;
        }

        /// <summary>
        /// Remove the last item in the list, if present, returning affected data if any.
        /// </summary>
        /// <remarks>
        /// Useful for Stack-like operations
        /// </remarks>
        public ListMutationEventArgs<T> RemoveLast()
        {
            lock(_list)
            {
                // For an empty list the index is -1, which skips the removal and returns no
                // mutation.
                var index = _list.Count - 1;
                if(index >= 0)
                {
                    var removedItem = _list[index];
                    _list.RemoveAt(index);
                    return applyRemovedUnsafe(index, removedItem);
                }
                return ListNoMutationEventArgs<T>.Instance;
            }
        }


        public ListMutationEventArgs<T> AddIfAny(Func<T,bool> predicate, Func<T> provider)
        {
            lock(_list)
            {
                // On an empty list Any is false, so nothing is added and the provider is never
                // called. The provider runs while the lock is held.
                if(_list.Any(predicate))
                {
                    var index = _list.Count;
                    var item = provider();
                    _list.Add(item);
                    return applyAddedUnsafe(index, item);
                }
                return ListNoMutationEventArgs<T>.Instance;
            }
        }

        public ListMutationEventArgs<T> AddIfAny(Func<T,bool> predicate, T item)
        {
            lock(_list)
            {
                // The new item is appended only when at least one existing item matches.
                if(_list.Any(predicate))
                {
                    var index = _list.Count;
                    _list.Add(item);
                    return applyAddedUnsafe(index,item);
                }
                return ListNoMutationEventArgs<T>.Instance;
            }
        }

        /// <summary>
        /// Checks that any item DOES NOT pass the predicate, aborting when one fails. Returns success/failure.
        /// </summary>
        public bool TryGetFirstNot(Func<T,bool> predicate, out T itemInList)
        {
            // Returns the first item that fails the predicate. An empty list, or one where every
            // item passes, returns false with default.
            lock(_list)
            {
                foreach(var item in _list)
                {
                    if(!predicate(item))
                    {
                        itemInList = item;
                        return true;
                    }
                }
            }
            itemInList = default(T);
            return false;
        }

        public ListMutationEventArgs<T> Move(int oldIndex, int newIndex)
        {
            lock(_list)
            {
                var count = _list.Count;
                // Both indexes must fall in 0..Count-1; otherwise nothing changes.
                if(oldIndex >= 0 && newIndex >= 0 && oldIndex < count && newIndex < count )
                {
                    var item = _list[oldIndex];
                    int increment;
                    // The item is lifted out first; its neighbours are then shifted one slot to
                    // fill the gap, and it is dropped at newIndex.
                    if(oldIndex < newIndex)
                    {
                        // Pass towards the beginning
                        for (var i = oldIndex; i < newIndex; ++i)
                        {
                            // For oldIndex 0 and newIndex 2 on [A,B,C,D], B and C move left and A
                            // lands at 2, giving [B,C,A,D].
                            _list[i] = _list[i+1];
                        }
                    }
                    else if(oldIndex > newIndex)
                    {
                        // For oldIndex 3 and newIndex 1 on [A,B,C,D], C and B move right and D
                        // lands at 1, giving [A,D,B,C].
                        for (var i = oldIndex; i > newIndex; --i)
                        {
                            _list[i] = _list[i-1];
                        }
                    }
                    else
                    {
                        return ListNoMutationEventArgs<T>.Instance;
                    }
                    _list[newIndex] = item;
                    // The signed distance moved: +2 and -2 in the two examples above.
                    increment = newIndex - oldIndex;
                    return applyMovedUnsafe(newIndex,item,increment);
                }
                return ListNoMutationEventArgs<T>.Instance;
            }
        }
        #endregion
        #endregion
    }
}
