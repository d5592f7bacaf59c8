/*
 * Supplies the native half's helper routines in managed code: zeroed unmanaged allocation and
 * release, building and tearing down the settings object graph, access to string slots, ANSI
 * wrappers over the private-profile calls, and the two journal logs. Each log keeps a GCHandle to
 * a managed object inside a field of its native struct. The struct can then travel as a pointer
 * while the writer or AnimationLogState stays reachable, and every call turns the handle back into
 * the object.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using GNavi.Core.Journals.Animation;
using Stubs.Win32;

namespace GNavi.Core
{
	/// <summary>
	/// Helper functions of the native half: allocation, constructors and destructors of the
	/// settings objects, string access, the INI profile calls and the journal logs.
	/// </summary>
	internal static unsafe class NativeMethods
	{
		public static void* @new(uint size)
		{
			// AllocHGlobal does not clear memory. The loop zeroes every byte so pointers start
			// null, strings start empty and numbers start at 0, which ConstructAttachment and
			// Module1.construct rely on.
			void* memory = Marshal.AllocHGlobal((IntPtr)size).ToPointer();
			for (uint i = 0; i < size; i++)
				((byte*)memory)[i] = 0;
			return memory;
		}

		public static void delete(void* memory)
		{
			// Null is ignored, so delete can be called on a field that was never set.
			if (memory != null)
				Marshal.FreeHGlobal((IntPtr)memory);
		}

		/// <summary>
		/// Builds the settings object, its sections and the 13 relay items the Relay wrapper
		/// takes over.
		/// </summary>
		public static gnsim.Ini* ConstructIni(gnsim.Ini* ini)
		{
			ini->gnv = (gnsim.NativeNavigator*)@new((uint)sizeof(gnsim.NativeNavigator));
			ini->relay = (gnsim.Relay*)@new((uint)sizeof(gnsim.Relay));
			ini->mcode = (gnsim.MCode*)@new((uint)sizeof(gnsim.MCode));
			ini->directory = (gnsim.IniDirectory*)@new((uint)sizeof(gnsim.IniDirectory));
			ini->time = (gnsim.IniTime*)@new((uint)sizeof(gnsim.IniTime));
			ini->gnSetup = (gnsim.GnSetup*)@new((uint)sizeof(gnsim.GnSetup));
			// Both times start at -1 rather than the 0 that the zeroed block would give.
			ini->time->PerformCut = -1;
			ini->time->Execute = -1;
			gnsim.Relay* relay = ini->relay;
			// Only these 13 relay slots get an item; the rest stay null, and DestructIni passes
			// them to Delete, which skips null.
			relay->ZRF = NewRelayItem();
			relay->FRS = NewRelayItem();
			relay->FRF = NewRelayItem();
			relay->ECC = NewRelayItem();
			relay->GRS = NewRelayItem();
			relay->GRF = NewRelayItem();
			relay->MDM = NewRelayItem();
			relay->MDA = NewRelayItem();
			relay->MDS = NewRelayItem();
			relay->MDF = NewRelayItem();
			relay->PRT = NewRelayItem();
			relay->SMP = NewRelayItem();
			relay->STL = NewRelayItem();
			return ini;
		}

		/// <summary>
		/// Destroys everything ConstructIni and the loaders put into the settings object.
		/// </summary>
		public static void DestructIni(gnsim.Ini* ini)
		{
			ini->filePath.destroy();
			ini->gnv->filePath.destroy();
			ini->gnv->baseName.destroy();
			gnsim.Relay* relay = ini->relay;
			// Treats the pointer fields from ZRF to SWE as one array, which works because the
			// struct's fields are laid out sequentially in declaration order. Each item is
			// destroyed and its slot nulled.
			gnsim.RelayItem** slot = &relay->ZRF;
			for (gnsim.RelayItem** end = &relay->SWE; slot <= end; slot++)
			{
				Delete(*slot);
				*slot = null;
			}
			// clear destroys the items each vector holds as well as the vector's own array.
			relay->SOn.clear();
			relay->pPn.clear();
			relay->tables.clear();
			ini->mcode->filePath.destroy();
			ini->directory->executingAssembly.destroy();
			ini->directory->log.destroy();
			ini->directory->saveWork.destroy();
			// The sections are freed only after their strings are destroyed, since the strings
			// live inside these blocks. The Ini block itself is freed by the caller afterwards.
			delete(ini->gnv);
			delete(relay);
			delete(ini->mcode);
			delete(ini->directory);
			delete(ini->time);
			delete(ini->gnSetup);
		}

		public static gnsim.RelayItem* NewRelayItem()
		{
			return (gnsim.RelayItem*)@new((uint)sizeof(gnsim.RelayItem));
		}

		public static gnsim.Attachment* ConstructAttachment(gnsim.Attachment* attachment)
		{
			return attachment;
		}

		public static void DestructAttachment(gnsim.Attachment* attachment)
		{
			attachment->name.destroy();
		}

		public static sbyte* CStr(NativeFilePath* text)
		{
			// Returns a shared empty string for an unset slot, never null; GetText below does the
			// same.
			return text->c_str();
		}

		public static void Assign(NativeFilePath* text, sbyte* value)
		{
			// assign copies the text, so the caller keeps ownership of value.
			text->assign(value);
		}

		public static sbyte* GetText(NativeFilePath* text)
		{
			return text->c_str();
		}

		public static void SetText(NativeFilePath* text, sbyte* value)
		{
			text->assign(value);
		}

		public static void DestroyFilePath(NativeFilePath* text)
		{
			text->destroy();
		}

		/// <summary>
		/// Destroys a relay item (its name too) and frees it.
		/// </summary>
		public static void Delete(gnsim.RelayItem* item)
		{
			if (item != null)
			{
				item->name.destroy();
				delete(item);
			}
		}

		public static uint GetPrivateProfileIntA(sbyte* section, sbyte* key, int defaultValue, sbyte* filePath)
		{
			// The profile value is returned as uint, so a negative number comes back large; for
			// example, -1 becomes 4294967295.
			return (uint)PrivateProfile.GetPrivateProfileInt(Ansi(section), Ansi(key), defaultValue, Ansi(filePath));
		}

		public static int WritePrivateProfileStringA(sbyte* section, sbyte* key, sbyte* value, sbyte* filePath)
		{
			// The bool result becomes 1 or 0, like a Win32 BOOL.
			return PrivateProfile.WritePrivateProfileString(Ansi(section), Ansi(key), Ansi(value), Ansi(filePath)) ? 1 : 0;
		}

		private static string Ansi(sbyte* text)
		{
			// Reads a null-terminated ANSI string; a null pointer gives null.
			return Marshal.PtrToStringAnsi((IntPtr)text);
		}

		// Debug journal: logFile holds a handle of the open StreamWriter.

		public static StreamWriter GetWriter(gnsim.journals.debug.Log* log)
		{
			// A null handle means the log is closed, so callers get null and skip writing.
			return log->logFile == null ? null : (StreamWriter)GCHandle.FromIntPtr((IntPtr)log->logFile).Target;
		}

		public static void Open(gnsim.journals.debug.Log* log, string filePath)
		{
			// Any open writer is closed first, so opening a new file does not leak its handle.
			Close(log);
			// The file is appended to, and AutoFlush writes each line at once.
			var writer = new StreamWriter(filePath, true, Encoding.Default);
			writer.AutoFlush = true;
			// The GCHandle keeps the writer alive while only the native struct refers to it; Close
			// frees it again.
			log->logFile = GCHandle.ToIntPtr(GCHandle.Alloc(writer)).ToPointer();
		}

		public static void Set(gnsim.journals.debug.Log* log, bool timeEnabled)
		{
			log->timeEnabled = timeEnabled;
		}

		public static void Close(gnsim.journals.debug.Log* log)
		{
			if (log->logFile != null)
			{
				GCHandle handle = GCHandle.FromIntPtr((IntPtr)log->logFile);
				((StreamWriter)handle.Target).Close();
				handle.Free();
				log->logFile = null;
			}
		}

		public static void WriteContents(gnsim.journals.debug.Log* log)
		{
			StreamWriter writer = GetWriter(log);
			if (writer != null)
				writer.Flush();
		}

		// Animation journal: state holds a handle of its AnimationLogState.

		private static AnimationLogState State(gnsim.journals.animation.Log* log)
		{
			// The state is created on first use, so every animation call works before Open. Until
			// Open runs, Write has no writer and does nothing.
			if (log->state == null)
				log->state = GCHandle.ToIntPtr(GCHandle.Alloc(new AnimationLogState())).ToPointer();
			return (AnimationLogState)GCHandle.FromIntPtr((IntPtr)log->state).Target;
		}

		public static bool GetLogEnabled(gnsim.journals.animation.Log* log)
		{
			return log->enabled;
		}

		public static void SetLogEnabled(gnsim.journals.animation.Log* log, bool enabled)
		{
			log->enabled = enabled;
		}

		public static void LogOpen(gnsim.journals.animation.Log* log, string filePath)
		{
			State(log).Open(filePath);
		}

		public static void LogStartTimer(gnsim.journals.animation.Log* log)
		{
			State(log).Clock.Restart();
		}

		public static void LogBeginMethod(gnsim.journals.animation.Log* log, string name)
		{
			// Recording calls do nothing while the log is disabled. Open, the timer, clearing,
			// writing and closing act regardless.
			if (log->enabled)
				State(log).Begin(name, true);
		}

		public static void LogBeginMethodInvalid(gnsim.journals.animation.Log* log)
		{
			if (log->enabled)
				State(log).Begin("", false);
		}

		public static void LogAddComment(gnsim.journals.animation.Log* log, string comment)
		{
			if (log->enabled)
				State(log).AddComment(comment);
		}

		public static void LogEndMethod(gnsim.journals.animation.Log* log)
		{
			if (log->enabled)
				State(log).End(true);
		}

		public static void LogEndMethodInvalid(gnsim.journals.animation.Log* log)
		{
			if (log->enabled)
				State(log).End(false);
		}

		public static void LogClearItems(gnsim.journals.animation.Log* log)
		{
			State(log).Items.Clear();
		}

		public static void LogClearItemsExceptingBack(gnsim.journals.animation.Log* log)
		{
			var items = State(log).Items;
			// Keeps only the newest item: with 3 items, RemoveRange(0, 2) drops the first two, and
			// with 0 or 1 nothing changes.
			if (1 < items.Count)
				items.RemoveRange(0, items.Count - 1);
		}

		public static void LogClose(gnsim.journals.animation.Log* log)
		{
			State(log).Close();
		}

		public static void LogWriteHeader(gnsim.journals.animation.Log* log)
		{
			State(log).Write("method,begin[ms],end[ms],valid,comment");
		}

		public static void LogWriteItems(gnsim.journals.animation.Log* log)
		{
			// Writes on the calling thread and then clears the items, so they are not written a
			// second time.
			State(log).Write(State(log).Items);
			State(log).Items.Clear();
		}

		public static void LogAppendContents(gnsim.journals.animation.Log* log)
		{
			// Items handed to Pending here are written by LogWriteContents, which may run on
			// another thread because Pending is locked.
			State(log).Append();
		}

		public static void LogWriteContents(gnsim.journals.animation.Log* log)
		{
			State(log).WriteAppended();
		}
	}
}
