// Stands in for the maker's wrapper of the Adjust attribution SDK: nothing is reported, the app token is kept.
namespace Zenmetor
{
    public static class ZenmetorAdjust
    {
        public static string AppToken { get; private set; }

        public static void Init(string appToken, bool sandbox)
        {
            AppToken = appToken;
        }
    }
}
