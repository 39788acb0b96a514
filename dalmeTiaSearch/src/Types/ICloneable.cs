/*
 * Generic clone contract; out T lets ICloneable<Derived> serve as ICloneable<Base>.
 */
namespace dalmeTia.Search.Types
{
    public interface ICloneable<out T>
    {
        T Clone();
    }
}
