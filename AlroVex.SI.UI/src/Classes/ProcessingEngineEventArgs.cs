/*
 * Event data for the processing engine: progress args describe the site being worked on, and
 * completion args carry the warning and error totals counted during a run.
 */
using System.ComponentModel;

namespace AlroVex.SI.UI.Classes
{
    public class ProcessingEngineProgressEventArgs : AsyncCompletedEventArgs
    {
        /// <summary>
        /// One-based: a single-site run passes 1, and a project run passes the site's project
        /// position plus one.
        /// </summary>
        public int Position;
        public int NumberOfSitesToProcess;
        public string Name;
        public double Progress;

        public ProcessingEngineProgressEventArgs(double progress, int argPosition,
            int argNumberOfSitesToProcess, string argName)
            : base(null, false, null)
        {
                Position = argPosition;
                NumberOfSitesToProcess = argNumberOfSitesToProcess;
                Name = argName;
                Progress = progress;
        }
    }


    public class ProcessingEngineCompleteEventArgs : AsyncCompletedEventArgs
    {
        public int numWarnings = 0;
        public int numErrors = 0;

        /// <summary>
        /// The base gets no error and no cancel flag, so failures show only through these counts.
        /// </summary>
        public ProcessingEngineCompleteEventArgs(int arg_numWarnings, int arg_numErrors)
            : base(null, false, null)
        {
            numWarnings = arg_numWarnings;
            numErrors = arg_numErrors;
        }
    }
}
