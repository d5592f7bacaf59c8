// Stand-in: empty structs for the native singletons of the document model (ConfigFile::Config,
// GnToolLibrary::ToolLibraryFactory/ToolLibrary, Spindle, Tooling) that only Module1.cs names
// (as opaque pointers of externs no code calls). The managed model is in src/ModelSettingDoc.
namespace ModelSettingDoc {
	namespace ConfigFile {
		internal struct Config { }
	}
	namespace GnToolLibrary {
		internal struct ToolLibrary { }
		internal struct ToolLibraryFactory { }
	}
	internal struct Spindle { }
	internal struct Tooling { }
}
