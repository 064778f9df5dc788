/*
 * Packages one progress report as an EventArgs subclass: a percentage plus the current site's
 * number, the site total and the site's name.
 */
namespace AlroVex.SI.Convert.SI3X {
    public class ConversionProgressEventArgs : System.EventArgs {
        public double progressPercent;
        public int numCurrentSite;
        public int numTotalSites;
        public string nameCurrentSite;

        /// <summary>
        /// Stores each argument unchanged, without range or null checks.
        /// </summary>
        public ConversionProgressEventArgs(double progressPercent, int numCurrentSite, int numTotalSites, string nameCurrentSite) {
            this.progressPercent = progressPercent;
            this.numCurrentSite = numCurrentSite;
            this.numTotalSites = numTotalSites;
            this.nameCurrentSite = nameCurrentSite;
        }
    }
}
