namespace Veldazo
{
	/// <summary>
	/// Hands a result (a DataSet, a DR, …) from a window back to the window that opened it.
	/// </summary>
	public delegate void Callback(object callbackObject);

	/// <summary>
	/// Reports how far a long operation has got.
	/// </summary>
	public delegate void ProgressDelegate(string details);
}
