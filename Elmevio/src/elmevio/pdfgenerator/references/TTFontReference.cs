namespace elmevio.pdfgenerator.references
{
	/// <summary>
	/// A written TrueType font subset: the /Font object with its ToUnicode cmap, descendant font,
	/// font descriptor and embedded font program.
	/// </summary>
	public class TTFontReference : FontReference
	{
		private readonly SimpleReference mainRef;

		private readonly SimpleReference cmapRef;

		private readonly SimpleReference descendantRef;

		private readonly SimpleReference descriptorRef;

		private readonly SimpleReference programRef;

		public TTFontReference(SimpleReference mainRef, SimpleReference cmapRef, SimpleReference descendantRef, SimpleReference descriptorRef, SimpleReference programRef)
		{
			this.mainRef = mainRef;
			this.cmapRef = cmapRef;
			this.descendantRef = descendantRef;
			this.descriptorRef = descriptorRef;
			this.programRef = programRef;
		}

		public virtual SimpleReference getMainReference()
		{
			return mainRef;
		}

		public virtual void processRefs(int[] offsets)
		{
			mainRef.processRefs(offsets);
			cmapRef.processRefs(offsets);
			descendantRef.processRefs(offsets);
			descriptorRef.processRefs(offsets);
			programRef.processRefs(offsets);
		}
	}
}
