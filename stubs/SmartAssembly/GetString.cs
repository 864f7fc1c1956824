// Stand-in for the hidden-strings runtime of the obfuscator that hid this program's texts. That
// runtime is outside code and is not had here, so nothing is decoded: every id reads as its number.
namespace SmartAssembly.Delegates
{
    public delegate string GetString(int id);

    internal static class Ids
    {
        internal static string Number(int id)
        {
            return id.ToString();
        }
    }
}
