#define VJCLIB
namespace elmevio.ui.lang
{
	/// <summary>
	///  translation dictionaries for graphic interfaces
	/// </summary>
	public partial class Dictionary
	{
		/// <summary>
		/// Holds the current Lang; every text the getters build follows it.
		/// </summary>
		private readonly ocean.models.Model langModel;

		public Dictionary(ocean.models.Model langModel)
		{
			ocean.common.Err.errN(langModel);
			this.langModel = langModel;
		}

		public new virtual object MemberwiseClone()
		{
			// The J# clone call's result is discarded; the copy returned comes from the shallow
			// base MemberwiseClone.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
