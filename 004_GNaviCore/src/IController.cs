using System;

#pragma warning disable 1591

namespace GNavi.Core
{
    /// <summary>
    /// Defines the interface a managed controller must fulfil.
    /// </summary>
    public interface IController : IDisposable
    {
        /// <summary>
        /// Accessor to the controller object.
        /// </summary>
        /// <value>The controller object.</value>
        IntPtr Native { get; }

        /// <summary>
        /// Event raised when a warning was detected by controller.
        /// </summary>
        event EventHandler<GNaviExceptionEventArgs> WarningRaised;
    }
}
