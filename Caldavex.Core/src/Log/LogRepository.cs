/*
 * Keeps log entries in an in-memory list in insertion order; All returns that list itself, so
 * callers see later Adds until RemoveAll swaps in a fresh list.
 */
using System.Collections.Generic;
using Caldavex.Core.Repository.Interfaces;

namespace Caldavex.Core.Log
{
	public class LogRepository : ILogRepository
	{
		private List<LogEntry> _logEntries;

		public IRepository Repository { get; }

		public LogRepository(IRepository repository)
		{
			_logEntries = new List<LogEntry>();
			Repository = repository;
		}

		#region Implementation of ILogRepository

		public void Add(LogEntry entry)
		{
			_logEntries.Add(entry);
		}

		public IEnumerable<LogEntry> All()
		{
			return _logEntries;
		}

		public void RemoveAll()
		{
			_logEntries = new List<LogEntry>();
		}

		#endregion
	}
}
