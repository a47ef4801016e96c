/*
 * Supplies a fixed application name string through a static read-only property.
 */
namespace TikTokHelper.TKSDK
{
    class ResourcesHelper
    {
        public static string AppName
        {
            get
            {
                return "SPXZS";
            }
        }
    }
}
