namespace ModelSettingDoc
{
	/// <summary>
	/// Set-up of one spindle (main or sub): the workpiece, chuck, jaw and quill on it.
	/// </summary>
	public class SpindleNumber
	{
		public int No { get; set; }
		public string WorkpieceID { get; set; } = "";
		public string ChuckID { get; set; } = "";
		public string JoeID { get; set; } = "";
		public string QuillID { get; set; } = "";
		public int QuillDirectionNo { get; set; }
	}
}
