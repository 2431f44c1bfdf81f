// Stand-in for the program's string store. The strings and resource names behind these numbers
// are hidden on purpose and are not decoded here: each call hands back the number itself as text.
namespace SysBackUpp
{
    internal static class ResourceHost
    {
        internal static class Strings
        {
            internal static string GetString(int index)
            {
                return index.ToString();
            }
        }
    }
}
