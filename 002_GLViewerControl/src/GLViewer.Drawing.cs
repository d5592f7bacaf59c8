using System;
using System.Drawing;
using System.Windows.Forms;
using GLStub;

namespace GLViewerControl
{
	public partial class GLViewer
	{
		/// <summary>
		/// Sets up OpenGL: DC, pixel format, rendering context, bitmap font lists.
		/// </summary>
		private unsafe bool InitializeOpenGL()
		{
			PIXELFORMATDESCRIPTOR pfd = new PIXELFORMATDESCRIPTOR();
			pfd.nSize = (ushort)sizeof(PIXELFORMATDESCRIPTOR);
			pfd.nVersion = 1;
			pfd.dwFlags = Wgl.PFD_DRAW_TO_WINDOW | Wgl.PFD_SUPPORT_OPENGL | Wgl.PFD_DOUBLEBUFFER;
			pfd.iPixelType = Wgl.PFD_TYPE_RGBA;
			pfd.cColorBits = 24;
			pfd.cDepthBits = 16;
			pfd.iLayerType = Wgl.PFD_MAIN_PLANE;

			m_hDC = Module1.GetDC((HWND__*)Handle.ToPointer());
			int format = Module1.ChoosePixelFormat(m_hDC, &pfd);
			if (format == 0 || Module1.SetPixelFormat(m_hDC, format, &pfd) == 0)
				return false;

			m_hGLRC = Module1.wglCreateContext(m_hDC);
			if (m_hGLRC == null || Module1.wglMakeCurrent(m_hDC, m_hGLRC) == 0)
				return false;

			// 256 lists, one per character byte, for the axis letters and dimension labels
			m_FontDLBaseBmp = Module1.glGenLists(256);
			Module1.wglUseFontBitmaps(m_hDC, 0, 256, m_FontDLBaseBmp);

			Module1.glClearColor(0.0f, 0.0f, 0.0f, 1.0f);
			Module1.glEnable(NativeMethods.GL_DEPTH_TEST);
			return true;
		}

		private unsafe void GLViewer_Paint(object sender, PaintEventArgs e)
		{
			if (!m_bInitialized)
				return;

			Module1.wglMakeCurrent(m_hDC, m_hGLRC);
			Module1.glClear(NativeMethods.GL_COLOR_BUFFER_BIT | NativeMethods.GL_DEPTH_BUFFER_BIT);

			double minX, minY, minZ, maxX, maxY, maxZ;
			if (m_bIsAutoFit && m_3DBox.GetMin(&minX, &minY, &minZ) && m_3DBox.GetMax(&maxX, &maxY, &maxZ))
			{
				// Centre on the box; its diagonal fits the shorter side in any rotation
				m_f3Center[0] = (float)((minX + maxX) * 0.5);
				m_f3Center[1] = (float)((minY + maxY) * 0.5);
				m_f3Center[2] = (float)((minZ + maxZ) * 0.5);
				double diag = Math.Sqrt((maxX - minX) * (maxX - minX) + (maxY - minY) * (maxY - minY) + (maxZ - minZ) * (maxZ - minZ));
				if (diag > 0)
				{
					m_fZoomRate = (float)(Math.Min(ClientSize.Width, ClientSize.Height) / diag);
				}
				Module1.glMatrixMode(GL_PROJECTION);
				Module1.glLoadIdentity();
				SetViewFrustum();
			}

			Module1.glMatrixMode(GL_MODELVIEW);
			Module1.glLoadIdentity();
			SetViewTransform();

			if (m_bShowAxis)
			{
				if (m_iDLIndex_Axis == 0)
				{
					CreateAxis();
				}
				Module1.glCallList(m_iDLIndex_Axis);
			}

			// The labels are placed in view coordinates, so the centre is rotated into them
			Coordinate center = new Coordinate();
			center.x = m_fRotateMatrix[0, 0] * m_f3Center[0] + m_fRotateMatrix[1, 0] * m_f3Center[1] + m_fRotateMatrix[2, 0] * m_f3Center[2];
			center.y = m_fRotateMatrix[0, 1] * m_f3Center[0] + m_fRotateMatrix[1, 1] * m_f3Center[1] + m_fRotateMatrix[2, 1] * m_f3Center[2];
			center.z = m_fRotateMatrix[0, 2] * m_f3Center[0] + m_fRotateMatrix[1, 2] * m_f3Center[1] + m_fRotateMatrix[2, 2] * m_f3Center[2];
			m_DimensionManager.SetViewInfo(center, m_ViewDirection);

			m_PolygonManager.Render();
			m_PolylineManager.Render();
			m_DimensionManager.Render();

			Module1.SwapBuffers(m_hDC);
		}

