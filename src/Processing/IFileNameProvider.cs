/*
 * Supplies a full file name through an out parameter, together with a success flag.
 */
#region Using Directives

#endregion Using Directives

namespace Mars.inPhoto.Core.Processing
{
    public interface IFileNameProvider
    {
        bool GetFileName(out string fullFileName);
    }
}
