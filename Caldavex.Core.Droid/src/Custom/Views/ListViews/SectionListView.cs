/*
 * MvvmCross list view whose rows come from a SectionListAdapter. It reads an optional section
 * template layout from the XML attributes and passes it to whichever adapter it holds, whether
 * given at construction or set later. Item taps go to the bound item command for normal rows and
 * to GroupClick for group rows, and either command receives the wrapped item rather than the
 * section wrapper.
 */
using System;
using System.Windows.Input;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Util;
using Caldavex.Core.Droid.Custom.Adapters;
using MvvmCross.Platforms.Android.Binding.Views;

namespace Caldavex.Core.Droid.Custom.Views.ListViews
{
    [Register("caldavex.ui.android.SectionListView")]
    public class SectionListView : MvxListView
    {
        /// <summary>
        /// Zero means no section template was given in XML.
        /// </summary>
        private const int NoSectionTemplate = 0;
        /// <summary>
        /// Stays 0 when built without attributes or through the JNI constructors.
        /// </summary>
        private readonly int sectionTemplate;
        public SectionListView(
            Context context,
            IAttributeSet attrs,
            ICommand groupClick)
            : this(context, attrs, new SectionListAdapter(context), groupClick)
        {  
        }

        public SectionListView(
            Context context,
            IAttributeSet attrs,
            SectionListAdapter adapter,
            ICommand groupClick)
            : base(context, attrs, adapter)
        {
            GroupClick = groupClick;

            if (attrs != null)
            {
                TypedArray attributes = base.Context.ObtainStyledAttributes(attrs, Resource.Styleable.SectionListView);
                sectionTemplate = attributes.GetResourceId(Resource.Styleable.SectionListView_SectionItemTemplate
                    , NoSectionTemplate);
                // A TypedArray must be recycled once read; the template id is already copied out.
                attributes.Recycle();
                if (adapter != null)
                {
                    adapter.SectionTemplate = sectionTemplate;
                }
            }
        }

        /// <summary>
        /// JNI constructor; leaves the list with no group command.
        /// </summary>
        protected SectionListView(
            IntPtr javaReference,
            JniHandleOwnership transfer)
            : this(javaReference, transfer, null)
        {
        }

        protected SectionListView(
            IntPtr javaReference,
            JniHandleOwnership transfer,
            ICommand groupClick)
            : base(javaReference, transfer)
        { 
            GroupClick = groupClick;
        }

        /// <summary>
        /// Hides the base property. The getter returns null for any adapter that is not a
        /// SectionListAdapter, and the setter copies the template before assigning.
        /// </summary>
        public new SectionListAdapter Adapter
        {
            get { return base.Adapter as SectionListAdapter; }
            set
            {
                if (value != null)
                {
                    value.SectionTemplate = sectionTemplate;
                }
                base.Adapter = value;
            }
        }

        private ICommand GroupClick { get; }

        /// <summary>
        /// Null raw items are ignored, and any other raw item is cast to SectionItem. Group rows
        /// swap in GroupClick for the passed command. A null command or a refused CanExecute does
        /// nothing, and the command receives item.Item.
        /// </summary>
        protected override void ExecuteCommandOnItem(ICommand command, int position)
        {
            object rawItem = Adapter.GetRawItem(position);
            if (rawItem == null)
            {
                return;
            }

            SectionListAdapter.SectionItem item = (SectionListAdapter.SectionItem)rawItem;
            if (item.IsGroup)
            {
                command = GroupClick;
            }

            if (command == null)
            {
                return;
            }

            if (!command.CanExecute(item.Item))
            {
                return;
            }

            command.Execute(item.Item);
        }
    }
}
