using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Caldavex.Core.Extensions;
using Caldavex.Core.Models;
using Caldavex.Core.Services.Attributes;
using Caldavex.Core.Services.Decorators;
using Caldavex.Core.Services.Models;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Services
{
    // Base of the gateway services: every call goes through the decorator with the [Service] settings declared on the interface method of the same name.
    public abstract class BaseService
    {
        private readonly IServiceDecorator _serviceDecorator;

        protected BaseService(IAppSettings appSettings, IServiceDecorator serviceDecorator)
        {
            AppSettings = appSettings;
            _serviceDecorator = serviceDecorator;
        }

        protected IAppSettings AppSettings { get; }

        protected Task<ResultWrapper<TResult>> SendApiMethod<TResult>(Func<Task<TResult>> func, ApiMethodContext context,
            [CallerMemberName] string methodName = null) where TResult : ResultModel
        {
            return _serviceDecorator.SendApiMethod(GetServiceContext(methodName), func, context ?? ApiMethodContext.Default);
        }

        private ServiceContext GetServiceContext(string methodName)
        {
            var attribute = GetType().GetInterfaces()
                .SelectMany(x => x.GetMethods())
                .Where(x => x.Name == methodName)
                .Select(x => x.GetCustomAttribute<ServiceAttribute>())
                .FirstOrDefault(x => x != null);

            return (attribute ?? new ServiceAttribute()).GetServiceContext(GetType());
        }
    }
}
