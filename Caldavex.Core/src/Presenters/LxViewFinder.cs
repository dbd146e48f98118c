/*
 * Finds the view for a view model by first mapping the view model type through the replacement
 * adapter and then asking the wrapped MvvmCross view finder for the view of the mapped type. The
 * adapter is resolved from the IoC container on first use, not at construction.
 */
using Caldavex.Core.ViewModels.Locators;
using MvvmCross;
using MvvmCross.Views;
using System;
using System.Collections.Generic;

namespace Caldavex.Core.Presenters
{
	public class LxViewFinder : IMvxViewFinder
	{
		private IReplaceViewModelAdapter replaceViewModelAdapter;

		private IReplaceViewModelAdapter ReplaceViewModelAdapter => replaceViewModelAdapter ?? (replaceViewModelAdapter =
			Mvx.IoCProvider.Resolve<IReplaceViewModelAdapter>());

		private readonly IMvxViewFinder mvxViewFinder;

		public LxViewFinder(IMvxViewFinder mvxViewFinder)
		{
			this.mvxViewFinder = mvxViewFinder;
		}

		public Type GetViewType(Type viewModelType)
		{
			if (ReplaceViewModelAdapter.TryGetViewModelType(viewModelType, out var replaceViewModelType))
			{
				return mvxViewFinder.GetViewType(replaceViewModelType);
			}

			// View model types that the adapter cannot map never reach the wrapped finder; they
			// fail here, even if that finder could resolve them directly.
			throw new KeyNotFoundException("Could not find view for " + viewModelType);
		}
	}
}
