using System;
using System.Reflection;
using System.Runtime.InteropServices;

// Stand-in for the Windows OpenGL binding that Mono lacks on Linux: WGL (opengl32.dll
// wglCreateContext, wglMakeCurrent, wglDeleteContext, wglGetCurrentDC/Context, wglUseFontBitmaps),
// GDI (gdi32.dll ChoosePixelFormat, SetPixelFormat, SwapBuffers) and USER (user32.dll GetDC,
// ReleaseDC). It does the same work over GLX on the control's X11 window (Control.Handle) on the
// display connection of Mono's WinForms, so Mesa's libGL.so.1 draws into the control.
namespace GLStub
{
	[StructLayout(LayoutKind.Sequential)]
	public struct PIXELFORMATDESCRIPTOR
	{
		public ushort nSize;
		public ushort nVersion;
		public uint dwFlags;
		public byte iPixelType;
		public byte cColorBits;
		public byte cRedBits, cRedShift, cGreenBits, cGreenShift, cBlueBits, cBlueShift;
		public byte cAlphaBits, cAlphaShift;
		public byte cAccumBits, cAccumRedBits, cAccumGreenBits, cAccumBlueBits, cAccumAlphaBits;
		public byte cDepthBits;
		public byte cStencilBits;
		public byte cAuxBuffers;
		public byte iLayerType;
		public byte bReserved;
		public uint dwLayerMask, dwVisibleMask, dwDamageMask;
	}

	public static unsafe class Wgl
	{
		public const uint PFD_DOUBLEBUFFER = 0x1;
		public const uint PFD_DRAW_TO_WINDOW = 0x4;
		public const uint PFD_SUPPORT_OPENGL = 0x20;
		public const byte PFD_TYPE_RGBA = 0;
		public const byte PFD_MAIN_PLANE = 0;

		const int GLX_USE_GL = 1, GLX_RGBA = 4, GLX_DOUBLEBUFFER = 5, GLX_DEPTH_SIZE = 12;
		static readonly IntPtr VisualIDMask = (IntPtr)0x1;

		// A DC is a native block: the X window and the XVisualInfo* chosen by SetPixelFormat.
		struct Dc
		{
			public IntPtr Window;
			public IntPtr Visual;
		}

		[StructLayout(LayoutKind.Sequential)]
		struct XVisualInfo
		{
			public IntPtr visual;
			public IntPtr visualid;
			public int screen;
			public int depth;
			public int c_class;
			public IntPtr red_mask, green_mask, blue_mask;
			public int colormap_size;
			public int bits_per_rgb;
		}

		[ThreadStatic] static IntPtr s_CurrentDC;

		static IntPtr s_Display;

		// The X display of Mono's WinForms, on which the control windows live.
		static IntPtr Display
		{
			get
			{
				if (s_Display == IntPtr.Zero)
				{
					Type x11 = typeof(System.Windows.Forms.Control).Assembly.GetType("System.Windows.Forms.XplatUIX11");
					s_Display = (IntPtr)x11.GetField("DisplayHandle", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null);
				}
				return s_Display;
			}
		}

		public static IntPtr GetDC(IntPtr hWnd)
		{
			if (hWnd == IntPtr.Zero)
				return IntPtr.Zero;
			Dc* dc = (Dc*)Marshal.AllocHGlobal(sizeof(Dc));
			dc->Window = hWnd;
			dc->Visual = IntPtr.Zero;
			return (IntPtr)dc;
		}

		public static int ReleaseDC(IntPtr hWnd, IntPtr hDC)
		{
			if (hDC == IntPtr.Zero)
				return 0;
			Dc* dc = (Dc*)hDC;
			if (dc->Visual != IntPtr.Zero)
				XFree(dc->Visual);
			Marshal.FreeHGlobal(hDC);
			return 1;
		}

		/// <summary>
		/// An X window keeps the visual it was created with, so the only format is the window's own
		/// visual; it is returned when GLX supports it with the requested buffers, else 0.
		/// </summary>
		public static int ChoosePixelFormat(IntPtr hDC, PIXELFORMATDESCRIPTOR* ppfd)
		{
			XVisualInfo* vi = WindowVisual(hDC);
			if (vi == null)
				return 0;
			int useGL = 0, rgba = 0, dbl = 0, depth = 0;
			glXGetConfig(Display, (IntPtr)vi, GLX_USE_GL, out useGL);
			glXGetConfig(Display, (IntPtr)vi, GLX_RGBA, out rgba);
			glXGetConfig(Display, (IntPtr)vi, GLX_DOUBLEBUFFER, out dbl);
			glXGetConfig(Display, (IntPtr)vi, GLX_DEPTH_SIZE, out depth);
			int format = (int)vi->visualid;
			XFree((IntPtr)vi);
			if (useGL == 0 || (ppfd->iPixelType == PFD_TYPE_RGBA && rgba == 0)
				|| ((ppfd->dwFlags & PFD_DOUBLEBUFFER) != 0 && dbl == 0) || (ppfd->cDepthBits != 0 && depth == 0))
				return 0;
			return format;
		}

