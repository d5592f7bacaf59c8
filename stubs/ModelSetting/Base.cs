// Stand-in: empty structs for the native types of the native Base library (Base::Object, Base::Util lists, Base::Math, Base::Polygon::Converter/Vertex)
// that only Module1.cs names (as opaque pointers). No member of them is used.
namespace Base {
	internal struct Error { }
	internal struct Interface { }
	namespace Math {
		internal struct df { }
	}
	internal struct Object { }
	namespace Polygon {
		internal struct Converter { }
		internal struct Vertex { }
	}
	namespace Util {
		internal struct LibraryItemCollection { }
		internal struct LibraryItemList { }
		internal struct LibraryItemStore { }
		internal struct ToolLibrary2 { }
		internal struct ToolLibraryAlt { }
		internal struct ToolLibraryCatalog { }
		internal struct ToolLibraryList { }
		internal struct bx { }
		internal struct dw { }
		internal struct fl { }
		internal struct fm { }
		internal struct fn { }
		internal struct fo { }
		internal struct fq { }
		internal struct fs { }
		internal struct ft { }
		internal struct fu { }
		internal struct fv { }
		internal struct fw { }
		internal struct fx { }
		internal struct fy { }
		internal struct fz { }
		internal struct ir { }
		internal struct iu { }
		internal struct jr {
			internal struct IteratorImple { }
		}
		internal struct js {
			internal struct IteratorImple { }
		}
		internal struct jt {
			internal struct IteratorImple { }
		}
		internal struct ju {
			internal struct IteratorImple { }
		}
		internal struct jv { }
		internal struct jw {
			internal struct IteratorImple { }
		}
		internal struct jx { }
	}
}
