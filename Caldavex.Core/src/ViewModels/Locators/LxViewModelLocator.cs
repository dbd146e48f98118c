/*
 * Extends the MvvmCross default locator with a table that maps a view model type to a replacement
 * type. Each load checks the table and builds the replacement instead. The same table is exposed
 * through IReplaceViewModelAdapter, so the child cache can translate its type lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Navigation.EventArguments;
using MvvmCross.ViewModels;

namespace Caldavex.Core.ViewModels.Locators
{
    public class LxViewModelLocator : MvxDefaultViewModelLocator, IReplaceViewModelAdapter
    {
        private IDictionary<Type, ViewModelLoaderItem> mappers;

        private IDictionary<Type, ViewModelLoaderItem> Mappers
        {
            // Created on first access, so every method can read it without a prior Replace call.
            get { return mappers = mappers ?? new Dictionary<Type, ViewModelLoaderItem>(); }
        }

        /// <summary>
        /// Главное назначение подмены, если происходит подмена вьюмодели на её наследника, 
        /// то кэширование не сработает (Call LxChildViewModelCache.GetActualViewModelType),
        /// и будет происходить полное пересоздание 
        /// </summary>
        public void Replace(Type sourceViewModelType, Type replaceViewModelType)
        {
            lock (this)
            {
                // Registering the same source type again overwrites its earlier replacement.
                Mappers[sourceViewModelType] = new ViewModelLoaderItem(replaceViewModelType);
            }
        }

        public bool ContainsViewModelType(Type viewModelType)
        {
            return Mappers.ContainsKey(viewModelType);
        }

        public Type GetReplaceViewModelType(Type viewModelType)
        {
            // Throws KeyNotFoundException for an unregistered type, so callers check
            // ContainsViewModelType first.
            return Mappers[viewModelType].ReplaceViewModelType;
        }

        public bool TryGetViewModelType(Type replaceViewModelType, out Type viewModelType)
        {
            // Reverse lookup: finds the first source type mapped to the given replacement. When
            // there is none, the default pair's null key makes the result false.
            viewModelType = Mappers.FirstOrDefault(x => x.Value.ReplaceViewModelType == replaceViewModelType).Key;

            return viewModelType != default(Type);
        }

        public override IMvxViewModel Load(Type viewModelType, IMvxBundle parameterValues, IMvxBundle savedState, IMvxNavigateEventArgs navigationArgs)
        {
            if (Mappers.ContainsKey(viewModelType))
            {
                // Only one level is followed: if A maps to B and B maps to C, loading A creates B.
                // The generic overload below does the same.
                viewModelType = Mappers[viewModelType].ReplaceViewModelType;
            }

            return base.Load(viewModelType, parameterValues, savedState, navigationArgs);
        }

        public override IMvxViewModel<TParameter> Load<TParameter>(Type viewModelType, TParameter param, IMvxBundle parameterValues, IMvxBundle savedState, IMvxNavigateEventArgs navigationArgs)
        {
            if (Mappers.ContainsKey(viewModelType))
            {
                viewModelType = Mappers[viewModelType].ReplaceViewModelType;
            }

            return base.Load<TParameter>(viewModelType, param, parameterValues, savedState, navigationArgs);
        }

        private class ViewModelLoaderItem
        {
            public ViewModelLoaderItem(Type replaceViewModelType)
            {
                ReplaceViewModelType = replaceViewModelType;
            }

            public Type ReplaceViewModelType { get; }
        }
    }
}
