namespace ModelSetting
{
	using System.Windows.Forms;


	/// <summary>
	/// Each binder pairs one form with one document record type: SetToForm copies record to controls,
	/// GetFromForm copies controls back and returns a success flag.
	/// </summary>
	public interface IFormBinderChuck{
		void SetToForm( ModelSettingDoc.Chuck p );

		/// <summary>
		/// On false the caller should not treat the record as fully written.
		/// </summary>
		bool GetFromForm( ModelSettingDoc.Chuck p );

		bool IsActiveControl();
	}

	public interface IFormBinderHolder{
		void SetToForm( ModelSettingDoc.Holder p );

		bool GetFromForm( ModelSettingDoc.Holder p );

		bool IsActiveControl();
	}

	public interface IFormBinderJoe{
		void SetToForm( ModelSettingDoc.Joe p );

		bool GetFromForm( ModelSettingDoc.Joe p );

		bool IsActiveControl();
	}

	/// <summary>
	/// QuillParamTool implements this binder, so its data travels through OtherTool.
	/// </summary>
	public interface IFormBinderOtherTool{
		void SetToForm( ModelSettingDoc.OtherTool p );

		bool GetFromForm( ModelSettingDoc.OtherTool p );

		bool IsActiveControl();
	}

	public interface IFormBinderQuill{
		void SetToForm( ModelSettingDoc.Quill p );

		bool GetFromForm( ModelSettingDoc.Quill p );

		bool IsActiveControl();
	}

	public interface IFormBinderShankHolder{
		void SetToForm( ModelSettingDoc.ShankHolder p );

		bool GetFromForm( ModelSettingDoc.ShankHolder p );

		bool IsActiveControl();
	}

	public interface IFormBinderTurningTip{
		void SetToForm( ModelSettingDoc.TurningTip p );

		bool GetFromForm( ModelSettingDoc.TurningTip p );

		bool IsActiveControl();
	}

	public interface IFormBinderTurningToolWithoutTip{
		void SetToForm( ModelSettingDoc.TurningToolWithoutTip p );

		bool GetFromForm( ModelSettingDoc.TurningToolWithoutTip p );

		bool IsActiveControl();
	}

	public interface IFormBinderCutter{
		void SetToForm( ModelSettingDoc.Cutter p );

		bool GetFromForm( ModelSettingDoc.Cutter p );

		bool IsActiveControl();
	}

	public interface IFormBinderWorkpiece{
		void SetToForm( ModelSettingDoc.Workpiece p );

		bool GetFromForm( ModelSettingDoc.Workpiece p );

		bool IsActiveControl();
	}

}
