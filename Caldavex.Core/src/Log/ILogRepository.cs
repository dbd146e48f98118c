/*
 * Stores LogEntry items: add one, enumerate all, remove all.
 */
using System.Collections.Generic;

namespace Caldavex.Core.Log
{
    public interface ILogRepository
    {
        void Add(LogEntry entry);

        IEnumerable<LogEntry> All();

        void RemoveAll();
    }
}
