/*
 * Declares a mutable list that is both an IChangeList and an IList, and adds conditional adds,
 * predicate-based removal and replacement on top of them. Most outcomes come back as a bool or int
 * result, and the items affected are handed back through out parameters.
 */
using System;
using System.Collections.Generic;


namespace VirtualMux.Collections
{
  public interface IMutableChangeList<T> : IChangeList<T>, IList<T>
  {
    int AddItem (T item);
    bool AddOnce (T item);

    /// <summary>
    /// Overloads taking a Func&lt;T&gt; receive a factory instead of a ready item, and report an
    /// item through itemInList.
    /// </summary>
    bool AddIfAll (Func<T,bool> predicate, Func<T> provider,  out T itemInList);   
    bool AddIfAll (Func<T,bool> predicate, T item);

    bool AddIfNone (Func<T,bool> predicate, Func<T> provider,  out T itemInList);
    bool AddIfNone (Func<T,bool> predicate, T item);

    void AddRange (T[] items);

    T[] Empty ();

    int RemoveAll (Func<T,bool> predicate, out T[] removedItems);
    int RemoveAll (Func<T,bool> predicate);

    bool RemoveFirst (Func<T,bool> predicate, out T removed);
    bool RemoveFirst (Func<T,bool> predicate);

    bool RemoveFirst (out T removed);
    bool RemoveFirst ();

    bool RemoveLast (Func<T,bool> predicate, out T removed);
    bool RemoveLast (Func<T,bool> predicate);

    bool RemoveLast (out T removed);
    bool RemoveLast ();

    bool ReplaceAll (T[] newItems);

    bool ReplaceFirst (Func<T,bool> predicate, T newItem, out T oldItem);
    /// <summary>
    /// The generator overloads report both the replaced item and the one that was produced.
    /// </summary>
    bool ReplaceFirst (Func<T,bool> predicate, Func<T> generator, out T oldItem, out T newItem);

    bool ReplaceOrAdd (Func<T,bool> predicate, T newItem, out T oldItem);
    bool ReplaceOrAdd (Func<T,bool> predicate, Func<T> generator, out T oldItem, out T newItem);
  }
}
