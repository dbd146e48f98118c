/*
 * Search scopes for the merchant list, each pairing a localisation tag with a ScopeEnum value.
 * AllScopes builds a new array on each read, always with All and City, and adds Brand only when
 * the module config does not hide brand names. Equality and hashing compare only the tag, so the
 * localised text never affects identity.
 */
using Caldavex.Module.MerchantsV2.Configs;
using Caldavex.Core;
using MvvmCross;
using System.Collections.Generic;

namespace Caldavex.Module.MerchantsV2.Models
{
    public class SearchScope
    {
        /// <summary>
        /// Resolved once, when the type is first initialised, so the configurator must be
        /// resolvable from the IoC container before any SearchScope member is used.
        /// </summary>
        protected static MerchantsV2Config Config = Mvx.IoCProvider.GetSingleton<MerchantsV2Configurator>().Configuration;
        
        public static readonly SearchScope All = new SearchScope("MerchantsListViewModel.Scopes.All", ScopeEnum.All);
        public static readonly SearchScope City = new SearchScope("MerchantsListViewModel.Scopes.Cities", ScopeEnum.City);
        public static readonly SearchScope Brand = new SearchScope("MerchantsListViewModel.Scopes.Brands", ScopeEnum.Brand);

        public static SearchScope[] AllScopes
        {
            get
            {
                List<SearchScope> scopes = new List<SearchScope> { All, City };
                if (!Config.HideMerchantBrands)
                {
                    scopes.Add(Brand);
                }
                return scopes.ToArray();
            }
        }

        public string Name => Localize.GetText(_localeTag);
        public ScopeEnum Scope { get; }

        private readonly string _localeTag;

        /// <summary>
        /// None has no SearchScope instance, so AllScopes never contains it.
        /// </summary>
        public enum ScopeEnum
        {
            All,
            City,
            Brand,
            None,
            // The names the Android search suggestions use for the same scopes.
            Brands = Brand,
            Locations = City
        }

        private SearchScope(string localeTag, ScopeEnum scope)
        {
            _localeTag = localeTag;
            Scope = scope;
        }

        public override string ToString()
        {
            return Name;
        }

        public override bool Equals(object obj)
        {
            return obj is SearchScope item && _localeTag == item._localeTag;
        }

        public override int GetHashCode()
        {
            return _localeTag.GetHashCode();
        }
    }
}
