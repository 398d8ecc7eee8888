/*
 * Checks for an update, taking a checkDate flag.
 */
namespace Mars.inPhoto.Core.Services
{
    public interface IUpdaterService : IService
    {
        void CheckUpdate(bool checkDate);
    }
}
