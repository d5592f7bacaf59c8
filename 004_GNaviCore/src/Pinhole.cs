/*
 * Describes a pinhole view by its eye point, target point, up vector and view angle, each of which
 * can be replaced freely through its property. IsValid rejects setups that cannot define a view.
 * Equals, GetHashCode and both operators give value equality over all four fields, and the
 * operators route through Object.Equals so that null operands work.
 */
using System;
using System.Xml.Serialization;

namespace GNavi.Core
{
	/// <summary>
	/// ピンホールをあらわすクラスです.
	/// </summary>
	public class Pinhole
	{
		private SinglePoint from;
		private SinglePoint to;
		private SingleVector up;
		private double fov;

		/// <summary>
		/// ピンホールの初期化を行います.
		/// </summary>
		/// <param name="iniFrom">視点位置</param>
		/// <param name="iniTo">注視点位置</param>
		/// <param name="iniUp">上方向ベクトル</param>
		/// <param name="iniFov">視角</param>
		public Pinhole(SinglePoint iniFrom, SinglePoint iniTo, SingleVector iniUp, double iniFov)
		{
			this.from = iniFrom;
			this.to = iniTo;
			this.up = iniUp;
			this.fov = iniFov;
		}

		/// <summary>
		/// ピンホールの初期化を行います.
		/// </summary>
		public Pinhole()
		{

		}

		public SinglePoint From
		{
			get
			{
				return this.from;
			}
			set
			{
				this.from = value;
			}
		}

		public SinglePoint To
		{
			get
			{
				return this.to;
			}
			set
			{
				this.to = value;
			}
		}

		public SingleVector Up
		{
			get
			{
				return this.up;
			}
			set
			{
				this.up = value;
			}
		}

		public double Fov
		{
			get
			{
				return this.fov;
			}
			set
			{
				this.fov = value;
			}
		}

		/// <summary>
		/// Fails when eye and target coincide, which leaves no viewing direction, when the up
		/// vector has zero length, or when fov is exactly 0; the comparisons are exact, so points
		/// that are only nearly equal still pass.
		/// </summary>
		public bool IsValid
		{
			get
			{
				if (this.from.X == this.to.X &&
						this.from.Y == this.to.Y &&
						this.from.Z == this.to.Z)
				{
					return false;
				}

				if (this.up.GetLength() == 0)
				{
					return false;
				}

				if (this.fov == 0)
				{
					return false;
				}

				return true;
			}
		}

		/// <summary>
		/// The exact GetType check means an instance of a subclass never equals a Pinhole, even
		/// when all four fields match.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if (obj.GetType() != typeof(Pinhole))
			{
				return false;
			}
			else
			{
				var pinhole = (Pinhole)obj;
				if (this.from != pinhole.from)
				{
					return false;
				}
				else if (this.to != pinhole.to)
				{
					return false;
				}
				else if (this.up != pinhole.up)
				{
					return false;
				}
				else if (this.fov != pinhole.fov)
				{
					return false;
				}
				else
				{
					return true;
				}
			}
		}

		public override int GetHashCode()
		{
			// XOR ignores field order, so swapping from and to gives the same hash; this is
			// allowed because only Equals has to tell them apart.
			return this.from.GetHashCode() ^ this.to.GetHashCode() ^ this.up.GetHashCode() ^ this.fov.GetHashCode();
		}

		public static bool operator ==(Pinhole pinhole1, Pinhole pinhole2)
		{
			// Object.Equals returns true when both operands are null and false when just one is,
			// so == never calls the override on null.
			return Object.Equals(pinhole1, pinhole2);
		}

		public static bool operator !=(Pinhole pinhole1, Pinhole pinhole2)
		{
			return !(Object.Equals(pinhole1, pinhole2));
		}
	}
}
