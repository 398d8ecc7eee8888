/*
 * Shows the background-correction options and takes the action that applies the chosen settings.
 */
#pragma warning disable 1591

#region Using Directives

using System;
using JetBrains.Annotations;
using Mars.inPhoto.Core.Services;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core.Processors
{
	[PublicAPI]
	public interface IBackgroundCorrectionOptions
		: IService
	{
		void Show(Action applySettings);
    }
}
