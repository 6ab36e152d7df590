// Stand-in for the product's interface assembly Enterprise.AI.Interfaces, which cannot be had here.
// Only the members that this library calls or implements.
using System;

namespace Enterprise.AI.Interfaces
{
    public interface IServiceLocatorProvider
    {
        unsafe void* GetServiceLocator();
    }

    public interface IInfrastructureFacade : IServiceLocatorProvider, IDisposable
    {
    }

    public interface ILicensingPdkFacade : IDisposable
    {
    }

    public class InfrastructureConfig
    {
    }

    public interface ICytazoStateChangeHandler
    {
    }

    public interface ICytazoStatisticsPermissionChecker
    {
    }
}
