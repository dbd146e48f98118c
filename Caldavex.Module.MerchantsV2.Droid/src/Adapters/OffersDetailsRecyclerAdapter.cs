/*
 * Binds offer items from an MvvmCross collection into at most six cards, and every card uses the
 * same offer layout. The base adapter inflates and binds each row. The overrides then fix the
 * card's size and fill in the image, title and reward price by hand from the item.
 */
using System;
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
	public class OffersDetailsRecyclerAdapter : MvxRecyclerAdapter
	{
		public OffersDetailsRecyclerAdapter(IMvxAndroidBindingContext bindingContext) : base(bindingContext)
		{
			// The base inflates through the template selector, which nothing else sets here.
			ItemTemplateSelector = new MvvmCross.DroidX.RecyclerView.ItemTemplates.MvxDefaultTemplateSelector(Resource.Layout.merchants_v2_offer_recycler_item);
		}

		/// <summary>
		/// Caps the rows shown whatever the size of the source: 10 offers give 6 rows, and 4 offers
		/// give 4.
		/// </summary>
		public override int ItemCount => Math.Min(base.ItemCount, 6); 

		public override int GetItemViewType(int position)
		{
			return Resource.Layout.merchants_v2_offer_recycler_item;
		}

		public override RecyclerView.ViewHolder OnCreateViewHolder(global::Android.Views.ViewGroup parent, int viewType)
		{
			var viewHolder = base.OnCreateViewHolder(parent, viewType);
			// Cards take their content's width and fill the list's height, the reverse of the
			// sizing in OffersRecyclerAdapter.
			viewHolder.ItemView.LayoutParameters.Width = RecyclerView.LayoutParams.WrapContent;
			viewHolder.ItemView.LayoutParameters.Height = RecyclerView.LayoutParams.MatchParent;
			return viewHolder;
		}

		public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
		{
			base.OnBindViewHolder(holder, position);

			// This is a hard cast, so an item that is not an OfferModel throws here.
			var offer = (OfferModel)GetItem(position);

			var iconImg = holder.ItemView.FindViewById<ImageView>(Resource.Id.image);
			var titleTxt = holder.ItemView.FindViewById<TextView>(Resource.Id.title);
			var oldPriceTxt = holder.ItemView.FindViewById<TextView>(Resource.Id.oldPrice);
			var newPriceTxt = holder.ItemView.FindViewById<TextView>(Resource.Id.newPrice);
			var priceView = holder.ItemView.FindViewById<global::Android.Views.View>(Resource.Id.priceView);

			// Holders are recycled, so the old price is hidden and strike-through is cleared
			// first; otherwise a previous offer's struck price would show on this one.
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

			if (!string.IsNullOrEmpty(element?.DetailText))
			{
				oldPriceTxt.Visibility = global::Android.Views.ViewStates.Visible;
				oldPriceTxt.Text = element.DetailText;

				// Only this reward type draws the detail text struck through as a former price.
				if (element.RewardType == "OldNewPrice")
				{
					oldPriceTxt.PaintFlags |= global::Android.Graphics.PaintFlags.StrikeThruText;
				}

			}
		}
	}
}
