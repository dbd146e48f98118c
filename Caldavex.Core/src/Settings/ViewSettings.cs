/*
 * Stores, from the constructor, the assemblies to scan for view models and views and a factory for
 * the main view model type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Caldavex.Core.Settings.Interfaces;

namespace Caldavex.Core.Settings
{
	public class ViewSettings : IViewSettings
	{
		public ViewSettings(Func<Type> mainViewModelFunc, IEnumerable<Assembly> viewModelAssemblies,
			IEnumerable<Assembly> viewAssemblies)
		{
			// A null sequence leaves its list null, and the matching getter returns that null.
			ViewModelAssemblies = viewModelAssemblies?.ToList();
			ViewAssemblies = viewAssemblies?.ToList();

			MainViewModelFunc = mainViewModelFunc;
		}

		private IList<Assembly> ViewModelAssemblies { get; }

		private IList<Assembly> ViewAssemblies { get; }

		private Func<Type> MainViewModelFunc { get; }

		/// <summary>
		/// The factory runs on every read. A null factory gives null.
		/// </summary>
		public Type MainViewModelType => MainViewModelFunc?.Invoke();

		public IList<Assembly> GetViewModelAssemblies() =>
			ViewModelAssemblies;

		public IList<Assembly> GetViewAssemblies() =>
			ViewAssemblies;
	}
}
