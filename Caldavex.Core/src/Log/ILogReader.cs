/*
 * Offers an event carrying a string, plus Read and ReadAll, which returns strings.
 */
using System;
using System.Collections.Generic;

namespace Caldavex.Core.Log
{
    public interface ILogReader
    {
        event EventHandler<string> OnReaded;
        void Read();
        IEnumerable<string> ReadAll();
    }
}
