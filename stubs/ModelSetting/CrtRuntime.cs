// Stand-in: empty structs for the native types of the C++/CLI runtime (start-up state, language support, module handle, type_info, exception info)
// that only Module1.cs names (as opaque pointers). No member of them is used.
namespace g {
	internal struct bc { }
}
namespace h {
	internal struct LanguageSupport { }
	internal struct Progress {
		internal struct State { }
	}
	internal struct ThisModule { }
}
internal struct type_info { }
internal struct _s__ThrowInfo { }
internal struct _EXCEPTION_POINTERS { }
internal struct GcHandleStorage { }
internal struct GetControlTextImple { }
namespace ModelSetting {
	internal struct GetControlText { }
}
