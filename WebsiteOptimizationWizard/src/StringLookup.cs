/// <summary>
/// The same string table as StringDecoder, under the name the non-form classes use.
/// </summary>
internal static class StringLookup
{
    public static string apw(int n) => StringDecoder.apw(n);
}
