namespace elmevio.pdfgenerator.references
{
	/// <summary>
	/// A written Type 1 font: a single /Font object that names one of the standard fonts.
	/// </summary>
	public class T1FontReference : FontReference
	{
		private readonly SimpleReference mainRef;

		public T1FontReference(SimpleReference mainRef)
		{
			this.mainRef = mainRef;
		}

		public virtual SimpleReference getMainReference()
		{
			return mainRef;
		}

		public virtual void processRefs(int[] offsets)
		{
			mainRef.processRefs(offsets);
		}
	}
}
