/*
 * Builds the options dialog from pages. Pages can be added, removed by a predicate, or limited to
 * those matching one before Show, which returns a bool.
 */
#pragma warning disable 1591

#region Using Directives

using System;
using Mars.Common.Options;
using Mars.inPhoto.Core.Services;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core.Options
{
    public interface IOptionsService : IService
    {
        void IncludePage(IOptionPage page);
        void ExcludePages(Predicate<IOptionPage> predicate);
        void OnlyPages(Predicate<IOptionPage> predicate);
        bool Show();
    }
}
