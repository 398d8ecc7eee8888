/*
 * Service that checks a HotKey and returns whether it is valid.
 */
#pragma warning disable 1591

#region Using Directives

using Mars.Common.Controls;
using Mars.inPhoto.Core.Services;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core.UI.HotKeys
{
	public interface IHotKeyValidator : IService
	{
		bool Validate(HotKey hotKey);
	}
}
