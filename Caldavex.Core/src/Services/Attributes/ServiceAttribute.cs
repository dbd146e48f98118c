using System;

namespace Caldavex.Core.Services.Attributes
{
    // Settings of a gateway method for the service decorator: auth check, repeats after a failure and filters added to or removed from the default set.
    [AttributeUsage(AttributeTargets.Method)]
    public class ServiceAttribute : Attribute
    {
        public bool CheckAuth { get; set; } = true;

        public int MaxRetryCount { get; set; } = 1;

        public Type[] IncludeFilters { get; set; }

        public Type[] ExcludeFilters { get; set; }
    }
}
