namespace Mars.inPhoto.Core.Services
{
    /// <summary>Marks the interfaces that Application registers the classes of the Core assembly under.</summary>
    public interface IService
    {
    }
}
