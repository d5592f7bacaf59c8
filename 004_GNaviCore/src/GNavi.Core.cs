/*
 * Wraps a native simulation library for managed callers. GNaviException.Create turns a native
 * std.exception pointer into a managed exception, choosing PmcException, CncException or a plain
 * GNaviException from the native kind tag. ApiException, FileDataNotFoundException and the two
 * axis-moved exceptions carry extra context fields, which only their detailed constructors fill.
 * Attachment owns or borrows a native gnsim.Attachment block, reads and writes its name and number
 * through raw pointer access, and can fill both from an XML node. SinglePoint and SingleVector are
 * interchangeable three-float values with float-precision arithmetic, and SinglePointConverter
 * lets designers parse, print and rebuild points.
 */
namespace GNavi.Core {
    // Type : GNaviException
    [System.Serializable()]
    public class GNaviException : System.SystemException {
        
        /// <summary>
        /// The serialization constructor restores only what the base exception stores, and every
        /// exception type in this namespace follows the same pattern.
        /// </summary>
        protected GNaviException(
                    System.Runtime.Serialization.SerializationInfo info, 
                    System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
        }
        
        public GNaviException(
                    string message, 
                    System.Exception innerException) : 
                base(message, innerException) {
        }
        
        public GNaviException(string message) : 
                base(message) {
        }
        
        public GNaviException() {
        }
        
        // Method
        unsafe internal static GNaviException Create(global::std.exception* e) {
            // A native CNC or PMC error becomes its managed exception, any other a GNaviException.
            string message = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(((System.IntPtr)(e->what)));
            // For the Pmc kind the native object is reinterpreted as gnsim.pmc_error and handed
            // whole to PmcException, so the message read above is not used on this path.
            if ((e->kind == global::std.exception.Pmc)) {
                return new PmcException(((gnsim.pmc_error*)(e)));
            }
            // For the Cnc kind the pointer is reinterpreted as gnsim.cnc_error to reach its
            // status, detail code and function name.
            if ((e->kind == global::std.exception.Cnc)) {
                gnsim.cnc_error* cncError = ((gnsim.cnc_error*)(e));
                // The native status integer is cast straight to CncStatus, and the native function
                // string is copied into a managed string through c_str. The what() text is passed
                // both as the message and as Contents.
                return new CncException(message, ((CncStatus)(cncError->status)), cncError->detailError, System.Runtime.InteropServices.Marshal.PtrToStringAnsi(((System.IntPtr)(cncError->function.c_str()))), message);
            }
            // Any other kind falls back to the base type with only the message, so no native
            // detail beyond the what() text survives.
            return new GNaviException(message);
        }
        
