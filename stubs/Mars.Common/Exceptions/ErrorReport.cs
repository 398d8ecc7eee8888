// Stand-in for Mars.Common, the maker's common library, which no registry serves. Only named by IHelpService.
namespace Mars.Common.Exceptions
{
    public class ErrorReport
    {
    }
}
