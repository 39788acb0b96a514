/*
 * Tags each boolean operator with SearchValue text; AndNot and OrNot concatenate And or Or with
 * Not.
 */
namespace dalmeTia.Search.Types
{
    using Descriptors;

    public enum BooleanOperator
    {
        [SearchValue("")] None,
        [SearchValue(".")] And,
        [SearchValue("|")] Or,
        [SearchValue("-")] Not,
        [SearchValue(".-")] AndNot,
        [SearchValue("|-")] OrNot,
    }
}
