/*
 * Event data carrying the warning and error counts that a processing engine run reports when it
 * finishes.
 */
using AlroVex.SI.Data;

namespace AlroVex.SI.UI.Classes {
	public class ProcessingEngineCompleteEventArgs : System.EventArgs {
        public int numWarnings; // Number of warnings
        public int numErrors; // Number of errors

        /// <summary>
        /// Stores both counts exactly as given.
        /// </summary>
        public ProcessingEngineCompleteEventArgs(int numWarnings, int numErrors) {
            this.numWarnings = numWarnings; 
            this.numErrors = numErrors;
		}
	}
}
