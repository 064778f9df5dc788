/*
 * Builds an output report listing every existing vehicle movement of the most recent output set,
 * with the chosen display's value and colour. The content is rebuilt when the Site changes,
 * through the base class, and when MovementDisplayInfo changes while a site is set. Each rebuild
 * refreshes the trial notice and title before refilling the movement table.
 */
using System.Windows;
using System.Windows.Documents;

using AlroVex.SI.UI.Controls;
using AlroVex.SI.Data;
using AlroVex.SI.Resources;

namespace AlroVex.SI.UI.Reports
{
    public class MovementDisplayReport : BaseSiteOutputFlowDocument
    {
        public static readonly DependencyProperty MovementDisplayInfoProperty = DependencyProperty.Register(
            "MovementDisplayInfo", typeof(MovementDisplay), typeof(MovementDisplayReport),
            new UIPropertyMetadata(null, MovementDisplayInfoPropertyChanged));

        /// <summary>
        /// The display whose measure the report shows for each vehicle movement.
        /// </summary>
        public MovementDisplay MovementDisplayInfo
        {
            get { return (MovementDisplay)GetValue(MovementDisplayInfoProperty); }
            set { SetValue(MovementDisplayInfoProperty, value); }
        }

        private static void MovementDisplayInfoPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            MovementDisplayReport report = obj as MovementDisplayReport;
            // Without a site there is nothing to build, so only a change made while a site is set
            // rebuilds.
            if (report.Site != null)
                report.CreateDocumentContent();
        }

        protected override void CreateDocumentContent()
        {
            CheckUnlicensedTextVisibility(FindName("rowUnlicensed") as TableRow, FindName("rowgroupReportTitle") as TableRowGroup);
            
            AddSiteTitleAndType(FindName("paragSiteTitleType") as Paragraph);

            // One row a vehicle movement of the most recent output set: its ID, and the display's
            // measure on that measure's colour code.
            TableRowGroup movementsRowGroup = FindName("rowgroupMovements") as TableRowGroup;
            // Rows are cleared before the null check, so with no display or output set the table
            // ends up empty while the title is still refreshed.
            movementsRowGroup.Rows.Clear();
            if (MovementDisplayInfo == null || Outputset == null)
                return;

            foreach (Output_movement_vehicle_ltr LM in Outputset.SortedOutput_movement_vehicle_ltrs_exists)
            {
                TableRow rowMovement = new TableRow();
                rowMovement.Cells.Add(new TableCell(new Paragraph(new Run(LM.Movement_vehicle_ltr.Movement_id)) { TextAlignment = TextAlignment.Center }));
                // The value is right-aligned in a cell whose background is the colour code for the
                // same display type.
                rowMovement.Cells.Add(new TableCell(new Paragraph(new Run(LM.MovementDisplayValue(MovementDisplayInfo.Displaytype))) { TextAlignment = TextAlignment.Right })
                {
                    Background = LM.MovementDisplayColorCode(MovementDisplayInfo.Displaytype)
                });
                movementsRowGroup.Rows.Add(rowMovement);
            }
        }
    }    
}
