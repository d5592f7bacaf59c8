/*
 * Holds the machine data tables as internal read-only properties. Each table has a private Set
 * method that replaces it as a whole. Some tables are keyed by short numbers and others by string
 * names. The leaves are doubles, flags, pairs of doubles, geometry structs, tool and attachment
 * arrays, or two-dimensional matrices. Each property stays null until its Set method runs, since
 * nothing here gives it a starting value.
 */
using System.Collections.Generic;

namespace GNavi.Core
{
	/// <summary>
	/// Machine file data collected by GetGmpFileData, kept for the simulator.
	/// </summary>
	public partial class MachineSettings
	{
		/// <summary>
		/// A two-level table keyed by short numbers, with a pair of doubles at each leaf.
		/// </summary>
		internal Dictionary<short, Dictionary<short, KeyValuePair<double, double>>> SSLap { get; private set; }
		internal Dictionary<short, bool> SSOp { get; private set; }
		internal Dictionary<short, Dictionary<short, bool>> SSEap { get; private set; }
		/// <summary>
		/// A jagged array, so each inner array may have its own length.
		/// </summary>
		internal string[][] SolidPairs { get; private set; }
		internal Dictionary<string, Tool[]> SpindleTools { get; private set; }
		internal Dictionary<string, Attachment[]> SpindleAttachments { get; private set; }
		/// <summary>
		/// Vector and Point3 are structs, so reading an entry yields a copy, and changing that copy
		/// leaves the table unchanged.
		/// </summary>
		internal Dictionary<string, Vector> AssemblyVectors { get; private set; }
		internal Dictionary<string, Point3> AssemblyOrigins { get; private set; }
		internal Dictionary<string, double> SolidSofts { get; private set; }
		/// <summary>
		/// Maps a name to an int-keyed table of doubles; Positions below has the same shape.
		/// </summary>
		internal Dictionary<string, Dictionary<int, double>> Stations { get; private set; }
		internal Dictionary<string, Dictionary<int, double>> Positions { get; private set; }
		/// <summary>
		/// KeyValuePair is a struct, so each pair of doubles is returned as a copy.
		/// </summary>
		internal Dictionary<string, KeyValuePair<double, double>> Strokes { get; private set; }
		internal Dictionary<string, int> SolidSpecialTypes { get; private set; }
		/// <summary>
		/// Arrays are reference types, so a reader that changes a matrix changes the stored one.
		/// ChuckMatrices behaves the same way.
		/// </summary>
		internal Dictionary<string, double[,]> StockMatrices { get; private set; }
		internal Dictionary<string, double[,]> ChuckMatrices { get; private set; }

		/// <summary>
		/// The Set methods store the reference without copying. A caller that keeps the dictionary
		/// and later changes it also changes what the property returns.
		/// </summary>
		private void SetSSLap(Dictionary<short, Dictionary<short, KeyValuePair<double, double>>> value) { SSLap = value; }
		private void SetSSOp(Dictionary<short, bool> value) { SSOp = value; }
		private void SetSSEap(Dictionary<short, Dictionary<short, bool>> value) { SSEap = value; }
		private void SetSolidPairs(string[][] value) { SolidPairs = value; }
		private void SetSpindleTools(Dictionary<string, Tool[]> value) { SpindleTools = value; }
		private void SetSpindleAttachments(Dictionary<string, Attachment[]> value) { SpindleAttachments = value; }
		private void SetAssemblyVectors(Dictionary<string, Vector> value) { AssemblyVectors = value; }
		private void SetAssemblyOrigins(Dictionary<string, Point3> value) { AssemblyOrigins = value; }
		private void SetSolidSofts(Dictionary<string, double> value) { SolidSofts = value; }
		private void SetStations(Dictionary<string, Dictionary<int, double>> value) { Stations = value; }
		private void SetPositions(Dictionary<string, Dictionary<int, double>> value) { Positions = value; }
		private void SetStrokes(Dictionary<string, KeyValuePair<double, double>> value) { Strokes = value; }
		private void SetSolidSpecialTypes(Dictionary<string, int> value) { SolidSpecialTypes = value; }
		private void SetStockMatrices(Dictionary<string, double[,]> value) { StockMatrices = value; }
		private void SetChuckMatrices(Dictionary<string, double[,]> value) { ChuckMatrices = value; }
	}
}
