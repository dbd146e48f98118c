using System;

namespace Caldavex.Core.ViewModels.Attributes
{
	/// <summary>
	/// Атрибут для связи ViewModel с пунктом меню/нижней панели навигации
	/// Один атрибут свзязывает одну ViewModel с пунктом меню.
	/// Для одной ViewModel можно зарегистрировать несколько атрибутов, для связи ViewModel с разными пунктами меню
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class BindViewModelForMenuAttribute : Attribute
	{
		/// <summary>
		/// OnlyAuth is value 0, so it is what an unassigned ShowOptions field holds.
		/// </summary>
		public enum ShowOptions
		{
			/// <summary>
			/// Компонент видим, если пользователь авторизовался
			/// </summary>
			OnlyAuth,

			/// <summary>
			/// Компонент видим, если не авторизовался (идентификация по Server Role None)
			/// </summary>
			OnlyAnonym,

			/// <summary>
			/// Компонент виден всем - авторизованным и анонимам
			/// </summary>
			All,

			/// <summary>
			/// Никогда не виден
			/// </summary>
			Never,

			/// <summary>
			/// Виден всегда в разделе настроек
			/// </summary>
			Settings,

			OnDebug,

			Always = All,

			Default = All,

			Auto = All,

			WhenStarted = All,

			Authorized = OnlyAuth,

			Unauthorized = OnlyAnonym,

			NoGateway = Settings
		}

		/// <summary>
		/// ViewModel связываемая с пунктом меню
		/// </summary>
		/// <param name="titleLocalizationKey">Ключ для перевода</param>
		/// <param name="viewModelType">Тип ViewModel</param>
		/// <param name="options">Нужно ли показывать пункт меню авторизованным пользователям, анонимам?</param>
		public BindViewModelForMenuAttribute(string titleLocalizationKey, Type viewModelType, ShowOptions options, bool isBadge = false)
		{
			// This form leaves NavigationUrl and SectionName null, so a menu item carries either a
			// ViewModelType or a NavigationUrl, never both.
			TitleLocalizationKey = titleLocalizationKey;
			ViewModelType = viewModelType;
			Options = options;
			IsBadge = isBadge;
		}
        
		/// <summary>
		/// Связывает пункт меню с url
		/// </summary>
		/// <param name="titleLocalizationKey">Ключ для перевода</param>
		/// <param name="navigationUrl">Навигация на url, открывается ModalPage</param>
		/// <param name="options">Нужно ли показывать пункт меню авторизованным пользователям, анонимам?</param>
		public BindViewModelForMenuAttribute(string titleKey, Type viewModelType) : this(titleKey, viewModelType, default(ShowOptions))
		{
		}

		public BindViewModelForMenuAttribute(string title, Type viewModel, string imageName, ShowOptions showOptions = default)
			: this(title, viewModel, showOptions)
		{
			ImageName = imageName;
		}

		public BindViewModelForMenuAttribute(string titleLocalizationKey, string navigationUrl, ShowOptions options, string sectionName = null, string orderBy = null)
		{
			OrderBy = orderBy;
			// This form leaves ViewModelType null and IsBadge false; a badge can still be turned
			// on through the named IsBadge argument.
			TitleLocalizationKey = titleLocalizationKey;
			NavigationUrl = navigationUrl;
			Options = options;
			SectionName = sectionName;
		}

		public bool IsBadge { get; set; }

		public string TitleLocalizationKey { get; }

		/// <summary>
		/// Neither constructor sets ImageName; it is only filled through a named argument on the
		/// attribute.
		/// </summary>
		public string ImageName { get; set; }

		public Type ViewModelType { get; }

		public string NavigationUrl { get; }

		public ShowOptions Options { get; }
		
		public string SectionName { get; }

		public string OrderBy { get; }
	}
}
