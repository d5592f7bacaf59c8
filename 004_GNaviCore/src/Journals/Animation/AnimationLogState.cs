/*
 * Keeps the managed side of an animation log: a stopwatch, the timed method items being recorded,
 * a pending list shared with a writer thread, and the file writer. Begin adds an item stamped with
 * the clock, and End closes the newest open item. Append moves recorded items to Pending under a
 * lock. WriteAppended takes a snapshot of Pending under the same lock and writes it as CSV lines
 * outside the lock.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace GNavi.Core.Journals.Animation
{
	/// <summary>
	/// Writer, clock and timed items of an animation log.
	/// </summary>
	internal class AnimationLogState
	{
		internal class Item
		{
			public string Method;
			public double Begin;
			/// <summary>
			/// An End of -1 marks an item that is still open, which is what End searches for.
			/// </summary>
			public double End = -1;
			public bool Valid;
			public string Comment = "";
		}

		public readonly Stopwatch Clock = new Stopwatch();
		public readonly List<Item> Items = new List<Item>();
		public readonly List<Item> Pending = new List<Item>();
		private StreamWriter writer;

		public void Open(string filePath)
		{
			Close();
			writer = new StreamWriter(filePath, false, Encoding.Default);
		}

		public void Begin(string method, bool valid)
		{
			Items.Add(new Item { Method = method, Begin = Clock.Elapsed.TotalMilliseconds, Valid = valid });
		}

		public void AddComment(string comment)
		{
			if (0 < Items.Count)
				Items[Items.Count - 1].Comment += comment;
		}

		public void End(bool valid)
		{
			// Searches from the back, so nested methods close innermost first. With A then B open,
			// the first End closes B and the second closes A.
			for (int i = Items.Count - 1; 0 <= i; i--)
			{
				if (Items[i].End < 0)
				{
					Items[i].End = Clock.Elapsed.TotalMilliseconds;
					// An item stays valid only if both its Begin and its End were valid.
					Items[i].Valid &= valid;
					return;
				}
			}
		}

		public void Write(string line)
		{
			if (writer != null)
				writer.WriteLine(line);
		}

		public void Write(List<Item> items)
		{
			foreach (Item item in items)
				Write(string.Format("{0},{1:F3},{2:F3},{3},{4}", item.Method, item.Begin, item.End, item.Valid ? 1 : 0, item.Comment.Replace(',', ' ')));
			if (writer != null)
				writer.Flush();
		}

		/// <summary>
		/// Moves the recorded items to the contents waiting to be written.
		/// </summary>
		public void Append()
		{
			lock (Pending)
				Pending.AddRange(Items);
			// Only Pending is locked; Items is read and cleared without a lock.
			Items.Clear();
		}

		/// <summary>
		/// Writes the waiting contents (from the writer thread).
		/// </summary>
		public void WriteAppended()
		{
			List<Item> items;
			lock (Pending)
			{
				items = new List<Item>(Pending);
				Pending.Clear();
			}
			Write(items);
		}

		public void Close()
		{
			// Pending items are written before the writer closes, so Open, which calls Close,
			// first flushes them to the previous file.
			WriteAppended();
			if (writer != null)
				writer.Close();
			writer = null;
		}
	}
}
