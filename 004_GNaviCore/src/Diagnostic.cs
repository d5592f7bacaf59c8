/*
 * Lists diagnostic codes as fixed, non-contiguous integers ordered from highest to lowest; None is
 * zero, so a default or unset Diagnostic holds it.
 */
#pragma warning disable 1591

namespace GNavi.Core
{
    /// <summary>
    /// Defines all possible diagnostic codes.
    /// </summary>
    public enum Diagnostic
    {
        WarnNoiseRemoveFail = 1405,
        WarningClashCutMiss = 1374,
        ErrorIllegalCut = 1373,
        MemoryLow = 1367,
        ErrorPrepareSinglePrecisionFailed = 1343,
        WarnSplit = 1336,
        WarningClashToleranceRenge = 1328,
        ErrorClash = 1327,
        ErrorInternalError = 1324,
        WarnBoolFailRecover = 1323,
        Unsupported = 1313,
        ErrorExceptionFail = 1305,
        ErrorSolidSelfInteraction = 1271,
        ErrorBadTiming = 1005,
        ErrorBadParam = 1004,
        ErrorSolidNotClosed = 884,
        ErrorFileReadFailed = 484,
        WarningNullMovement = 449,
        ErrorSubtructFailed = 446,
        FileOpenRead = 362,
        MemoryExhausted = 102,
        InternalError = 100,
        /// <summary>
        /// An integer cast to Diagnostic that matches no member is still accepted and shows up as
        /// the bare number.
        /// </summary>
        UnknownCode = 5,
        None = 0,
    }
}
