using System.Windows;

namespace AlroVex.SI.UI.Controls
{
    /// <summary>
    /// Outline items - used for the substack outline system
    /// </summary>
    struct OutlineItem
    {
        /// <summary>
        /// Nesting depth of the outline entry.
        /// </summary>
        public int Level;
        public string Description;
        public string Target;
    }
}
