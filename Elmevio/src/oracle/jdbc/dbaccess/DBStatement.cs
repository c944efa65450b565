/*
 * Abstract base holding a public processed-row count and virtual hooks whose defaults do nothing.
 */
namespace oracle.jdbc.dbaccess
{
	/*===========================================================================
	 *  Class Declaration begins
	 *==========================================================================*/
	public abstract class DBStatement
	{

		public int rows_processed;

		public DBStatement()
		{
		}

		/*---- OTHER METHODS -----------------------------------------------------*/

		public virtual void  setFetchOnExec(bool p) { }
		/// <summary>
		/// Base setters discard their argument, so this getter stays true and getEOCOptimize stays
		/// false unless a subclass overrides both.
		/// </summary>
		public virtual bool  getFetchOnExec()
		{
			return true;
		}
		public virtual void  setEOCOptimize(bool p) { }
		public virtual bool  getEOCOptimize()
		{
			return false;
		}
		public virtual void  setDefinesInitialized(bool p) { }
		public virtual void  enterCache()
		{
		}
		public virtual void  reactivate()
		{
		}

	}


}
