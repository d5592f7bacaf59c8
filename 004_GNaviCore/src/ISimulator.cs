using System.Collections.Generic;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace GNavi.Core
{
    /// <summary>
    /// Defines the interface to a simulator.
    /// </summary>
    public interface ISimulator : System.IDisposable
    {
        /// <summary>
        /// Gets a Simulator precede sampling time.
        /// </summary>
        /// <value>The Simulator precede sampling time.</value>
        int PrecedeTime { get; }

        /// <summary>
        /// Gets a Simulator sampling time.
        /// </summary>
        /// <value>The Simulator sampling time.</value>
        int SamplingTime { get; }

        /// <summary>
        /// Accessor to the view used by the simulator.
        /// </summary>
        /// <value>The simulator Viewer.</value>
        IView View { get; }

        /// <summary>
        /// Gets the state of current interference check.
        /// </summary>
        /// <value>The execution state of interference check.</value>
        InterferenceCheckState InterferenceCheckState { get; }

        /// <summary>
        /// Gets the operation mode.
        /// </summary>
        /// <value>The operation mode.</value>
        OperationMode OperationMode { get; }

        /// <summary>
        /// Gets a value indicating whether the gcode command limit is valid.
        /// </summary>
        /// <value>true if the gcode command limit is valid, false otherwise.</value>
        bool IsCurrentLimit2Enabled { [return: MarshalAs ( UnmanagedType.U1 )] get; }

        /// <summary>
        /// Gets the name of current feeding feedAxis.
        /// </summary>
        /// <value>An empty <see cref="string"/> if the Axis of movement mode <see langword="null"/> is not set.</value>
        string CurrentFeedAxisName { get; }

        /// <summary>
        /// Gets the value of current feed axis figure.
        /// </summary>
        /// <value>-1: Error, otherwise no error.</value>
        int CurrentFeedAxisFigure { get; }

        /// <summary>
        /// Gets the value of current feed direction.
        /// </summary>
        /// <value>Value of feedAxis direction</value>
        int CurrentFeedDirection { get; }

        /// <summary>
        /// Gets the current feed rapid safe distance.
        /// </summary>
        /// <value>The current feed safe distance.</value>
        double CurrentFeedSafeDistance { get; }

        /// <summary>
        /// Gets a value indicating whether the simulator is in continuous sampling mode.
        /// </summary>
        /// <value>true if the simulator is in continuous sampling mode, false otherwise.</value>
        bool ContinuousSampling { [return: MarshalAs ( UnmanagedType.U1 )] get; }

        /// <summary>
        /// Gets or sets a value indicating whether GNavi is an independent application.
        /// </summary>
        /// <value>true if GNavi is an independent application, false otherwise.</value>
        bool WRKValue { [return: MarshalAs ( UnmanagedType.U1 )] get; [param: MarshalAs ( UnmanagedType.U1 )] set; }

        /// <summary>
        /// Gets the value of GNaviDB_STL.
        /// </summary>
        /// <value>The value of GNaviDB_STL.</value>
        uint STLValue { get; }

        /// <summary>
        /// Gets a value indicating whether or not to use the stock model on the machine.
        /// </summary>
        /// <value>true if machine enabled, false otherwise.</value>
        bool MEEValue { [return: MarshalAs ( UnmanagedType.U1 )] get; }

        /// <summary>
        /// Gets or sets a value indicating whether or not to use the stock model.
        /// </summary>
        /// <value>true if use, false otherwise.</value>
        bool MESValue { [return: MarshalAs ( UnmanagedType.U1 )] get; [param: MarshalAs ( UnmanagedType.U1 )] set; }

        /// <summary>
        /// Gets or sets a value indicating whether or not to use the workpiece model.
        /// </summary>
        /// <value>true if use, false otherwise.</value>
        bool SPEValue { [return: MarshalAs ( UnmanagedType.U1 )] get; [param: MarshalAs ( UnmanagedType.U1 )] set; }

        /// <summary>
        /// Gets a value indicating whether or not to use the workpiece model.
        /// </summary>
        /// <value>true if use, false otherwise.</value>
        bool SWEValue { [return: MarshalAs ( UnmanagedType.U1 )] get; }

        /// <summary>
        /// Gets a value indicating whether or not to use the interference check stop wait time setting.
        /// </summary>
        /// <value>true if use, false otherwise.</value>
        bool ClashStop { [return: MarshalAs ( UnmanagedType.U1 )] get; }


        /// <summary>
        /// U1 makes the value cross the interop boundary as one byte, not the default four-byte
        /// Win32 BOOL. The same attribute is kept on every bool member here.
        /// </summary>
        bool NoDirection { [return: MarshalAs ( UnmanagedType.U1 )] get; }

        /// <summary>
        /// Gets or sets a value indicating whether the cut mode is in effect.
        /// </summary>
        /// <value>true if the cut mode is in effect, false otherwise.</value>
        bool CutMode { [return: MarshalAs ( UnmanagedType.U1 )] get; [param: MarshalAs ( UnmanagedType.U1 )] set; }

        /// <summary>
        /// Gets a value indicating whether the simulator is initialized.
        /// </summary>
        /// <value>true if the simulator is initialized, <see langword="false"/> otherwise.</value>
        bool Initialized { [return: MarshalAs ( UnmanagedType.U1 )] get; }

        /// <summary>
        /// Gets a value indicating whether the tool model is initialized.
        /// </summary>
        /// <value>
        /// <para><see langword="true"/> if tool model(except holder) is initialized</para>
        /// <para><see langword="false"/> otherwise</para>
        /// </value>
        bool ToolInitialized { [return: MarshalAs ( UnmanagedType.U1 )] get; }

        /// <summary>
        /// Gets a value indicating whether the attachment model is initialized.
        /// </summary>
        /// <value>
        /// <para><see langword="true"/> if attachment model is initialized</para>
        /// <para><see langword="false"/> otherwise</para>
        /// </value>
        bool AttachmentInitialized { [return: MarshalAs ( UnmanagedType.U1 )] get; }

        /// <summary>
        /// Gets a value indicating whether the attachment gear model is initialized.
        /// </summary>
        /// <value>
        /// <para><see langword="true"/> if attachment gear model is initialized</para>
        /// <para><see langword="false"/> otherwise</para>
        /// </value>
        bool AttachmentGearInitialized { [return: MarshalAs ( UnmanagedType.U1 )] get; }

        /// <summary>
        /// Gets a value indicating whether the any feed axis is currently selected.
        /// </summary>
        /// <value>
        /// <para><see langword="true"/> if A-axis and B-axis are currently feeded</para>
        /// <para><see langword="false"/> if only one feed axis is currently feeded</para>
        /// </value>
        bool MultiFeedAxisSelected { [return: MarshalAs ( UnmanagedType.U1 )] get; }

        /// <summary>
        /// Gets or sets the type of the view of lathe machine.
        /// </summary>
        /// <value>The type of the view of lathe machine.</value>
        LatheViewType LatheViewType { get; set; }

        /// <summary>
        /// Gets a value indicating whether the machine is locked.
        /// </summary>
        /// <value>
        /// <para><see langword="true"/> the machine is locked</para>
        /// <para><see langword="false"/> otherwise</para>
        /// </value>
        bool MachineLocked { [return: MarshalAs ( UnmanagedType.U1 )] get; }

        /// <summary>
        /// Checks if the path is in CNC-ROM.
        /// </summary>
        /// <returns>
        /// <para><see langword="true"/> if it is</para>
        /// <para><see langword="false"/> otherwise</para>
        /// </returns>
        [return: MarshalAs ( UnmanagedType.U1 )]
        bool CheckCncState ();

        /// <summary>
        /// Process the simulation.
        /// </summary>
        /// <returns>
        /// <para><see langword="true"/> if animation succeeded</para>
        /// <para><see langword="false"/> otherwise</para>
        /// </returns>
        [return: MarshalAs ( UnmanagedType.U1 )]
        bool DoAnimation ();

        /// <summary>
        /// Gets the alarm code.
        /// </summary>
        /// <returns>The alarm code.</returns>
        int GetAlarm ();

        /// <summary>
        /// Reloads the simulation.
        /// </summary>
        void Reload ();

        /// <summary>
        /// Rewinds the simulation.
        /// </summary>
        void Rewind ();

        /// <summary>
        /// Sets the time needed to initialize and load rewind files.
        /// </summary>
        void SetIniTime ();

        /// <summary>
        /// Check the license of the environment.
        /// </summary>
        void CheckLicense ();


        /// <summary>
        /// The bool argument also travels as one byte because of U1, matching the property getters.
        /// The returned list is a managed List of strings.
        /// </summary>
        List<string> GetSpindleStocks ( [MarshalAs ( UnmanagedType.U1 )] bool main );

        /// <summary>
        /// The stock name is passed as given, with no check in this contract that it appears in the
        /// lists returned by GetSpindleStocks.
        /// </summary>
        void SaveStockToSTLFile ( string stockName, string filePath );
    }
}
