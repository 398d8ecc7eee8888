/*
 * Service with one Show call for the about information.
 */
namespace Mars.inPhoto.Core.Services
{
    public interface IAboutService : IService
    {
        void Show();
    }
}
