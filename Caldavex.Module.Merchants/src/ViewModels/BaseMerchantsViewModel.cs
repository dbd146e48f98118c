/*
 * Base view model for merchant screens. It resolves the merchants, brands and offers providers
 * from the IoC container when they are first used. It fetches the full merchant list one caller at
 * a time, through a semaphore that every instance of every subclass shares.
 */
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.ViewModels.Base;
using Caldavex.PublicApi.SDK;
using MvvmCross;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Caldavex.Module.Merchants.ViewModels
{
    public abstract class BaseMerchantsViewModel : BaseViewModel
    {
        private static readonly SemaphoreSlim Semaphore = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Resolution waits until the provider property is first read, so building a view model
        /// does not touch the container.
        /// </summary>
        private readonly Lazy<IMerchantsProvider> lazyMerchantsProvider = new Lazy<IMerchantsProvider>(() => Mvx.IoCProvider.Resolve<IMerchantsProvider>());
        private readonly Lazy<IBrandsProvider> lazyBrandsProvider = new Lazy<IBrandsProvider>(() => Mvx.IoCProvider.Resolve<IBrandsProvider>());
        private readonly Lazy<IOffersProvider> lazyOffesProvider = new Lazy<IOffersProvider>(() => Mvx.IoCProvider.Resolve<IOffersProvider>());

        /// <summary>
        /// Uses the same key string that the module's menu attribute passes as its title key.
        /// </summary>
        public override string Title => this[nameof(BaseMerchantsViewModel)+"."+nameof(Title)];


        protected IMerchantsProvider MerchantsProvider => lazyMerchantsProvider.Value;

        protected IBrandsProvider BrandsProvider => lazyBrandsProvider.Value;
        protected IOffersProvider OffersProvider => lazyOffesProvider.Value;


        protected async Task<IEnumerable<MerchantInfoModel>> GetAllMerchants()
        {
            try
            {
                // A second caller waits here until the first has its result, then makes its own
                // GetActualData call.
                await Semaphore.WaitAsync();
                return await MerchantsProvider.GetActualData();
            }
            finally
            {
                Semaphore.Release();
            }
        }
    }
}
