/*
 * Shared hot-key registry. It binds a key combination to a handler or removes it, and ProcessKey's
 * bool says whether a key was handled.
 */
#pragma warning disable 1591

#region Using Directives

using System;
using System.Windows.Forms;
using JetBrains.Annotations;
using Mars.inPhoto.Core.Services;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core.UI.HotKeys
{
    [PublicAPI]
    [ServiceMeta(Shared = true)]
    public interface IHotKeyManager : IService
    {
        void RegisterHotKey(Keys keys, Action<Keys> handler);
        void UnregisterHotKey(Keys keys);
        bool ProcessKey(Keys keyData);
    }
}
