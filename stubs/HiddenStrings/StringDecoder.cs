// Stand-in for the program's hidden-string table (StringDecoder.apw / StringDecoder.Decode, and
// StringLookup.apw, which hands on to it). It decodes nothing: every number gives "".
internal static class StringDecoder
{
    public static string apw(int n) => "";

    public static string Decode(int n) => apw(n);
}
