// Stand-in for the Ak.Common helper library (Ak.Common.Helper / Ak.Common.Threads), which NuGet does not serve here.
// Only the members the program calls: string/file extensions, a shared Random and value wrappers for closures.
using System;
using System.IO;

namespace Ak.Common.Helper
{
    public static partial class StringExtensions
    {
        public static bool IsNullOrEmpty(this string value) => string.IsNullOrEmpty(value);

        public static bool IsNotNullOrEmpty(this string value) => !string.IsNullOrEmpty(value);

        public static FileInfo ToFileInfo(this string path) => new FileInfo(path);
    }

    public static partial class CommonTools
    {
        /// <summary>Shared random source.</summary>
        public static readonly Random random = new Random();
    }
}

namespace Ak.Common.Threads
{
    /// <summary>Boxes a value so a queued job and its callback read the same value.</summary>
    public static partial class ValueWrappers
    {
        public partial class Int
        {
            public Int(int value) { Value = value; }

            public int Value { get; set; }
        }
    }
}
