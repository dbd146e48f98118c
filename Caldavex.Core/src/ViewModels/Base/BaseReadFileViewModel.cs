/*
 * Loads a piece of text and exposes it through FileContent for binding. On Start it sets
 * IsRefreshing, runs ReloadFileContent and clears the flag again. ReloadFileContent asks
 * LoadFileContent for a string, which by default is FilePath. For Markdown and Yaml that string is
 * looked up as an embedded resource and the resource text is shown; otherwise the string itself is
 * shown. RefreshCommand runs the same reload but does not touch IsRefreshing.
 */
using Caldavex.Core.Enums;
using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Commands;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Caldavex.Core.ViewModels.Base
{
	public abstract class BaseReadFileViewModel : BaseViewModel, IBaseReadFileViewModel
	{
		/// <summary>
		/// Загрузчик ресурсов
		/// </summary>
		private readonly Lazy<IMvxResourceLoader> lazyResourceLoader = new Lazy<IMvxResourceLoader>(() => Mvx.IoCProvider.Resolve<IMvxResourceLoader>());

		/// <summary>
		/// Контент файла
		/// </summary>
		private string fileContent;

		/// <summary>
		/// Признак обновления
		/// </summary>
		private bool isRefreshing;

		/// <summary>
		/// Формат файла
		/// </summary>
		public abstract FileFormat FileFormat { get; }

		/// <summary>
		/// Путь к файлу
		/// </summary>
		public abstract string FilePath { get; }

		/// <summary>
		/// Загрузчик ресурсов
		/// </summary>
		protected IMvxResourceLoader ResourceProvider => lazyResourceLoader.Value;
		
		public string FileContent
		{
			get => fileContent;
			private set => SetProperty(ref fileContent, value, nameof(FileContent));
		}

		public bool IsRefreshing
		{
			get => isRefreshing;
			set => SetProperty(ref isRefreshing, value, nameof(IsRefreshing));
		}

		/// <summary>
		/// A new command is created on every get, and it calls ReloadFileContent directly, so
		/// IsRefreshing stays unchanged during a manual refresh.
		/// </summary>
		public ICommand RefreshCommand => new MvxAsyncCommand(ReloadFileContent);

		public override void Start()
		{
			base.Start();
			Reload();
		}

		protected async Task ReloadFileContent()
		{
			var contentFilePath = await LoadFileContent();
			switch (FileFormat)
			{
				case FileFormat.Markdown:
				case FileFormat.Yaml:
					// The returned string may be a resource name or plain text. When no embedded
					// resource by that name exists, the string is used as the content unchanged.
					if (!ResourceProvider.ResourceExists(contentFilePath))
					{	// мы встретили путь не ведущий на embedded resource
						FileContent = contentFilePath;
						break;
					}
					FileContent = ResourceProvider.GetTextResource(contentFilePath);
					break;
				// Formats other than Markdown and Yaml never go through the resource loader.
				default:
					FileContent = contentFilePath;
					break;
			}
		}

		/// <summary>
		/// Загрузка контента файла
		/// </summary>
		public virtual Task<string> LoadFileContent(CancellationToken cancellationToken = default)
		{
			// The default result is the path itself, which ReloadFileContent then treats as a
			// resource name. Overrides may return raw text instead.
			return Task.FromResult(FilePath);
		}

		/// <summary>
		/// Start does not wait for this call, so it returns while loading is still running.
		/// IsRefreshing is only cleared after ReloadFileContent has completed.
		/// </summary>
		private async void Reload()
		{
			IsRefreshing = true;
			await ReloadFileContent();
			IsRefreshing = false;
		}
	}
}