		/// <summary>
		/// X (red), Y (green), Z (blue) axes of m_AxisLength from the axis offset, with letters.
		/// </summary>
		private unsafe void CreateAxis()
		{
			m_iDLIndex_Axis = Module1.glGenLists(1);
			m_xLetterID = m_FontDLBaseBmp + 'X';
			m_yLetterID = m_FontDLBaseBmp + 'Y';
			m_zLetterID = m_FontDLBaseBmp + 'Z';

			Module1.glNewList(m_iDLIndex_Axis, NativeMethods.GL_COMPILE);
			for (int i = 0; i < 3; i++)
			{
				double x = m_OffsetAxis_x + (i == 0 ? m_AxisLength : 0);
				double y = m_OffsetAxis_y + (i == 1 ? m_AxisLength : 0);
				double z = m_OffsetAxis_z + (i == 2 ? m_AxisLength : 0);
				Module1.glColor3ub((byte)(i == 0 ? 255 : 0), (byte)(i == 1 ? 255 : 0), (byte)(i == 2 ? 255 : 0));
				Module1.glBegin(NativeMethods.GL_LINES);
				Module1.glVertex3d(m_OffsetAxis_x, m_OffsetAxis_y, m_OffsetAxis_z);
				Module1.glVertex3d(x, y, z);
				Module1.glEnd();
				Module1.glRasterPos3d(x, y, z);
				Module1.glCallList(i == 0 ? m_xLetterID : (i == 1 ? m_yLetterID : m_zLetterID));
			}
			Module1.glEndList();
		}

		/// <summary>
		/// Modelview: eye back 5000, rotation, view centre to the origin.
		/// </summary>
		private unsafe void SetViewTransform()
		{
			Module1.glTranslatef(0, 0, -5000.0f);
			fixed (float* m = m_fRotateMatrix)
			{
				Module1.glMultMatrixf(m);
			}
			Module1.glTranslatef(-m_f3Center[0], -m_f3Center[1], -m_f3Center[2]);
		}

		/// <summary>
		/// Merges a manager's bounding box into the viewer's.
		/// </summary>
		private void Update3DBox(Box3D box)
		{
			m_3DBox.Update3DBox(box);
		}

		private unsafe void BeginMouseTracking(MouseEventArgs e, MouseOperationMode mode)
		{
			m_ptLastMouse = e.Location;
			m_MouseOperation = mode;

			float* p = stackalloc float[3];
			p[0] = e.X; p[1] = e.Y; p[2] = 0;
			fixed (float* v = m_f3LastPos)
			{
				ptov(p, v, ClientSize.Width, ClientSize.Height);
			}
		}

		private unsafe void DoMouseTracking(Point pt)
		{
			int dx = pt.X - m_ptLastMouse.X;
			int dy = pt.Y - m_ptLastMouse.Y;

			switch (m_MouseOperation)
			{
				case MouseOperationMode.OPERATION_PAN:
					// The pixel delta in view axes, taken back to world axes by the transposed rotation
					for (int i = 0; i < 3; i++)
					{
						m_f3Center[i] -= (m_fRotateMatrix[i, 0] * dx - m_fRotateMatrix[i, 1] * dy) / m_fZoomRate;
					}
					break;
				case MouseOperationMode.OPERATION_ZOOM:
					// Upward drag zooms in
					m_fZoomRate *= (float)Math.Pow(2.0, -0.002 * dy);
					if (m_bInitialized)
					{
						Module1.wglMakeCurrent(m_hDC, m_hGLRC);
						Module1.glMatrixMode(GL_PROJECTION);
						Module1.glLoadIdentity();
						SetViewFrustum();
						Module1.glMatrixMode(GL_MODELVIEW);
					}
					break;
				case MouseOperationMode.OPERATION_ROTATE:
					{
						float* p = stackalloc float[3];
						float* v = stackalloc float[3];
						p[0] = pt.X; p[1] = pt.Y; p[2] = 0;
						ptov(p, v, ClientSize.Width, ClientSize.Height);

						// Axis = last x current on the trackball, rotated in view space before the current rotation
						double ax = m_f3LastPos[1] * v[2] - m_f3LastPos[2] * v[1];
						double ay = m_f3LastPos[2] * v[0] - m_f3LastPos[0] * v[2];
						double az = m_f3LastPos[0] * v[1] - m_f3LastPos[1] * v[0];
						double len = Math.Sqrt(ax * ax + ay * ay + az * az);
						if (len > 0)
						{
							double angle = Math.Atan2(len, m_f3LastPos[0] * v[0] + m_f3LastPos[1] * v[1] + m_f3LastPos[2] * v[2]);
							ax /= len; ay /= len; az /= len;
							double c = Math.Cos(angle), s = Math.Sin(angle), t = 1.0 - c;
							double[,] rot = {
								{ t * ax * ax + c,      t * ax * ay - s * az, t * ax * az + s * ay },
								{ t * ax * ay + s * az, t * ay * ay + c,      t * ay * az - s * ax },
								{ t * ax * az - s * ay, t * ay * az + s * ax, t * az * az + c } };
							// m_fRotateMatrix is stored transposed (OpenGL column order), so it is multiplied by rot^T
							for (int i = 0; i < 3; i++)
							{
								float m0 = m_fRotateMatrix[i, 0], m1 = m_fRotateMatrix[i, 1], m2 = m_fRotateMatrix[i, 2];
								for (int j = 0; j < 3; j++)
								{
									m_fRotateMatrix[i, j] = (float)(m0 * rot[j, 0] + m1 * rot[j, 1] + m2 * rot[j, 2]);
								}
							}
						}
						m_f3LastPos[0] = v[0]; m_f3LastPos[1] = v[1]; m_f3LastPos[2] = v[2];
					}
					break;
				default:
					return;
			}

			m_ptLastMouse = pt;
			this.Invalidate(false);
		}
	}
}
