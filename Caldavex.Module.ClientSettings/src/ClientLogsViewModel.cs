using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Caldavex.Core.Log;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Module.ClientSettings.ViewModels.Elements;

namespace Caldavex.Module.ClientSettings.ViewModels
{
	// The log screen: journal entries, newest first, filtered by the search line.
	public class ClientLogsViewModel : BaseCollectionViewModel<LogCellElement>
	{
		private string _searchLine;
		private bool _searchHide = true;

		public ClientLogsViewModel(ILogReader logReader)
		{
			LogReader = logReader;
		}

		protected ILogReader LogReader { get; }

		public override string Title => this["ClientLogsViewModel.Title"];

		public string SearchLine
		{
			get => _searchLine;
			set
			{
				if (SetProperty(ref _searchLine, value))
					LoadItemsInBackground();
			}
		}

		public bool SearchHide
		{
			get => _searchHide;
			set => SetProperty(ref _searchHide, value);
		}

		protected override Task<IList<LogCellElement>> LoadOnDemandItems(CancellationToken ct = default)
		{
			IList<LogCellElement> items = LogReader.ReadAll()
				.Where(x => string.IsNullOrEmpty(SearchLine) || (x?.IndexOf(SearchLine, StringComparison.OrdinalIgnoreCase) ?? -1) >= 0)
				.Select(x => new LogCellElement { LogLine = x })
				.ToList();
			return Task.FromResult(items);
		}
	}
}
