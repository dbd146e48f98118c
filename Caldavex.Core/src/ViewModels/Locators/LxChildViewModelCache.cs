/*
 * Keeps child view models under integer keys and finds them again by key or by type. A type lookup
 * first maps the requested type through the replacement adapter and then matches the exact runtime
 * type. A request for a replaced type therefore finds the instance of its replacement, and a
 * subclass matches nothing else.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using MvvmCross.ViewModels;

namespace Caldavex.Core.ViewModels.Locators
{
    public class LxChildViewModelCache : IMvxChildViewModelCache
    {
        /// <summary>
        /// Static, so keys are unique across every cache instance in the process; the first key
        /// handed out is 1.
        /// </summary>
        private static int unique = 1;

        private readonly Dictionary<int, IMvxViewModel> viewModels = new Dictionary<int, IMvxViewModel>();

        private readonly IReplaceViewModelAdapter replaceViewModelAdapter;

        public LxChildViewModelCache(IReplaceViewModelAdapter replaceViewModelAdapter)
        {
            this.replaceViewModelAdapter = replaceViewModelAdapter;
        }

        public int Cache(IMvxViewModel viewModel)
        {
            var result = unique++;
            viewModels[result] = viewModel;
            return result;
        }

        public bool Exists(Type viewModelType)
        {
            return viewModels.Values.Any(x =>
             {
                 return x.GetType() == GetActualViewModelType(viewModelType);
             });
        }

        public IMvxViewModel Get(int index)
        {
            IMvxViewModel vm;
            // A missing key yields null.
            viewModels.TryGetValue(index, out vm);
            return vm;
        }

        public IMvxViewModel Get(Type viewModelType)
        {
            return viewModels.Values.FirstOrDefault(x =>
             {
                 return x.GetType() == GetActualViewModelType(viewModelType);
             });
        }

        public void Remove(int index)
        {
            viewModels.Remove(index);
        }

        public void Remove(Type viewModelType)
        {
            // With no match, FirstOrDefault gives a default pair whose key is 0, a key Cache does
            // not hand out while the counter runs upward from 1, so nothing is removed.
            viewModels.Remove(viewModels.FirstOrDefault(x =>
            {
                return x.Value.GetType() == GetActualViewModelType(viewModelType);
            }).Key);
        }

        private Type GetActualViewModelType(Type sourceViewModelType)
        {
            if (!replaceViewModelAdapter.ContainsViewModelType(sourceViewModelType))
            {
                return sourceViewModelType;
            }

            return replaceViewModelAdapter.GetReplaceViewModelType(sourceViewModelType);
        }
    }
}
