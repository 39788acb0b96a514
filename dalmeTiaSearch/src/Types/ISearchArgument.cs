/*
 * Contract for objects that render themselves as a string through GetSearchArguments.
 */
namespace dalmeTia.Search.Types
{
    public interface ISearchArgument
    {
        string GetSearchArguments();
    }
}
