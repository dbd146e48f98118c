/*
 * Event arguments that wrap one typed value and an optional description. HasResult is false only
 * for a null value, so non-nullable value types always report true.
 */
using System;

namespace Caldavex.Core.Callbacks.Args
{
    public class GenericEventArgs<T> : EventArgs
    {
        public GenericEventArgs(T parameter, string description = null)
        {
            Parameter = parameter;
            Description = description;
        }

        public string Description { get; }

        public T Parameter { get; }

        public bool HasResult => Parameter != null;
    }
}
