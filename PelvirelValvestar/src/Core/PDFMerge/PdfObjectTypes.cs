namespace Pelvirel.Valvestar.Core.PDFMerge
{
	/// <summary>
	///     This private enum is used to keep track of the individual PDF 
	///     objects found in streams or the body of the PDF file
	/// </summary>
	internal enum PdfObjectTypes
	{
		/// <summary>
		/// UnKnown is 0, so an unset value reads as unknown.
		/// </summary>
		UnKnown,
		
		Stream,

		Page,
		
		Pages,
		
		Root,
		
		Trailer,
		
		XRef,
		
		ObjStm,
		
		Other
	}
}
