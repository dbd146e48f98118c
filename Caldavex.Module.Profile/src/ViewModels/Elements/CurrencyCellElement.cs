/*
 * A bindable holder for one currency row: name, balance text and image. HasImage is true only when
 * the image has a FileId.
 */
using Caldavex.Core;
using Caldavex.Core.Models;
using Caldavex.Core.Settings.Interfaces;
using MvvmCross;
using MvvmCross.ViewModels;

namespace Caldavex.Module.Profile.ViewModels.Elements
{
	public class CurrencyCellElement : MvxNotifyPropertyChanged
	{
		public string CurrencyName { get; set; }

		public string Balance { get; set; }

		public ImageModel ImageModel { get; set; }

		public bool HasImage => ImageModel?.FileId != null;
	}
}
