/*
 * Declares read-only enumerable access: predicate tests over items, two copy forms and a
 * first-match lookup.
 */
using System;
using System.Collections.Generic;


namespace VirtualMux.Collections
{
  public interface ILockList<T> : IEnumerable<T>
  {
    bool All (Func<T,bool> predicate);
    bool Any (Func<T,bool> predicate);

    ReadOnlyArray<T> SafeCopy ();
    T[] ToArray ();

    bool TryGetFirst (Func<T,bool> predicate, out T matchingItem);
  }
}
