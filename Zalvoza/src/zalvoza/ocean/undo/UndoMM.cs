namespace zalvoza.ocean.undo
{
	/// <summary>
	/// The model manipulator that UndoManager hands out: applies messages under an id and undoes
	/// them by that id.
	/// </summary>
	public interface UndoMM : UndoMMs.Invoke, UndoMMs.Undo
	{
	}
}
