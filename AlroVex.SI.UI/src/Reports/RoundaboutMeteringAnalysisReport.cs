/*
 * Fills a metered-roundabout analysis report document from the site's input data and the output
 * set. The text goes into named elements of the report template, which are looked up with
 * FindName. The main method fills the phasing summary, the pedestrian timings, the phase splits
 * and both approach sections. It then builds the metered and controlling lane summary tables and
 * finally the footnote table. The footnotes come from fnDict, which the two lane-summary builders
 * fill, so the footnote table must be built after both of them have run.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using AlroVex.SI.Data;
using AlroVex.SI.UI.Controls;

namespace AlroVex.SI.UI.Reports {
    /// <summary>
    /// Report page for a metered roundabout; the base class supplies Site, Outputset and the shared
    /// site title and unlicensed-row helpers.
    /// </summary>
    public class RoundaboutMeteringAnalysisReport : BaseSiteOutputFlowDocument {
        /// <summary>
        /// Footnote text keyed by footnote number, gathered while lane rows are built; being
        /// sorted, it also fixes the order in which footnotes are printed.
        /// </summary>
        private SortedDictionary<string, string> fnDict;

        /// <summary>
        /// Builds the whole report in one pass, writing each value into a template element found by
        /// name and formatting numbers with fixed decimals (F0, F1, F2 or F3).
        /// </summary>
        protected override void CreateDocumentContent() {
            // Recreated on every build so that footnotes from an earlier build are not carried
            // into this one.
            fnDict = new SortedDictionary<string, string>();
            CheckUnlicensedTextVisibility(FindName("rowUnlicensed") as TableRow, FindName("rowgroupReportTitle") as TableRowGroup);

            AddSiteTitleAndType(FindName("paragSiteTitleType") as Paragraph);

            var meteredRab = Site.SiteMeteredRoundabout;
            var outputMeteredRab = Outputset.OutputMeteredRoundabout;

            // Phasing summary
            var sequence = meteredRab.MeteredSequence;
            // The resource key ends in the numeric cycle-time optimisation option, so each option
            // value needs its own "dialogtextSequenceDataCycleTimeOption_" resource.
            string seqTimingOptResource = TryFindResource("dialogtextSequenceDataCycleTimeOption_" + sequence.Cycle_time_optimisation) as string;

            // Specified by user or Determined by program
            string specified = sequence.Cycle_time_optimisation == 3 ?
                    TryFindResource("reportPhasingSummaryPhaseTimeSpecByUser") as string
                  : TryFindResource("reportPhasingSummaryPhaseTimeDeterByProgram") as string;

            // Timing method
            Paragraph paragraphTimingMethod = FindName("paragraphTimingMethod") as Paragraph;
            // Cleared first so that a rebuild does not append a second copy. The paragraph holds
            // the option text, a line break, and then the user-specified text for option 3 or the
            // program-determined text for any other option.
            paragraphTimingMethod.Inlines.Clear();
            paragraphTimingMethod.Inlines.Add(new Run(seqTimingOptResource));
            paragraphTimingMethod.Inlines.Add(new LineBreak());
            paragraphTimingMethod.Inlines.Add(new Run(specified));

            // Pedestrians crossing
            var blank = meteredRab.BlankPhase;
            // The yellow and all-red times come from the input phases, not the output. They are
            // reused below to turn each output phase time into its green time.
            var red = meteredRab.RedPhase;
            (FindName("runYellowTime_Blank") as Run).Text = blank.Yellow_time.ToString("F0");
            (FindName("runYellowTime_Red") as Run).Text = red.Yellow_time.ToString("F0");
            (FindName("runAllRedTime_Blank") as Run).Text = blank.All_red_time.ToString("F0");
            (FindName("runAllRedTime_Red") as Run).Text = red.All_red_time.ToString("F0");

            // Phase splits
            var outputSequence = Outputset.CurrentOutputSequence;
            // Without an output sequence, or with fewer than two output phases, the cycle time and
            // phase split runs are not touched and keep whatever text the template holds.
            if (outputSequence != null) {
                (FindName("runCycleTime") as Run).Text = outputSequence.Cycle_time.ToString("F0");

                if ((outputSequence.Output_phases != null) && (outputSequence.Output_phases.Count > 1)) {
                    var outPhaseBlank = outputSequence.Output_phases[0];
                    // Output phase 0 is paired with the blank phase and phase 1 with the red
                    // phase. The green time shown is the phase time minus yellow plus all-red:
                    // phase time 30, yellow 4 and all-red 2 give 24.
                    var outPhaseRed = outputSequence.Output_phases[1];
                    (FindName("runTime_Blank") as Run).Text = (outPhaseBlank.Phase_time - (blank.Yellow_time + blank.All_red_time)).ToString("F0");
                    (FindName("runTime_Red") as Run).Text = (outPhaseRed.Phase_time - (red.Yellow_time + red.All_red_time)).ToString("F0");
                    (FindName("runPhaseTime_Blank") as Run).Text = outPhaseBlank.Phase_time.ToString("F0");
                    (FindName("runPhaseTime_Red") as Run).Text = outPhaseRed.Phase_time.ToString("F0");
                    (FindName("runPhaseSplit_Blank") as Run).Text = outPhaseBlank.Phase_split_percent.ToString("F0");
                    (FindName("runPhaseSplit_Red") as Run).Text = outPhaseRed.Phase_split_percent.ToString("F0");
                }
            }

            // Metered approach
            (FindName("runMeteredApproachName") as Run).Text = meteredRab.MeteredLeg.Name;
            (FindName("runMeteredApproachLocaiton") as Run).Text = TryFindResource("enumLegOrientation_" + meteredRab.Metered_leg_orientation) as string;
            (FindName("runMeteredRedTimeDisplayed") as Run).Text = outputMeteredRab.Metered_displayed_red.ToString("F0");
            (FindName("runMeteredBlankTimeDisplayed") as Run).Text = outputMeteredRab.Metered_displayed_blank.ToString("F0");
            (FindName("runMeteredYellowTime") as Run).Text = meteredRab.BlankPhase.Yellow_time.ToString("F0");
            (FindName("runMeteredRedTimeEffective") as Run).Text = outputMeteredRab.Metered_effective_red.ToString("F0");
            (FindName("runMeteredBlankTimeEffective") as Run).Text = outputMeteredRab.Metered_effective_blank.ToString("F0");
            (FindName("runMeteredBlankTimeRatio") as Run).Text = outputMeteredRab.Blank_time_ratio.ToString("F2");
            (FindName("runMeteredPercentileBackQueue") as Run).Text = string.Format(
                TryFindResource("reportRouMeterAnalysisPercentileBackQueue") as string, Site.stringPercentBackOfQueue);

            // Adds footnote "9" to fnDict when the metered leg has a pedestrian lane.
            populateMeteredLaneSummary(meteredRab.Metered_leg_orientation);

            // Controlling approach
            (FindName("runControllingApproachName") as Run).Text = meteredRab.ControllingLeg.Name;
            (FindName("runControllingApproachLocaiton") as Run).Text = TryFindResource("enumLegOrientation_" + meteredRab.Controlling_leg_orientation) as string;
            (FindName("runDetectorSetbackDistance") as Run).Text = meteredRab.Controlling_detector_setback_dist.ToString("F0");
            (FindName("runQueueDetectionProbability") as Run).Text = outputMeteredRab.Controlling_queue_detection_probability.ToString("F1");
            (FindName("runControllingPercentileBackQueue") as Run).Text = string.Format(
                TryFindResource("reportRouMeterAnalysisControllingPercentileBackQueue") as string, Site.stringPercentBackOfQueue);

            // Can add footnote "9" again. addFootnote ignores the repeat, so the footnote is
            // listed once.
            populateControllingLaneSummary(meteredRab.Controlling_leg_orientation);

            // Footnote
            var tlist = FindName("tablerowgroupFootNote") as TableRowGroup;
            // Rows are cleared before refilling so that a rebuild does not duplicate them.
            tlist.Rows.Clear();
            // Keys are strings, so they are ordered as text: "10" would come before "9".
            foreach (var k in fnDict) {
                var tableRow = new TableRow();
                tableRow.Cells.Add(createFootNoteNumCell(k.Key));
                var para = new Paragraph(new Run(k.Value));
                para.TextAlignment = System.Windows.TextAlignment.Left;
                tableRow.Cells.Add(new TableCell(para));

                tlist.Rows.Add(tableRow);
            }
        }

        // Lane Summary Metered Lanes
        private void populateMeteredLaneSummary(int leg_Orientation) {
            // Placeholder text for cells that do not apply, used for pedestrian lanes.
            string strNa = TryFindResource("reportValueNAText") as string;

            var rowgroupMeteredLaneSummary = FindName("rowgroupMeteredLaneSummary") as TableRowGroup;
            rowgroupMeteredLaneSummary.Rows.Clear();

            // The output leg is matched to the input leg by orientation. If none matches, the
            // table is left empty, and no footnote is added from here.
            var outputLeg = Outputset.Output_legs.FirstOrDefault(l => l.Orientation == leg_Orientation);
            if (outputLeg == null)
                return;

            // Each approach lane gets a row of ten cells: lane, flow, superscript, capacity,
            // degree of saturation, delay, queue, superscript, queue distance, superscript. The
            // leg row below keeps the same ten columns.
            foreach (var outputLane in outputLeg.SortedOutputApproachLanes) {
                // Add lane rows

                TableRow tableRow = new TableRow();

                // Lane & number
                tableRow.Cells.Add(createValueCell(
                    string.Format(TryFindResource("reportRouMeterAnalysisLaneAndNum") as string,
                    Site.Driveonleft 
                        ? outputLane.Laneno
                        : outputLane.Laneno - outputLeg.Leg.NumExitLanes),
                    TextAlignment.Left));

                // Pedestrian lanes show the N/A text with superscript 9 in place of the flow and
                // queue values.
                bool is_ped_lane = outputLane.Lane.LaneApproach.Type == AppLaneType.Pedestrian;
                // May be null, in which case the flow cell is left empty.
                var glPeriodBlank = outputLane.OutputLaneGreenperiodForBlank;

                // Mean faded flow
                if (is_ped_lane) {
                    tableRow.Cells.Add(createValueCell(strNa));
                    tableRow.Cells.Add(createSuperscriptCell("9"));
                    // Registers the footnote text for the "9" marker. Repeated calls for later
                    // pedestrian lanes add nothing.
                    addFootnote(fnDict, "9");
                }
                else {
                    // Shows the reduced saturation flow of the lane's blank-period green.
                    tableRow.Cells.Add(createValueCell(glPeriodBlank == null ? "" : glPeriodBlank.Satflow_reduced.ToString("F0")));
                    tableRow.Cells.Add(createSuperscriptCell(""));
                }

                // Capacity
                tableRow.Cells.Add(createValueCell(outputLane.Capacity.ToString("F0")));

                // Degree of saturation
                tableRow.Cells.Add(createValueCell((outputLane.Flow_total / outputLane.Capacity).ToString("F3")));

                // Average delay
                tableRow.Cells.Add(createValueCell(outputLane.Delay_ctrl.ToString("F1")));

                // Percentile back of queue
                if (is_ped_lane) {
                    // Percentile back queue
                    tableRow.Cells.Add(createValueCell(strNa));
                    tableRow.Cells.Add(createSuperscriptCell("9"));
                    // Percentile back queue
                    tableRow.Cells.Add(createValueCell(strNa));
                    tableRow.Cells.Add(createSuperscriptCell("9"));
                }
                else {
                    // The queue is shown as a count, and its distance as that count times the
                    // lane's queue space.
                    tableRow.Cells.Add(createValueCell(outputLane.Queue_maxback_percentile.ToString("F1")));
                    tableRow.Cells.Add(createSuperscriptCell(""));
                    // For example, a percentile queue of 3.2 and a queue space of 7.0 give 22.4.
                    tableRow.Cells.Add(createValueCell((outputLane.Queue_maxback_percentile * outputLane.Queue_space).ToString("F1")));
                    tableRow.Cells.Add(createSuperscriptCell(""));
                }

                rowgroupMeteredLaneSummary.Rows.Add(tableRow);
            }

            // Add leg row

            {
                // Leg totals row. It uses approach styling, leaves flow and capacity blank and
                // shows the leg's own degree of saturation, average delay and queue values.
                TableRow tableRow = new TableRow();
                tableRow.Cells.Add(createApproachCell(TryFindResource("reportRouMeterAnalysisApproach") as string, TextAlignment.Left)); // Approach / Lane
                tableRow.Cells.Add(createApproachCell(""));												// Mean faded flow
                tableRow.Cells.Add(createApproachSuperscriptCell(""));                                       // Superscript for mean faded flow
                tableRow.Cells.Add(createApproachCell(""));												// Capacity
                tableRow.Cells.Add(createApproachCell(outputLeg.Deg_satn.ToString("F3"))); // Degree of saturation
                tableRow.Cells.Add(createApproachCell(outputLeg.Delay_control_average.ToString("F1"))); // Average delay
                tableRow.Cells.Add(createApproachCell(outputLeg.Queue_maxback_percentile.ToString("F1"))); // Percentile back of queue
                tableRow.Cells.Add(createApproachSuperscriptCell(""));                                                   // Queue distance unit
                tableRow.Cells.Add(createApproachCell(outputLeg.Queue_dist_maxback_percentile.ToString("F1"))); // Percentile back of queue
                tableRow.Cells.Add(createApproachSuperscriptCell(""));

                rowgroupMeteredLaneSummary.Rows.Add(tableRow);

                // Run after the leg row is added, so the padding reaches every row of the table,
                // including the lane rows.
                applyRowLeftRightPadding(rowgroupMeteredLaneSummary);
            }
        }

        // Lane Summary Controlling Lanes
        private void populateControllingLaneSummary(int leg_Orientation) {
            // Same build as the metered summary, except that each lane shows two flow columns,
            // blank period then red period, which gives twelve cells per row.
            string strNa = TryFindResource("reportValueNAText") as string;

            var rowgroupControllingLaneSummary = FindName("rowgroupControllingLaneSummary") as TableRowGroup;
            rowgroupControllingLaneSummary.Rows.Clear();

            var outputLeg = Outputset.Output_legs.FirstOrDefault(l => l.Orientation == leg_Orientation);
            if (outputLeg == null)
                return;

            foreach (var outputLane in outputLeg.SortedOutputApproachLanes) {
                // Add lane rows

                TableRow tableRow = new TableRow();

                // Lane & number
                tableRow.Cells.Add(createValueCell(
                    string.Format(TryFindResource("reportRouMeterAnalysisLaneAndNum") as string,
                       Site.Driveonleft
                           ? outputLane.Laneno
                           : outputLane.Laneno - outputLeg.Leg.NumExitLanes),
                    TextAlignment.Left));

                bool is_ped_lane = outputLane.Lane.LaneApproach.Type == AppLaneType.Pedestrian;
                var glPeriodBlank = outputLane.OutputLaneGreenperiodForBlank;
                // The red-period green may also be null, which leaves its flow cell empty.
                var glPeriodRed = outputLane.OutputLaneGreenperiodForRed;

                // Mean faded flow
                if (is_ped_lane) {
                    // Both flow columns of a pedestrian lane show N/A with marker 9.
                    tableRow.Cells.Add(createValueCell(strNa));
                    tableRow.Cells.Add(createSuperscriptCell("9"));
                    tableRow.Cells.Add(createValueCell(strNa));
                    tableRow.Cells.Add(createSuperscriptCell("9"));
                    addFootnote(fnDict, "9");
                }
                else {
                    tableRow.Cells.Add(createValueCell(glPeriodBlank == null ? "" : glPeriodBlank.Satflow_reduced.ToString("F0")));
                    tableRow.Cells.Add(createSuperscriptCell(""));
                    tableRow.Cells.Add(createValueCell(glPeriodRed == null ? "" : glPeriodRed.Satflow_reduced.ToString("F0")));
                    tableRow.Cells.Add(createSuperscriptCell(""));
                }

                // Capacity
                tableRow.Cells.Add(createValueCell(outputLane.Capacity.ToString("F0")));

                // Degree of saturation
                tableRow.Cells.Add(createValueCell((outputLane.Flow_total / outputLane.Capacity).ToString("F3")));

                // Average delay
                tableRow.Cells.Add(createValueCell(outputLane.Delay_ctrl.ToString("F1")));

                // Percentile back of queue
                if (is_ped_lane) {
                    // Percentile back queue
                    tableRow.Cells.Add(createValueCell(strNa));
                    tableRow.Cells.Add(createSuperscriptCell("9"));
                    // Percentile back queue
                    tableRow.Cells.Add(createValueCell(strNa));
                    tableRow.Cells.Add(createSuperscriptCell("9"));
                }
                else {
                    tableRow.Cells.Add(createValueCell(outputLane.Queue_maxback_percentile.ToString("F1")));
                    tableRow.Cells.Add(createSuperscriptCell(""));
                    tableRow.Cells.Add(createValueCell((outputLane.Queue_maxback_percentile * outputLane.Queue_space).ToString("F1")));
                    tableRow.Cells.Add(createSuperscriptCell(""));
                }

                rowgroupControllingLaneSummary.Rows.Add(tableRow);
            }

            // Add leg row

            {
                // Twelve cells, matching the lane rows, with an extra blank cell and superscript
                // for the second flow column.
                TableRow tableRow = new TableRow();
                tableRow.Cells.Add(createApproachCell(TryFindResource("reportRouMeterAnalysisApproach") as string, TextAlignment.Left)); // Approach / Lane
                tableRow.Cells.Add(createApproachCell(""));												// Mean faded flow
                tableRow.Cells.Add(createApproachSuperscriptCell(""));                                       // Superscript for mean faded flow
                tableRow.Cells.Add(createApproachCell(""));
                tableRow.Cells.Add(createApproachSuperscriptCell(""));
                tableRow.Cells.Add(createApproachCell(""));												// Capacity
                tableRow.Cells.Add(createApproachCell(outputLeg.Deg_satn.ToString("F3"))); // Degree of saturation
                tableRow.Cells.Add(createApproachCell(outputLeg.Delay_control_average.ToString("F1"))); // Average delay
                tableRow.Cells.Add(createApproachCell(outputLeg.Queue_maxback_percentile.ToString("F1"))); // Percentile back of queue
                tableRow.Cells.Add(createApproachSuperscriptCell(""));                                                   // Queue distance unit
                tableRow.Cells.Add(createApproachCell(outputLeg.Queue_dist_maxback_percentile.ToString("F1"))); // Percentile back of queue
                tableRow.Cells.Add(createApproachSuperscriptCell(""));

                rowgroupControllingLaneSummary.Rows.Add(tableRow);

                applyRowLeftRightPadding(rowgroupControllingLaneSummary);
            }
        }

        /// <summary>
        /// Value cells default to right alignment; the lane label cells pass Left explicitly.
        /// </summary>
        private TableCell createValueCell(string text) {
            return createValueCell(text, TextAlignment.Right);
        }

        /// <summary>
        /// Wraps the text in a paragraph with the given alignment and appends an empty run styled
        /// as superscript.
        /// </summary>
        private TableCell createValueCell(string text, TextAlignment align) {
            var paragraph = new Paragraph();
            var run = new Run(text);
            paragraph.Inlines.Add(run);
            Run runSuperscript = new Run("");
            runSuperscript.Style = TryFindResource("outputReportStyleRunSuperscript") as Style;
            paragraph.Inlines.Add(runSuperscript);
            paragraph.TextAlignment = align;

            var cell = new TableCell(paragraph);
            return cell;
        }

        /// <summary>
        /// Holds a footnote marker such as "9", or an empty string when the preceding value has no
        /// footnote.
        /// </summary>
        private TableCell createSuperscriptCell(string superscript) {
            var paragraph = new Paragraph();
            var runSuperscript = new Run(superscript);
            runSuperscript.Style = TryFindResource("outputReportStyleRunSuperscript") as Style;
            paragraph.Inlines.Add(runSuperscript);

            var cell = new TableCell(paragraph);
            return cell;
        }

        private TableCell createApproachCell(string text) {
            return createApproachCell(text, TextAlignment.Right);
        }

        /// <summary>
        /// Builds a normal value cell, then replaces the cell style with the approach style used
        /// for leg totals rows.
        /// </summary>
        private TableCell createApproachCell(string text, TextAlignment align) {
            var cell = createValueCell(text, align);
            cell.Style = TryFindResource("outputReportStyleTableCellApproach") as Style;

            return cell;
        }

        /// <summary>
        /// Approach-styled counterpart of createSuperscriptCell, keeping the leg row's superscript
        /// columns aligned with the lane rows.
        /// </summary>
        private TableCell createApproachSuperscriptCell(string superscript) {
            var cell = createSuperscriptCell(superscript);
            cell.Style = TryFindResource("outputReportStyleTableCellApproach") as Style;

            return cell;
        }

        /// <summary>
        /// Adds the footnote text only the first time a key is seen. The text comes from resource
        /// "reportLaneSummaryFootnote_" plus the key, for example "reportLaneSummaryFootnote_9".
        /// </summary>
        private void addFootnote(SortedDictionary<string, string> fnDict, string key) {
            if (!fnDict.ContainsKey(key)) {
                fnDict.Add(key, TryFindResource(string.Format("reportLaneSummaryFootnote_{0}", key)) as string);
            }
        }

        /// <summary>
        /// Footnote number cell in the footnote table, left aligned and coloured with the
        /// superscript brush.
        /// </summary>
        private TableCell createFootNoteNumCell(string text) {
            var cell = new TableCell(new Paragraph(new Run(text)) {
                Foreground = TryFindResource("outputReportBrushSuperscriptForeground") as Brush,
                TextAlignment = TextAlignment.Left
            });

            return cell;
        }

        /// <summary>
        /// Gives every row 5 units of padding on the left of its first cell's first block and on
        /// the right of its last cell's last block. Rows with no cells are skipped.
        /// </summary>
        private void applyRowLeftRightPadding(TableRowGroup rowgroup) {
            foreach (var row in rowgroup.Rows) {
                if (row.Cells.Count > 0) {
                    var cell = row.Cells[0];
                    if (cell.Blocks != null && cell.Blocks.FirstBlock != null) {
                        var block = cell.Blocks.FirstBlock;
                        // Thickness is a struct, so the changed copy has to be assigned back to
                        // Padding for it to take effect.
                        var thickness = block.Padding;
                        thickness.Left = 5;
                        block.Padding = thickness;
                    }

                    // For a one-cell row this is the same cell as above, so it gets both the left
                    // and the right padding.
                    var lastCell = row.Cells[row.Cells.Count - 1];
                    if (lastCell.Blocks != null && lastCell.Blocks.LastBlock != null) {
                        var block = lastCell.Blocks.LastBlock;
                        var thickness = block.Padding;
                        thickness.Right = 5;
                        block.Padding = thickness;
                    }
                }
            }
        }

    }

}
