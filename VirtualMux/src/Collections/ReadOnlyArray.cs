using System;
using System.Collections;
using System.Collections.Generic;

namespace VirtualMux.Collections
{
    /// <summary>
    /// A very simple list-like class which holds arrays and only arrays. An array passed
    /// to the constructor are copied and can't be changed by reference through accidental
    /// changes.
    /// </summary>
    public class ReadOnlyArray<T> : IList<T>
    {
        private readonly T[] mArray;

        /// <summary>
        /// Custructs an empty array. This makes <see cref="Count"/> and <see
        /// cref="Length"/> equal zero.
        /// </summary>
        public ReadOnlyArray()
        {
            mArray = new T[0];
        }
        ///<summary>
        ///Constructs a new <see cref="ReadOnlyArray{T}"/> from an array <see cref="T"/>[].
        ///The contents of this array are copied instead of the array being kept as a
        ///reference so modifications to array later will not affect the content of this
        ///object.
        ///</summary>
        public ReadOnlyArray(T[] array)
        {
            // A null array gives an empty list instead of throwing, so Count is 0 and indexing any
            // position fails.
            if (array == null) { mArray = new T[0]; return; }
            T[] tmp = new T[array.Length];
            // Array.Copy copies element values only, so for reference types the new array holds
            // the same objects and changes made inside those objects still show through here.
            Array.Copy(array, tmp, array.Length);
            mArray = tmp;
        }

        /// <summary>
        /// Constructs a new <see cref="ReadOnlyArray{T}"/> from an object <see
        /// cref="ICollection{T}"/>, copying the contents of the class <see
        /// cref="CopyTo"/>. <see cref="Object"/>s of this class can not be kept by
        /// reference since they are readonly.
        /// </summary>
        public ReadOnlyArray(ICollection<T> collection)
        {
            // A null collection is treated like an empty one, the same as the array constructor
            // does.
            if (collection == null) { mArray = new T[0]; return; }
            // Count is read before CopyTo, so the collection must not change between the two calls
            // or the target array will not match its size.
            T[] tmp = new T[collection.Count];
            collection.CopyTo(tmp, 0);
            mArray = tmp;
        }

        /// <summary>
        /// Constructs a new <see cref="ReadOnlyArray{T}"/> from an object <see
        /// cref="IList{T}"/>, copying the contents of the class <see cref="CopyTo"/> .
        /// <see cref="Object"/>s of this class can not be kept by reference since they
        /// are readonly.
        /// </summary>
        public ReadOnlyArray(IList<T> list)
        {
            // A null list is treated like an empty one, the same as the other constructors do.
            if (list == null) { mArray = new T[0]; return; }
            T[] tmp = new T[list.Count];
            list.CopyTo(tmp, 0);
            mArray = tmp;
        }

        /// <summary>
        /// Constructs a new <see cref="ReadOnlyArray{T}"/> from a single item.
        /// </summary>
        public ReadOnlyArray(T item)
        {
            // Even a null item produces a list of exactly one element, so Count is 1.
            mArray = new T[] { item };
        }

        /// <summary>
        /// Gets a <see cref="T"/> of an index. The set method exists but throws no
        /// exceptions and doesn't allow object to be written.
        /// </summary>
        public T this[int index]
        {
            get
            {
                // An index outside 0 to Count - 1 throws the array's IndexOutOfRangeException.
                return mArray[index];
            }
            // Writes are dropped without an exception, so the assigned value is never stored.
            set
            {
            }
        }

        /// <summary>
        /// Number of elements in <see cref="ReadOnlyArray{T}"/>.
        /// </summary>
        public int Count
        {
            get
            {
                return mArray.Length;
            }
        }

        /// <summary>
        /// This is an alias to <see cref="Count"/>, which returns the number of elements
        /// in an array.
        /// </summary>
        public int Length
        {
            get
            {
                return mArray.Length;
            }
        }

        public IEnumerator<T> GetEnumerator()
        {
            // The explicit cast is needed because an array's own GetEnumerator is non-generic; the
            // cast yields the typed IEnumerator<T> that IEnumerable<T> requires.
            return ((IEnumerable<T>)mArray).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return mArray.GetEnumerator();
        }

        /// <summary>
        /// Searches for the specified object and returns the zero-based index of the first
        /// occurrence within the entire <see cref="ReadOnlyArray{T}"/>.
        /// </summary>
        public int IndexOf(T item)
        {
            T[] tmp = mArray;
            for (int i = 0; i < tmp.Length; ++i)
            {
                // EqualityComparer<T>.Default handles null items and uses IEquatable<T> when T
                // provides it; returns the first match, so duplicates report the lowest index.
                if (EqualityComparer<T>.Default.Equals(tmp[i], item)) return i;
            }
            return -1;
        }

        /// <summary>
        /// This method exists but only fulfills the specification listed in <see
        /// cref="IList{T}"/>; it does nothing since the array is read-only.
        /// </summary>
        public void Insert(int index, T item)
        {
        }
        /// <summary>
        /// This method exists but only fulfills the specification listed in <see
        /// cref="IList{T}"/>; it does nothing since the array is read-only.
        /// </summary>
        public void RemoveAt(int index)
        {
        }

        /// <summary>
        /// This method exists but only fulfills the specification listed in <see
        /// cref="IList{T}"/>; it does nothing since the array is read-only.
        /// </summary>
        public void Add(T item)
        {
        }

        /// <summary>
        /// This method exists but only fulfills the specification listed in <see
        /// cref="IList{T}"/>; it does nothing since the array is read-only.
        /// </summary>
        public void Clear()
        {
        }

        /// <summary>
        /// Determines whether an element is in the <see cref="ReadOnlyArray{T}"/>.
        /// </summary>
        public bool Contains(T item)
        {
            foreach (var i in mArray)
            {
                // Uses the same comparer as IndexOf, so Contains is true exactly when IndexOf is
                // not -1.
                if (EqualityComparer<T>.Default.Equals(i, item)) return true;
            }
            return false;
        }

        /// <summary>
        ///Copies the elements of the <see cref="ReadOnlyArray{T}"/> to an Array, starting
        ///at a particular Array index.
        ///</summary>
        public void CopyTo(T[] array, int arrayIndex)
        {
            // Array.CopyTo throws if the target is null or lacks room from arrayIndex onward, for
            // example 3 items at arrayIndex 2 need a target of length 5 or more.
            mArray.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// Gets a value indicating whether the <see cref="ReadOnlyArray{T}"/> is read-only.
        /// This always returns true.
        /// </summary>
        public bool IsReadOnly
        {
            get { return true; }
        }

        /// <summary>
        /// This method exists but only fulfills the specification listed in <see
        /// cref="IList{T}"/>; attempts to modify the objects are not allowed and throw
        /// no exceptions. This class intentionally doesn't allow objects to be modified
        /// and is intended only for reading. Always returns false.
        /// </summary>
        public bool Remove(T item)
        {
            // Always false because nothing is ever removed.
            return false;
        }

        /// <summary>
        /// Converts(copies) a <see cref="ReadOnlyArray{T}"/> into a new array.
        ///Modifications to the returned array don't affect the values of this object.
        ///</summary>
        /// <returns> Returns an array</returns>
        public T[] ToArray()
        {
            T[] src = mArray;
            T[] dst = new T[src.Length];
            // A fresh array is returned on every call, so callers may change it without affecting
            // this object.
            Array.Copy(src, dst, dst.Length);
            return dst;
        }
    }
}
