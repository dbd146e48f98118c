/*
 * Holds five ShowOptions values, each named after a view model, with internal setters. An unset
 * value reads as OnlyAuth, the enum's zero member.
 */
using Caldavex.Core.Settings.Interfaces;
using Caldavex.Core.ViewModels.Attributes;
using static Caldavex.Core.ViewModels.Attributes.BindViewModelForMenuAttribute;

namespace Caldavex.Core.Settings
{
	public class LxShowOptions : IShowOptions
	{
		public ShowOptions ProfileCardOldViewModel { get; internal set; }
		public ShowOptions ProfileCardViewModel { get; internal set; }
		public ShowOptions PersonalOffersViewModel { get; internal set; }
		public ShowOptions PersonalGoodsViewModel { get; internal set; }
		public ShowOptions FavoriteGoodsViewModel { get; internal set; }
	}
}
