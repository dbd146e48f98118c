/*
 * Delivers log texts to listeners: Read raises OnReaded for each entry after the last one it
 * delivered, tracked by that entry's Id, and ReadAll returns all texts in reverse repository
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Binding;
using MvvmCross.Binding.Extensions;

namespace Caldavex.Core.Log
{
	public class LogReader : ILogReader
	{
		private string _lastEntryId;

		public event EventHandler<string> OnReaded;

		public ILogRepository Repository { get; }

		public LogReader(ILogRepository repository)
		{
			Repository = repository;
		}

		#region Implementation of ILogReader

		public void Read()
		{
			var entries = Repository.All();

			if (!string.IsNullOrEmpty(_lastEntryId))
			{
				var lastEntry = entries.FirstOrDefault(x => x.Id == _lastEntryId);
				if (lastEntry != null)
				{
					// With entries a, b, c and b last delivered, position is 2, so only c is
					// raised; an Id that is no longer found replays everything.
					var position = entries.GetPosition(lastEntry) + 1;
					entries = entries.Skip(position).Take(entries.Count() - position);
				}
			}
			
			foreach (var entry in entries)
			{
				OnReaded?.Invoke(this, entry.Text);
				_lastEntryId = entry.Id;
			}
		}

		public IEnumerable<string> ReadAll()
		{
			return Repository.All()
				.Select(x => x.Text)
				.Reverse();
		}

		#endregion
	}
}
