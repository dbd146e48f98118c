using System.Collections.Generic;

namespace Caldavex.Core.Navigation.NavParams
{
    // Navigation parameters carrying the key/value pairs of a route or bundle.
    public class BundleNavParams
    {
        public BundleNavParams()
            : this(new Dictionary<string, string>())
        {
        }

        public BundleNavParams(IDictionary<string, string> data)
        {
            Data = data ?? new Dictionary<string, string>();
        }

        public IDictionary<string, string> Data { get; }
    }

    // Navigation parameters carrying one value.
    public class BundleNavParams<T> : BundleNavParams
    {
        public BundleNavParams(T value)
        {
            Value = value;
        }

        public T Value { get; }
    }
}
