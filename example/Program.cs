/*
 * Wires a Cytazo sender infrastructure from a console tracer and empty interface implementations,
 * prints its service locator address, and builds a statistics sender and a licensing facade on it.
 * A message then goes through the tracer marshalling adapter as a pinned UTF-8 buffer. Both
 * disposable objects are released, and a last construction with a null tracer is expected to end
 * in an ArgumentException.
 */
using System;
using System.Text;
using Enterprise.AI.Interfaces;
using Enterprise.AI.Interop;
using Enterprise.AI.Interop.Licensing;
using Enterprise.AI.Interop.ZufLight;
using Enterprise.Common.Interop.Interfaces;
using Enterprise.Pelnelix.Interfaces;
using Enterprise.Pelnelix.Interfaces.Licensing;

// The caller's part: the interfaces it hands in, in their plainest form.
class ConsoleTracer : IPelnelixTracer
{
    /// <summary>
    /// Messages routed to the tracer end up here, prefixed to set them apart from the logger's
    /// lines.
    /// </summary>
    public void Write(PelnelixTraceLevel level, string message) => Console.WriteLine($"tracer received [{level}] {message}");
}

/// <summary>
/// These four classes declare no members of their own.
/// </summary>
class Environment : IPelnelixEnvironment { }
class StateChangeHandler : ICytazoStateChangeHandler { }
class PermissionChecker : ICytazoStatisticsPermissionChecker { }
class DataStorage : ILicensingDataStorage { }

class ConsoleLogger : IInteropLogger
{
    public void Write(EventSeverity severity, string message) => Console.WriteLine($"logger [{severity}] {message}");
}

static class Program
{
    static unsafe void Main()
    {
        var tracer = new ConsoleTracer();
        var infrastructure = new CytazoSenderInfrastructure(tracer, new InfrastructureConfig(), new Environment(), new StateChangeHandler(), new PermissionChecker());
        Console.WriteLine($"infrastructure created, service locator at 0x{infrastructure.GetServiceLocatorPtr():x}");

        var sender = new ZufLightStatisticsSender(infrastructure);
        var licensing = new LicensingPdkFacade(infrastructure, new DataStorage(), new ConsoleLogger());
        Console.WriteLine("statistics sender and licensing facade created from it");

        WriteMessageDelegate write = new PelnelixTracerMarshallingAdapter(tracer).WriteMessage;
        byte[] message = Encoding.UTF8.GetBytes("native side started");
        // The array is pinned so the raw pointer stays valid while the delegate reads it; the
        // length goes separately because GetBytes appends no terminator.
        fixed (byte* text = message)
        {
            write((sbyte*)text, message.Length, 250u);
        }

        // The licensing facade was built from the infrastructure and is disposed before it.
        licensing.Dispose();
        infrastructure.Dispose();
        Console.WriteLine("licensing facade and infrastructure disposed");

        try
        {
            new CytazoSenderInfrastructure(null, new InfrastructureConfig(), new Environment(), new StateChangeHandler(), new PermissionChecker());
        }
        catch (ArgumentException e)
        {
            Console.WriteLine($"without a tracer: {e.GetType().Name}: {e.Message}");
        }
    }
}
