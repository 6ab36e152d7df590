// Stand-in for the product's interface assembly Enterprise.Pelnelix.Interfaces (with its Licensing and
// ZufLight parts), which cannot be had here. Only the members that this library calls or implements.
namespace Enterprise.Pelnelix.Interfaces
{
    public enum PelnelixTraceLevel
    {
        Trace100 = 100,
        Trace200 = 200,
        Trace300 = 300,
        Trace400 = 400,
        Trace500 = 500,
        Trace600 = 600,
        Trace700 = 700,
        Trace800 = 800,
        Trace900 = 900,
        Trace1000 = 1000
    }

    public interface IPelnelixTracer
    {
        void Write(PelnelixTraceLevel level, string message);
    }

    public interface IPelnelixEnvironment
    {
    }

    public interface IMemoryLogBufferReader
    {
    }
}

namespace Enterprise.Pelnelix.Interfaces.Licensing
{
    public interface ILicensingDataStorage
    {
    }

    public interface ITrustedCertificatesProvider
    {
    }

    public interface ILicensingCurrentTimeProvider
    {
    }

    public interface IBasesInfoForLicensingProvider
    {
    }

    public class ActivationCodeInfo
    {
    }

    public enum LicenseOperationStatus
    {
        Success,
        Failed,
        Normal
    }

    public enum LicenseOperationStatusCode
    {
        Success, Error, ExpiredTrialData, RequiresInput, CallbackRequested, NotInTrial, NotInitialized,
        StateRefreshRequired, LicensingConfigCorrupted, AccessDenied, SilentActivationRollbackFailed,
        SilentActivationFailed, LicenseAttributePresentationNotSet, SilentActivationDisabled,
        SilentActivationSchemeNotSupported, TrialNotActivated, LicenseActivationFileTooOld, NoActiveLicense,
        SilentActivationTimestampError, NoTrialStore, TrialActivated, TrialClockError, TrialExpired,
        TrialUpdated, TrialUpToDate, TrialDaysLeft, TrialUseDenied, GenuineTrial, TrialCycleDuration,
        TrialCyclesMax, TrialCyclesMin, TrialGenuineEffectDenied, TrialDaysLimit, TrialIntervalMax,
        TrialError, TrialSignatureError, TrialVerificationFailed, TrialWorkspaceClockPassed,
        TrialDowngradingDenied, TrialUseLimitsExceeded, TrialVersionMismatch, TrialClockAdjusted,
        TrialIntervalMin, TrialUseCapsInvalid, TrialUseAddressInvalid, TrialUseReadFailed,
        TrialUseWriteFailed, TrialUseVerificationFailed, TrialUseThrottleInvalid, TrialUseCountInvalid,
        TrialStateNotSupported, TrialDecodingSchemeMismatch, TrialExtensionRequested,
        TrialStorageIncomplete, TrialExtended, TrialUseUpdateRequested, TrialUpdateFailed
    }

    public class LicenseOperationResult
    {
        private readonly LicenseOperationStatus m_status;
        private readonly LicenseOperationStatusCode m_code;

        public LicenseOperationResult(LicenseOperationStatus status, LicenseOperationStatusCode code)
        {
            m_status = status;
            m_code = code;
        }
    }
}

namespace Enterprise.Pelnelix.Interfaces.ZufLight
{
    public interface IZufLightStatisticsSender
    {
    }

    public enum FailureKind
    {
    }

    public enum FailedComponentId
    {
    }
}
