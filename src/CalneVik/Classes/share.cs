
namespace CalneVik.Classes
{
    public static class share
    {
        public static string on(string service, string link) { return link; }
    }
}
