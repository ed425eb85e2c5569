// Stand-in for the program's hidden strings: it decodes nothing and hands back the text that it is given.
namespace App.Dynamic
{
    internal static class StringResources
    {
        public static string GetString(string text, int id) => text;
    }
}
