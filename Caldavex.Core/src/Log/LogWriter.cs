/*
 * Adds a text to the log repository under a new GUID Id, then raises OnWritten with empty event
 * args; LogReader uses the unique Id to find its place.
 */
using System;
using Realms;

namespace Caldavex.Core.Log
{
	public class LogWriter : ILogWriter
	{
		public event EventHandler OnWritten;

		public ILogRepository Repository { get; }

		public LogWriter(ILogRepository repository)
		{
			Repository = repository;
		}

		#region Implementation of ILogWriter

		public void Write(string entry)
		{
			Repository.Add(new LogEntry
			{
				Id = Guid.NewGuid().ToString(),
				Text = entry
			});
			
			OnWritten?.Invoke(this, EventArgs.Empty);
		}

		#endregion
	}
}
