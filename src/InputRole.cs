/*
 * Defines three uint-backed input roles; zero, and so any unset value, is Default.
 */
namespace aText.Mac
{
    public enum InputRole : uint
    {
        Default = 0,
        SafariGoogleDocs = 1,
        MenuItem = 2
    }
}
