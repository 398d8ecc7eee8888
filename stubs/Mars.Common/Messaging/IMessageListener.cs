// Stand-in for Mars.Common, the maker's common library, which no registry serves.
namespace Mars.Common.Messaging
{
    public interface IMessageListener
    {
        void Start();

        void Stop();
    }
}
