namespace Zennotia.ManagedCv
{
	/// <summary>
	/// Provides fast access to <see cref="ManagedMat"/> data.
	/// All indeces must fit inside the matix, otherwise memory is accessed directly without checks.
	/// </summary>
	public unsafe interface IManagedArrPixelAccessor<T> where T: struct
	{
		/// <summary>
		/// Gets and sets values.
		/// </summary>
		/// <param name="row">The row index.</param>
		/// <param name="col">The column index.</param>
		T this[int row, int col] { get; set; }
	}
}
