/*
 * Finds every concrete class assignable to a given type, for view and view-model discovery. Both
 * methods search the assemblies listed by a registered IViewSettings, or every assembly loaded in
 * the current AppDomain when none is registered. They differ only in which IViewSettings list they
 * read.
 */
using Caldavex.Core.Settings.Interfaces;
using MvvmCross;
using System;
using System.Linq;

namespace Caldavex.Core.Droid.Extensions
{
    public static class TypeExtension
    {
        public static System.Collections.Generic.IEnumerable<Type> FindIndividualViewTypes(this Type type)
        {
            bool resolved = Mvx.IoCProvider.TryResolve(out IViewSettings viewSettings);
            System.Collections.Generic.IList<System.Reflection.Assembly> assemblies =
                resolved ? viewSettings.GetViewAssemblies() : AppDomain.CurrentDomain.GetAssemblies();

            Type[] types = assemblies
                .SelectMany(s => s.GetTypes())
                .Where(p => p.IsClass && !p.IsAbstract && type.IsAssignableFrom(p))
                .ToArray();

            if (types.Length != 0)
            {
                return types;
            }

            // A search that finds nothing yields null rather than an empty sequence, so callers
            // must check for null before enumerating.
            return null;
        }

        public static System.Collections.Generic.IEnumerable<Type> FindIndividualViewModelTypes(this Type type)
        {
            bool resolved = Mvx.IoCProvider.TryResolve(out IViewSettings viewSettings);
            System.Collections.Generic.IList<System.Reflection.Assembly> assemblies =
               resolved ? viewSettings.GetViewModelAssemblies() : AppDomain.CurrentDomain.GetAssemblies();

            Type[] types = assemblies
                .SelectMany(s => s.GetTypes())
                .Where(p => p.IsClass && !p.IsAbstract && type.IsAssignableFrom(p))
                .ToArray();

            if (types.Length != 0)
            {
                return types;
            }

            return null;
        }
    }
}
