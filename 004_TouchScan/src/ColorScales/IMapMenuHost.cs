namespace ColorScales
{
	/// <summary>
	/// The map screen as its menu handler drives it
	/// </summary>
	interface IMapMenuHost
	{
		void SetMapDisplayMode (MapDisplayMode mode);

		/// <summary>
		/// Removes the log's track from the map and shows the live position again
		/// </summary>
		void CloseLogFile ();

		/// <summary>
		/// Draws the track of the log and item the handler loaded
		/// </summary>
		void SetupFromCSVLog ();
	}
}
