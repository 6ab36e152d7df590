/*
 * Supplies the simplest implementations of the interfaces a caller hands to the library, plus a
 * helper that forces collection to tell whether a weakly referenced object has been released.
 * RecordingTracer keeps each message with its level for later assertions; the other fakes have
 * empty bodies.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Enterprise.AI.Interfaces;
using Enterprise.Common.Interop.Interfaces;
using Enterprise.Pelnelix.Interfaces;
using Enterprise.Pelnelix.Interfaces.Licensing;

// The parts a caller hands in, in their plainest form.
internal sealed class RecordingTracer : IPelnelixTracer
{
    public readonly List<(PelnelixTraceLevel Level, string Message)> Messages = new List<(PelnelixTraceLevel, string)>();

    public void Write(PelnelixTraceLevel level, string message) => Messages.Add((level, message));
}

internal sealed class PlainEnvironment : IPelnelixEnvironment { }

internal sealed class StateChangeHandler : ICytazoStateChangeHandler { }

internal sealed class PermissionChecker : ICytazoStatisticsPermissionChecker { }

internal sealed class DataStorage : ILicensingDataStorage { }

internal sealed class Logger : IInteropLogger
{
    public void Write(EventSeverity severity, string message) { }
}

internal static class Collect
{
    /// <summary>
    /// True once nothing holds the object any more.
    /// </summary>
    public static bool IsCollected(WeakReference reference)
    {
        // At most three collections, stopping once the object is gone; waiting for finalizers
        // between passes lets objects that a finalizer let go be reclaimed by the next pass.
        for (int i = 0; i < 3 && reference.IsAlive; i++)
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
        return !reference.IsAlive;
    }
}
