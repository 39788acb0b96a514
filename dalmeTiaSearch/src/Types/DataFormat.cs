/*
 * Data formats; Unknown is value 0, the default for an unset field.
 */
namespace dalmeTia.Search.Types
{
    public enum DataFormat
    {
        Unknown,
        Json,
        Atom,
    }
}
