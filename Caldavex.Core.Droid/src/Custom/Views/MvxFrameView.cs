/*
 * A FrameLayout holding one content view whose MvvmCross bindings follow a data context that is
 * applied only while the view is attached to a window. A data context set while detached is cached
 * and handed to the binding context on attach. On detach the current one is cached again and the
 * binding context is cleared, so bindings are idle off screen. The context passed in must
 * implement IMvxLayoutInflaterHolder.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MvvmCross.Base;
using MvvmCross.Binding.Attributes;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;

namespace Caldavex.Core.Droid.Custom.Views
{
    public class MvxFrameView : FrameLayout, IMvxBindingContextOwner
    {
        private readonly IMvxBindingContext bindingContext;

        private object cachedDataContext;
        private View content;
        private bool isAttachedToWindow;

        protected MvxFrameView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public MvxFrameView(Context context) : base(context)
        {
            if (!(context is IMvxLayoutInflaterHolder))
                throw new Exception("The owning Context for a MvxFrameControl must implement LayoutInflater");

            bindingContext = new MvxAndroidBindingContext(context, context as IMvxLayoutInflaterHolder);
        }

        public MvxFrameView(Context context, View content, string bindingText)
            : this(context, bindingText)
        {
            Content = content;
        }

        public MvxFrameView(Context context, string bindingText) : this(context)
        {
            // DelayBind postpones binding until a data context arrives. By then the three-argument
            // constructor, whose body runs after this one, has set Content, which the lambda reads
            // only when it runs.
            this.DelayBind(() => this.AddBindings(Content, bindingText));
        }

        protected View Content
        {
            get { return content; }
            set { SetView(value); }
        }

        [MvxSetToNullAfterBinding]
        public object DataContext
        {
            get { return bindingContext.DataContext; }
            set
            {
                if (isAttachedToWindow)
                {
                    bindingContext.DataContext = value;
                    return;
                }

                // While detached, the binding context is cleared so a previously bound source
                // stops driving the views.
                cachedDataContext = value;
                if (bindingContext.DataContext != null)
                    bindingContext.DataContext = null;
            }
        }

        public IMvxBindingContext BindingContext
        {
            get => bindingContext;
            set => throw new NotImplementedException("BindingContext is readonly in the list item");
        }

        protected void SetView(View value)
        {
            content = value;

            // Removing earlier children keeps the frame holding only the latest content view.
            if (ChildCount > 0)
                RemoveAllViews();

            AddView(value);
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();

            isAttachedToWindow = true;

            if (cachedDataContext != null && DataContext == null)
                DataContext = cachedDataContext;
        }

        protected override void OnDetachedFromWindow()
        {
            // Order matters here. DataContext is nulled while isAttachedToWindow is still true, so
            // the setter clears the binding context instead of overwriting the cache just filled.
            cachedDataContext = DataContext;
            DataContext = null;

            base.OnDetachedFromWindow();
            isAttachedToWindow = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.ClearAllBindings();
                cachedDataContext = null;
            }

            base.Dispose(disposing);
        }
    }
}
