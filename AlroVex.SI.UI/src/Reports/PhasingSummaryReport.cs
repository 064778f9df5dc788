/*
 * Fills the phasing summary flow document for the site's current output sequence, finding template
 * elements by name, clearing them and rebuilding their contents. CreateDocumentContent first
 * writes the title rows. It then stops if there is no current sequence; otherwise it fills the
 * message paragraph, the timing table and the phase diagrams, in that order. The timing table has
 * one label column plus one column per output phase. Every table cell goes through createCell, so
 * all cells share the same border. Text comes from resources looked up by key.
 */
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Documents;
using AlroVex.SI.Data;
using AlroVex.SI.UI.Controls;

namespace AlroVex.SI.UI.Reports
{
    /// <summary>
    /// The phasing summary report.
    /// </summary>
    public class PhasingSummaryReport : BaseSiteOutputFlowDocument
    {
        /// <summary>
        /// Creates the document content.
        /// </summary>
        protected override void CreateDocumentContent()
        {
            // The title steps run before the null check, so a report with no current sequence
            // still shows its title and site type.
            CheckUnlicensedTextVisibility(FindName("rowUnlicensed") as TableRow, FindName("rowgroupReportTitle") as TableRowGroup);
            AddSiteTitleAndType(FindName("paragSiteTitleType") as Paragraph);

            var outputSequence = Outputset.CurrentOutputSequence;
            // Returning here leaves the message, timing and diagram elements as the template
            // defines them.
            if (outputSequence == null) return;

            populateMessageParagraph(outputSequence);
            populatePhaseTimingTable(outputSequence);
            populatePhasePicTable(outputSequence);
        }


