// Stand-in for UnityScript's runtime Array (UnityScript.Lang), the script runtime that Unity ships:
// only the members that the scripts call.
using System;
using System.Collections.Generic;

namespace UnityScript.Lang
{
    /// <summary>A growable list of any values.</summary>
    public class Array
    {
        private readonly List<object> items;

        public Array(params object[] items) => this.items = new List<object>(items);

        public int length => items.Count;

        /// <summary>Setting an index past the end grows the list.</summary>
        public object this[int index]
        {
            get => items[index];
            set
            {
                while (items.Count <= index)
                    items.Add(null);
                items[index] = value;
            }
        }

        public void RemoveAt(int index) => items.RemoveAt(index);

        public System.Array ToBuiltin(Type type)
        {
            var builtin = System.Array.CreateInstance(type, items.Count);
            for (var i = 0; i < items.Count; i++)
                builtin.SetValue(items[i], i);
            return builtin;
        }
    }
}
