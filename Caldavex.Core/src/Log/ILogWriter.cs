/*
 * Writes a string entry and exposes an OnWritten event.
 */
using System;

namespace Caldavex.Core.Log
{
    public interface ILogWriter
    {
        event EventHandler OnWritten;
        void Write(string entry);
    }
}
