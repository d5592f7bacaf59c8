/*
 * Exposes the native view inside the simulator. Size, camera pinhole and window registration are
 * written straight into its fields. Track, Zoom and Orbit pass the view to gnsim.Engine, while
 * Execute and Fit pass the whole simulator.
 */
using System;
using System.Drawing;

namespace GNavi.Core
{
	public partial class View
	{
		private unsafe gnsim.Simulator* simulator;

		internal unsafe View(gnsim.Simulator* simulator)
		{
			this.simulator = simulator;
			native = simulator->view;
		}

		/// <summary>
		/// The setter writes only the native width and height; the getter returns Size.
		/// </summary>
		Size IView.Size
		{
			get { return Size; }
			set
			{
				unsafe
				{
					native->width = value.Width;
					native->height = value.Height;
				}
			}
		}

		public unsafe void Register(IntPtr newHandle)
		{
			// A window handle (HWND, X11 window id) is a 32-bit value; Handle reads it back as int32.
			native->hwnd = (int)(long)newHandle;
			native->registered = 1;
		}

		public unsafe void Execute()
		{
			gnsim.Engine.Execute(simulator);
		}

		/// <summary>
		/// Zeroing both fields detaches the window that Register attached.
		/// </summary>
		public unsafe void Unregister()
		{
			native->hwnd = 0;
			native->registered = 0;
		}

		/// <summary>
		/// Native coordinates and fov are narrowed to float here, and SetPinhole writes them back,
		/// so a get-then-set round trip can lose precision.
		/// </summary>
		public unsafe Pinhole GetPinhole()
		{
			return new Pinhole(new SinglePoint((float)native->from.X, (float)native->from.Y, (float)native->from.Z),
				new SinglePoint((float)native->to.X, (float)native->to.Y, (float)native->to.Z),
				new SingleVector((float)native->up.X, (float)native->up.Y, (float)native->up.Z), native->fov);
		}

		public unsafe void SetPinhole(Pinhole value)
		{
			native->from = new gnsim.Vec3(value.From.X, value.From.Y, value.From.Z);
			native->to = new gnsim.Vec3(value.To.X, value.To.Y, value.To.Z);
			native->up = new gnsim.Vec3(value.Up.X, value.Up.Y, value.Up.Z);
			native->fov = value.Fov;
		}

		public unsafe void Track(double right, double up)
		{
			gnsim.Engine.Track(native, right, up);
		}

		public unsafe void Zoom(double scaleFactor)
		{
			gnsim.Engine.Zoom(native, scaleFactor);
		}

		public unsafe void Orbit(double longitudinalAngle, double latitudinalAngle)
		{
			gnsim.Engine.Orbit(native, longitudinalAngle, latitudinalAngle);
		}

		public unsafe void Fit(string solidName)
		{
			gnsim.Engine.Fit(simulator, solidName);
		}
	}
}
