/*
 * Gives typed access to display strings held in the GNavi.Resources resource set. Each property
 * reads the string whose key equals its own name through the shared ResourceManager, with no
 * caching. A key found for no culture raises FileDataNotFoundException instead of returning null.
 */
using System.Resources;
using GNavi.Core;

namespace GNavi
{
    /// <summary>
    /// GNavi の表示文字列 (Resources.resx) です。
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The base name must match the embedded resource name. Resource sets load on the first
        /// lookup, not here.
        /// </summary>
        private static readonly ResourceManager resourceManager = new ResourceManager("GNavi.Resources", typeof(Resources).Assembly);

        // A missing string is reported like a missing ini key, so callers can fall back to Properties.Resources.
        private static string GetString(string name)
        {
            // The lookup uses the thread's current UI culture and falls back through parent
            // cultures to the neutral resources. ApplicationLocale affects it only if it has been
            // made that culture. Null means no level holds the key.
            string text = resourceManager.GetString(name);
            if (text == null)
            {
                // The exception reports the resource file name and the key, so a message can say
                // which string is missing.
                throw new FileDataNotFoundException(null, "GNavi.Resources.resources", name);
            }
            return text;
        }

        /// <summary>
        /// Every property name matches its key string exactly; renaming one side alone makes each
        /// read of that property throw.
        /// </summary>
        internal static string FunctionButton_Track
        {
            get { return GetString("FunctionButton_Track"); }
        }

        internal static string FunctionButton_Orbit
        {
            get { return GetString("FunctionButton_Orbit"); }
        }

        internal static string FunctionButton_Zoom
        {
            get { return GetString("FunctionButton_Zoom"); }
        }

        internal static string FunctionButton_Fit
        {
            get { return GetString("FunctionButton_Fit"); }
        }

        internal static string FunctionButton_ZoomRectangle
        {
            get { return GetString("FunctionButton_ZoomRectangle"); }
        }

        internal static string FunctionButton_Model
        {
            get { return GetString("FunctionButton_Model"); }
        }

        internal static string FunctionButton_CutMode
        {
            get { return GetString("FunctionButton_CutMode"); }
        }

        internal static string FunctionButton_Initialize
        {
            get { return GetString("FunctionButton_Initialize"); }
        }

        internal static string FunctionButton_WorkView
        {
            get { return GetString("FunctionButton_WorkView"); }
        }

        internal static string FunctionButton_Custom
        {
            get { return GetString("FunctionButton_Custom"); }
        }

        /// <summary>
        /// Each get runs a new lookup, so text read after a change of UI culture is in the new
        /// language.
        /// </summary>
        internal static string OperationMode_Manual
        {
            get { return GetString("OperationMode_Manual"); }
        }

        internal static string OperationMode_Auto
        {
            get { return GetString("OperationMode_Auto"); }
        }

        internal static string OperationMode_Edit
        {
            get { return GetString("OperationMode_Edit"); }
        }

        internal static string OperationMode_None
        {
            get { return GetString("OperationMode_None"); }
        }

        /// <summary>
        /// The text comes back exactly as stored; no formatting or substitution happens here.
        /// </summary>
        internal static string InterferenceCheck_Disabled
        {
            get { return GetString("InterferenceCheck_Disabled"); }
        }

        internal static string InterferenceCheck_Enabled
        {
            get { return GetString("InterferenceCheck_Enabled"); }
        }

        internal static string InterferenceCheck_Stopped
        {
            get { return GetString("InterferenceCheck_Stopped"); }
        }

        internal static string InterferenceCheck_WorkStopped
        {
            get { return GetString("InterferenceCheck_WorkStopped"); }
        }

        /// <summary>
        /// Callers that cache a returned string keep the old text if the UI culture changes later.
        /// </summary>
        internal static string StatusMessage_WaitPmc
        {
            get { return GetString("StatusMessage_WaitPmc"); }
        }

        internal static string StatusMessage_InterferenceStop
        {
            get { return GetString("StatusMessage_InterferenceStop"); }
        }

        internal static string StatusMessage_InterferenceDistance
        {
            get { return GetString("StatusMessage_InterferenceDistance"); }
        }

        internal static string StatusMessage_NoInterference
        {
            get { return GetString("StatusMessage_NoInterference"); }
        }

        internal static string StatusMessage_PauseViewExecute
        {
            get { return GetString("StatusMessage_PauseViewExecute"); }
        }

        /// <summary>
        /// A read of any of these in an error path can itself throw if its key is absent from every
        /// culture.
        /// </summary>
        internal static string MessageBox_Error_GNavi
        {
            get { return GetString("MessageBox_Error_GNavi"); }
        }

        internal static string MessageBox_Error_AxisMoved
        {
            get { return GetString("MessageBox_Error_AxisMoved"); }
        }

        internal static string MessageBox_Error_AxisMovedBeforeReading
        {
            get { return GetString("MessageBox_Error_AxisMovedBeforeReading"); }
        }

        internal static string MessageBox_Error_FOCAS
        {
            get { return GetString("MessageBox_Error_FOCAS"); }
        }

        internal static string MessageBox_Error_FileDataNotFound
        {
            get { return GetString("MessageBox_Error_FileDataNotFound"); }
        }

        internal static string MessageBox_Error_InvalidCncParameter
        {
            get { return GetString("MessageBox_Error_InvalidCncParameter"); }
        }

        internal static string MessageBox_Error_InvalidSelect
        {
            get { return GetString("MessageBox_Error_InvalidSelect"); }
        }

        internal static string MessageBox_Error_LicenseKeyNotFound
        {
            get { return GetString("MessageBox_Error_LicenseKeyNotFound"); }
        }

        internal static string MessageBox_Error_NoSelectedData
        {
            get { return GetString("MessageBox_Error_NoSelectedData"); }
        }

        internal static string MessageBox_Error_ReferencePosition
        {
            get { return GetString("MessageBox_Error_ReferencePosition"); }
        }

        internal static string MessageBox_Error_SameAddressExists
        {
            get { return GetString("MessageBox_Error_SameAddressExists"); }
        }

        internal static string MessageBox_Error_SameAxisNumberExists
        {
            get { return GetString("MessageBox_Error_SameAxisNumberExists"); }
        }

        internal static string MessageBox_Error_SameNameExists
        {
            get { return GetString("MessageBox_Error_SameNameExists"); }
        }

        internal static string MessageBox_Error_SignalChanged
        {
            get { return GetString("MessageBox_Error_SignalChanged"); }
        }

        internal static string MessageBox_Error_SignalValueOutOfRange
        {
            get { return GetString("MessageBox_Error_SignalValueOutOfRange"); }
        }

        /// <summary>
        /// Keys are matched by exact, case-sensitive name, so a key spelled differently in the resx
        /// is not found.
        /// </summary>
        internal static string MessageBox_Warning_MES_CloseMainWindow
        {
            get { return GetString("MessageBox_Warning_MES_CloseMainWindow"); }
        }

        internal static string MessageBox_Warning_IllegalTimingOfGetProgramInfo
        {
            get { return GetString("MessageBox_Warning_IllegalTimingOfGetProgramInfo"); }
        }

        /// <summary>
        /// Adding a string needs both a resx entry and a property like these whose name and key
        /// agree.
        /// </summary>
        internal static string MessageBox_Warning_PRT_SMP_Short
        {
            get { return GetString("MessageBox_Warning_PRT_SMP_Short"); }
        }
    }
}
