// Stand-in for Mars.Common, the maker's common library, which no registry serves.
namespace Mars.Common
{
    public enum DeviceType
    {
        General,
        BlueMicroscope
    }
}
