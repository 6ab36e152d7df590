using System;
using Core;
using Enterprise.AI.Interfaces;
using Enterprise.Pelnelix.Interfaces.ZufLight;

namespace Enterprise.AI.Interop.ZufLight
{
    public class ZufLightStatisticsSender : IZufLightStatisticsSender{
        private unsafe IServiceLocator* m_serviceLocator;

        public unsafe ZufLightStatisticsSender(IServiceLocatorProvider serviceLocatorProvider)
        {
            // The pointer is read once here and never refreshed.
            m_serviceLocator = (IServiceLocator*)serviceLocatorProvider.GetServiceLocator();
        }

        /// <summary>
        /// Stores the enum's low byte in the first byte at target and returns target unchanged. The unchecked
        /// cast drops values outside the sbyte range, so 200 is stored as -56.
        /// </summary>
        private unsafe FlagByte* Convert(FlagByte* target, FailureKind failureKind)
        {
            *(sbyte*)target = (sbyte)failureKind;
            return target;
        }

        private unsafe ComponentByte* Convert(ComponentByte* target, FailedComponentId componentId)
        {
            *(sbyte*)target = (sbyte)componentId;
            return target;
        }
    }
}
