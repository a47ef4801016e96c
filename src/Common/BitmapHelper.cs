/*
 * Declares an internal helper class that has no members.
 */
namespace TikTokHelper.Common
{
    class BitmapHelper
    {
    }
}
