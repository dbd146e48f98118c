using MvvmCross;
using MvvmCross.IoC;

namespace Caldavex.Core.Modules
{
    // Registration helpers for a module's Load.
    public static class LxModuleExtensions
    {
        public static void RegisterSingleton<T>(this ILxModule module) where T : class =>
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<T, T>();

        public static void RegisterType<TFrom, TTo>(this ILxModule module) where TFrom : class where TTo : class, TFrom =>
            Mvx.IoCProvider.RegisterType<TFrom, TTo>();
    }
}
