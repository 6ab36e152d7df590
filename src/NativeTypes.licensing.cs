/*
 * Declares the licensing facade's native class types and a set of enums. The structs are
 * sequential blocks built around one private long, mostly 8 bytes wide. ActivationSettings and
 * ApplicationInfo declare 320 and 496 bytes, so padding beyond the field makes up nearly all of
 * their size. Each enum lives in its own namespace, is named Enum, declares no members and keeps
 * the default int underlying type, so its values can only come from casts. Types that other
 * assemblies can use are public, and the rest stay internal.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace licensing.facade.product
{
    /// <summary>
    /// This struct is public and 320 bytes wide: m_data covers 8 bytes and the other 312 come from
    /// Size. Every copy or by-value pass moves all 320 bytes.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 320)]
    public struct ActivationSettings
    {
        private long m_data;
    }

    /// <summary>
    /// At 496 bytes, this is the largest type in these files. Only 8 bytes are covered by m_data,
    /// so a by-value pass also copies 488 bytes of padding; passing by ref or by pointer avoids
    /// that copy.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 496)]
    internal struct ApplicationInfo
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct CompatibleApplication
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ComponentFunctionality
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct DaysTillSpecialModeExpiration
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IBasesInfoProvider
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ILicenseInfoRequester
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ILicenseInfoRequesterConstruct
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ILicenseInfoRequesterEvents
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ILicenseInfoRequesterEventsSubscription
    {
        private long m_data;
    }

    /// <summary>
    /// This struct is public like ActivationSettings, so code in other assemblies can refer to it.
    /// Its layout matches the internal 8-byte types.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ILicensing
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ILicensingFactoryWithStorage
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ISecureStorage
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ITicketManager
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ITrustedCAProvider
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct LicensedObject
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct LicenseInfoRequesterSettings
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct LicenseSpecialModePeriod
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ProductInfo
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct PublicKeyInfo
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct SaasInfo
    {
        private long m_data;
    }
}

namespace licensing.facade.product.activation
{
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IOnlineActivation
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IOnlineActivationCallback
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IOnlineActivationContent
    {
        private long m_data;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IOnlineActivationFactory
    {
        private long m_data;
    }
}

namespace licensing.functional_tests
{
    /// <summary>
    /// This struct sits in its own namespace and is public, but it has the same 8-byte layout as
    /// the facade types.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ICurrentTimeProvider
    {
        private long m_data;
    }
}

namespace licensing.facade.product.activation.ContentType
{
    /// <summary>
    /// An enum with no members still has int as its underlying type, so any int can be cast to it.
    /// For example, (Enum)3 is valid, and ToString() on it returns "3" because no name matches.
    /// </summary>
    internal enum Enum
    {
    }
}

namespace licensing.facade.product.activation.ProtocolVersion
{
    /// <summary>
    /// This enum has the same shape as the other empty Enum types. Each one lives in its own
    /// namespace, so they are separate types, and a value of one cannot be assigned to another
    /// without a cast.
    /// </summary>
    internal enum Enum
    {
    }
}

namespace licensing.facade.product.activation.request_priority
{
    internal enum Enum
    {
    }
}

namespace licensing.facade.product.bases_state
{
    internal enum Enum
    {
    }
}

namespace licensing.facade.product.checking_mode
{
    internal enum Enum
    {
    }
}

namespace licensing.facade.product.device_platform
{
    internal enum Enum
    {
    }
}

namespace licensing.facade.product.invalid_reason
{
    internal enum Enum
    {
    }
}

namespace licensing.facade.product.key_additional_info_scheme
{
    internal enum Enum
    {
    }
}

namespace licensing.facade.product.key_type
{
    internal enum Enum
    {
    }
}

namespace licensing.facade.product.kpc_binding_state
{
    internal enum Enum
    {
    }
}

namespace licensing.facade.product.kpc_unbound_reason
{
    internal enum Enum
    {
    }
}

namespace licensing.facade.product.license_format
{
    internal enum Enum
    {
    }
}

namespace licensing.facade.product.license_special_mode
{
    internal enum Enum
    {
    }
}

namespace licensing.facade.product.protection_level
{
    internal enum Enum
    {
    }
}

namespace licensing.facade.product.saas_tier
{
    internal enum Enum
    {
    }
}

namespace licensing.facade.product.subscription_expiration_date_type
{
    internal enum Enum
    {
    }
}

namespace licensing.facade.product.subscription_state
{
    internal enum Enum
    {
    }
}

namespace licensing.facade.product.subscription_state_reason
{
    internal enum Enum
    {
    }
}

namespace licensing.facade.product.updater_level
{
    /// <summary>
    /// This is the last of the empty enums. default(Enum) is 0, and with no members declared,
    /// Enum.IsDefined returns false for 0 just as for every other value.
    /// </summary>
    internal enum Enum
    {
    }
}
