// Stand-in for the product's assemblies Enterprise.Common.Interop and Enterprise.Common.Interop.Interfaces,
// which cannot be had here. Only the members that this library calls or implements.
using System;

namespace Enterprise.Common.Interop
{
    public class PelnelixException : Exception
    {
        public PelnelixException(string message, uint errorCode)
            : base(message)
        {
            HResult = (int)errorCode;
        }
    }
}

namespace Enterprise.Common.Interop.Interfaces
{
    public enum EventSeverity
    {
        Error
    }

    public interface IInteropLogger
    {
        void Write(EventSeverity severity, string message);
    }

    public interface IMemoryLogDumper
    {
    }
}
