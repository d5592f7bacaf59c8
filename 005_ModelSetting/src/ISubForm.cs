namespace ModelSetting
{
	using System.Windows.Forms;

	using ProfileLib;
	using boost;

	/// <summary>
	/// Each binder pairs one form with one native record type: SetToForm copies record to controls,
	/// GetFromForm copies controls back and returns a success flag.
	/// </summary>
	public interface IFormBinderCe{
		/// <summary>
		/// The pointer must stay valid and pinned for the whole call, since the form reads it
		/// directly.
		/// </summary>
		unsafe void SetToForm( boost.ChuckLibEntry* p );

		/// <summary>
		/// On false the caller should not treat the record as fully written.
		/// </summary>
		unsafe bool GetFromForm( boost.ChuckLibEntry* p );

		bool IsActiveControl();
	}

	public interface IFormBinderCd{
		unsafe void SetToForm( boost.FixtureData* p );

		unsafe bool GetFromForm( boost.FixtureData* p );

		bool IsActiveControl();
	}

	public interface IFormBinderCf{
		unsafe void SetToForm( boost.JoeLibEntry* p );

		unsafe bool GetFromForm( boost.JoeLibEntry* p );

		bool IsActiveControl();
	}

	/// <summary>
	/// QuillParamTool implements this binder, so its data travels through HolderData.
	/// </summary>
	public interface IFormBinderCc{
		unsafe void SetToForm( boost.HolderData* p );

		unsafe bool GetFromForm( boost.HolderData* p );

		bool IsActiveControl();
	}

	public interface IFormBinderCg{
		unsafe void SetToForm( boost.ChuckData* p );

		unsafe bool GetFromForm( boost.ChuckData* p );

		bool IsActiveControl();
	}

	public interface IFormBinderJc{
		unsafe void SetToForm( boost.NativeBlock* p );

		unsafe bool GetFromForm( boost.NativeBlock* p );

		bool IsActiveControl();
	}

	public interface IFormBinderGc{
		unsafe void SetToForm( boost.gc* p );

		unsafe bool GetFromForm( boost.gc* p );

		bool IsActiveControl();
	}

	public interface IFormBinderGb{
		unsafe void SetToForm( boost.gb* p );

		unsafe bool GetFromForm( boost.gb* p );

		bool IsActiveControl();
	}

	public interface IFormBinderGa{
		unsafe void SetToForm( boost.ga* p );

		unsafe bool GetFromForm( boost.ga* p );

		bool IsActiveControl();
	}

	public interface IFormBinderCh{
		unsafe void SetToForm( boost.SelectedItemRecord* p );

		unsafe bool GetFromForm( boost.SelectedItemRecord* p );

		bool IsActiveControl();
	}

}
