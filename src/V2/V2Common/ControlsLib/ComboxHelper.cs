/*
 * Pairs a display name with a value of type T for combo box binding; each closed type T gets its
 * own shared static list.
 */
using System.Collections.Generic;

namespace TikTokHelper.V2.V2Common.ControlsLib
{
    internal class ComboxHelper<T>
    {
        private static readonly List<ComboxHelper<T>> bindTyps = new List<ComboxHelper<T>>();

        public string Name { get; set; }
        public T Type { get; set; }

        public static List<ComboxHelper<T>> BindTyps => bindTyps;
    }
}