        /// <summary>
        /// Adds nothing beyond the base data, and the demand attribute requires serialization
        /// formatter permission from callers.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter=true)]
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
            base.GetObjectData(info, context);
        }
    }
    
    // Type : ApiException
    [System.Serializable()]
    public class ApiException : GNaviException {
        
        // Field
        private Status status;
        
        private Diagnostic diagnostic;
        
        private string functionName;
        
        protected ApiException(
                    System.Runtime.Serialization.SerializationInfo info, 
                    System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
        }
        
        /// <summary>
        /// Only this constructor sets status, diagnostic and functionName. Every other constructor
        /// leaves them at their default values, so FunctionName reads as null.
        /// </summary>
        public ApiException(
                    string message, 
                    Status status, 
                    Diagnostic diagnostic, 
                    string functionName) : 
                base(message) {
            
            this.status = status;
            this.diagnostic = diagnostic;
            this.functionName = functionName;
        }
        
        public ApiException(
                    string message, 
                    System.Exception innerException) : 
                base(message, innerException) {
        }
        
        public ApiException(string message) : 
                base(message) {
        }
        
        public ApiException() {
        }
        
        // Attribute
        public Status Status {
            get {
                return status;
            }
        }
        
        public Diagnostic Diagnostic {
            get {
                return diagnostic;
            }
        }
        
        public string FunctionName {
            get {
                return functionName;
            }
        }
        
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter=true)]
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
            base.GetObjectData(info, context);
        }
    }
    
    // Type : FileDataNotFoundException
    [System.Serializable()]
    public class FileDataNotFoundException : GNaviException {
        
        // Field
        private string filePath;
        
        private string dataName;
        
        protected FileDataNotFoundException(
                    System.Runtime.Serialization.SerializationInfo info, 
                    System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
        }
        
        /// <summary>
        /// Only this constructor records which file and which data path were missing. Attachment's
        /// XML helpers call it with a null message and a fixed data path.
        /// </summary>
        public FileDataNotFoundException(
                    string message, 
                    string filePath, 
                    string dataName) : 
                base(message) {
            
            this.filePath = filePath;
            this.dataName = dataName;
        }
        
        public FileDataNotFoundException(
                    string message, 
                    System.Exception innerException) : 
                base(message, innerException) {
        }
        
        public FileDataNotFoundException(string message) : 
                base(message) {
        }
        
        public FileDataNotFoundException() {
        }
        
        // Attribute
        public string FilePath {
            get {
                return filePath;
            }
        }
        
        public string DataName {
            get {
                return dataName;
            }
        }
        
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter=true)]
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
            base.GetObjectData(info, context);
        }
    }
    
    // Type : Attachment
    public class Attachment : System.IDisposable {
        
        // Field
        unsafe private gnsim.Attachment* native;
        
        /// <summary>
        /// autoDelete decides ownership: when true, Dispose and the finalizer destroy and free the
        /// native block; when false, the pointer is only borrowed and is left alone.
        /// </summary>
        private bool autoDelete;
        
        // Constructor
        unsafe internal Attachment(gnsim.Attachment* iniNative) {
            // Wraps an existing native pointer without taking ownership, so disposing or
            // finalizing this wrapper leaves the native object untouched unless AutoDelete is
            // later set true.
            autoDelete = false;
            native = iniNative;
        }
        
        unsafe public Attachment() {
            autoDelete = true;
            // Requests 136 bytes from the native allocator for a native Attachment. The block must
            // cover the native layout, since Number accesses an int at byte offset 28 inside it.
            gnsim.Attachment* memory = ((gnsim.Attachment*)(NativeMethods.@new(136u)));
            gnsim.Attachment* created = null;
            // constructed stays false only if ConstructAttachment throws; the finally block then
            // frees the raw memory before the exception leaves. On success the constructed pointer
            // becomes owned by this wrapper.
            bool constructed = false;
            try {
                // If the allocator returns null, construction is skipped, constructed still
                // becomes true and native ends up null.
                if ((memory != null)) {
                    created = NativeMethods.ConstructAttachment(memory);
                }
                constructed = true;
            }
            finally {
                if ((constructed == false)) {
                    NativeMethods.delete(((void*)(memory)));
                }
            }
            native = created;
        }
        
        // Method
        unsafe private void ReleaseNative() {
            // Only an owning wrapper frees the block, and clearing native afterwards turns any
            // second call into a no-op.
            if (autoDelete) {
                gnsim.Attachment* target = native;
                if ((target != null)) {
                    NativeMethods.DestructAttachment(target);
                    NativeMethods.delete(((void*)(target)));
                    native = null;
                }
            }
        }
        
        /// <summary>
        /// The finalizer frees owned native memory when Dispose was never called.
        /// </summary>
        ~ Attachment() {
            ReleaseNative();
        }
        
        // Attribute
        unsafe public string Name {
            get {
                // Reads the text by treating the native object as a NativeFilePath, then copies
                // the returned ANSI pointer into a managed string.
                return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(((System.IntPtr)(NativeMethods.GetText(((NativeFilePath*)(native))))));
            }
            set {
                // The value is marshalled into a temporary ANSI buffer in unmanaged memory, and
                // that buffer is released right after SetText returns.
                sbyte* nativeText = ((sbyte*)(System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(value).ToPointer()));
                NativeMethods.SetText(((NativeFilePath*)(native)), nativeText);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(((System.IntPtr)(nativeText)));
            }
        }
        
        unsafe public int Number {
            get {
                // Number is a 32-bit int at byte offset 28 of the native block, read and written
                // directly with no call into native code.
                return *((int*)(((byte*)(native)) + 28));
            }
            set {
                *((int*)(((byte*)(native)) + 28)) = value;
            }
        }
        
        /// <summary>
        /// Setting this flag changes ownership. Set it true on a borrowed wrapper, and Dispose or
        /// the finalizer will destroy a native object this wrapper did not create.
        /// </summary>
        public bool AutoDelete {
            get {
                return autoDelete;
            }
            set {
                autoDelete = value;
            }
        }
        
        /// <summary>
        /// Both Name and Number come from the same "name" child element: the whole text becomes
        /// Name, and the characters between its first and last become Number. If the number fails
        /// to parse, the name has already been written.
        /// </summary>
        unsafe public void LoadIniFile(string filePath, System.Xml.XmlNode attachmentNode) {
            sbyte* nativeText = ((sbyte*)(System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(GetNameFromXml(filePath, attachmentNode)).ToPointer()));
            NativeMethods.SetText(((NativeFilePath*)(native)), nativeText);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(((System.IntPtr)(nativeText)));
            // The name node is looked up a second time here, so GetNumberFromXml repeats the null
            // and missing-node checks.
            int number = GetNumberFromXml(filePath, attachmentNode);
            *((int*)(((byte*)(native)) + 28)) = number;
        }
        
        /// <summary>
        /// An attachment axis name is 'A' followed by at least two digits. "A10" and "A123" match,
        /// "A1" is too short, and "B10" or "A1X" fail; a null name throws on Length.
        /// </summary>
        public static bool IsAttachmentAxis(string name) {
            if ((3 <= name.Length)) {
                return ((name[0] == 'A') 
                            && System.Array.TrueForAll(name.ToCharArray(1, (name.Length - 1)), new System.Predicate<System.Char>(char.IsDigit)));
            }
            return false;
        }
        
        /// <summary>
        /// The last digit marks the first axis of an attachment: "A10" and "A20" return true, while
        /// "A11" returns false.
        /// </summary>
        public static bool IsAttachmentFirstAxis(string name) {
            if ((IsAttachmentAxis(name) == false)) {
                return false;
            }
            return (name.Substring((name.Length - 1)) == "0");
        }
        
        unsafe internal gnsim.Attachment* Native {
            get {
                return native;
            }
        }
        
        private string GetNameFromXml(string filePath, System.Xml.XmlNode attachmentNode) {
            // A null node is an argument error. A node without a "name" child becomes
            // FileDataNotFoundException carrying the file path.
            if ((attachmentNode == null)) {
                throw new System.ArgumentNullException("attachmentNode");
            }
            if ((attachmentNode["name"] == null)) {
                // The reported data path is fixed text, whatever the node's real position in the
                // document.
                throw new FileDataNotFoundException(null, filePath, "//machine//assembly/name");
            }
            return attachmentNode["name"].InnerText;
        }
        
        private int GetNumberFromXml(string filePath, System.Xml.XmlNode attachmentNode) {
            if ((attachmentNode == null)) {
                throw new System.ArgumentNullException("attachmentNode");
            }
            if ((attachmentNode["name"] == null)) {
                throw new FileDataNotFoundException(null, filePath, "//machine//assembly/name");
            }
            string XmlNodeValue = attachmentNode["name"].InnerText;
            if ((3 <= XmlNodeValue.Length)) {
                // Drops the first and last characters and parses the rest: "A10" gives 1 and
                // "A123" gives 12. Non-digits in that span make int.Parse throw FormatException.
                return int.Parse(XmlNodeValue.Substring(1, (XmlNodeValue.Length - 2)));
            }
            // Text shorter than three characters yields number 0 instead of an error.
            return 0;
        }
        
        /// <summary>
        /// Both branches end in the same release of an owned block: the managed path repeats
        /// ReleaseNative's steps inline, and the other path calls ReleaseNative.
        /// </summary>
        unsafe protected virtual void Dispose(bool disposeManagedResources) {
            if (disposeManagedResources) {
                if (autoDelete) {
                    gnsim.Attachment* target = native;
                    if ((target != null)) {
                        NativeMethods.DestructAttachment(target);
                        NativeMethods.delete(((void*)(target)));
                        native = null;
                    }
                }
            }
            else {
                ReleaseNative();
            }
        }
        
        /// <summary>
        /// Releases the native block now and suppresses finalization, since the finalizer would
        /// find nothing left to free.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
    
    // Type : AxisMovedBeforeReadingException
    [System.Serializable()]
    public class AxisMovedBeforeReadingException : GNaviException {
        
        // Field
        private string signalName;
        
        private string axisName;
        
        protected AxisMovedBeforeReadingException(
                    System.Runtime.Serialization.SerializationInfo info, 
                    System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
        }
        
        /// <summary>
        /// Only this constructor sets SignalName and AxisName; the other constructors leave both
        /// null.
        /// </summary>
        public AxisMovedBeforeReadingException(
                    string message, 
                    string signalName, 
                    string axisName) : 
                base(message) {
            
            this.signalName = signalName;
            this.axisName = axisName;
        }
        
        public AxisMovedBeforeReadingException(
                    string message, 
                    System.Exception innerException) : 
                base(message, innerException) {
        }
        
        public AxisMovedBeforeReadingException(string message) : 
                base(message) {
        }
        
        public AxisMovedBeforeReadingException() {
        }
        
        // Attribute
        public string SignalName {
            get {
                return signalName;
            }
        }
        
        public string AxisName {
            get {
                return axisName;
            }
        }
        
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter=true)]
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
            base.GetObjectData(info, context);
        }
    }
    
    // Type : AxisMovedException
    [System.Serializable()]
    public class AxisMovedException : GNaviException {
        
        // Field
        private string signalName;
        
        private string axisName;
        
        protected AxisMovedException(
                    System.Runtime.Serialization.SerializationInfo info, 
                    System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
        }
        
        /// <summary>
        /// Only this constructor sets SignalName and AxisName; the other constructors leave both
        /// null.
        /// </summary>
        public AxisMovedException(
                    string message, 
                    string signalName, 
                    string axisName) : 
                base(message) {
            
            this.signalName = signalName;
            this.axisName = axisName;
        }
        
        public AxisMovedException(
                    string message, 
                    System.Exception innerException) : 
                base(message, innerException) {
        }
        
        public AxisMovedException(string message) : 
                base(message) {
        }
        
        public AxisMovedException() {
        }
        
        // Attribute
        public string SignalName {
            get {
                return signalName;
            }
        }
        
        public string AxisName {
            get {
                return axisName;
            }
        }
        
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter=true)]
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
            base.GetObjectData(info, context);
        }
    }
    
    // Type : CncException
    [System.Serializable()]
    public class CncException : GNaviException {
        
        // Field
        private CncStatus status;
        
        private int detailError;
        
        private string functionName;
        
        private string contents;
        
        protected CncException(
                    System.Runtime.Serialization.SerializationInfo info, 
                    System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
        }
        
        /// <summary>
        /// Stores the CNC status, detail code, failing function name and contents. Create passes
        /// the native what() text as both message and contents.
        /// </summary>
        public CncException(
                    string message, 
                    CncStatus status, 
                    int detailError, 
                    string functionName, 
                    string contents) : 
                base(message) {
            
            this.status = status;
            this.detailError = detailError;
            this.functionName = functionName;
            this.contents = contents;
        }
        
        public CncException(
                    string message, 
                    System.Exception innerException) : 
                base(message, innerException) {
        }
        
        public CncException(string message) : 
                base(message) {
        }
        
        public CncException() {
        }
        
        // Attribute
        public CncStatus Status {
            get {
                return status;
            }
        }
        
        public int DetailError {
            get {
                return detailError;
            }
        }
        
        public string FunctionName {
            get {
                return functionName;
            }
        }
        
        public string Contents {
            get {
                return contents;
            }
        }
        
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter=true)]
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
            base.GetObjectData(info, context);
        }
    }
    
    // Type : SinglePoint
    [System.ComponentModel.TypeConverterAttribute(typeof(SinglePointConverter))]
    public struct SinglePoint {
        
        // Field
        private float x;
        
        private float y;
        
        private float z;
        
        // Constructor
        public SinglePoint(float[] arrayPoint) {
            // Needs at least three elements and ignores any beyond index 2, so {1, 2, 3, 4} gives
            // (1, 2, 3).
            if ((arrayPoint != null)) {
                if ((arrayPoint.Length < 3)) {
                    throw new System.ArgumentOutOfRangeException("arrayPoint");
                }
                x = arrayPoint[0];
                y = arrayPoint[1];
                z = arrayPoint[2];
            }
            else {
                throw new System.ArgumentNullException("arrayPoint");
            }
        }
        
        public SinglePoint(float iniX, float iniY, float iniZ) {
            x = iniX;
            y = iniY;
            z = iniZ;
        }
        
        // Attribute
        public float X {
            get {
                return x;
            }
        }
        
        public float Y {
            get {
                return y;
            }
        }
        
        public float Z {
            get {
                return z;
            }
        }
        
        // Function
        public override int GetHashCode() {
            // XOR of the component hashes ignores their order, so (1, 2, 3) and (3, 2, 1) share a
            // hash code.
            return (x.GetHashCode() ^ (y.GetHashCode() ^ z.GetHashCode()));
        }
        
        // Method
        public static SinglePoint Add(SinglePoint p1, SinglePoint p2) {
            SinglePoint temp;
            // Components are added in float precision, and the sum is commutative, so argument
            // order makes no difference.
            temp.x = (p2.x + p1.x);
            temp.y = (p2.y + p1.y);
            temp.z = (p2.z + p1.z);
            return temp;
        }
        
        public static SinglePoint Subtract(SinglePoint p1, SinglePoint p2) {
            SinglePoint temp;
            temp.x = (p1.x - p2.x);
            temp.y = (p1.y - p2.y);
            temp.z = (p1.z - p2.z);
            return temp;
        }
        
        public static SinglePoint Multiply(double a, SinglePoint p) {
            return Multiply(p, a);
        }
        
        /// <summary>
        /// Each component is widened to double, scaled and narrowed back to float; for example (1,
        /// 2, 3) times 0.5 gives (0.5, 1, 1.5).
        /// </summary>
        public static SinglePoint Multiply(SinglePoint p, double a) {
            SinglePoint temp;
            temp.x = ((float)((p.X * a)));
            temp.y = ((float)((p.Y * a)));
            temp.z = ((float)((p.Z * a)));
            return temp;
        }
        
        public static SinglePoint Divide(SinglePoint p, double a) {
            SinglePoint temp;
            // Dividing by zero does not throw. Floating-point rules give infinities for nonzero
            // components and NaN for zero ones.
            temp.x = ((float)((p.X / a)));
            temp.y = ((float)((p.Y / a)));
            temp.z = ((float)((p.Z / a)));
            return temp;
        }
        
        // Operator
        public static bool operator ==(SinglePoint p1, SinglePoint p2) {
            // Components are compared exactly, so points that differ only by rounding are unequal.
            // A point with a NaN component is never equal to itself.
            if ((p1.x != p2.x)) {
                return false;
            }
            if ((p1.y != p2.y)) {
                return false;
            }
            if ((p1.z != p2.z)) {
                return false;
            }
            return true;
        }
        
        // Operator
        public static bool operator !=(SinglePoint p1, SinglePoint p2) {
            return !(p1 == p2);
        }
        
        // Operator
        public static SinglePoint operator +(SinglePoint p1, SinglePoint p2) {
            return Add(p1, p2);
        }
        
        // Operator
        public static SinglePoint operator -(SinglePoint p1, SinglePoint p2) {
            return Subtract(p1, p2);
        }
        
        // Operator
        public static SinglePoint operator *(double a, SinglePoint p) {
            return Multiply(p, a);
        }
        
        // Operator
        public static SinglePoint operator *(SinglePoint p, double a) {
            return Multiply(p, a);
        }
        
        // Operator
        public static SinglePoint operator /(SinglePoint p, double a) {
            return Divide(p, a);
        }
        
        // Operator
        public static implicit operator SingleVector(SinglePoint p) {
            // Copies the three components unchanged; SingleVector converts back the same way.
            return new SingleVector(p.x, p.y, p.z);
        }
        
        // Function
        public override string ToString() {
            // Concatenation formats each float with the current culture, for example
            // "{X=1,Y=2,Z=3}".
            return (((((("{X=" + x) + ",Y=") 
                        + y) + ",Z=") 
                        + z) + "}");
        }
        
        public float[] ToArray() {
            // Returns a new array on each call, so changing it does not affect the point.
            float[] temp = new float[3];
            temp[0] = x;
            temp[1] = y;
            temp[2] = z;
            return temp;
        }
    }
    
    // Type : SinglePointConverter
    public class SinglePointConverter : System.ComponentModel.TypeConverter {
        
        // Method
        public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Type sourceType) {
            // Strings are the only source type accepted beyond what the base converter allows.
            return ((sourceType == typeof(string)) 
                        || base.CanConvertFrom(context, sourceType));
        }
        
        public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Type destinationType) {
            // InstanceDescriptor output lets designer code generation rebuild the point through
            // its three-float constructor.
            return ((destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor)) 
                        || base.CanConvertTo(context, destinationType));
        }
        
        public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value) {
            string stringValue = (value as string);
            if ((stringValue == null)) {
                // Non-string values go to the base converter, which raises its not-supported error
                // for types it cannot handle.
                return base.ConvertFrom(context, culture, value);
            }
            string trimmedText = stringValue.Trim();
            if ((trimmedText.Length == 0)) {
                // Blank or whitespace-only text converts to null rather than to a point.
                return null;
            }
            if ((culture == null)) {
                culture = System.Globalization.CultureInfo.CurrentCulture;
            }
            char[] separators = new char[1];
            // Only the first character of the culture's list separator splits the text. With ","
            // the text "1, 2, 3" becomes "1", " 2" and " 3", and the float converter parses each
            // piece in the same culture.
            separators[0] = culture.TextInfo.ListSeparator[0];
            string[] textArray = trimmedText.Split(separators);
            float[] xValue = new float[textArray.Length];
            System.ComponentModel.TypeConverter floatConverter = System.ComponentModel.TypeDescriptor.GetConverter(typeof(float));
            for (int i = 0; (i < xValue.Length); i++) {
                xValue[i] = ((float)(floatConverter.ConvertFromString(context, culture, textArray[i])));
            }
            // The count is checked only after every piece has parsed. So "1, 2" fails here with
            // ArgumentException, while a non-numeric piece fails earlier inside the float
            // converter.
            if ((xValue.Length != 3)) {
                throw new System.ArgumentException(("TextParseFailedFormat : " + new object[] {trimmedText, "x, y, z"}));
            }
            return new SinglePoint(xValue[0], xValue[1], xValue[2]);
        }
        
        public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, System.Type destinationType) {
            if ((destinationType == null)) {
                throw new System.ArgumentNullException("destinationType");
            }
            // Only a value whose exact type is SinglePoint is handled here; any other value, or an
            // unhandled destination, goes to the base converter.
            if (((value != null) && (value.GetType() == typeof(SinglePoint)))) {
                if ((destinationType == typeof(string))) {
                    SinglePoint xValue = ((SinglePoint)(value));
                    if ((culture == null)) {
                        culture = System.Globalization.CultureInfo.CurrentCulture;
                    }
                    // The separator is the list separator plus a space, so (1, 2, 3) becomes "1,
                    // 2, 3" under ",", the same shape ConvertFrom reads back.
                    string _separator = (culture.TextInfo.ListSeparator + " ");
                    System.ComponentModel.TypeConverter _memberConverter = System.ComponentModel.TypeDescriptor.GetConverter(typeof(float));
                    string[] _stringValues = new string[3];
                    _stringValues[0] = _memberConverter.ConvertToString(context, culture, xValue.X);
                    _stringValues[1] = _memberConverter.ConvertToString(context, culture, xValue.Y);
                    _stringValues[2] = _memberConverter.ConvertToString(context, culture, xValue.Z);
                    return string.Join(_separator, _stringValues);
                }
                if ((destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))) {
                    SinglePoint xValue3 = ((SinglePoint)(value));
                    System.Type[] _memberTypes = new System.Type[3];
                    _memberTypes[0] = typeof(float);
                    _memberTypes[1] = typeof(float);
                    _memberTypes[2] = typeof(float);
                    System.Reflection.ConstructorInfo _ctor = typeof(SinglePoint).GetConstructor(_memberTypes);
                    // If the three-float constructor cannot be found, the method falls through to
                    // the base converter.
                    if ((_ctor != null)) {
                        object[] _values = new object[3];
                        _values[0] = xValue3.X;
                        _values[1] = xValue3.Y;
                        _values[2] = xValue3.Z;
                        return new System.ComponentModel.Design.Serialization.InstanceDescriptor(_ctor, _values);
                    }
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
        
        public override object CreateInstance(System.ComponentModel.ITypeDescriptorContext context, System.Collections.IDictionary propertyValues) {
            if ((propertyValues == null)) {
                throw new System.ArgumentNullException("propertyValues");
            }
            object xValue = propertyValues["X"];
            object yValue = propertyValues["Y"];
            object zValue = propertyValues["Z"];
            // All three values must be present and boxed exactly as float. A boxed double or int
            // fails this check and raises ArgumentException.
            if ((((xValue != null) 
                        && ((yValue != null) 
                        && (zValue != null))) 
                        && ((xValue.GetType() == typeof(float)) 
                        && ((yValue.GetType() == typeof(float)) 
                        && (zValue.GetType() == typeof(float)))))) {
                return new SinglePoint(((float)(xValue)), ((float)(yValue)), ((float)(zValue)));
            }
            throw new System.ArgumentException("PropertyValueInvalidEntry");
        }
        
        public override bool GetCreateInstanceSupported(System.ComponentModel.ITypeDescriptorContext context) {
            // Returning true lets property grids rebuild the point through CreateInstance when one
            // component is edited, since the struct exposes getters only.
            return true;
        }
        
        public override System.ComponentModel.PropertyDescriptorCollection GetProperties(System.ComponentModel.ITypeDescriptorContext context, object value, System.Attribute[] attributes) {
            string[] _sortOrder = new string[3];
            _sortOrder[0] = "X";
            _sortOrder[1] = "Y";
            _sortOrder[2] = "Z";
            // Lists the properties in the fixed X, Y, Z order.
            return System.ComponentModel.TypeDescriptor.GetProperties(typeof(SinglePoint), attributes).Sort(_sortOrder);
        }
        
        public override bool GetPropertiesSupported(System.ComponentModel.ITypeDescriptorContext context) {
            return true;
        }
    }
    
    // Type : SingleVector
    [System.ComponentModel.TypeConverterAttribute(typeof(SingleVectorConverter))]
    public struct SingleVector {
        
        // Field
        private float x;
        
        private float y;
        
        private float z;
        
        // Constructor
        public SingleVector(float[] arrayVector) {
            if ((arrayVector != null)) {
                // Needs at least three elements and ignores any beyond index 2.
                if ((arrayVector.Length < 3)) {
                    throw new System.ArgumentOutOfRangeException("arrayVector");
                }
                x = arrayVector[0];
                y = arrayVector[1];
                z = arrayVector[2];
            }
            else {
                throw new System.ArgumentNullException("arrayVector");
            }
        }
        
        public SingleVector(float iniX, float iniY, float iniZ) {
            x = iniX;
            y = iniY;
            z = iniZ;
        }
        
        // Attribute
        public float X {
            get {
                return x;
            }
        }
        
        public float Y {
            get {
                return y;
            }
        }
        
        public float Z {
            get {
                return z;
            }
        }
        
        public double GetLength() {
            // A zero vector returns 0 directly, without calling Sqrt.
            if (((x == 0f) && ((y == 0f) && (z == 0f)))) {
                return 0d;
            }
            // Squares are formed in float precision, summed in double, and narrowed to float both
            // before and after Sqrt. For example (3, 4, 0) gives 9 + 16 + 0 = 25 and a length of
            // 5.
            float xSquared = (x * x);
            float ySquared = (y * y);
            float zSquared = (z * z);
            return ((float)(System.Math.Sqrt(((float)((((double)(ySquared)) + xSquared) + zSquared)))));
        }
        
        public override int GetHashCode() {
            // XOR of the component hashes ignores their order, so permuted vectors collide.
            return (x.GetHashCode() ^ (y.GetHashCode() ^ z.GetHashCode()));
        }
        
        public static SingleVector Add(SingleVector v1, SingleVector v2) {
            SingleVector temp;
            temp.x = (v2.x + v1.x);
            temp.y = (v2.y + v1.y);
            temp.z = (v2.z + v1.z);
            return temp;
        }
        
        public static SingleVector Subtract(SingleVector v1, SingleVector v2) {
            SingleVector temp;
            temp.x = (v1.x - v2.x);
            temp.y = (v1.y - v2.y);
            temp.z = (v1.z - v2.z);
            return temp;
        }
        
        public static SingleVector Multiply(double a, SingleVector v) {
            return Multiply(v, a);
        }
        
        public static SingleVector Multiply(SingleVector p, double a) {
            SingleVector temp;
            // Each component is widened to double, scaled and narrowed back to float.
            temp.x = ((float)((p.X * a)));
            temp.y = ((float)((p.Y * a)));
            temp.z = ((float)((p.Z * a)));
            return temp;
        }
        
        public static SingleVector Divide(SingleVector v, double a) {
            SingleVector temp;
            // Dividing by zero gives infinities or NaN rather than an exception; Normalize calls
            // this only with a nonzero length.
            temp.x = ((float)((v.X / a)));
            temp.y = ((float)((v.Y / a)));
            temp.z = ((float)((v.Z / a)));
            return temp;
        }
        
        // Operator
        public static bool operator ==(SingleVector v1, SingleVector v2) {
            // Components are compared exactly, with no tolerance for rounding.
            if ((v1.x != v2.x)) {
                return false;
            }
            if ((v1.y != v2.y)) {
                return false;
            }
            if ((v1.z != v2.z)) {
                return false;
            }
            return true;
        }
        
        // Operator
        public static bool operator !=(SingleVector v1, SingleVector v2) {
            return !(v1 == v2);
        }
        
        // Operator
        public static SingleVector operator +(SingleVector v1, SingleVector v2) {
            return Add(v1, v2);
        }
        
        // Operator
        public static SingleVector operator -(SingleVector v1, SingleVector v2) {
            return Subtract(v1, v2);
        }
        
        // Operator
        public static SingleVector operator *(double a, SingleVector v) {
            return Multiply(v, a);
        }
        
        // Operator
        public static SingleVector operator *(SingleVector v, double a) {
            return Multiply(v, a);
        }
        
        // Operator
        public static SingleVector operator /(SingleVector v, double a) {
            return Divide(v, a);
        }
        
        // Operator
        public static implicit operator SinglePoint(SingleVector v) {
            // Copies the three components unchanged into a point.
            return new SinglePoint(v.x, v.y, v.z);
        }
        
        // Function
        public override string ToString() {
            return (((((("{X=" + x) + ",Y=") 
                        + y) + ",Z=") 
                        + z) + "}");
        }
        
        public float[] ToArray() {
            // Returns a new array on each call, so changing it does not affect the vector.
            float[] temp = new float[3];
            temp[0] = x;
            temp[1] = y;
            temp[2] = z;
            return temp;
        }
        
        // Method
        public SingleVector Normalize() {
            // A zero vector is returned unchanged; any other vector is divided by its length, so
            // (3, 4, 0) becomes (0.6, 0.8, 0). The length is rounded to float, so the result's
            // length can differ slightly from 1.
            double len = GetLength();
            if ((len == 0)) {
                return this;
            }
            return Divide(this, len);
        }
    }
}
