// Stands in for Mono.Android's Android.Runtime.JavaList<T>: a managed view of a Java list (java.util.List).
using System;
using System.Collections;
using System.Collections.Generic;
using Java.Interop;

namespace Android.Runtime
{
    // The Java-side list is an IList of Java-side objects; items cross as peers of T.
    public class JavaList<T> : Java.Lang.Object, IList<T>
    {
        public JavaList(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        /// <summary>
        /// Unlike Mono.Android's JavaList, which calls java.util.List methods over JNI, this stub
        /// reads and writes the managed IList that the VM table holds under Handle, so every member
        /// acts on that object directly.
        /// </summary>
        IList Items => (IList)JavaVM.Deref(Handle);

        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            return (IList<T>)GetObject(handle, transfer, typeof(JavaList<T>));
        }

        // A JavaList hands over its own Java list; any other list is copied into a new Java list.
        public static IntPtr ToLocalJniHandle(IList<T> items)
        {
            if (items == null)
                return IntPtr.Zero;
            if (items is JavaList<T> list)
                return JavaVM.NewLocalRef(list.Items);
            var copy = new ArrayList();
            foreach (var item in items)
                copy.Add(ToJava(item));
            return JavaVM.NewLocalRef(copy);
        }

        static object ToJava(T item)
        {
            return item is IJavaObject peer ? JavaVM.Deref(peer.Handle) : item;
        }

        static T FromJava(object value)
        {
            if (value == null || value is T)
                return (T)value;
            return (T)GetObject(JavaVM.NewLocalRef(value), JniHandleOwnership.TransferLocalRef, typeof(T));
        }

        public T this[int index]
        {
            get => FromJava(Items[index]);
            set => Items[index] = ToJava(value);
        }

        public int Count => Items.Count;

        public bool IsReadOnly => false;

        public void Add(T item) => Items.Add(ToJava(item));

        public void Clear() => Items.Clear();

        public bool Contains(T item) => Items.Contains(ToJava(item));

        public void CopyTo(T[] array, int arrayIndex)
        {
            for (int i = 0; i < Count; i++)
                array[arrayIndex + i] = this[i];
        }

        public int IndexOf(T item) => Items.IndexOf(ToJava(item));

        public void Insert(int index, T item) => Items.Insert(index, ToJava(item));

        public bool Remove(T item)
        {
            int index = IndexOf(item);
            if (index < 0)
                return false;
            RemoveAt(index);
            return true;
        }

        public void RemoveAt(int index) => Items.RemoveAt(index);

        public IEnumerator<T> GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
