/*
 * Builds a ServiceContext for a service type by copying the auth check, retry limit, and include
 * and exclude filters from its ServiceAttribute.
 */
using System;

using Caldavex.Core.Services.Attributes;
using Caldavex.Core.Services.Models;

namespace Caldavex.Core.Extensions
{
    public static class ServiceAttributeExtension
    {
        public static ServiceContext GetServiceContext(this ServiceAttribute serviceAttribute, Type serviceType) => new ServiceContext(serviceType)
        {
            CheckAuth = serviceAttribute.CheckAuth,
            MaxRetryCount = serviceAttribute.MaxRetryCount,
            IncludeFilters = serviceAttribute.IncludeFilters,
            ExcludeFilters = serviceAttribute.ExcludeFilters
        };
    }
}
