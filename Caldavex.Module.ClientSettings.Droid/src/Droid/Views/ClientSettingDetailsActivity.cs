/*
 * Builds the detail screen for one client setting entirely in code: a vertical layout with a
 * header and description, an input chosen by the type of the view model's CellElement, and an
 * Update button bound to SubmitCommand. Editable elements get a multi-line text box bound to
 * Value, checked elements a switch bound to ValueChecked, and other ClientSettingsCellElement
 * values a read-only detail text. For QR-type elements a Camera action in the toolbar runs
 * ScanQrCodeCommand.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.ClientSettings.ViewModels;
using Caldavex.Module.ClientSettings.ViewModels.Elements;
using Android.Util;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace Caldavex.Module.ClientSettings.Droid.Views
{
    [Activity(LaunchMode = LaunchMode.SingleTop, ScreenOrientation = ScreenOrientation.Portrait)]
    public class ClientSettingDetailsActivity : BaseActivity<ClientSettingDetailsViewModel>
    {
        /// <summary>
        /// Holds the camera item created in OnCreateOptionsMenu; it stays null for non-QR elements,
        /// which makes the id check in OnOptionsItemSelected fail.
        /// </summary>
        IMenuItem cameraMenuItem;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            var metrics = Resources.DisplayMetrics;

            var linearLayout = new LinearLayout(this) { Orientation = Orientation.Vertical };

            // ApplyDimension with the Px unit returns the value unchanged, so the margins are 8
            // and 12 raw pixels, not density-scaled.
            linearLayout.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent)
            {
                LeftMargin = (int)TypedValue.ApplyDimension(ComplexUnitType.Px, 8, metrics),
                RightMargin = (int)TypedValue.ApplyDimension(ComplexUnitType.Px, 8, metrics),
                TopMargin = (int)TypedValue.ApplyDimension(ComplexUnitType.Px, 12, metrics),
                BottomMargin = (int)TypedValue.ApplyDimension(ComplexUnitType.Px, 12, metrics),
            };

            // TextSize is read in scaled pixels, so 16 gives a 16sp header and the 14 below gives
            // a 14sp description.
            var headerTextView = new TextView(this)
            {
                TextSize = (int)TypedValue.ApplyDimension(ComplexUnitType.Px, 16, metrics),
            };

            // The header, description, edit box and detail text all share this one LayoutParams
            // instance, so changing its fields changes all of them.
            headerTextView.LayoutParameters = linearLayout.LayoutParameters;

            linearLayout.AddView(headerTextView);

            var descriptionTextView = new TextView(this)
            {
                TextSize = (int)TypedValue.ApplyDimension(ComplexUnitType.Px, 14, metrics),
            };

            descriptionTextView.LayoutParameters = linearLayout.LayoutParameters;

            linearLayout.AddView(descriptionTextView);

            // Cases are tried in order and the first matching type wins; a null or unmatched
            // element leaves both texts empty and shows only the button.
            switch (ViewModel.CellElement)
            {
                case EditableCellElement element:
                    headerTextView.Text = element.DisplayDescription;
                    descriptionTextView.Text = element.Text;

                    var editText = new EditText(this)
                    {
                        InputType = Android.Text.InputTypes.TextFlagMultiLine,
                    };

                    editText.LayoutParameters = linearLayout.LayoutParameters;

                    var editTextSet = this.CreateBinding(editText);
                    editTextSet.For(v => v.Text).To<ClientSettingDetailsViewModel>(vm => vm.Value);
                    editTextSet.Apply();

                    linearLayout.AddView(editText);
                    break;

                case CheckedCellElement element:
                    headerTextView.Text = element.DisplayDescription;
                    descriptionTextView.Text = element.Text;

                    var switchView = new Switch(this);
                    switchView.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
                    // Read-only elements show their value but cannot be toggled.
                    switchView.Enabled = !element.ReadOnly;

                    var switchSet = this.CreateBinding(switchView);
                    switchSet.For(v => v.Checked).To<ClientSettingDetailsViewModel>(vm => vm.ValueChecked);
                    switchSet.Apply();

                    linearLayout.AddView(switchView);
                    break;

                case ClientSettingsCellElement element:
                    headerTextView.Text = element.DisplayDescription;
                    descriptionTextView.Text = element.Text;

                    var textView = new TextView(this);

                    textView.LayoutParameters = linearLayout.LayoutParameters;

                    textView.Text = element.DetailText;

                    linearLayout.AddView(textView);
                    break;
            }

            var button = new Button(this);

            button.Text = "Update";
            button.SetTextColor(Android.Graphics.Color.White);

            var buttonSet = this.CreateBindingSet<ClientSettingDetailsActivity, ClientSettingDetailsViewModel>();
            // Without For(), the binding targets the button's default event, its click.
            buttonSet.Bind(button).To(vm => vm.SubmitCommand);
            buttonSet.Apply();

            linearLayout.AddView(button);

            SetContentView(linearLayout);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // Returning true only in this branch shows the menu with the camera item; other
            // element types keep the base menu.
            if(ViewModel.ElementType == Core.Enums.CellElementType.Qr)
            {
                cameraMenuItem = menu.Add(0, 0, 0, "Camera");
                cameraMenuItem.SetShowAsAction(ShowAsAction.Always);

                return true;
            }

            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // cameraMenuItem?.ItemId is null when no camera item exists, so the comparison is
            // false and the base handles the item.
            if(item.ItemId == cameraMenuItem?.ItemId)
            {
                ViewModel?.ScanQrCodeCommand?.Execute();

                return true;
            }

            return base.OnOptionsItemSelected(item);
        }
    }
}
