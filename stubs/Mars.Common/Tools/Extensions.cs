// Stand-in for Mars.Common, the maker's common library, which no registry serves.
namespace Mars.Common.Tools
{
    public static class Extensions
    {
        public static Maybe<T> ToMaybe<T>(this T value)
            where T : class
        {
            return new Maybe<T>(value);
        }

        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }
    }
}
