// Stand-in for Mars.Common, the maker's common library, which no registry serves. Only named by the GUI's interfaces.
namespace Mars.Common.Options
{
    public interface IOptionPage
    {
    }
}
