// Stand-in for Mars.Common, the maker's common library, which no registry serves.
using System;

namespace Mars.Common.Exceptions
{
    public class DirectoryCreateException : Exception
    {
		#region Constructors
        public DirectoryCreateException(string message)
            : base(message)
        {
        }
		#endregion Constructors
    }
}
