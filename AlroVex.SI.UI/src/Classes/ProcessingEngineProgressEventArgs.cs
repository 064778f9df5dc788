using AlroVex.SI.Data;

namespace AlroVex.SI.UI.Classes {
	/// <summary>
	/// A progress snapshot for calculations. The fields are public and set only by the constructor
	/// shown here.
	/// </summary>
	public class ProcessingEngineProgressEventArgs : System.EventArgs {
		public double progressPercent; // Actual percentage complete 
        public int numCurrentSite; // Current site or scenario being calculated
        public int numTotalSites; // Total number of sites to calculate
        public string nameCurrentSite; // Name of the site being processed

		public ProcessingEngineProgressEventArgs(double progressPercent, int numCurrentSite, int numTotalSites, string nameCurrentSite) {
			this.progressPercent = progressPercent; 
            this.numCurrentSite = numCurrentSite; 
            this.numTotalSites = numTotalSites; 
            this.nameCurrentSite = nameCurrentSite; 
		}
	}
}
