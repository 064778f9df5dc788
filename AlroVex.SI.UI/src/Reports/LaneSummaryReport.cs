/*
 * Fills a lane-by-lane summary report into a flow document whose named elements (title paragraph,
 * unit runs, lane table and row groups) are looked up by name and rewritten on each call to
 * CreateDocumentContent. For each output leg that has approach lanes it adds a header row, one row
 * per lane, an approach total row and, on SPUI sites, a freeway row for freeway legs; after the
 * legs come an intersection total row, edge padding, a text block describing the LOS methods and a
 * footnote table. Footnote numbers are gathered in a sorted dictionary while rows are built and
 * only rendered at the end, so every addFootnote call must come before the footnote loop. The cell
 * factories are layered: createValueCell builds the paragraph and the approach and intersection
 * variants only swap the cell style.
 */
namespace AlroVex.SI.UI.Reports
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Media;

    using AlroVex.SI.Data;

    #region Report
    /// <summary>
    /// FlowDocument implemenation for Output of Site - Site Cap/PC
    /// </summary>
    public class LaneSummaryReport : AlroVex.SI.UI.Controls.BaseSiteOutputFlowDocument
    {
        /// <summary>
        /// Load the report.
        /// </summary>
        protected override void CreateDocumentContent()
        {
            // Text placed in every cell that has no value: the LOS, queue and blocked-proportion
            // cells of metered lanes and the queue cells of the freeway row.
            string naText = this.TryFindResource("reportValueNAText") as string;
            // Keys are the single-character footnote numbers "0" to "9" and values are the
            // footnote texts, so the sorted order lists footnotes as 0, 1, 2 and so on, whatever
            // order the lanes raised them in.
            SortedDictionary<string, string> footNoteDict = new SortedDictionary<string, string>();
            
            // license status
            TableRow unlicensedRow = this.FindName("rowUnlicensed") as TableRow;
            TableRowGroup reportTitleRowGroup = this.FindName("rowgroupReportTitle") as TableRowGroup;
            // Both the unlicensed row and the title row group are handed over as found by name; a
            // missing element reaches the helper as null.
            CheckUnlicensedTextVisibility(unlicensedRow, reportTitleRowGroup);
            
            // Site Type and Title
            Paragraph siteTitleTypeParagrah = this.FindName("paragSiteTitleType") as Paragraph;
            // The title and site type paragraph is filled before any table content.
            AddSiteTitleAndType(siteTitleTypeParagrah);

            // Caption describing method
            (this.FindName("runPercentileBackQueue") as Run).Text = Site.stringPercentBackOfQueue;
            
            // Set Units text
            if (Site.Units == 1) // Ft
            {
                (this.FindName("runPercentileBackQueueDistanceUnit") as Run).Text = this.TryFindResource("unitstring_Ft") as string;                
                (this.FindName("runLaneLengthUnit") as Run).Text = this.TryFindResource("unitstring_Ft") as string;
            }
            else // M
            {
                (this.FindName("runPercentileBackQueueDistanceUnit") as Run).Text = this.TryFindResource("unitstring_M") as string;
                (this.FindName("runLaneLengthUnit") as Run).Text = this.TryFindResource("unitstring_M") as string;
            }

            // Generate report details
            TableRowGroup tablerowgroupLaneOutput = this.FindName("tablerowgroupLaneOutput") as TableRowGroup;
            // The lane table is rebuilt from scratch, so calling CreateDocumentContent again
            // replaces the rows rather than appending a second copy.
            tablerowgroupLaneOutput.Rows.Clear();

            // Legs are taken in the order of SortedOutput_legs, and each leg's block of rows
            // appears in that order.
            foreach (Output_leg outputLeg in Outputset.SortedOutput_legs)
            {

                // A leg with no approach lanes is skipped completely: it gets no header, no lane
                // rows, no approach total and no freeway row.
                if (outputLeg.SortedOutputApproachLanes.Count() < 1)
                {
                    continue;
                }


                // Header row for the leg, set off by the alternate row background.
                TableRow tablerowHeader = new TableRow();
                tablerowHeader.Background = this.TryFindResource("outputReportBrushTableRowAlternBackground") as Brush;

                // The header reads as the orientation resource text, a colon, then the leg name,
                // for example "North: Main St" when the enumLegOrientation_ resource for that
                // orientation holds "North".
                Paragraph headerParag = new Paragraph(new Run(string.Format("{0}: {1}", this.TryFindResource("enumLegOrientation_" + outputLeg.Orientation), outputLeg.Leg.Name)));
                TableCell headerTableCell = new TableCell(headerParag);
                // One cell spanning every column of tableLane, so the header stretches across the
                // full table width however many columns it defines.
                headerTableCell.ColumnSpan = (this.FindName("tableLane") as Table).Columns.Count;
                tablerowHeader.Cells.Add(headerTableCell);

                tablerowgroupLaneOutput.Rows.Add(tablerowHeader);

                // Per-leg totals of the lane left, through and right flows; they restart at zero
                // for each leg and feed the first three value columns of the approach row.
                float laneFlowTotalLeft = 0f;
                float laneFlowTotalThrough = 0f;
                float laneFlowTotalRight = 0f;

                // Set only on SPUI sites, for the freeway leg or the leg paired with it; it
                // decides whether the freeway row is added after the approach row.
                bool isLastFreewayLeg = false;
                if (Site.IsSPUI)
                {

                    // Moves the freeway orientation four steps to its paired value: 2 becomes 6
                    // and 6 becomes 2, so both legs of the freeway pair match the test below.
                    int lastLegOrientation = (Site.Freeway.Orientation < 4) ? (Site.Freeway.Orientation + 4) : (Site.Freeway.Orientation - 4);// convert freeway orientation to 2-approach paired array subcript
                    // A leg matches either when it has the freeway orientation itself or the
                    // paired one.
                    if (outputLeg.Orientation == lastLegOrientation || outputLeg.Orientation == Site.Freeway.Orientation)
                    {
                        isLastFreewayLeg = true;
                    }
                }

                // Each lane row lays out 28 cell positions (label, three flow value and
                // superscript pairs, flow, HV%, then value and superscript pairs and single
                // cells); the approach, freeway and intersection rows keep the same positions so
                // their values line up under the same columns.
                foreach (Output_lane outputLane in outputLeg.SortedOutputApproachLanes)
                {
                    TableRow tablerow = new TableRow();
                    // A lane counts as capacity-fixed only when X1_flag is 1 and T2_reduced is set
                    // together; such lanes get yellow capacity, DoS, delay, LOS and queue cells.
                    bool isCapacityFixedHighlight = outputLane.X1_flag == 1 && outputLane.T2_reduced;
                    // Any short-lane overflow on the left, through or right movement, or a
                    // capacity-fixed lane, highlights the lane label cell.
                    bool isLaneBlockHighlight = outputLane.Left.Shortlane_overflow || outputLane.Through.Shortlane_overflow || outputLane.Right.Shortlane_overflow || isCapacityFixedHighlight;

                    // For drive-on-left sites Laneno is shown unchanged; otherwise the leg's exit
                    // lanes are subtracted first, so lane 5 on a leg with 2 exit lanes is shown as
                    // lane 3.
                    tablerow.Cells.Add(createValueCell(string.Format(this.TryFindResource("reportLaneSummaryLaneAndNum") as string, Site.Driveonleft ? outputLane.Laneno : (outputLane.Laneno - outputLeg.Leg.NumExitLanes)), TextAlignment.Left, isLaneBlockHighlight));

                    // Left turn

                    float leftFlow = outputLane.Left.Flow_tlr;
                    // The flow is added to the running total whether or not it overflows.
                    laneFlowTotalLeft += leftFlow;
                    // An empty superscript cell is still added when there is no footnote, so the
                    // column positions stay the same in every row.
                    string leftFlowFootNote = "";
                    if (outputLane.Left.Shortlane_overflow)
                    {
                        // Footnote 0 marks a movement whose short lane overflows; the same key is
                        // used for the left, through and right columns.
                        leftFlowFootNote = "0";
                        // Registering a key that is already present is ignored, so the footnote
                        // text appears once however many cells carry the mark.
                        addFootnote(footNoteDict, leftFlowFootNote);
                    }
                    // The flow is printed with no decimals and highlighted when its own movement
                    // overflows.
                    tablerow.Cells.Add(createValueCell(leftFlow.ToString("F0"), outputLane.Left.Shortlane_overflow));
                    tablerow.Cells.Add(createSuperscriptCell(leftFlowFootNote));

                    // Through turn
                    float throughFlow = outputLane.Through.Flow_tlr;
                    // Through flow follows the same pattern as left: summed, footnote 0 on
                    // overflow, highlighted value cell.
                    laneFlowTotalThrough += throughFlow;
                    string throughFlowFootNote = "";
                    if (outputLane.Through.Shortlane_overflow)
                    {
                        throughFlowFootNote = "0";
                        addFootnote(footNoteDict, throughFlowFootNote);
                    }
                    // Highlight depends only on the through movement's own overflow flag.
                    tablerow.Cells.Add(createValueCell(throughFlow.ToString("F0"), outputLane.Through.Shortlane_overflow));
                    tablerow.Cells.Add(createSuperscriptCell(throughFlowFootNote));

                    // Right turn
                    float rightFlow = outputLane.Right.Flow_tlr;
                    // Right flow follows the same pattern as left and through.
                    laneFlowTotalRight += rightFlow;
                    string rightFlowFootNote = "";
                    if (outputLane.Right.Shortlane_overflow)
                    {
                        rightFlowFootNote = "0";
                        addFootnote(footNoteDict, rightFlowFootNote);
                    }
                    // Highlight depends only on the right movement's own overflow flag.
                    tablerow.Cells.Add(createValueCell(rightFlow.ToString("F0"), outputLane.Right.Shortlane_overflow));
                    tablerow.Cells.Add(createSuperscriptCell(rightFlowFootNote));

                    // Flow
                    tablerow.Cells.Add(createValueCell(outputLane.Flow_total.ToString("F0")));
                    // HV percentage is shown to one decimal place and never highlighted.
                    tablerow.Cells.Add(createValueCell(outputLane.Flow_hvpct.ToString("F1")));

                    // Capacity
                    string capacityFootNote = "";
                    // The short-lane footnote 1 takes priority; footnote 2 is only checked when
                    // the capacity is not short-lane affected.
                    if (outputLane.Capacity_shortlane_affected)
                    {
                        // A lane that is both short-lane affected and at minimum capacity shows
                        // only footnote 1.
                        capacityFootNote = "1";
                        addFootnote(footNoteDict, capacityFootNote);
                    }
                    else if (Math.Abs(outputLane.Capacity - outputLane.Capacity_min) < 0.001)
                    {
                        // Footnote 2 is raised when Capacity matches Capacity_min to within 0.001,
                        // so 500.0004 against 500 counts as equal.
                        capacityFootNote = "2";
                        addFootnote(footNoteDict, capacityFootNote);
                    }
                    // The capacity cell is highlighted only when the lane is short-lane affected
                    // and also capacity-fixed.
                    tablerow.Cells.Add(createValueCell(outputLane.Capacity.ToString("F0"), outputLane.Capacity_shortlane_affected && isCapacityFixedHighlight));
                    tablerow.Cells.Add(createSuperscriptCell(capacityFootNote));

                    // Degree of saturation
                    string degreeSatFootNote = "";

                    // X1_flag picks the degree of saturation footnote: 1 gives 3, 2 gives 4 and
                    // any other value gives none.
                    switch (outputLane.X1_flag)
                    {
                        case 1:
                            degreeSatFootNote = "3";
                            addFootnote(footNoteDict, degreeSatFootNote);
                            break;
                        case 2:
                            degreeSatFootNote = "4";
                            addFootnote(footNoteDict, degreeSatFootNote);
                            break;
                        default:
                            degreeSatFootNote = "";
                            break;
                    }
                    // Degree of saturation is computed here from flow over capacity instead of
                    // read from the lane, for example 450 / 600 printed as "0.750".
                    tablerow.Cells.Add(createValueCell((outputLane.Flow_total / outputLane.Capacity).ToString("F3"), isCapacityFixedHighlight));
                    tablerow.Cells.Add(createSuperscriptCell(degreeSatFootNote));

                    // Reserve of capacity
                    string reserveOfCapFootNote = "";
                    // Underutil_flag picks footnote 5, 6 or 7 for values 1 to 3; any other value
                    // leaves the superscript empty.
                    switch (outputLane.Underutil_flag)
                    {
                        case 1: // normal value displayed
                            reserveOfCapFootNote = "5";
                            addFootnote(footNoteDict, reserveOfCapFootNote);
                            break;
                        case 2: // out of calculation range is displayed in 0% or 100% 
                            reserveOfCapFootNote = "6";
                            addFootnote(footNoteDict, reserveOfCapFootNote);
                            break;
                        case 3: // out of calculation range and the lane overflow. the value is displayed as "N.A."
                            reserveOfCapFootNote = "7";
                            addFootnote(footNoteDict, reserveOfCapFootNote);
                            break;
                        default:
                            reserveOfCapFootNote = "";
                            break;
                    }
                    // Util_factor is shown as a whole percentage: 0.85 becomes "85".
                    tablerow.Cells.Add(createValueCell((outputLane.Util_factor * 100f).ToString("F0")));
                    tablerow.Cells.Add(createSuperscriptCell(reserveOfCapFootNote));

                    // Delay
                    string delayFootNote = "";
                    // T2_reduced lanes get footnote 8 on the delay cell.
                    if (outputLane.T2_reduced)
                    {
                        delayFootNote = "8";
                        addFootnote(footNoteDict, delayFootNote);
                    }
                    // The delay cell shares the capacity-fixed highlight.
                    tablerow.Cells.Add(createValueCell(outputLane.Delay_ctrl.ToString("F1"), isCapacityFixedHighlight));
                    tablerow.Cells.Add(createSuperscriptCell(delayFootNote));

                    //are these metered values?
                    bool isMeteredApproach = outputLane.Lane.LaneApproach.Type == (int)enumApproachTypeLocations.Metered;
                    // LOS
                    if (isMeteredApproach)
                    {
                        // Metered approaches get N.A. with footnote 9 in the LOS, queue and queue
                        // distance columns, still as three value and superscript pairs so the row
                        // keeps its width.
                        tablerow.Cells.Add(createValueCell(naText));
                        tablerow.Cells.Add(createSuperscriptCell("9"));
                        tablerow.Cells.Add(createValueCell(naText));
                        tablerow.Cells.Add(createSuperscriptCell("9"));
                        tablerow.Cells.Add(createValueCell(naText));
                        tablerow.Cells.Add(createSuperscriptCell("9"));
                        // Footnote 9 is registered once per metered lane; repeats are ignored by
                        // addFootnote.
                        addFootnote(footNoteDict, "9");
                    }
                    else
                    {
                        // The LOS number is turned into display text through the enumLOS_
                        // resources.
                        tablerow.Cells.Add(createValueCell(LOStoStr(outputLane.Level_of_service), isCapacityFixedHighlight));
                        // The LOS and the two queue cells carry the delay footnote string, so a
                        // T2-reduced lane shows mark 8 on each of them as well.
                        tablerow.Cells.Add(createSuperscriptCell(delayFootNote));

                        // Queue back 
                        tablerow.Cells.Add(createValueCell(outputLane.Queue_maxback_percentile.ToString("F1"),isCapacityFixedHighlight));
                        tablerow.Cells.Add(createSuperscriptCell(delayFootNote));

                        // The queue distance is the back-of-queue vehicle count times the queue
                        // space per vehicle, for example 4.2 × 7.0 shown as "29.4".
                        tablerow.Cells.Add(createValueCell((outputLane.Queue_maxback_percentile * outputLane.Queue_space).ToString("F1"), isCapacityFixedHighlight));
                        tablerow.Cells.Add(createSuperscriptCell(delayFootNote));

                    }


                    // Lane Length
                        tablerow.Cells.Add(createValueCell(outputLane.Lane.Length.ToString("F0")));

                    // Short Lane Type - Short lane
                        tablerow.Cells.Add(createValueCell(this.TryFindResource("reportLaneSummaryShortLaneType_" + outputLane.Lane.Shortlane_type) as string, TextAlignment.Center));

                    // Lane Capacity Adjustment Factor
                        tablerow.Cells.Add(createValueCell(outputLane.Lane.LaneApproach.Capacity_adjustment.ToString("F1")));

                    // Proportion Blocked

                    if (isMeteredApproach)
                    {
                        // Metered approaches show N.A. with footnote 9 for the blocked proportion;
                        // footnote 9 was already registered above for these lanes.
                        tablerow.Cells.Add(createValueCell(naText));
                        tablerow.Cells.Add(createSuperscriptCell("9"));
                    }
                    else
                    {
                        // Prob_blockage is shown as a percentage to one decimal, so 0.125 becomes
                        // "12.5", followed by an always-empty superscript cell.
                        tablerow.Cells.Add(createValueCell((outputLane.Prob_blockage * 100f).ToString("F1")));
                        tablerow.Cells.Add(createSuperscriptCell(""));
                    }


                    // The lane row is appended after all its cells are built, so lane rows follow
                    // the header in SortedOutputApproachLanes order.
                    tablerowgroupLaneOutput.Rows.Add(tablerow);
                }

                // Dispaly lane approach result in last row
                TableRow tablerowApproachLane = new TableRow();
                // The approach row's label cell is left-aligned while every other approach cell is
                // right-aligned.
                tablerowApproachLane.Cells.Add(createApproachCell(this.TryFindResource("reportLaneSummaryApproach") as string, TextAlignment.Left));

                // The left, through and right cells show the sums collected over this leg's lanes.
                tablerowApproachLane.Cells.Add(createApproachCell(laneFlowTotalLeft.ToString("F0")));
                tablerowApproachLane.Cells.Add(createApproachSuperscriptCell(""));

                tablerowApproachLane.Cells.Add(createApproachCell(laneFlowTotalThrough.ToString("F0")));
                tablerowApproachLane.Cells.Add(createApproachSuperscriptCell(""));

                tablerowApproachLane.Cells.Add(createApproachCell(laneFlowTotalRight.ToString("F0")));
                tablerowApproachLane.Cells.Add(createApproachSuperscriptCell(""));

                // Total demand and HV% come from the leg's own values, not from summing the lane
                // rows.
                tablerowApproachLane.Cells.Add(createApproachCell(outputLeg.Demand_flow_total.ToString("F0"))); 
                tablerowApproachLane.Cells.Add(createApproachCell(outputLeg.Demand_flow_HV_pct.ToString("F1"))); 
                // Empty capacity position keeps the DoS value under the lanes' DoS column.
                tablerowApproachLane.Cells.Add(createApproachCell("")); 
                tablerowApproachLane.Cells.Add(createApproachSuperscriptCell(""));
                // The leg's degree of saturation is read directly rather than computed from flow
                // and capacity.
                tablerowApproachLane.Cells.Add(createApproachCell(outputLeg.Deg_satn.ToString("F3")));
                tablerowApproachLane.Cells.Add(createApproachSuperscriptCell(""));
                // Empty reserve-of-capacity position.
                tablerowApproachLane.Cells.Add(createApproachCell("")); 
                tablerowApproachLane.Cells.Add(createApproachSuperscriptCell(""));
                tablerowApproachLane.Cells.Add(createApproachCell(outputLeg.Delay_control_average.ToString("F1")));
                tablerowApproachLane.Cells.Add(createApproachSuperscriptCell(""));
                // The approach LOS goes through the same enumLOS_ resource lookup as the lane LOS.
                tablerowApproachLane.Cells.Add(createApproachCell(LOStoStr(outputLeg.LOS_Lane)));
                tablerowApproachLane.Cells.Add(createApproachSuperscriptCell(""));
                tablerowApproachLane.Cells.Add(createApproachCell(outputLeg.Queue_maxback_percentile.ToString("F1")));
                tablerowApproachLane.Cells.Add(createApproachSuperscriptCell(""));
                tablerowApproachLane.Cells.Add(createApproachCell(outputLeg.Queue_dist_maxback_percentile.ToString("F1")));
                tablerowApproachLane.Cells.Add(createApproachSuperscriptCell(""));
                // The four lane-only columns (length, short lane type, adjustment factor, blocked
                // proportion) stay empty, then the trailing superscript completes the 28
                // positions.
                tablerowApproachLane.Cells.Add(createApproachCell("")); 
                tablerowApproachLane.Cells.Add(createApproachCell("")); 
                tablerowApproachLane.Cells.Add(createApproachCell(""));
                tablerowApproachLane.Cells.Add(createApproachCell(""));
                tablerowApproachLane.Cells.Add(createApproachSuperscriptCell(""));

                // The approach row is added after all lane rows of the leg.
                tablerowgroupLaneOutput.Rows.Add(tablerowApproachLane);

                // dispaly freeway lane approach result in last row for the freeway leg of SPUI.
                if (isLastFreewayLeg)
                {
                    // The freeway header row is built like the leg header but with the fixed text
                    // "Freeway lanes" in place of the leg name.
                    TableRow tablerowHeader1 = new TableRow();
                    tablerowHeader1.Background = this.TryFindResource("outputReportBrushTableRowAlternBackground") as Brush;

                    Paragraph headerParag1 = new Paragraph(new Run(string.Format("{0}: {1}", this.TryFindResource("enumLegOrientation_" + outputLeg.Orientation), "Freeway lanes")));
                    TableCell headerTableCell1 = new TableCell(headerParag1);
                    headerTableCell1.ColumnSpan = (this.FindName("tableLane") as Table).Columns.Count;
                    tablerowHeader1.Cells.Add(headerTableCell1);
                    // The header is added before the movement lookup, so it appears even when no
                    // matching movement is found and no freeway row follows it.
                    tablerowgroupLaneOutput.Rows.Add(tablerowHeader1);

                    TableRow tablerowApproachLaneFreeway = new TableRow();


                    Freeway freewayleg = Site.Freeway;
                    // The resource text is passed through string.Format with no arguments, so it
                    // is used as written.
                    tablerowApproachLaneFreeway.Cells.Add(createApproachCell(string.Format(this.TryFindResource("reportLaneSummaryAllLanes") as string), TextAlignment.Left ));
                    // Zeroing the left and right totals makes the freeway row show 0 in those
                    // columns, with the freeway demand in the through column.
                    laneFlowTotalLeft = 0f;
                    laneFlowTotalRight = 0f;

                    // Only movements whose Turndesignation is 1 are used, and only the first of
                    // them feeds the freeway row.
                    IEnumerable<Output_movement_vehicle_ltr> freewayMovVehLTRs = outputLeg.SortedOutput_movement_vehicle_ltrs_exists.Where(i => i.Turndesignation == 1);
                    Output_movement_vehicle_ltr freewayMovVehLTR = freewayMovVehLTRs.FirstOrDefault();
                    // With no such movement the freeway row is skipped and footnote 9 is not
                    // raised by this leg.
                    if (freewayMovVehLTR != null)
                    {
                        tablerowApproachLaneFreeway.Cells.Add(createApproachCell(laneFlowTotalLeft.ToString("F0")));
                        tablerowApproachLaneFreeway.Cells.Add(createApproachSuperscriptCell(""));

                        // The through column and the flow column both show the movement's total
                        // demand.
                        tablerowApproachLaneFreeway.Cells.Add(createApproachCell(freewayMovVehLTR.Demand_flow_total.ToString("F0")));
                        tablerowApproachLaneFreeway.Cells.Add(createApproachSuperscriptCell(""));

                        tablerowApproachLaneFreeway.Cells.Add(createApproachCell(laneFlowTotalRight.ToString("F0")));
                        tablerowApproachLaneFreeway.Cells.Add(createApproachSuperscriptCell(""));

                        tablerowApproachLaneFreeway.Cells.Add(createApproachCell(freewayMovVehLTR.Demand_flow_total.ToString("F0"))); //e.g. outputVeh.Flow

                        tablerowApproachLaneFreeway.Cells.Add(createApproachCell(freewayMovVehLTR.Demand_flow_HV_pct.ToString("F1"))); //e.g. HV %
                        // Unlike the approach row, the freeway row fills the capacity position
                        // with the movement capacity.
                        tablerowApproachLaneFreeway.Cells.Add(createApproachCell(freewayMovVehLTR.Capacity_mov.ToString("F0")));
                        tablerowApproachLaneFreeway.Cells.Add(createApproachSuperscriptCell(""));
                        tablerowApproachLaneFreeway.Cells.Add(createApproachCell(freewayMovVehLTR.Deg_satn.ToString("F3"))); //	DoS	
                        tablerowApproachLaneFreeway.Cells.Add(createApproachSuperscriptCell(""));
                        tablerowApproachLaneFreeway.Cells.Add(createApproachCell("")); 
                        tablerowApproachLaneFreeway.Cells.Add(createApproachSuperscriptCell(""));
                        tablerowApproachLaneFreeway.Cells.Add(createApproachCell(freewayMovVehLTR.Delay_control_average.ToString("F1"))); //Ave Del
                        tablerowApproachLaneFreeway.Cells.Add(createApproachSuperscriptCell(""));
                        // The LOS is shown as the plain string form of the movement's LOS value,
                        // not through the enumLOS_ resource text, and is marked with footnote 9.
                        tablerowApproachLaneFreeway.Cells.Add(createApproachCell(freewayMovVehLTR.LOS.ToString())); //LOS
                        tablerowApproachLaneFreeway.Cells.Add(createApproachSuperscriptCell("9")); 
                        // Both queue positions are N.A. with footnote 9.
                        tablerowApproachLaneFreeway.Cells.Add(createApproachCell(naText)); //Q(50.0) veh
                        tablerowApproachLaneFreeway.Cells.Add(createApproachSuperscriptCell("9"));
                        tablerowApproachLaneFreeway.Cells.Add(createApproachCell(naText));//Q(50.0) m
                        tablerowApproachLaneFreeway.Cells.Add(createApproachSuperscriptCell("9"));
                        tablerowApproachLaneFreeway.Cells.Add(createApproachCell("")); 
                        tablerowApproachLaneFreeway.Cells.Add(createApproachCell(""));
                        tablerowApproachLaneFreeway.Cells.Add(createApproachCell(""));
                        tablerowApproachLaneFreeway.Cells.Add(createApproachCell(""));
                        tablerowApproachLaneFreeway.Cells.Add(createApproachSuperscriptCell(""));
                        // Footnote 9 is registered only when the freeway row is actually built.
                        addFootnote(footNoteDict, "9");

                        tablerowgroupLaneOutput.Rows.Add(tablerowApproachLaneFreeway);
                    }

                }
            }
            // Dispaly Intersection result in last row
            Output_site_vehicle outputVeh = Outputset.Output_site_vehicles.FirstOrDefault();
            // Without site vehicle output there is no intersection row and the LOS method
            // description rows are not rebuilt; padding is still applied to the rows already
            // added.
            if (outputVeh == null)
            {
                // Padding is applied after the last row is added so every row in the group gets
                // it.
                applyRowLeftRightPadding(tablerowgroupLaneOutput);
            }
            else
            {
                TableRow tablerowApproach = new TableRow();
                // The intersection row uses the alternate background like the leg headers.
                tablerowApproach.Background = this.TryFindResource("outputReportBrushTableRowAlternBackground") as Brush;

                // The label cell spans 7 positions, covering the lane label and the left, through
                // and right value and superscript pairs.
                TableCell tablerowCellApproach = createIntersectionCell(this.TryFindResource("reportLaneSummaryIntersection") as string, TextAlignment.Left);
                // Lane number, Demand Flow in Left Thru and Right column
                tablerowCellApproach.ColumnSpan = 7;
                tablerowApproach.Cells.Add(tablerowCellApproach);

                // Demand flow total	- Demand Flow column
                tablerowApproach.Cells.Add(createIntersectionCell(outputVeh.Demand_flow_total.ToString("F0")));

                // Demand flow HV%		- HV% column
                tablerowApproach.Cells.Add(createIntersectionCell(outputVeh.Demand_flow_HV_pct.ToString("F1")));
                // Empty capacity position; the superscript that follows belongs to the capacity
                // column, so each value in this row sits after its superscript and the positions
                // still match the lane rows.
                tablerowApproach.Cells.Add(createIntersectionCell(""));

                //Site Deg Satn		    - DoS column
                tablerowApproach.Cells.Add(createIntersectionSuperscriptCell(""));
                // Intersection degree of saturation under the DoS column.
                tablerowApproach.Cells.Add(createIntersectionCell(outputVeh.Deg_satn.ToString("F3")));
                tablerowApproach.Cells.Add(createIntersectionSuperscriptCell(""));
                // Empty reserve-of-capacity position.
                tablerowApproach.Cells.Add(createIntersectionCell("")); 

                //Site Av Control Delay (Average control delay)	- Ave. Delay column
                tablerowApproach.Cells.Add(createIntersectionSuperscriptCell(""));
                // Average control delay of the whole site.
                tablerowApproach.Cells.Add(createIntersectionCell(outputVeh.Delay_control_average.ToString("F1")));
                tablerowApproach.Cells.Add(createIntersectionSuperscriptCell(""));

                // Level of Service (based on Average Intersection Delay)	- LOS of lane column
                tablerowApproach.Cells.Add(createIntersectionCell(LOStoStr(outputVeh.Level_of_service_av_int_delay)));

                //Max. Back of Queue (50.0th %)					- 50.0th Ptile %
                tablerowApproach.Cells.Add(createIntersectionSuperscriptCell(""));
                // Intersection back of queue percentile in vehicles.
                tablerowApproach.Cells.Add(createIntersectionCell(outputVeh.Queue_maxback_percentile.ToString("F1")));

                //Queue space back (50.0th%)                  -50.0th Ptile m/US veh 
                tablerowApproach.Cells.Add(createIntersectionSuperscriptCell(""));
                // Intersection queue distance, read directly rather than multiplied out.
                tablerowApproach.Cells.Add(createIntersectionCell(outputVeh.Queue_dist_maxback_percentile.ToString("F1")));
                // Superscript after the queue distance, followed by the four empty lane-only
                // positions and a last superscript, completing the 28 positions.
                tablerowApproach.Cells.Add(createIntersectionSuperscriptCell(""));

                // Lane Length	- lane length column
                tablerowApproach.Cells.Add(createIntersectionCell(""));

                // Short Lane Type - Short lane
                tablerowApproach.Cells.Add(createIntersectionCell(""));

                // Lane Capacity Adjustment Factor
                tablerowApproach.Cells.Add(createIntersectionCell(""));

                // Prop Blocked
                tablerowApproach.Cells.Add(createIntersectionCell(""));
                // Final superscript position of the row.
                tablerowApproach.Cells.Add(createIntersectionSuperscriptCell(""));

                tablerowgroupLaneOutput.Rows.Add(tablerowApproach);
                // Run after the intersection row is added so that it also gets the left and right
                // padding.
                applyRowLeftRightPadding(tablerowgroupLaneOutput);

                // The LOS method description is built only when site vehicle output exists, since
                // it needs its LOS values.
                generateReportDescription(outputVeh);

            }
            // The footnote table is cleared and rebuilt each time, containing only the keys raised
            // during this run.
            TableRowGroup FootNoteRowGroup = this.FindName("tablerowgroupFootNote") as TableRowGroup;
            FootNoteRowGroup.Rows.Clear();

            // The sorted dictionary yields footnotes in key order, each as a number cell followed
            // by a left-aligned text cell.
            foreach (KeyValuePair<string, string> pair in footNoteDict)
            {
                // One row per distinct footnote number.
                TableRow tablerow = new TableRow();
                tablerow.Cells.Add(createFootNoteNumCell(pair.Key));
                Paragraph paragraph = new Paragraph(new Run(pair.Value))
                {
                    TextAlignment = TextAlignment.Left
                };
                // The footnote text is whatever the resource lookup returned when the key was
                // first registered.
                tablerow.Cells.Add(new TableCell(paragraph));
                FootNoteRowGroup.Rows.Add(tablerow);
            }
        }

        /// <summary>
        /// Convert LOS int to string
        ///  Sep 2016
        /// </summary>
        /// <param name="los"></param>
        /// <returns></returns>
        private string LOStoStr(int los)
        {
            // The resource key is built from the number, so LOS 3 looks up "enumLOS_3"; a key with
            // no resource gives null from TryFindResource.
            return this.TryFindResource(string.Format("enumLOS_{0}", los)) as string;
        }

        /// <summary>
        /// Add footnote item to dictionary 
        ///  Sep 2016
        /// </summary>
        /// <param name="fnDict"></param>
        /// <param name="key"></param>
        private void addFootnote(SortedDictionary<string, string> fnDict, string key)
        {
            // Only the first registration of a number looks up its text; later calls with the same
            // key leave the dictionary unchanged.
            if (!fnDict.ContainsKey(key))
            {
                // The text comes from the resource "reportLaneSummaryFootnote_" plus the key, for
                // example "reportLaneSummaryFootnote_9".
                fnDict.Add(key, this.TryFindResource(string.Format("reportLaneSummaryFootnote_{0}", key)) as string);
            }
        }

        /// <summary>
        ///  Sep 2016
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private TableCell createValueCell(string text)
        {

            // Right-aligned with no background: the plain form used for unhighlighted numbers.
            return createValueCell(text, TextAlignment.Right, null);
        }

        /// <summary>
        ///  Sep 2016
        /// </summary>
        /// <param name="text"></param>
        /// <param name="isHighlighted"></param>
        /// <returns></returns>
        private TableCell createValueCell(string text, bool isHighlighted)
        {
            // Highlighting uses a yellow background on the text run only; false passes a null
            // background.
            Brush background = isHighlighted ? System.Windows.Media.Brushes.Yellow : null;

            // Forwards to the overload that builds the paragraph, keeping right alignment.
            return createValueCell(text, TextAlignment.Right, background);
        }

        /// <summary>
        ///  Sep 2016
        /// </summary>
        /// <param name="text"></param>
        /// <param name="align"></param>
        /// <returns></returns>
        private TableCell createValueCell(string text, TextAlignment align)
        {
            // Keeps the given alignment with no background.
            return createValueCell(text, align, null);
        }

        /// <summary>
        ///  Sep 2016
        /// </summary>
        /// <param name="text"></param>
        /// <param name="align"></param>
        /// <param name="isHighlighted"></param>
        /// <returns></returns>
        private TableCell createValueCell(string text, TextAlignment align, bool isHighlighted)
        {
            // Same yellow-or-null choice as the two-argument overload, with a caller-chosen
            // alignment.
            Brush background = isHighlighted ? System.Windows.Media.Brushes.Yellow : null;

            // Every value cell overload ends in the Brush overload, which does the actual
            // building.
            return createValueCell(text, align, background);
        }

        /// <summary>
        ///  Sep 2016
        /// </summary>
        /// <param name="text"></param>
        /// <param name="align"></param>
        /// <param name="background"></param>
        /// <returns></returns>
        private TableCell createValueCell(string text, TextAlignment align, Brush background)
        {
            // The background is set on the run rather than on the cell, so only the text itself is
            // highlighted.
            Paragraph paragraph = new Paragraph();

            Run run = new Run(text);
            run.Background = background;
            paragraph.Inlines.Add(run);

            // An empty superscript-styled run is appended after the value in every value cell.
            Run run1 = new Run("");
            run1.Style = this.TryFindResource("outputReportStyleRunSuperscript") as Style;
            paragraph.Inlines.Add(run1);

            // Alignment is set on the paragraph, since a table cell has no text alignment of its
            // own here.
            paragraph.TextAlignment = align;
            TableCell cell = new TableCell(paragraph);

            return cell;
        }

        /// <summary>
        ///  Sep 2016
        /// </summary>
        /// <param name="superscript"></param>
        /// <returns></returns>
        private TableCell createSuperscriptCell(string superscript)
        {
            // Superscript cells hold a single run in the superscript style; an empty string still
            // yields a cell so column positions stay fixed.
            Paragraph paragraph = new Paragraph();

            Run run = new Run(superscript);
            run.Style = this.TryFindResource("outputReportStyleRunSuperscript") as Style;
            paragraph.Inlines.Add(run);

            TableCell cell = new TableCell(paragraph);

            return cell;
        }

        /// <summary>
        ///  Sep 2016
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private TableCell createApproachCell(string text)
        {
            // Approach cells default to right alignment like value cells.
            return createApproachCell(text, TextAlignment.Right);
        }

        /// <summary>
        ///  Sep 2016
        /// </summary>
        /// <param name="text"></param>
        /// <param name="align"></param>
        /// <returns></returns>
        private TableCell createApproachCell(string text, TextAlignment align)
        {
            // Approach cells are ordinary value cells whose cell style is then replaced with the
            // approach style.
            TableCell cell = createValueCell(text, align);
            cell.Style = this.TryFindResource("outputReportStyleTableCellApproach") as Style;

            return cell;
        }

        /// <summary>
        ///  Sep 2016
        /// </summary>
        /// <param name="superscript"></param>
        /// <returns></returns>
        private TableCell createApproachSuperscriptCell(string superscript)
        {
            // Same approach style applied to a superscript cell.
            TableCell cell = createSuperscriptCell(superscript);
            cell.Style = this.TryFindResource("outputReportStyleTableCellApproach") as Style;

            return cell;
        }

        /// <summary>
        ///  Sep 2016
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private TableCell createIntersectionCell(string text)
        {
            // Intersection cells default to right alignment.
            return createIntersectionCell(text, TextAlignment.Right);
        }

        /// <summary>
        ///  Sep 2016
        /// </summary>
        /// <param name="text"></param>
        /// <param name="align"></param>
        /// <returns></returns>
        private TableCell createIntersectionCell(string text, TextAlignment align)
        {
            // Intersection cells are ordinary value cells restyled with the sum style.
            TableCell cell = createValueCell(text, align);
            cell.Style = this.TryFindResource("outputReportStyleTableCellSum") as Style;

            return cell;
        }

        /// <summary>
        /// Sep 2016
        /// </summary>
        /// <param name="superscript"></param>
        /// <returns></returns>
        private TableCell createIntersectionSuperscriptCell(string superscript)
        {
            // Same sum style applied to a superscript cell.
            TableCell cell = createSuperscriptCell(superscript);
            cell.Style = this.TryFindResource("outputReportStyleTableCellSum") as Style;

            return cell;
        }

        /// <summary>
        /// Sep 2016
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private TableCell createFootNoteNumCell(string text)
        {

            // The footnote number is drawn in the superscript foreground brush but at normal size,
            // left-aligned.
            TableCell cell = new TableCell(new Paragraph(new Run(text))
            {
                Foreground = this.TryFindResource("outputReportBrushSuperscriptForeground") as Brush,
                TextAlignment = TextAlignment.Left
            });

            return cell;
        }

        /// <summary>
        /// Sep 2016
        /// </summary>
        /// <param name="rowgroup"></param>
        private void applyRowLeftRightPadding(TableRowGroup rowgroup)
        {
            // Pads the outer edges of each row: left padding on the first block of the first cell
            // and right padding on the last block of the last cell.
            foreach (TableRow row in rowgroup.Rows)
            {
                // Rows with no cells are left alone.
                if (row.Cells.Count > 0)
                {
                    TableCell cell = row.Cells[0];
                    if (cell.Blocks != null && cell.Blocks.FirstBlock != null)
                    {
                        Block block = cell.Blocks.FirstBlock;
                        // Thickness is a value type, so the padding is copied, changed and written
                        // back; only Left changes and the other sides keep their values.
                        Thickness threkness = block.Padding;
                        threkness.Left = 5;
                        block.Padding = threkness;
                    }

                        // For single-cell rows such as the leg headers the first and last cell are
                        // the same, so that cell gets both left and right padding.
                        TableCell lastcell = row.Cells[row.Cells.Count - 1]; 
                        if (lastcell.Blocks != null && lastcell.Blocks.LastBlock != null)
                        {
                            Block lastblock = lastcell.Blocks.LastBlock;
                            Thickness threkness = lastblock.Padding;
                            // Only the right side is changed on the last block.
                            threkness.Right = 5;
                            lastblock.Padding = threkness;
                        
                    }


                }
            }
        }

        /// <summary>
        /// Generate description of out method Oct-2016
        /// </summary>
        /// <param name="outputVeh"></param>
        private void generateReportDescription(Output_site_vehicle outputVeh)
        {
            // The description rows are cleared first so that repeated report generation does not
            // stack old descriptions.
            TableRowGroup tablerowgroup = this.FindName("rowgroupLOSMethodDescrip") as TableRowGroup;
            tablerowgroup.Rows.Clear();

            //Average of Intersection Delay in LOS based on Vehicle Delays
            Site_modelsetting ModelSettings = Site.ModelSettings;
            // This method setting drives both the worst-lane sentence and the approach basis text
            // below.
            int SILOS_Method = ModelSettings.Level_of_service_method;

            Paragraph row1Paragraph = new Paragraph();
            // A zero average-delay LOS is shown as the N.A. sentence instead of a formatted LOS
            // letter.
            if (outputVeh.Level_of_service_av_int_delay == 0)
            {
                row1Paragraph.Inlines.Add(new Run((this.TryFindResource("reportLOSMethodDescrip_AverIntDelay_Veh_Value_NA") as string)));
            }
            else
            {
                // The sentence is formatted with the LOS text and the name of the averaging method
                // taken from LOS_Method_AverIntDelay_Veh, which can differ from the site LOS
                // method.
                row1Paragraph.Inlines.Add(new Run(string.Format((this.TryFindResource("reportLOSMethodDescrip_Lane_AverIntDelay_Veh") as string),
                LOStoStr(outputVeh.Level_of_service_av_int_delay),
                (this.TryFindResource("enumSILOSMethods_" + ModelSettings.LOS_Method_AverIntDelay_Veh) as string))));
            }

            TableRow row1 = new TableRow();
            row1.Cells.Add(new TableCell(row1Paragraph));
            tablerowgroup.Rows.Add(row1);

            //Worst Lane in LOS based on Vehicle Delays
            Paragraph row2Paragraph = new Paragraph();
            // The worst-lane sentence uses the site's Level_of_service_method, not the
            // average-delay method used in the first row.
            row2Paragraph.Inlines.Add(new Run(string.Format((this.TryFindResource("reportLOSMethodDescrip_Lane_WorstLane") as string),
            LOStoStr(outputVeh.Level_of_service_worstlane),
            (this.TryFindResource("enumSILOSMethods_" + SILOS_Method) as string))));

            TableRow row2 = new TableRow();
            row2.Cells.Add(new TableCell(row2Paragraph));
            tablerowgroup.Rows.Add(row2);;

            //Appraoch is based on delay or degree of saturation condition.
            Paragraph row3Paragraph = new Paragraph();
            // Stays empty for any method not listed in the switch, so the approach-basis sentence
            // is then formatted with an empty string.
            string approachBasedon = string.Empty; 

            // The integer setting is cast to enumSILOSMethods, so a value outside the enum simply
            // matches no case.
            switch ((enumSILOSMethods)SILOS_Method)
            {
                case enumSILOSMethods.Sig_HCM2010_DegSat_then_Delay:
                case enumSILOSMethods.Sig_HCM2010_Delay_only:
                    // Both delay-based HCM 2010 methods share one text, with separate wording for
                    // signalised sites and for roundabout or sign-controlled sites.
                    approachBasedon = (Site.IsSignals? this.TryFindResource("reportLOS_ApproachBasedOn_Sig_Lane_Delay") : this.TryFindResource("reportLOS_ApproachBasedOn_RouSign_Lane_Delay")) as string; 
                    break;
                case enumSILOSMethods.Sig_HCM2010_Delay_then_DegSat:
                    // Delay-then-degree-of-saturation uses its own pair of signal and non-signal
                    // texts.
                    approachBasedon = (Site.IsSignals? this.TryFindResource("reportLOS_ApproachBasedOn_Sig_Lane_Delay_DegSat") : this.TryFindResource("reportLOS_ApproachBasedOn_RouSign_Lane_Delay_DegSat"))  as string; 
                    break;
                case enumSILOSMethods.Sigandrou_HCM2010_DegSat_only:
                case enumSILOSMethods.Sigandrou_HCM2016_DegSat_only:
                    // Degree-of-saturation-only methods use the same text for every site type.
                    approachBasedon = this.TryFindResource("reportLOS_ApproachBasedOn_Lane_DegSat") as string;
                    break;
            }

            // The approach-basis sentence is always added, even when no case matched.
            row3Paragraph.Inlines.Add(new Run(string.Format((this.TryFindResource("reportLOS_ApproachBasedOn") as string), approachBasedon)));

            TableRow row3 = new TableRow();
            row3.Cells.Add(new TableCell(row3Paragraph));
            tablerowgroup.Rows.Add(row3);

            //Roundabout LOS Method is Base on Delay.
            if (ModelSettings.isRouLOSMethodUsed)
            {
                // The roundabout LOS sentence is added only when the model settings say the
                // roundabout LOS method is used.
                Paragraph row4Paragraph = new Paragraph(new Run((string.Format(this.TryFindResource("reportLOSMethodDescrip_Roundabout") as string, ModelSettings.ModelSettingsRoundabout.stringLOSMethod))));
                TableRow row4 = new TableRow();
                row4.Cells.Add(new TableCell(row4Paragraph));
                tablerowgroup.Rows.Add(row4);
            }

            //Roundabout approach capacity calculation model.
            if (Site.IsRoundabout)
            {
                // The capacity model sentence is added for roundabout sites only.
                Paragraph row5Paragraph = new Paragraph(new Run((string.Format(this.TryFindResource("reportRouCapacityModel") as string, ModelSettings.ModelSettingsRoundabout.stringCapacityModel))));
                TableRow row5 = new TableRow();
                row5.Cells.Add(new TableCell(row5Paragraph));
                tablerowgroup.Rows.Add(row5);
            }

            // The analysis status sentence is added only when the status message is neither null
            // nor empty.
            string analysisStatus = getAnalysisStatusMessage();
            if (!string.IsNullOrEmpty(analysisStatus))
            {
                // Always the last description row, after the optional roundabout rows.
                TableRow row6 = new TableRow();
                row6.Cells.Add(new TableCell(new Paragraph(new Run(analysisStatus))));
                tablerowgroup.Rows.Add(row6);
            }
        }

    }

    #endregion
}
