/*
 * Joins a key and a value into one query argument; for example, key cx and value abc give cx=abc.
 */
namespace dalmeTia.Search.Helpers
{
    static class SearchArgument
    {
        public const char ArgumentSeparator = '&';

        public static string GetSearchArgument(string key, string value, char separator='=')
        {
            return string.Format("{0}{1}{2}", key, separator, value);
        }
    }
}
