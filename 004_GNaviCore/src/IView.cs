using System;
using System.Runtime.InteropServices;
using System.Drawing;

#pragma warning disable 1591

namespace GNavi.Core
{
    /// <summary>
    /// Defines the interface of a viewer.
    /// </summary>
    public interface IView
    {
        /// <summary>
        /// Accessor to the handle to view window.
        /// </summary>
        /// <value>The handle to the view.</value>
        IntPtr Handle { get; }

        /// <summary>
        /// Gets a value indicating whether the view is registered.
        /// </summary>
        /// <value>true if the view is registered, false otherwise.</value>
        bool Registered { [return: MarshalAs ( UnmanagedType.U1 )] get; }

        /// <summary>
        /// Accessor to the size of viewer.
        /// </summary>
        /// <value>The view size.</value>
        Size Size { get; set; }
        /// <summary>
        /// This is read-only. The view exposes the machine type but cannot change it.
        /// </summary>
        MachineType MachineType { get; }

        /// <summary>
        /// Attaches a window handle to this view.
        /// </summary>
        /// <param name="newHandle">The new window handle.</param>
        void Register ( IntPtr newHandle );

        /// <summary>
        /// Updates the viewer.
        /// </summary>
        void Execute ();

        /// <summary>
        /// Detaches the window handle from this view.
        /// </summary>
        void Unregister ();

        /// <summary>
        /// Gets pinhole of current viewer.
        /// </summary>
        /// <returns>The view pinhole.</returns>
        Pinhole GetPinhole ();

        /// <summary>
        /// Sets pinhole on current view.
        /// </summary>
        /// <param name="value">The new pinhole value,</param>
        void SetPinhole ( Pinhole value );

        /// <summary>
        /// Translates, tracks, objects shown in view along horizontal and vertical.
        /// </summary>
        /// <param name="right">
        /// <para>Distance in x direction of view,</para>
        /// <para>Movement distance in right direction</para>
        /// </param>
        /// <param name="up">
        /// <para>Distance in y direction of view,</para>
        /// <para>Movement distance in up direction</para>
        /// </param>
        void Track ( Double right, Double up );

        /// <summary>
        /// Zooms in on object within the viewer.
        /// </summary>
        void Zoom ( Double scaleFactor );

        /// <summary>
        /// Orbits view horizontal and vertical.
        /// </summary>
        /// <param name="longitudinalAngle">View longitudinal angle to orbit.</param>
        /// <param name="latitudinalAngle">View latitudinal angle to orbit.</param>
        void Orbit ( Double longitudinalAngle, Double latitudinalAngle );

        /// <summary>
        /// Display object inside viewport.
        /// </summary>
        /// <param name="solidName">Object name to show.</param>
        void Fit ( string solidName );
    }
}
