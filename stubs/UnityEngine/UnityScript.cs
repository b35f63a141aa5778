// Stand-in for UnityScript's runtime Array (UnityScript.Lang) and Boo's RuntimeServices
// (Boo.Lang.Runtime), the script runtimes that Unity ships: only the members that the scripts call.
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

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string lhs, object rhs) => lhs + rhs;

        public static object Coerce(object value, Type toType) =>
            value == null || toType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, toType);

        public static int UnboxInt32(object value) => Convert.ToInt32(value);

        public static float UnboxSingle(object value) => Convert.ToSingle(value);

        /// <summary>Value equality.</summary>
        public static bool EqualityOperator(object lhs, object rhs) => Equals(lhs, rhs);
    }
}
