/*
 * Carries the data for an event raised by a background project file operation: which operation it
 * was, the file it used, and any exception it produced.
 */
using System;

namespace AlroVex.SI.UI.Classes
{
	/// <summary>
	/// Event
	/// </summary>
	public class BackgroundProjectFileOperationEventArgs : System.EventArgs
	{
		public enumSIBackgroundProjectFileOperations operation;

		public string filename;

		public Exception exception;

		public BackgroundProjectFileOperationEventArgs(
			enumSIBackgroundProjectFileOperations operation, string filename, Exception exception)
		{
			this.operation = operation;
			this.filename = filename;
			this.exception = exception;
		}
	}
}
