/*
 * Sets up a chat screen's message list and image-picking flow for Android activities.
 * SetRecyclerView builds a list stacked from the bottom and binds its adapter to the view model's
 * Items. It scrolls to the last message after each data change and gives the view model a
 * ChooseFileCommand. That command checks the photo permission and starts a picker under
 * PickImageId. The host activity forwards permission results and activity results to the wrapper
 * methods here, which decode the picked image and pass its bytes to the view model's SendFile.
 */
using System;
using System.Collections.Specialized;
using Android.App;
using Android.Content;
using Android.Graphics;
using Caldavex.Core;
using Caldavex.Core.Droid.Custom.RecyclerDecorations;
using Caldavex.Core.Droid.Custom.Views;
using Caldavex.Core.Droid.Custom.Views.RecyclerViews;
using Caldavex.Core.Droid.Extensions;
using Caldavex.Core.UI.Android.Helpers.PermissionHelper;
using Caldavex.Module.SupportService.Droid.Views.TemplateSelectors;
using Caldavex.Module.SupportService.ViewModels.Interfaces;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using AndroidX.RecyclerView.Widget;

namespace Caldavex.Module.SupportService.Droid
{
    public static class ChatSupportServiceExtension
    {
        /// <summary>
        /// Request code used both to start the picker and to recognise its result in the
        /// OnActivityResultWrapper overloads, so the host must not reuse it for other requests.
        /// </summary>
        public const int PickImageId = 234;

        internal static void SetRecyclerView(this Activity activity, IMvxBindingContextOwner bindingContext,
            RecyclerEmptyView recyclerView, IChatSupportServiceViewModel viewModel, bool stackFromEnd = true)
        {
            // StackFromEnd true, the default, makes a short list sit at the bottom, as chat rows
            // do.
            var layoutManager = new LinearLayoutManager(activity) {StackFromEnd = stackFromEnd};

            recyclerView.SetLayoutManager(layoutManager);
            recyclerView.AddItemDecoration(new LinearSpacingItemDecoration(activity, 6 ));

            // The subclass is used because it raises DataSetChanged after each collection change,
            // which the scroll handler below depends on.
            var adapter = new MvxDataSetChangedRecyclerAdapter(bindingContext.BindingContext as IMvxAndroidBindingContext)
            {
                ItemTemplateSelector = new ChatSupporServicetItemTemplateSelector()
            };

            bindingContext.CreateBinding(adapter)
                .For(v => v.ItemsSource)
                .To<IChatSupportServiceViewModel>(vm => vm.Items)
                .Apply();

            // Each change in Items jumps to the newest message: with 5 items it scrolls to
            // position 4, with 0 items to position 0. Nothing happens while ItemsSource is still
            // null, before the binding supplies a collection.
            adapter.DataSetChanged += (s, e) =>
            {
                if (adapter.ItemsSource != null)
                {
                    recyclerView.ScrollToPosition(adapter.ItemCount > 0 ? adapter.ItemCount - 1 : 0);
                }
            };

            recyclerView.SetAdapter(adapter);

            // Replaces any command the view model already had, and the lambda captures the
            // activity, so the view model keeps a reference to it until the command is replaced.
            viewModel.ChooseFileCommand = new MvxCommand(() => DoChooseFileClick(activity));
        }

        /// <summary>
        /// Returns the value handed to the callback. res stays false unless PermissionHelper
        /// invokes the callback before returning, and false lets the activity fall through to its
        /// base handling.
        /// </summary>
        public static bool OnRequestPermissionsResultWrapper(this Activity activity, int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
            var res = false;

            PermissionHelper.OnRequestPermissionsResult(requestCode, permissions, grantResults, PermissionHelper.PermissionGroupCode.SelectPhoto, granted =>
            {
                DoChooseFile(activity);

                res = granted;
            }
            );

            return res;
        }

        public static bool OnActivityResultWrapper(this Activity activity, IChatSupportServiceViewModel viewModel, int requestCode, int resultCode, Intent data)
        {
            if (requestCode == PickImageId)
            {
                // The int resultCode is cast back to the Android Result enum that the helper
                // takes.
                var bitmap = ImagePickerHelper.GetImageFromResult(activity, (Result)resultCode, data);

                // SendFile is async void, so this returns true before the send finishes, and its
                // exceptions are not observed here.
                SendFile(viewModel, bitmap);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Variant for callers that handle the image themselves: whatever the helper returns, null
        /// included, is passed to loadedBitmap unchanged.
        /// </summary>
        public static bool OnActivityResultWrapper(this Activity activity, int requestCode, int resultCode,
           Intent data, Action<Bitmap> loadedBitmap)
        {
            if (requestCode == PickImageId)
            {
                var bitmap = ImagePickerHelper.GetImageFromResult(activity, (Result)resultCode, data);

                loadedBitmap?.Invoke(bitmap);

                return true;
            }

            return false;
        }

        private static async void SendFile(IChatSupportServiceViewModel viewModel, Bitmap bitmap)
        {
            // With no bitmap there is nothing to send, so the view model is not called.
            if (bitmap == null)
            {
                return;
            }

            // A null view model yields a null task, which is skipped instead of awaited.
            var result = viewModel?.SendFile(bitmap.ToBytes());

            if (result != null)
            {
                await result;
            }
        }

        public static void DoChooseFileClick(this Activity activity)
        {
            // The cast throws if the activity is not an AppCompatActivity. When this returns false
            // the picker is not opened here, and the permission result later arrives through
            // OnRequestPermissionsResultWrapper.
            if (PermissionHelper.CheckAndGrantPermissions((AndroidX.AppCompat.App.AppCompatActivity)activity, PermissionHelper.PermissionGroupCode.SelectPhoto))
            {
                DoChooseFile(activity);
            }
        }

        public static void DoChooseFile(this Activity activity)
        {
            // The chooser's prompt text comes from a localization key.
            var intent = ImagePickerHelper.GetPickImageIntent(activity, Localize.GetText("ChatSupportServiceViewModel.Texts.SelectPhoto"));

            activity.StartActivityForResult(intent, PickImageId);
        }

        public class MvxDataSetChangedRecyclerAdapter : MvxRecyclerAdapter
        {
            public MvxDataSetChangedRecyclerAdapter(IntPtr javaReference,
                global::Android.Runtime.JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }

            public MvxDataSetChangedRecyclerAdapter(IMvxAndroidBindingContext bindingContext)
                : base(bindingContext)
            {
            }

            public MvxDataSetChangedRecyclerAdapter()
                : this(MvxAndroidBindingContextHelpers.Current())
            {
            }

            public event EventHandler DataSetChanged;

            /// <summary>
            /// Base runs first so that ItemCount already reflects the change when DataSetChanged
            /// handlers read it.
            /// </summary>
            public override void NotifyDataSetChanged(NotifyCollectionChangedEventArgs e)
            {
                base.NotifyDataSetChanged(e);

                var handler = DataSetChanged;
                handler?.Raise(this);
            }
        }
    }
}
