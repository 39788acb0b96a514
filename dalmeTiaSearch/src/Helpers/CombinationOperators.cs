/*
 * Defines two shared character constants: a plus operator and a colon value separator.
 */
namespace dalmeTia.Search.Helpers
{
    internal static class CombinationOperators
    {
        public const char PlusOperator = '+';
        public const char ValueSeparator = ':';
    }
}
