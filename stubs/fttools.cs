// Stand-in for fttools. Its arguments are the program's hidden strings, which stay hidden: it hands its
// argument back as given.
public static class fttools
{
    public static string EnumerateConvert(string value)
    {
        return value;
    }
}
