// Stand-in for the program's hidden-string call: it decodes nothing and hands each string back as it is.
namespace Obsalin
{
    public static class Module1
    {
        public static string SERT(string text, int key)
        {
            return text;
        }
    }
}
