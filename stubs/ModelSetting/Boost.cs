// Stand-in: empty structs for the native types of boost (shared_ptr and its counters, format, ublas, optional) as instantiated by the C++/CLI half
// that only Module1.cs names (as opaque pointers). No member of them is used.
namespace boost {
	internal struct ChuckData { }
	internal struct ChuckLibEntry { }
	internal struct FixtureData { }
	internal struct HolderData { }
	internal struct JoeLibEntry { }
	internal struct NativeBlock { }
	internal struct NativeBuffer { }
	internal struct NativeObject { }
	internal struct ProgramData { }
	internal struct SelectedDataSink { }
	internal struct SelectedItemRecord { }
	internal struct bu { }
	internal struct bv { }
	internal struct cy { }
	internal struct cz { }
	internal struct da { }
	namespace detail {
		internal struct hi { }
		internal struct ks { }
		internal struct kt { }
		internal struct ku { }
		internal struct kv { }
		internal struct kw { }
		internal struct kx { }
		internal struct ky { }
		internal struct kz { }
		internal struct la { }
		internal struct lb { }
	}
	internal struct di { }
	internal struct dk { }
	internal struct dm { }
	internal struct dp { }
	internal struct dr { }
	internal struct dt { }
	internal struct dv { }
	internal struct dx { }
	internal struct ev { }
	internal struct ew { }
	internal struct ex { }
	internal struct ey { }
	internal struct ez { }
	internal struct fa { }
	internal struct fb { }
	internal struct fc { }
	internal struct fd { }
	internal struct fe { }
	internal struct ff { }
	internal struct fg { }
	internal struct fh { }
	internal struct fj { }
	internal struct fk { }
	internal struct ga { }
	internal struct gb { }
	internal struct gc { }
	internal struct gd { }
	internal struct ge { }
	internal struct hg { }
	internal struct hh { }
	internal struct im { }
	namespace io {
		/// <summary>
		/// In boost, bad_format_string, too_few_args and too_many_args derive from the format_error
		/// exception and hold a position or argument counts; here all four are empty structs with
		/// no fields.
		/// </summary>
		internal struct bad_format_string { }
		namespace detail {
			internal struct gr { }
			internal struct ha { }
		}
		internal struct eu { }
		internal struct format_error { }
		internal struct gj { }
		internal struct too_few_args { }
		internal struct too_many_args { }
	}
	internal struct ip { }
	internal struct iv { }
	internal struct iw { }
	internal struct mc { }
	internal struct md { }
	internal struct me { }
	internal struct mf { }
	namespace numeric {
		namespace ublas {
			internal struct fi { }
			internal struct fp { }
		}
	}
	namespace optional_detail {
		internal struct gk { }
	}
}
