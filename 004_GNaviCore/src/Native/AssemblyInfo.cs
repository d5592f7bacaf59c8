using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("GNavi.Core.Tests")]