		public static bool SetPixelFormat(IntPtr hDC, int format, PIXELFORMATDESCRIPTOR* ppfd)
		{
			if (hDC == IntPtr.Zero || format == 0)
				return false;
			XVisualInfo tmpl = new XVisualInfo();
			tmpl.visualid = (IntPtr)format;
			int n;
			IntPtr vi = XGetVisualInfo(Display, VisualIDMask, ref tmpl, out n);
			if (vi == IntPtr.Zero)
				return false;
			((Dc*)hDC)->Visual = vi;
			return true;
		}

		public static IntPtr wglCreateContext(IntPtr hDC)
		{
			if (hDC == IntPtr.Zero || ((Dc*)hDC)->Visual == IntPtr.Zero)
				return IntPtr.Zero;
			return glXCreateContext(Display, ((Dc*)hDC)->Visual, IntPtr.Zero, 1);
		}

		public static bool wglMakeCurrent(IntPtr hDC, IntPtr hGLRC)
		{
			if (hGLRC == IntPtr.Zero)
			{
				s_CurrentDC = IntPtr.Zero;
				return glXMakeCurrent(Display, IntPtr.Zero, IntPtr.Zero) != 0;
			}
			if (hDC == IntPtr.Zero || glXMakeCurrent(Display, ((Dc*)hDC)->Window, hGLRC) == 0)
				return false;
			s_CurrentDC = hDC;
			return true;
		}

		public static bool wglDeleteContext(IntPtr hGLRC)
		{
			if (hGLRC == IntPtr.Zero)
				return false;
			glXDestroyContext(Display, hGLRC);
			return true;
		}

		public static IntPtr wglGetCurrentDC()
		{
			return glXGetCurrentContext() == IntPtr.Zero ? IntPtr.Zero : s_CurrentDC;
		}

		public static IntPtr wglGetCurrentContext()
		{
			return glXGetCurrentContext();
		}

		/// <summary>
		/// Bitmap display lists of the X core font "fixed" for the characters first..first+count-1.
		/// </summary>
		public static bool wglUseFontBitmaps(IntPtr hDC, uint first, uint count, uint listBase)
		{
			if (hDC == IntPtr.Zero || glXGetCurrentContext() == IntPtr.Zero)
				return false;
			IntPtr font = XLoadQueryFont(Display, "fixed");
			if (font == IntPtr.Zero)
				return false;
			// XFontStruct starts with its XExtData* and then the Font id.
			IntPtr fid = Marshal.ReadIntPtr(font, IntPtr.Size);
			glXUseXFont(fid, (int)first, (int)count, (int)listBase);
			XFreeFont(Display, font);
			return true;
		}

		public static bool SwapBuffers(IntPtr hDC)
		{
			if (hDC == IntPtr.Zero)
				return false;
			glXSwapBuffers(Display, ((Dc*)hDC)->Window);
			return true;
		}

		static XVisualInfo* WindowVisual(IntPtr hDC)
		{
			if (hDC == IntPtr.Zero)
				return null;
			byte* attr = stackalloc byte[256];
			if (XGetWindowAttributes(Display, ((Dc*)hDC)->Window, (IntPtr)attr) == 0)
				return null;
			XVisualInfo tmpl = new XVisualInfo();
			tmpl.visualid = XVisualIDFromVisual(WindowAttributesVisual(attr));
			int n;
			return (XVisualInfo*)XGetVisualInfo(Display, VisualIDMask, ref tmpl, out n);
		}

		// XWindowAttributes: x, y, width, height, border_width, depth (six ints), then Visual*.
		static IntPtr WindowAttributesVisual(byte* attr)
		{
			return *(IntPtr*)(attr + 6 * sizeof(int));
		}

		const string LibGL = "libGL.so.1";
		const string LibX11 = "libX11.so.6";

		[DllImport(LibGL)] static extern IntPtr glXCreateContext(IntPtr dpy, IntPtr vis, IntPtr shareList, int direct);
		[DllImport(LibGL)] static extern int glXMakeCurrent(IntPtr dpy, IntPtr drawable, IntPtr ctx);
		[DllImport(LibGL)] static extern void glXDestroyContext(IntPtr dpy, IntPtr ctx);
		[DllImport(LibGL)] static extern IntPtr glXGetCurrentContext();
		[DllImport(LibGL)] static extern void glXSwapBuffers(IntPtr dpy, IntPtr drawable);
		[DllImport(LibGL)] static extern int glXGetConfig(IntPtr dpy, IntPtr vis, int attrib, out int value);
		[DllImport(LibGL)] static extern void glXUseXFont(IntPtr font, int first, int count, int listBase);
		[DllImport(LibX11)] static extern int XGetWindowAttributes(IntPtr dpy, IntPtr w, IntPtr attr);
		[DllImport(LibX11)] static extern IntPtr XVisualIDFromVisual(IntPtr visual);
		[DllImport(LibX11)] static extern IntPtr XGetVisualInfo(IntPtr dpy, IntPtr mask, ref XVisualInfo tmpl, out int n);
		[DllImport(LibX11)] static extern IntPtr XLoadQueryFont(IntPtr dpy, string name);
		[DllImport(LibX11)] static extern int XFreeFont(IntPtr dpy, IntPtr font);
		[DllImport(LibX11)] static extern int XFree(IntPtr data);
	}
}
