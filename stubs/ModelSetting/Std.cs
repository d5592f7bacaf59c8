// Stand-in: empty structs for the native types of the Microsoft C++ standard library (std::string, containers, iterators, locale, iostream, exceptions)
// that only Module1.cs names (as opaque pointers). No member of them is used.
namespace std {
	internal struct NativeRecord { }
	internal struct NativeValue { }
	internal struct OutStream { }
	internal struct StreamBase { }
	internal struct _Nonscalar_ptr_iterator_tag { }
	internal struct _Range_checked_iterator_tag { }
	internal struct aj { }
	internal struct ak { }
	internal struct al { }
	internal struct ao { }
	internal struct bad_cast { }
	internal struct ek { }
	internal struct exception { }
	internal struct forward_iterator_tag { }
	internal struct fr { }
	internal struct gf { }
	internal struct gg { }
	internal struct gh { }
	internal struct gi { }
	internal struct gl { }
	internal struct gm { }
	internal struct gn { }
	internal struct go { }
	internal struct gs { }
	internal struct gu { }
	internal struct gv { }
	internal struct gy { }
	internal struct gz { }
	internal struct hc { }
	internal struct hd { }
	internal struct he { }
	internal struct ios_base { }
	internal struct jy { }
	internal struct jz { }
	internal struct ka { }
	internal struct kb { }
	internal struct kc { }
	internal struct kd { }
	internal struct kf { }
	internal struct kh { }
	internal struct kj { }
	internal struct kl { }
	internal struct locale {
		internal struct facet { }
		internal struct id { }
	}
	internal struct logic_error { }
}
