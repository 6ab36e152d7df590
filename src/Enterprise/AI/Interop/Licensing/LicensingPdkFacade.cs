/*
 * Wraps native licensing state behind ILicensingPdkFacade. The constructor reads the service
 * locator pointer, binds the managed data storage to a small native block and allocates a zeroed
 * activation-settings block. Each native resource is held by its own handle. Dispose releases the
 * handles in the reverse of construction order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using Core;
using Enterprise.AI.Interfaces;
using Enterprise.Common.Interop.Interfaces;
using Enterprise.Pelnelix.Interfaces.Licensing;

namespace Enterprise.AI.Interop.Licensing
{
    public class LicensingPdkFacade : ILicensingPdkFacade{
        /// <summary>
        /// Raw pointer taken from the provider once; Dispose never releases it, so this object does
        /// not own what it points to.
        /// </summary>
        private unsafe IServiceLocator* m_serviceLocator;

        private readonly NativeHandle m_licensingDataStorage;
        private readonly LicensingHandle m_licensing;
        private readonly ActivationSettingsHandle m_activationSettings;
        private readonly TimeProviderHandle m_currentTimeProvider;

        private IInteropLogger m_logger;

        /// <summary>
        /// Reads the locator once, as ZufLightStatisticsSender does. The data storage is held for
        /// native code by the adapter that m_licensingDataStorage owns; the licensing and the time
        /// provider start empty.
        /// </summary>
        public unsafe LicensingPdkFacade(IServiceLocatorProvider serviceLocatorProvider, ILicensingDataStorage licensingDataStorage, IInteropLogger logger)
        {
            m_serviceLocator = (IServiceLocator*)serviceLocatorProvider.GetServiceLocator();
            m_logger = logger;

            // Eight bytes for the storage root. SetDataStorage ties the managed storage to this
            // block before NativeHandle takes ownership of it.
            msclr.DataStorageRoot* storage = (msclr.DataStorageRoot*)Module1.AllocateMemory(8ul);
            Module1.SetDataStorage(Module1.AllocateEmptyHandle(storage), licensingDataStorage);
            m_licensingDataStorage = new NativeHandle((QueueEntry*)storage);
            m_licensing = new LicensingHandle();

            void* settings = Module1.AllocateMemory(320ul);
            // Zeroed so every field of the 320-byte settings block starts at zero before the
            // handle takes it.
            NativeMemory.Clear(settings, 320u);
            m_activationSettings = new ActivationSettingsHandle((licensing.facade.product.ActivationSettings*)settings);
            m_currentTimeProvider = new TimeProviderHandle();
        }

        /// <summary>
        /// Empty; calling it has no effect on any handle.
        /// </summary>
        public void Reserved()
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if(disposing){
                // Nesting each Dispose in a finally means every remaining handle is still released
                // if an earlier one throws.
                try{
                    m_currentTimeProvider.Dispose();
                }finally{
                    try{
                        m_activationSettings.Dispose();
                    }finally{
                        try{
                            m_licensing.Dispose();
                        }finally{
                            try{
                                m_licensingDataStorage.Dispose();
                            }finally{
                            }
                        }
                    }
                }
            }
            return;
        }

        public void Dispose()
        {
            Dispose(true);
            // Called after the handles are released, so no finalizer repeats the work.
            GC.SuppressFinalize(this);
            return;
        }
    }
}
