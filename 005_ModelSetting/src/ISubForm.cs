namespace ModelSetting
{
	using System.Windows.Forms;


	/// <summary>
	/// Each binder pairs one form with one document record type: SetToForm copies record to controls,
	/// GetFromForm copies controls back and returns a success flag.
	/// </summary>
	public interface IFormBinderCe{
		void SetToForm( ModelSettingDoc.Chuck p );

		/// <summary>
		/// On false the caller should not treat the record as fully written.
		/// </summary>
		bool GetFromForm( ModelSettingDoc.Chuck p );

		bool IsActiveControl();
	}

	public interface IFormBinderCd{
		void SetToForm( ModelSettingDoc.Holder p );

		bool GetFromForm( ModelSettingDoc.Holder p );

		bool IsActiveControl();
	}

	public interface IFormBinderCf{
		void SetToForm( ModelSettingDoc.Joe p );

		bool GetFromForm( ModelSettingDoc.Joe p );

		bool IsActiveControl();
	}

	/// <summary>
	/// QuillParamTool implements this binder, so its data travels through OtherTool.
	/// </summary>
	public interface IFormBinderCc{
		void SetToForm( ModelSettingDoc.OtherTool p );

		bool GetFromForm( ModelSettingDoc.OtherTool p );

		bool IsActiveControl();
	}

	public interface IFormBinderCg{
		void SetToForm( ModelSettingDoc.Quill p );

		bool GetFromForm( ModelSettingDoc.Quill p );

		bool IsActiveControl();
	}

	public interface IFormBinderJc{
		void SetToForm( ModelSettingDoc.ShankHolder p );

		bool GetFromForm( ModelSettingDoc.ShankHolder p );

		bool IsActiveControl();
	}

	public interface IFormBinderGc{
		void SetToForm( ModelSettingDoc.TurningTip p );

		bool GetFromForm( ModelSettingDoc.TurningTip p );

		bool IsActiveControl();
	}

	public interface IFormBinderGb{
		void SetToForm( ModelSettingDoc.TurningToolWithoutTip p );

		bool GetFromForm( ModelSettingDoc.TurningToolWithoutTip p );

		bool IsActiveControl();
	}

	public interface IFormBinderGa{
		void SetToForm( ModelSettingDoc.Cutter p );

		bool GetFromForm( ModelSettingDoc.Cutter p );

		bool IsActiveControl();
	}

	public interface IFormBinderCh{
		void SetToForm( ModelSettingDoc.Workpiece p );

		bool GetFromForm( ModelSettingDoc.Workpiece p );

		bool IsActiveControl();
	}

}
