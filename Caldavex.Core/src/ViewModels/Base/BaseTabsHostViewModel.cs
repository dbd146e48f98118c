/*
 * Hosts a set of tabs. Subclasses describe each tab as a navigation request in CreateTabRequests.
 * TabRequests builds that list once and caches it. ShowTabs navigates to every request once per
 * instance, starting all navigations together and waiting for them in the background. Title, icon
 * and selection hooks default to null or to doing nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Caldavex.Core.Extensions;
using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross.ViewModels;

namespace Caldavex.Core.ViewModels.Base
{
    public abstract class BaseTabsHostViewModel : BaseViewModel, IBaseTabsHostViewModel
    {
        private IList<MvxViewModelRequest> _tabRequests;
        /// <summary>
        /// Срздан механизм (механизмы) открывающий таб(ы)
        /// </summary>
        private bool _isShowTabs;
        /// <summary>
        /// Заполнение контента страниц
        /// (ViewModel и параметры)
        /// </summary>
        protected abstract IList<MvxViewModelRequest> CreateTabRequests();

        /// <summary>
        /// A null result from CreateTabRequests is not cached, so the next read calls it again.
        /// </summary>
        public IList<MvxViewModelRequest> TabRequests => _tabRequests ?? (_tabRequests = CreateTabRequests());

        public virtual string GetTitleByTabRequest(Type viewModelType)
        {
            return null;
        }

        public virtual string GetIconByTabRequest(Type viewModelType)
        {
            return null;
        }

        /// <summary>
        /// Показать табы
        /// </summary>
        public void ShowTabs()
        {
	        lock (this)
	        {
		        // The flag is set under the lock, so a second call, even from another thread,
		        // returns at once.
		        if (_isShowTabs)
			        return;
				_isShowTabs = true;

	            // A null or empty request list throws here.
	            if (TabRequests == null || TabRequests.Count == 0)
	                throw new NullReferenceException("Не заданы табы");

	            // ToList makes every Navigate call start right away, so all tabs open at the same
	            // time instead of one after another.
	            var tabsTasks = TabRequests
	                .Select(tabRequest =>
	                    NavigationService.Navigate(tabRequest)).ToList();
	            
	            AwaitTabsTasks(tabsTasks);
            }
        }

        /// <inheritdoc />
        public virtual void OnTabRequestSelected(Type viewModelType)
        {
        }

        protected BaseTabsHostViewModel()
        {
        }

        /// <summary>
        /// ShowTabs does not wait for this method and returns as soon as the navigations have
        /// started.
        /// </summary>
        internal static async void AwaitTabsTasks(IList<Task> tabsTasks)
        {
            await Task.WhenAll(tabsTasks);
        }
    }
}
