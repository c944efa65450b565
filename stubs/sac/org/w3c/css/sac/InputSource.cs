// Stand-in for the W3C SAC API: org.w3c.css.sac.InputSource, written from the project's callers.
namespace org.w3c.css.sac
{
	/// <summary>Where a parser reads its CSS text from.</summary>
	public class InputSource
	{
		private java.io.Reader characterStream;

		public InputSource() { }

		public virtual void setCharacterStream(java.io.Reader characterStream) { this.characterStream = characterStream; }

		public virtual java.io.Reader getCharacterStream() { return characterStream; }
	}
}