        /// <summary>
        /// Populates the message paragraph.
        /// </summary>
        /// <param name="outputSequence">The output sequence.</param>
        private void populateMessageParagraph(Output_sequence outputSequence)
        {
            var paragMessage = FindName("paragMessage") as Paragraph;
            // Clearing first means regenerating the report replaces the earlier text rather than
            // appending to it.
            paragMessage.Inlines.Clear();

            var runSequenceSource = new Run();
            runSequenceSource.FontWeight = FontWeights.Bold;
            // A Cycle_time_optimisation of 3 selects the user-specified text; any other value
            // selects the program-determined text.
            runSequenceSource.Text = outputSequence.Sequence.Cycle_time_optimisation == 3 ?
                TryFindResource("reportPhasingSummaryPhaseTimeSpecByUser") as string :
                TryFindResource("reportPhasingSummaryPhaseTimeDeterByProgram") as string;
            paragMessage.Inlines.Add(runSequenceSource);
            paragMessage.Inlines.Add(new LineBreak());
            
            if (outputSequence.Sequence.Green_split_priority)
            {
                // The green split priority line is added only when the flag is set, the
                // optimisation value is not 3, and some movement whose Type is not 2 has
                // Coordination_type 1 or an Arrival_type other than 2. Example: flag set,
                // optimisation 1, one movement with Arrival_type 3 gives the line.
                bool warning00 = outputSequence.Sequence.Cycle_time_optimisation != 3;

                var moves = Site.Movement_vehicle_ltrs_exists.Where(i => i.Type != 2);

                // Comparing FirstOrDefault with null is an existence test, the same as Any with
                // this predicate.
                var warning01 = moves.FirstOrDefault(i => i.MovementVehicleLTRSignalised.Coordination_type == 1) != null;
                var warning02 = moves.FirstOrDefault(
                    i => i.MovementVehicleLTRSignalised.Arrival_type != 2) != null;
                  
                if (warning00)
                {
                    if (warning01 || warning02)
                    {
                        var runGreenSplitPriority = new Run();
                        runGreenSplitPriority.FontWeight = FontWeights.Bold;
                        runGreenSplitPriority.Text = string.Format(TryFindResource("reportPhasingSummaryGreenSplitPriorityAppliesMsgFormat") as string,
                            TryFindResource("dialogtextSequenceDataGreenSplitPriority"));
                        paragMessage.Inlines.Add(runGreenSplitPriority);
                        paragMessage.Inlines.Add(new LineBreak());
                    }
                }
            }

            var runSequenceName = new Run();
            runSequenceName.FontWeight = FontWeights.Bold;

            var formatString = TryFindResource("reportPhasingSummarySequenceNameStringFormat") as string;
            var stringSequence = string.Format(formatString, outputSequence.Sequence.Name);
            // A count mismatch adds the reduction note. Example: four input phases but three
            // output phases gives the note.
            if (outputSequence.Output_phases.Count != outputSequence.Sequence.Phases.Count)
            {
                stringSequence += TryFindResource("reportPhasingSummaryPhaseReductionApplied") as string;
            }

            runSequenceName.Text = stringSequence;
            paragMessage.Inlines.Add(runSequenceName);
            paragMessage.Inlines.Add(new LineBreak());

            var runInputSequenceSource = new Run();
            var sourcePhaseNames = new StringBuilder();
            // The separator goes in only before the second and later names, so A, B and C join as
            // "A, B, C".
            foreach (var phase in outputSequence.Sequence.SortedPhases)
            {
                if (sourcePhaseNames.Length > 0) sourcePhaseNames.Append(", ");
                sourcePhaseNames.Append(phase.Name);
            }
            runInputSequenceSource.FontWeight = FontWeights.Bold;
            runInputSequenceSource.Text = string.Format(TryFindResource("reportPhasingSummaryInputSequenceStringFormat") as string,  sourcePhaseNames.ToString());
            paragMessage.Inlines.Add(runInputSequenceSource);
            paragMessage.Inlines.Add(new LineBreak());

            var runPostSequenceSource = new Run();
            var outputPhaseNames = new StringBuilder();
            foreach (var outputPhase in outputSequence.SortedOutputPhases)
            {
                if (outputPhaseNames.Length > 0) outputPhaseNames.Append(", ");
                // Output phases are listed by the names of their underlying phases, so a phase
                // reads the same in the input and output lists.
                outputPhaseNames.Append(outputPhase.Phase.Name);
            }      
            runPostSequenceSource.FontWeight = FontWeights.Bold;
            runPostSequenceSource.Text = string.Format(TryFindResource("reportPhasingSummaryOutputSequenceStringFormat") as string, outputPhaseNames.ToString());
            paragMessage.Inlines.Add(runPostSequenceSource);

        }
        /// <summary>
        /// Populates the phase timing table.
        /// </summary>
        /// <param name="outputSequence">The output sequence.</param>
        private void populatePhaseTimingTable(Output_sequence outputSequence)
        {
            var tableFormat = TryFindResource("reportPhasingSummaryTimingAndUnitFormat") as string;
            var secondsUnit = TryFindResource("unitstring_Sec") as string;

            var tableTiming = FindName("tableTiming") as Table;
            tableTiming.Columns.Clear();
            tableTiming.RowGroups.Clear();

            // Example: 11 output phases give 12 columns and keep the fixed widths. With 12 phases
            // there are 13 columns, which exceeds 12, so the first column narrows to 100 and the
            // rest size automatically.
            var nColumns = outputSequence.SortedOutputPhases.Count() + 1;
            var widthFirstColumn = new GridLength(120);
            var widthRestColumns = new GridLength(50);

            if (nColumns > 12)
            {
                widthFirstColumn = new GridLength(100);
                widthRestColumns = new GridLength(1, GridUnitType.Auto);
            }

            tableTiming.Columns.Add(new TableColumn { Width = widthFirstColumn });
            // Starts at 1 because column 0, the label column, was added on the previous line.
            for (var i = 1; i < nColumns; i++)
                tableTiming.Columns.Add(new TableColumn { Width = widthRestColumns });

            var rowGroup = new TableRowGroup();

            var headerRow = new TableRow();
            var greenRow = new TableRow();
            var yellowRow = new TableRow();
            var allredRow = new TableRow();
            var totalRow = new TableRow();
            var splitRow = new TableRow();

            // Each row begins with a label cell, so the value cells added below line up under the
            // phase name headers.
            headerRow.Cells.Add(createRowHeaderCell(TryFindResource("reportPhasingSummaryPhase") as string));
            greenRow.Cells.Add(createRowHeaderCell(string.Format(tableFormat, TryFindResource("reportPhasingSummaryGreenTime"), secondsUnit )));
            yellowRow.Cells.Add(createRowHeaderCell(string.Format(tableFormat, TryFindResource("numericdataitem_yellow_time"), secondsUnit) ));
            allredRow.Cells.Add(createRowHeaderCell(string.Format(tableFormat, TryFindResource("numericdataitem_all_red_time"), secondsUnit) ));
            totalRow.Cells.Add(createRowHeaderCell(string.Format(tableFormat, TryFindResource("numericdataitem_phase_time"), secondsUnit) ));
            splitRow.Cells.Add(createRowHeaderCell(TryFindResource("reportPhasingSummaryPhaseSplit") as string ));

            foreach (var outputPhase in outputSequence.SortedOutputPhases)
            {
                var phase = outputPhase.Phase;
                headerRow.Cells.Add(createPhaseNameHeaderCell(phase.Name));
                // The "F0" format rounds each time to a whole number for display.
                greenRow.Cells.Add(createValueCell(outputPhase.Displayed_green_time.ToString("F0")));
                yellowRow.Cells.Add(createValueCell(phase.Yellow_time.ToString("F0")));
                allredRow.Cells.Add(createValueCell(phase.All_red_time.ToString("F0")));
                totalRow.Cells.Add(createValueCell(outputPhase.Phase_time.ToString("F0")));
                // The split is phase time divided by cycle time, shown as a whole percentage; the
                // cast forces floating division. Example: 30 / 120 = 0.25, shown as 25 %.
                splitRow.Cells.Add(createValueCell(((double)outputPhase.Phase_time / outputPhase.Output_sequence.Cycle_time).ToString("P0")));
            }

            // The rows are added in this order, so they appear top to bottom as header, green,
            // yellow, all-red, total and split.
            rowGroup.Rows.Add(headerRow);
            rowGroup.Rows.Add(greenRow);
            rowGroup.Rows.Add(yellowRow);
            rowGroup.Rows.Add(allredRow);
            rowGroup.Rows.Add(totalRow);
            rowGroup.Rows.Add(splitRow);
            tableTiming.RowGroups.Add(rowGroup);

        }

