/*
 * Tells the app which assemblies to scan for view models and for views, and which view model type
 * is the main one.
 */
using Caldavex.Core.ViewModels;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Caldavex.Core.Settings.Interfaces
{
    public interface IViewSettings
    {
        IList<Assembly> GetViewModelAssemblies();
        IList<Assembly> GetViewAssemblies();

        Type MainViewModelType { get; }
    }
}
