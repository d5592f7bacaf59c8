using System;

#pragma warning disable 1591

namespace GNavi.Core
{
    /// <summary>
    /// Contains all possible operation modes.
    /// </summary>
    public enum OperationMode
    {
        /// <summary>
        /// The values are explicit, so code that compares them as integers depends on these numbers
        /// staying the same.
        /// </summary>
        Edit = 3,
        Auto = 2,
        Manual = 1,
        None = 0,
        Automatic = Auto,
        Status = 4,
        Test = 5,
    }

    /// <summary>
    /// Contains all possible interference check states.
    /// </summary>
    [Flags]
    public enum InterferenceCheckState
    {
        /// <summary>
        /// Although marked Flags, Stopped (3) equals Enabled | Disabled (2 | 1). HasFlag(Enabled)
        /// is therefore also true for Stopped, so test states with == instead.
        /// </summary>
        WorkStopped = 4,
        Stopped = 3,
        Enabled = 2,
        Disabled = 1,
        None = 0,
        Over = WorkStopped,
        Stop = Stopped,
        Execute = Enabled,
        Disable = Disabled,
        Waiting = 8,
    }

    /// <summary>
    /// Contains all machine targeted by GNavi.
    /// </summary>
    public enum MachineType
    {
        /// <summary>
        /// None is 0 and is the default when no machine type has been set.
        /// </summary>
        HorizontalTurning = 4,
        VerticalTurning = 3,
        HorizontalMachining = 2,
        VerticalMachining = 1,
        None = 0,
    }

    /// <summary>
    /// Contains all possible lathe view type.
    /// </summary>
    public enum LatheViewType
    {
        /// <summary>
        /// Full is 0 and therefore the default. No member has the value 1.
        /// </summary>
        ThreeQuarter = 3,
        Half = 2,
        Full = 0,
    }

    /// <summary>
    /// Contains all possible PMC status.
    /// </summary>
    public enum PmcStatus : int
    {
        /// <summary>
        /// Zero means success. Positive and negative codes are both failures. The members are not
        /// in numeric order, so each new value must be checked by hand for uniqueness.
        /// </summary>
        PMCHandle = 19,
        PMC = 18,
        Passwd = 17,
        NoOpt = 6,
        Range = 3,
        NoPmc = 1,
        Ok = 0,
        Busy = -1,
        Reset = -2,
        MmcSys = -3,
        Unexp = -6,
        Hssb = -9,
        System2 = -10,
        Bus = -11,
        ITHight = -12,
        ITLow = -13,
        IniErr = -14,
        NoDll = -15,
        Socket = -16,
        Protocol = -17,
        Data = 5,
        Type = 4,
        Length = 2,
        Parity = -4,
        System = -5,
        Buffer = 10,
        Version = -7,
        Handle = -8,
        AddressError = Range,
        DataErorr = Data,
        Overflow = 8,
    }
}
