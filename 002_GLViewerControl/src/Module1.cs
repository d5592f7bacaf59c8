/*
 * Declares opaque handle structs, OpenGL constants and libGL imports, plus a derived class that
 * adds window-system wrappers. Callers write Module1.glX, which reaches the inherited imports, or
 * call a wrapper, which casts the typed handle pointers to IntPtr for Wgl and turns bool results
 * into 1 or 0. The viewer tests these int results against 0. OpenGL calls act on the context made
 * current on the calling thread by wglMakeCurrent, so that call comes before any drawing or matrix
 * change.
 */
using System;
using System.Runtime.InteropServices;
using GLStub;

// Opaque Windows handle types (DECLARE_HANDLE)
internal struct HDC__ { public int unused; }
internal struct HGLRC__ { public int unused; }
internal struct HWND__ { public int unused; }

namespace GLViewerControl
{
	/// <summary>
	/// OpenGL 1.x entry points of libGL.so.1 used by the viewer and its managers.
	/// </summary>
	internal unsafe class NativeMethods
	{
		/// <summary>
		/// Callers pass these values straight to the uint parameters of the imports below.
		/// </summary>
		public const uint GL_LINES = 0x0001;
		public const uint GL_LINE_STRIP = 0x0003;
		public const uint GL_TRIANGLES = 0x0004;
		public const uint GL_POLYGON = 0x0009;
		public const uint GL_COMPILE = 0x1300;
		public const uint GL_UNSIGNED_BYTE = 0x1401;
		public const uint GL_DEPTH_TEST = 0x0B71;
		public const uint GL_DEPTH_BUFFER_BIT = 0x00000100;
		public const uint GL_COLOR_BUFFER_BIT = 0x00004000;

		/// <summary>
		/// Each import is bound on its first call, so a library that cannot be loaded raises
		/// DllNotFoundException there, not at startup.
		/// </summary>
		const string LibGL = "libGL.so.1";

		/// <summary>
		/// No EntryPoint is given, so each method name must exactly match the exported symbol.
		/// </summary>
		[DllImport(LibGL)] public static extern void glViewport(int x, int y, int width, int height);
		[DllImport(LibGL)] public static extern void glMatrixMode(uint mode);
		[DllImport(LibGL)] public static extern void glLoadIdentity();
		[DllImport(LibGL)] public static extern void glOrtho(double left, double right, double bottom, double top, double zNear, double zFar);
		/// <summary>
		/// Reads 16 floats in column order. Callers pass a pointer from a fixed block, so the array
		/// stays pinned during the call.
		/// </summary>
		[DllImport(LibGL)] public static extern void glMultMatrixf(float* m);
		[DllImport(LibGL)] public static extern void glTranslatef(float x, float y, float z);
		[DllImport(LibGL)] public static extern void glTranslated(double x, double y, double z);
		[DllImport(LibGL)] public static extern void glPushMatrix();
		[DllImport(LibGL)] public static extern void glPopMatrix();
		[DllImport(LibGL)] public static extern void glEnable(uint cap);
		[DllImport(LibGL)] public static extern void glDisable(uint cap);
		[DllImport(LibGL)] public static extern void glClearColor(float red, float green, float blue, float alpha);
		[DllImport(LibGL)] public static extern void glClear(uint mask);
		/// <summary>
		/// Returns the first of range consecutive list names, or 0 on failure. The viewer adds
		/// character codes to this base to get letter lists.
		/// </summary>
		[DllImport(LibGL)] public static extern uint glGenLists(int range);
		[DllImport(LibGL)] public static extern void glNewList(uint list, uint mode);
		[DllImport(LibGL)] public static extern void glEndList();
		[DllImport(LibGL)] public static extern void glDeleteLists(uint list, int range);
		[DllImport(LibGL)] public static extern void glCallList(uint list);
		/// <summary>
		/// Each of the n entries at lists, read as the given type, is added to the value set by
		/// glListBase before that list is called.
		/// </summary>
		[DllImport(LibGL)] public static extern void glCallLists(int n, uint type, void* lists);
		[DllImport(LibGL)] public static extern void glListBase(uint listBase);
		[DllImport(LibGL)] public static extern void glBegin(uint mode);
		[DllImport(LibGL)] public static extern void glEnd();
		[DllImport(LibGL)] public static extern void glVertex3d(double x, double y, double z);
		[DllImport(LibGL)] public static extern void glNormal3d(double nx, double ny, double nz);
		[DllImport(LibGL)] public static extern void glColor3ub(byte red, byte green, byte blue);
		[DllImport(LibGL)] public static extern void glRasterPos3d(double x, double y, double z);
	}

	/// <summary>
	/// The viewer's module functions: the OpenGL calls, plus WGL/GDI/USER through the GLX layer.
	/// </summary>
	internal unsafe class Module1 : NativeMethods
	{
		/// <summary>
		/// The returned IntPtr is cast straight to a pointer, so a zero handle becomes null.
		/// </summary>
		public static HDC__* GetDC(HWND__* hWnd)
		{
			return (HDC__*)Wgl.GetDC((IntPtr)hWnd);
		}

		public static int ReleaseDC(HWND__* hWnd, HDC__* hDC)
		{
			return Wgl.ReleaseDC((IntPtr)hWnd, (IntPtr)hDC);
		}

		public static int ChoosePixelFormat(HDC__* hDC, PIXELFORMATDESCRIPTOR* ppfd)
		{
			return Wgl.ChoosePixelFormat((IntPtr)hDC, ppfd);
		}

		public static int SetPixelFormat(HDC__* hDC, int format, PIXELFORMATDESCRIPTOR* ppfd)
		{
			// A false result maps to 0, which InitializeOpenGL treats as failure.
			return Wgl.SetPixelFormat((IntPtr)hDC, format, ppfd) ? 1 : 0;
		}

		public static int SwapBuffers(HDC__* hDC)
		{
			return Wgl.SwapBuffers((IntPtr)hDC) ? 1 : 0;
		}

		public static HGLRC__* wglCreateContext(HDC__* hDC)
		{
			return (HGLRC__*)Wgl.wglCreateContext((IntPtr)hDC);
		}

		public static int wglMakeCurrent(HDC__* hDC, HGLRC__* hGLRC)
		{
			return Wgl.wglMakeCurrent((IntPtr)hDC, (IntPtr)hGLRC) ? 1 : 0;
		}

		public static int wglDeleteContext(HGLRC__* hGLRC)
		{
			return Wgl.wglDeleteContext((IntPtr)hGLRC) ? 1 : 0;
		}

		public static HDC__* wglGetCurrentDC()
		{
			return (HDC__*)Wgl.wglGetCurrentDC();
		}

		public static HGLRC__* wglGetCurrentContext()
		{
			return (HGLRC__*)Wgl.wglGetCurrentContext();
		}

		public static int wglUseFontBitmaps(HDC__* hDC, uint first, uint count, uint listBase)
		{
			return Wgl.wglUseFontBitmaps((IntPtr)hDC, first, count, listBase) ? 1 : 0;
		}
	}
}
