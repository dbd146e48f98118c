/*
 * Groups four unsigned 32-bit words; as a struct it is copied on assignment.
 */
namespace Caldavex.Core.Helpers
{
    internal struct ABCDStruct
    {
        public uint A;

        public uint B;

        public uint C;

        public uint D;
    }
}
