/*
 * Declares SetUISomeInfo, a parameterless void delegate type nested in an otherwise empty class.
 */
namespace TikTokHelper.Common
{
    internal class CONSTANTDEFINE
    {
        public delegate void SetUISomeInfo();
    }
}
