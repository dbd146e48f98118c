/*
 * Binds each offer item in an MvvmCross collection into a full-width list row, with one layout for
 * all positions. After the base adapter inflates and binds, the row is resized and its image,
 * title and reward price are set by hand. The price block is hidden when the offer has no reward.
 */
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Caldavex.Core.Droid.Extensions;
using Caldavex.Core.Extensions;
using Caldavex.Module.MerchantsV2.ViewModels.Elements;
using Caldavex.PublicApi.SDK;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace Caldavex.Module.MerchantsV2.Droid.Adapters
{
	public class OffersRecyclerAdapter : MvxRecyclerAdapter
	{
		public OffersRecyclerAdapter(IMvxAndroidBindingContext bindingContext) : base(bindingContext)
		{
			// The base inflates through the template selector, which nothing else sets here.
			ItemTemplateSelector = new MvvmCross.DroidX.RecyclerView.ItemTemplates.MvxDefaultTemplateSelector(Resource.Layout.merchants_v2_offer_recycler_item);
		}

		/// <summary>
		/// There is one view type for every position, so any recycled holder can show any offer.
		/// </summary>
		public override int GetItemViewType(int position)
		{
			return Resource.Layout.merchants_v2_offer_recycler_item;
		}

		public override RecyclerView.ViewHolder OnCreateViewHolder(global::Android.Views.ViewGroup parent, int viewType)
		{
			var viewHolder = base.OnCreateViewHolder(parent, viewType);
			// Rows fill the list's width and size their height to their content.
			viewHolder.ItemView.LayoutParameters.Width  = RecyclerView.LayoutParams.MatchParent;
			viewHolder.ItemView.LayoutParameters.Height = RecyclerView.LayoutParams.WrapContent;
			return viewHolder;
		}

		public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
		{
			base.OnBindViewHolder(holder, position);

			// With `as`, an item of another type gives null, and the next access to offer throws.
			var offer = GetItem(position) as OfferModel;

			var iconImg = holder.ItemView.FindViewById<ImageView>(Resource.Id.image);
			var titleTxt = holder.ItemView.FindViewById<TextView>(Resource.Id.title);
			var oldPriceTxt = holder.ItemView.FindViewById<TextView>(Resource.Id.oldPrice);
			var newPriceTxt = holder.ItemView.FindViewById<TextView>(Resource.Id.newPrice);
			var priceView = holder.ItemView.FindViewById<global::Android.Views.View>(Resource.Id.priceView);

			// This is reset before every bind because holders are reused; without it, a row that
			// last showed a struck-through old price would keep it.
			oldPriceTxt.Visibility = global::Android.Views.ViewStates.Gone;
			oldPriceTxt.PaintFlags = global::Android.Graphics.PaintFlags.FakeBoldText;

			iconImg.AttachImage(offer.Images?.GetImageByDescription("700x350"));
			titleTxt.Text = offer.Title;
			priceView.Visibility = offer.RewardThumbnail is null ? global::Android.Views.ViewStates.Gone : global::Android.Views.ViewStates.Visible;

			if (offer.RewardThumbnail is null)
			{
				return;
			}
			var element = new MerchantOfferRewardElement(offer.RewardThumbnail);
			newPriceTxt.Text = element.Text;

			// Example: a reward whose DetailText is empty shows only the new price; a non-empty
			// one shows both, struck through only for OldNewPrice.
			if (!string.IsNullOrEmpty(element?.DetailText))
			{
				oldPriceTxt.Visibility = global::Android.Views.ViewStates.Visible;
				oldPriceTxt.Text = element.DetailText;

				if (element.RewardType == "OldNewPrice")
				{
					oldPriceTxt.PaintFlags |= global::Android.Graphics.PaintFlags.StrikeThruText;
				}

			}
		}
	}
}