        /// <summary>
        /// Creates the row header cell.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <returns></returns>
        private TableCell createRowHeaderCell(string text)
        {
            var parag = new Paragraph(new Run(text));
            parag.TextAlignment = TextAlignment.Left;
            return createCell(parag);
        }

        /// <summary>
        /// Creates the phase name header cell.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <returns></returns>
        private TableCell createPhaseNameHeaderCell(string text)
        {
            var parag = new Paragraph(new Run(text));
            parag.TextAlignment = TextAlignment.Center;
            parag.FontWeight = FontWeights.Bold;
            return createCell(parag);
        }

        /// <summary>
        /// Creates the value cell.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <returns></returns>
        private TableCell createValueCell(string text)
        {
            var parag = new Paragraph(new Run(text));
            parag.TextAlignment = TextAlignment.Center;
            return createCell(parag);
        }

        /// <summary>
        /// Creates the cell.
        /// </summary>
        /// <param name="parag">The parag.</param>
        /// <returns></returns>
        private TableCell createCell(Paragraph parag)
        {
            var cell = new TableCell();
            // Gives every cell a thin border; if the brush resource is not found, the cast yields
            // null.
            cell.BorderThickness = new Thickness(0.5);
            cell.BorderBrush = TryFindResource("brushDialogGroupBoxBorder") as System.Windows.Media.Brush;
            cell.Blocks.Add(parag);

            return cell;
        }

        /// <summary>
        /// Populates the phase pic table.
        /// </summary>
        /// <param name="outputSequence">The output sequence.</param>
        private void populatePhasePicTable(Output_sequence outputSequence)
        {
            var stringPhase = TryFindResource("reportPhasingSummaryPhaseNameStringFormat") as string ;

            var paragraphContainer = FindName("paragraphContainer") as Paragraph;
            paragraphContainer.Inlines.Clear();

            foreach (var outputPhase in outputSequence.SortedOutputPhases)
            {
                var phaseSelector = new PhaseSelector();
                phaseSelector.Phase = outputPhase.Phase;
                // Turning off hit testing makes each diagram ignore mouse input, so it is display
                // only within the report.
                phaseSelector.IsHitTestVisible = false;
                phaseSelector.Title = string.Format(stringPhase, outputPhase.Phase.Name);
                phaseSelector.Width = 220;

                var container = new BitmappableInlineUIContainer();
                // The selector is wrapped in an inline container so that each phase diagram sits
                // inline in the paragraph, one after another in sorted phase order.
                container.ContentVisual = phaseSelector;
                container.PreferredCopyWidth = 480;

                paragraphContainer.Inlines.Add(container);
            }
        }

    }
}
