/*
 * Picks a chat row layout by sender. The view type it returns is the layout resource id itself, so
 * GetItemLayoutId hands it straight back.
 */
using System.Collections.Generic;
using Caldavex.Module.SupportService.ViewModels.Elements;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;

namespace Caldavex.Module.SupportService.Droid.Views.TemplateSelectors
{
    public class ChatSupporServicetItemTemplateSelector : MvxTemplateSelector<SupportMessageCellElement>
    {
        private readonly Dictionary<int, int> _itemsTypeDictionary = new Dictionary<int, int>
        {
            [0] = Resource.Layout._template_support_service_chat_message_from_me_item,
            [1] = Resource.Layout._template_support_service_chat_message_to_me_item
        };

        public override int GetItemLayoutId(int fromViewType)
        {
            return fromViewType;
        }

        protected override int SelectItemViewType(SupportMessageCellElement forItemObject)
        {
            // IsUserMessage true maps to key 0 and the from-me layout; false maps to key 1 and the
            // to-me layout.
            return _itemsTypeDictionary[forItemObject.IsUserMessage ? 0 : 1];
        }
    }
}
