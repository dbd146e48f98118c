/*
 * Shows the code-confirmation and new-password screen as a vertical list of cells bound to the
 * view model's Items, with every cell drawn from one item layout. Creating the view also
 * subscribes to SMS code messages, writing each received code into the view model's ConfirmCode,
 * and starts the Play services SMS retriever. OnDestroy releases the subscription and the client.
 */
using System;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Caldavex.Core.Droid.Custom.RecyclerAdapters;
using Caldavex.Core.Droid.Custom.TemplateSelectors;
using Caldavex.Core.Droid.Views;
using Caldavex.Core.Messages;
using Caldavex.Module.ResetPassword.ViewModels;
using Caldavex.Module.ResetPassword.ViewModels.Interfaces;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using Android.Gms.Auth.Api.Phone;

namespace Caldavex.Module.ResetPassword.Droid.Views
{
	[Register("RPCodeConfirmAndSetNewPasswordFragment")]
	[MvxViewFor(typeof(RPCodeConfirmAndSetNewPasswordViewModel))]
	public class RPCodeConfirmAndSetNewPasswordFragment : BaseFragment<IRPCodeConfirmAndSetNewPasswordViewModel>
	{
		private MvxSubscriptionToken _getCodeFromSMSToken;

		private SmsRetrieverClient _client;

		/// <summary>
		/// Resolved from the IoC container on every access, not cached.
		/// </summary>
		protected IMvxMessenger Messenger => Mvx.IoCProvider.Resolve<IMvxMessenger>();

		protected override int FragmentId => Resource.Layout.reset_password_code_confirm_and_set_new_password_view;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View view = base.OnCreateView(inflater, container, savedInstanceState);

			var recyclerView = view.FindViewById<RecyclerView>(Resource.Id.profile_reset_password_recycler_view);
			var layoutManager = new LinearLayoutManager(Context, LinearLayoutManager.Vertical, false);
			recyclerView.SetLayoutManager(layoutManager);

			recyclerView.SetItemAnimator(new DefaultItemAnimator());
			// Tells RecyclerView that item changes don't alter its own size, so it can skip a
			// relayout of the list itself.
			recyclerView.HasFixedSize = true;

			var adapter = new SectionRecyclerAdapter(BindingContext as IMvxAndroidBindingContext)
			{
				ItemTemplateSelector = new ContactsPasswordRecyclerTemplateSelector()
			};

			var set = this.CreateBindingSet<RPCodeConfirmAndSetNewPasswordFragment, IRPCodeConfirmAndSetNewPasswordViewModel>();
			set.Bind(adapter)
				.For(v => v.ItemsSource)
				.To(vm => vm.Items);
			set.Apply();
			recyclerView.SetAdapter(adapter);

			// A strong reference keeps the lambda alive, since nothing else holds it; the
			// subscription lasts until the token is disposed in OnDestroy.
			_getCodeFromSMSToken = Messenger?.Subscribe<SMSCodeMessage>(message => ViewModel.ConfirmCode = message.Code, MvxReference.Strong);

			_client = SmsRetriever.GetClient(Activity);
			// Only starts listening for an incoming verification SMS; the code reaches this screen
			// through the SMSCodeMessage subscription above.
			_client.StartSmsRetriever();

			return view;
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
			_getCodeFromSMSToken?.Dispose();
			_client?.Dispose();
		}

		/// <summary>
		/// Gives every cell the demand-item view type, so the whole list uses that single layout.
		/// </summary>
		private class ContactsPasswordRecyclerTemplateSelector : CellElementRecyclerTemplateSelector
		{
			/// <summary>
			/// The demand layout id maps to itself; any other view type falls back to the base
			/// lookup.
			/// </summary>
			public override int GetItemLayoutId(int fromViewType) => fromViewType switch
			{
				_ when fromViewType == Resource.Layout._template_profile_reset_password_demand_item => fromViewType,
				_ => base.GetItemLayoutId(fromViewType),
			};

			protected override int SelectItemViewType(Caldavex.Core.ViewModels.Elements.CellElement forItemObject) => Resource.Layout._template_profile_reset_password_demand_item;
		}
	}
}
