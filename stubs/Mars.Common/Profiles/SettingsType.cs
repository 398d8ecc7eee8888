// Stand-in for Mars.Common, the maker's common library, which no registry serves.
namespace Mars.Common.Profiles
{
    public enum SettingsType
    {
        Capture,
        ExternalTools
    }
}
