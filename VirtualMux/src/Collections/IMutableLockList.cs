/*
 * Declares the mutating side of ILockList, covering add, remove, clean and replace operations.
 * Every member returns a ListMutationEventArgs<T> value to the caller rather than a bool or count.
 */
using System;


namespace VirtualMux.Collections
{
  public interface IMutableLockList<T> : ILockList<T>
  {
    ListMutationEventArgs<T> AddItem (T item);
    ListMutationEventArgs<T> AddDistinct (T item);

    /// <summary>
    /// As with the change-list variants, callers pass either a ready item or a Func&lt;T&gt;
    /// provider, but these members have no out parameters.
    /// </summary>
    ListMutationEventArgs<T> AddIfAll (Func<T,bool> predicate, Func<T> provider);
    ListMutationEventArgs<T> AddIfAll (Func<T,bool> predicate, T item);
    
    ListMutationEventArgs<T> AddIfNone (Func<T,bool> predicate, Func<T> provider);
    ListMutationEventArgs<T> AddIfNone (Func<T,bool> predicate, T item);

    ListMutationEventArgs<T> AddItems (T[] items);
    ListMutationEventArgs<T> Clean ();

    ListMutationEventArgs<T> RemoveAll (Func<T,bool> predicate);
    ListMutationEventArgs<T> RemoveFirst (Func<T,bool> predicate);
    ListMutationEventArgs<T> RemoveFirst ();
    ListMutationEventArgs<T> RemoveLast (Func<T,bool> predicate);
    ListMutationEventArgs<T> RemoveLast ();

    ListMutationEventArgs<T> ReplaceIfDifferent (T[] newItems);
    ListMutationEventArgs<T> ReplaceFirst (Func<T,bool> predicate, T newItem);
    ListMutationEventArgs<T> ReplaceFirst (Func<T,bool> predicate, Func<T> generator);
    ListMutationEventArgs<T> ReplaceOrAdd (Func<T,bool> predicate, T newItem);
  }
}
