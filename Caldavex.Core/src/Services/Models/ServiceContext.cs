/*
 * Carries the Type of the calling service as a ServiceAttribute, set once when it is constructed.
 */
using Caldavex.Core.Services.Attributes;
using System;

namespace Caldavex.Core.Services.Models
{
    public sealed class ServiceContext : ServiceAttribute
    {
        public ServiceContext(Type serviceType)
        {
            ServiceType = serviceType;
        }

        public Type ServiceType { get; }
    }
}
