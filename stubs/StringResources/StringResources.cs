// Stand-in for the obfuscator's string table (StringResources). It decodes nothing: every index
// gives the neutral token "t" + index, so the same index always gives the same token.
namespace StringResources
{
    public static class LocalizedStrings
    {
        public static string Get(int index)
        {
            return "t" + index;
        }

        public static string GetString(int index)
        {
            return "t" + index;
        }
    }

    public static class StringTable
    {
        public static string GetString(int index)
        {
            return "t" + index;
        }
    }
}
