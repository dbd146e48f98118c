// Stand-in for Acr.UserDialogs' Android action sheet list (not served here): a list adapter over the options' texts.
using System.Linq;
using Android.Content;
using Android.Widget;

namespace Acr.UserDialogs
{
	public class ActionSheetListAdapter : ArrayAdapter
	{
		public ActionSheetListAdapter(Context context, int resource, int textViewResourceId, ActionSheetConfig config)
			: base(context, resource, config.Options.Select(o => o.Text).ToList())
		{
		}
	}
}
