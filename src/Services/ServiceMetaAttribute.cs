#pragma warning disable 1591

#region Using Directives

using System;
using JetBrains.Annotations;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core.Services
{
    [PublicAPI]
    [AttributeUsage(AttributeTargets.Interface)]
    public class ServiceMetaAttribute : Attribute
    {
        /// <summary>One instance for the whole application.</summary>
        public bool Shared { get; set; }

        /// <summary>Also registered as the class itself.</summary>
        public bool RegisterSelf { get; set; }
    }
}
