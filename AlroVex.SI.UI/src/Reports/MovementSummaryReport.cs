/*
 * Fills a templated flow document with the movement summary report. Named placeholder elements are
 * looked up with FindName, their sample rows are cleared, and new rows are built from Outputset
 * and Site. Vehicle movements are written leg by leg: a header, one row per movement and an
 * approach total for each leg, then a site-wide total. A pedestrian table is built only for
 * signalised sites with pedestrian movements; otherwise its section is removed. Footnote numbers
 * are collected into a sorted dictionary while rows are built and are written last, so the
 * footnote table must be filled after both tables. The create* helpers produce styled cells, and
 * generateReportDescription writes the level-of-service method notes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Controls;

using AlroVex.SI.Data;
using AlroVex.SI.Graphics;
using AlroVex.SI.UI.Classes;
using AlroVex.SI.UI.Properties;
using AlroVex.SI.UI.Controls;

namespace AlroVex.SI.UI.Reports
{
    /// <summary>
    /// Represents the Site Movement Summary entry analysis output report in flow document format
    /// </summary>
    public class MovementSummaryReport : BaseSiteOutputFlowDocument
    {
        /// <summary>
        /// Creates the content of the report using the MIMEVIA Intersection analysis result data
        /// </summary>
        protected override void CreateDocumentContent()
        {
            // Text placed in the LOS, queue, queue distance and proportion queued columns of
            // bypass movements, where those values are not reported.
            string naText = TryFindResource("reportValueNAText") as string;

            // Maps footnote number to footnote text, and addFootnote keeps one entry per number.
            // SortedDictionary orders the keys as strings, and that order decides the footnote
            // table order: keys 9, 3, 4 added in that order are listed 3, 4, 9.
            SortedDictionary<string, string> footnoteDict = new SortedDictionary<string, string>();

            // Remove Unlicensed text if licensed 
            TableRow rowUnlicensed = FindName("rowUnlicensed") as TableRow;
            TableRowGroup titleRowGroup = FindName("rowgroupReportTitle") as TableRowGroup;
            CheckUnlicensedTextVisibility(rowUnlicensed, titleRowGroup);

            // Site title and type
            Paragraph paragSiteTitleType = FindName("paragSiteTitleType") as Paragraph;
            AddSiteTitleAndType(paragSiteTitleType);

            // Units
            (FindName("runPercentileBackQueue") as Run).Text = Site.stringPercentBackOfQueue;

            // Only the value 1 selects imperial labels; every other Units value falls through to
            // metric. The pedestrian distance label is set here even when the pedestrian section
            // is later removed.
            if (Site.Units == 1) // Feet/Miles
            {
                (FindName("runPercentileBackQueueDistanceUnit") as Run).Text = TryFindResource("unitstring_Ft") as string;
                (FindName("runPedPercentileBackQueueDistanceUnit") as Run).Text = TryFindResource("unitstring_Ft") as string;
                (FindName("runAvgSpeedUnit") as Run).Text = TryFindResource("unitstring_Mph") as string;
            }
            else // Metres/Kilometres
            {
                (FindName("runPercentileBackQueueDistanceUnit") as Run).Text = TryFindResource("unitstring_M") as string;
                (FindName("runPedPercentileBackQueueDistanceUnit") as Run).Text = TryFindResource("unitstring_M") as string;
                (FindName("runAvgSpeedUnit") as Run).Text = TryFindResource("unitstring_Km_H") as string;
            }

            // Vehicle movements table
            TableRowGroup vehiclesRowGroup = FindName("tablerowgroupVehicles") as TableRowGroup;
            // Clearing first drops the template's sample rows, so only generated rows remain.
            vehiclesRowGroup.Rows.Clear(); // Clear placeholder content

            // *** Entry movement table ***
            foreach (Output_leg L in Outputset.SortedOutput_legs )
            {
                // Legs with no existing vehicle movements get neither a header nor an approach
                // total row, so they are left out of the table entirely.
                if ( L.SortedOutput_movement_vehicle_ltrs_exists.Count() >= 1)
                {
                // Leg header
                TableRow rowLegHeader = new TableRow();
                rowLegHeader.Background = TryFindResource("outputReportBrushTableRowAlternBackground") as Brush;

                // Header text is the orientation resource, a colon, then the leg name. A missing
                // orientation resource formats as an empty string before the colon.
                Paragraph paragHeader = new Paragraph(new Run(string.Format("{0}: {1}", TryFindResource("enumLegOrientation_" + L.Orientation), L.Leg.Name)));
                TableCell cellHeader = new TableCell(paragHeader);
                // Spanning every column of tableVehicleMovements lets the header fill the table
                // width whatever the column count is.
                cellHeader.ColumnSpan = (FindName("tableVehicleMovements") as Table).Columns.Count;
                rowLegHeader.Cells.Add(cellHeader);

                vehiclesRowGroup.Rows.Add(rowLegHeader);

                    foreach (Output_movement_vehicle_ltr LM in  L.SortedOutput_movement_vehicle_ltrs_exists  )
                    {
                        TableRow rowMovement = new TableRow();

                        // Only X1_flag 1 paints the ID, turn, demand and degree of saturation
                        // cells yellow; flag 2 gets a footnote but no highlight.
                        bool highlight = (LM.X1_flag == 1);

                        // Each movement row has 17 cells in a fixed order: ID, turn, total demand,
                        // heavy vehicle percent, degree of saturation and its superscript, delay,
                        // four value/superscript pairs, stop rate and speed. The approach and site
                        // total rows follow the same order, with the first two columns merged for
                        // the label.
                        rowMovement.Cells.Add(createValueCell(LM.Movement_vehicle_ltr.Movement_id, TextAlignment.Center, highlight));
                        // The turn designation number chooses the short label resource, e.g.
                        // designation 2 looks up enumSITurnDesignationsShort_2.
                        rowMovement.Cells.Add(createValueCell(TryFindResource(string.Format("enumSITurnDesignationsShort_{0}", LM.Movement_vehicle_ltr.Turn_designation)) as string,
                                                              TextAlignment.Center, highlight));
                        // F0 prints whole numbers, F1 one decimal, F2 two and F3 three. For
                        // example, demand 1234.6 prints 1235 and degree of saturation 0.8567
                        // prints 0.857.
                        rowMovement.Cells.Add(createValueCell(LM.Demand_flow_total.ToString("F0"), highlight));
                        rowMovement.Cells.Add(createValueCell(LM.Demand_flow_HV_pct.ToString("F1")));

                        string footnoteIndex = "";
                        // The flag picks both the superscript shown next to degree of saturation
                        // and the footnote registered: 1 gives 3 and 2 gives 4. Any other value
                        // leaves the superscript cell empty and adds no footnote.
                        switch (LM.X1_flag)
                        {
                            case 1:
                                footnoteIndex = "3";
                                addFootnote(footnoteDict, footnoteIndex);
                                break;
                            case 2:
                                footnoteIndex = "4";
                                addFootnote(footnoteDict, footnoteIndex);
                                break;
                            default:
                                footnoteIndex = "";
                                break;
                        }

                        rowMovement.Cells.Add(createValueCell(LM.Deg_satn.ToString("F3"), highlight));
                        // The superscript always takes its own cell, even when empty, so later
                        // columns stay aligned across rows.
                        rowMovement.Cells.Add(createSuperscriptCell(footnoteIndex));

                        rowMovement.Cells.Add(createValueCell(LM.Delay_control_average.ToString("F1")));

                        // Bypass movements show naText with superscript 9 in four columns.
                        // Footnote 9 is registered once, however many bypass movements there are.
                        if (LM.Movement_vehicle_ltr.Type == (int)Constants.enumMovementType_Vehicle.Bypass)
                        {
                            rowMovement.Cells.Add(createValueCell(naText));
                            rowMovement.Cells.Add(createSuperscriptCell("9"));
                            rowMovement.Cells.Add(createValueCell(naText));
                            rowMovement.Cells.Add(createSuperscriptCell("9"));
                            rowMovement.Cells.Add(createValueCell(naText));
                            rowMovement.Cells.Add(createSuperscriptCell("9"));
                            rowMovement.Cells.Add(createValueCell(naText));
                            rowMovement.Cells.Add(createSuperscriptCell("9"));
                            addFootnote(footnoteDict, "9");
                        }
                        else
                        {
                            // Non-bypass movements still add empty superscript cells, so the row
                            // keeps the same cell count as a bypass row.
                            rowMovement.Cells.Add(createValueCell(LOStoStr(LM.Level_of_service)));
                            rowMovement.Cells.Add(createSuperscriptCell(""));

                            rowMovement.Cells.Add(createValueCell(LM.Queue_maxback_percentile.ToString("F1")));
                            rowMovement.Cells.Add(createSuperscriptCell(""));

                            rowMovement.Cells.Add(createValueCell(LM.Queue_dist_maxback_percentile.ToString("F1")));
                            rowMovement.Cells.Add(createSuperscriptCell(""));

                            rowMovement.Cells.Add(createValueCell(LM.Proportion_queued.ToString("F2")));
                            rowMovement.Cells.Add(createSuperscriptCell(""));                          
                        }
                        rowMovement.Cells.Add(createValueCell(LM.Stop_rate.ToString("F2")));
                        rowMovement.Cells.Add(createValueCell(LM.Travel_speed.ToString("F1")));

                        vehiclesRowGroup.Rows.Add(rowMovement);
                    }

                    // Entry total row
                    TableRow rowApproachTotal = new TableRow();
                    // The approach total takes leg-level values from L rather than summing the
                    // movement rows. Its label cell spans the ID and turn columns.
                    TableCell cellApproachTotal = createApproachCell(TryFindResource("reportMovementSummaryApproach") as string, TextAlignment.Left);
                    cellApproachTotal.ColumnSpan = 2;
                    rowApproachTotal.Cells.Add(cellApproachTotal);
                    rowApproachTotal.Cells.Add(createApproachCell(L.Demand_flow_total.ToString("F0")));
                    rowApproachTotal.Cells.Add(createApproachCell(L.Demand_flow_HV_pct.ToString("F1")));
                    rowApproachTotal.Cells.Add(createApproachCell(L.Deg_satn.ToString("F3")));
                    // Total rows never carry footnote markers, but their empty superscript cells
                    // keep the columns lined up with the movement rows.
                    rowApproachTotal.Cells.Add(createApproachSuperscriptCell(""));
                    rowApproachTotal.Cells.Add(createApproachCell(L.Delay_control_average.ToString("F1")));
                    rowApproachTotal.Cells.Add(createApproachCell(LOStoStr(L.LOS_Mov)));
                    rowApproachTotal.Cells.Add(createApproachSuperscriptCell(""));
                    rowApproachTotal.Cells.Add(createApproachCell(L.Queue_maxback_percentile.ToString("F1")));
                    rowApproachTotal.Cells.Add(createApproachSuperscriptCell(""));
                    rowApproachTotal.Cells.Add(createApproachCell(L.Queue_dist_maxback_percentile.ToString("F1")));
                    rowApproachTotal.Cells.Add(createApproachSuperscriptCell(""));
                    rowApproachTotal.Cells.Add(createApproachCell(L.Proportion_queued.ToString("F2")));
                    rowApproachTotal.Cells.Add(createApproachSuperscriptCell(""));
                    rowApproachTotal.Cells.Add(createApproachCell(L.Stop_rate.ToString("F2")));
                    rowApproachTotal.Cells.Add(createApproachCell(L.Travel_speed.ToString("F1")));
                    vehiclesRowGroup.Rows.Add(rowApproachTotal);
                }  // if >1
            } // foreach leg
            // *** End of vehicle movement table ***

            // Vehicle total row
            TableRow rowVehicleTotal = new TableRow();
            // Shaded with the same brush as the leg headers to set the all-vehicles row apart.
            rowVehicleTotal.Background = TryFindResource("outputReportBrushTableRowAlternBackground") as Brush;

            // The first site vehicle record supplies the all-vehicles totals and is also passed to
            // generateReportDescription for the LOS notes.
            Output_site_vehicle output_site_vehicle = Outputset.Output_site_vehicles.FirstOrDefault();

            TableCell cellVehTotalLabel = createSumValueCell(TryFindResource("reportMovementSummaryAllVehicles") as string, TextAlignment.Left);
            cellVehTotalLabel.ColumnSpan = 2;
            rowVehicleTotal.Cells.Add(cellVehTotalLabel);
            rowVehicleTotal.Cells.Add(createSumValueCell(output_site_vehicle.Demand_flow_total.ToString("F0")));
            rowVehicleTotal.Cells.Add(createSumValueCell(output_site_vehicle.Demand_flow_HV_pct.ToString("F1")));
            rowVehicleTotal.Cells.Add(createSumValueCell(output_site_vehicle.Deg_satn.ToString("F3")));
            rowVehicleTotal.Cells.Add(createSumSuperscriptCell(""));
            rowVehicleTotal.Cells.Add(createSumValueCell(output_site_vehicle.Delay_control_average.ToString("F1")));
            rowVehicleTotal.Cells.Add(createSumValueCell(LOStoStr(output_site_vehicle.Level_of_service_av_int_delay)));
            rowVehicleTotal.Cells.Add(createSumSuperscriptCell(""));
            rowVehicleTotal.Cells.Add(createSumValueCell(output_site_vehicle.Queue_maxback_percentile.ToString("F1")));
            rowVehicleTotal.Cells.Add(createSumSuperscriptCell(""));
            rowVehicleTotal.Cells.Add(createSumValueCell(output_site_vehicle.Queue_dist_maxback_percentile.ToString("F1")));
            rowVehicleTotal.Cells.Add(createSumSuperscriptCell(""));
            rowVehicleTotal.Cells.Add(createSumValueCell(output_site_vehicle.Proportion_queued.ToString("F2")));
            rowVehicleTotal.Cells.Add(createSumSuperscriptCell(""));
            rowVehicleTotal.Cells.Add(createSumValueCell(output_site_vehicle.Stop_rate.ToString("F2")));
            rowVehicleTotal.Cells.Add(createSumValueCell(output_site_vehicle.Travel_speed.ToString("F1")));
            
            vehiclesRowGroup.Rows.Add(rowVehicleTotal);

            // Indent first column a bit more
            applyRowLeftRightPadding(vehiclesRowGroup);

            // Report description will be dependent on LOS Method used
            generateReportDescription(output_site_vehicle);


            // Pedestrian movements table
            if (Site.IsSignals && Site.RunningMovement_ped.Count() > 0)
            {
                // Reached only for signalised sites with at least one running pedestrian movement;
                // the else branch removes the whole pedestrian section from the document.
                TableRowGroup pedRowGroup = FindName("tablerowgroupPeds") as TableRowGroup;
                pedRowGroup.Rows.Clear(); // Clear placeholder content

                // Each pedestrian row has 9 cells: ID, crossing label, demand, delay, LOS, queue,
                // queue distance, proportion queued and stop rate. Unlike the vehicle table, the
                // queue values are means rather than percentiles.
                foreach (Output_movement_ped OM in  Outputset.SortedOutput_movement_peds )
                {
                        TableRow rowPedApproach = new TableRow();

                        rowPedApproach.Cells.Add(createValueCell(OM.Movement_ped.Movement_id, TextAlignment.Center));
                        // The crossing label fills the reportMovementSummaryAcrossApproach format
                        // string with the short orientation label of the movement's origin.
                        rowPedApproach.Cells.Add(createValueCell(string.Format(TryFindResource("reportMovementSummaryAcrossApproach") as string,
                                                                               TryFindResource("enumLegOrientationsShort_" + OM.Origin) as string), TextAlignment.Center));
                        rowPedApproach.Cells.Add(createValueCell(OM.Demand_flow_total.ToString("F0")));
                        rowPedApproach.Cells.Add(createValueCell(OM.Delay_control_average.ToString("F1")));
                        rowPedApproach.Cells.Add(createValueCell(LOStoStr(OM.Level_of_service)));
                        rowPedApproach.Cells.Add(createValueCell(OM.Queue_maxback_mean.ToString("F1")));
                        rowPedApproach.Cells.Add(createValueCell(OM.Queue_dist_maxback_mean.ToString("F1")));
                        rowPedApproach.Cells.Add(createValueCell(OM.Proportion_queued.ToString("F2")));
                        rowPedApproach.Cells.Add(createValueCell(OM.Stop_rate.ToString("F2")));

                        pedRowGroup.Rows.Add(rowPedApproach);
                }

                // Ped total row
                TableRow rowPedTotal = new TableRow();
                rowPedTotal.Background = TryFindResource("outputReportBrushTableRowAlternBackground") as Brush;

                // First throws when Output_site_pedestrians is empty, so this branch needs at
                // least one site pedestrian record.
                Output_site_pedestrian outputPed = Outputset.Output_site_pedestrians.First();

                TableCell cellPedTotalLabel = createSumValueCell(TryFindResource("reportMovementSummaryAllPedestrians") as string, TextAlignment.Left);
                // The label spans the ID and crossing columns, so with seven more cells the total
                // row matches the nine pedestrian columns.
                cellPedTotalLabel.ColumnSpan = 2;
                rowPedTotal.Cells.Add(cellPedTotalLabel);
                rowPedTotal.Cells.Add(createSumValueCell(outputPed.Demand_flow_total.ToString("F0")));
                rowPedTotal.Cells.Add(createSumValueCell(outputPed.Delay_control_average.ToString("F1")));
                // LOS and both queue columns are left blank in the pedestrian total.
                rowPedTotal.Cells.Add(createSumValueCell(""));
                rowPedTotal.Cells.Add(createSumValueCell(""));
                rowPedTotal.Cells.Add(createSumValueCell(""));
                rowPedTotal.Cells.Add(createSumValueCell(outputPed.Proportion_queued.ToString("F2")));
                rowPedTotal.Cells.Add(createSumValueCell(outputPed.Stop_rate.ToString("F2")));

                pedRowGroup.Rows.Add(rowPedTotal);

                // Indent first column a bit more
                applyRowLeftRightPadding(pedRowGroup);

                // LOS methods notes
                Run runLOSDescrip_Ped = FindName("runLOSDescrip_AverIntDelay_Ped") as Run;
                // Each pedestrian LOS note fills a resource format string with LOS text from the
                // site pedestrian record: average delay LOS here, worst movement LOS below.
                runLOSDescrip_Ped.Text = string.Format(TryFindResource("reportLOSMethodDescrip_Mov_AverIntDelay_Ped") as string,
                                                       LOStoStr(outputPed.Level_of_service));

                Run runLOSDescrip_Worst_Ped = FindName("runLOSDescrip_WorstMov_Ped") as Run;
                runLOSDescrip_Worst_Ped.Text = string.Format(TryFindResource("reportLOSMethodDescrip_Mov_WorstMov_Ped") as string,
                                                             LOStoStr(outputPed.Level_of_service_worstmov));
            }
            else
                Blocks.Remove(FindName("sectionPedestrian") as Block);


            // Footnotes
            TableRowGroup footnoteRowGroup = FindName("tablerowgroupFootNote") as TableRowGroup;
            // Footnotes are written only after both tables, so every number registered by
            // addFootnote is present. If none were registered, the footnote table stays empty.
            footnoteRowGroup.Rows.Clear(); // Clear placeholder content

            foreach (KeyValuePair<string, string> kvp in footnoteDict)
            {
                TableRow footnoteRow = new TableRow();
                // The key is the footnote number, shown in the superscript colour. Its text is the
                // value resolved once in addFootnote.
                footnoteRow.Cells.Add(createFootNoteNumCell(kvp.Key));

                Paragraph footnoteText = new Paragraph(new Run(kvp.Value));
                footnoteText.TextAlignment = TextAlignment.Left;
                footnoteRow.Cells.Add(new TableCell(footnoteText));

                footnoteRowGroup.Rows.Add(footnoteRow);
            }
        }

        private string LOStoStr(int los)
        {
            // Maps an LOS number to display text through a resource key, e.g. 2 looks up
            // enumLOS_2. A missing or non-string resource yields null.
            return TryFindResource(string.Format("enumLOS_{0}", los)) as string;
             
        }

        #region Helper methods for freqeunt operations

        // Adds a footnote to the dictionairy
        private void addFootnote(SortedDictionary<string, string> fnDict, string key)
        {
            // Only the first request for a key looks up its text, under
            // reportMovementSummaryFootnote_ plus the key. Repeated flags therefore add one
            // footnote, e.g. three bypass movements still give a single entry 9.
            if (!fnDict.ContainsKey(key))
                fnDict.Add(key, TryFindResource(string.Format("reportMovementSummaryFootnote_{0}", key)) as string);
        }

        // For right-aligned value cells
        private TableCell createValueCell(string text)
        {
            // All createValueCell overloads end in the three-argument Brush version; this one
            // right-aligns with no background.
            return createValueCell(text, TextAlignment.Right, null);
        }

        //  For special cases where we are changing the forground or background colour
        private TableCell createValueCell(string text, bool isHighlighted) 
        {
            // The yellow background is set on the value run only, not on the whole cell.
            Brush background = isHighlighted ? Brushes.Yellow : null;

            return createValueCell(text, TextAlignment.Right, background); 
        }

        // For values in some table rows and the approach and departure table rows.
        private TableCell createValueCell(string text, TextAlignment align) 
        { 
            return createValueCell(text, align, null); 
        }

        //  For movement cells. Same as above but with a highlight option
        private TableCell createValueCell(string text, TextAlignment align, bool isHighlighted) 
        {
            Brush background = isHighlighted ? Brushes.Yellow : null;

            return createValueCell(text, align, background); 
        }

        // Underlying value production method
        private TableCell createValueCell(string text, TextAlignment align, Brush background)
        {
             // Builds a paragraph holding the value run and an empty superscript-styled run,
             // aligned as asked, inside a new cell. A null background leaves the run unshaded.
             Paragraph parag = new Paragraph();
            Run run1 = new Run(text);
            run1.Background = background;
            parag.Inlines.Add(run1);

            Run run2 = new Run(""); // not always used but needed for single-line cell height consistency
            run2.Style = TryFindResource("outputReportStyleRunSuperscript") as Style;
            parag.Inlines.Add(run2);

            parag.TextAlignment = align;
            TableCell newcell = new TableCell(parag);
            return newcell;
        }

        /// <summary>
        /// Holds a single superscript-styled run, used for footnote markers and for the empty cells
        /// that keep columns aligned.
        /// </summary>
        private TableCell createSuperscriptCell(string superscript)
        {
            Paragraph parag = new Paragraph();
            Run run = new Run(superscript);
            run.Style = TryFindResource("outputReportStyleRunSuperscript") as Style;
            parag.Inlines.Add(run);
            TableCell newcell = new TableCell(parag);
            return newcell;
        }

        private TableCell createApproachCell(string text)
        {
            return createApproachCell(text, TextAlignment.Right);
        }

        /// <summary>
        /// Approach and sum cells reuse the plain value and superscript cells and only set a
        /// cell-level style, so text and alignment behave as in ordinary rows.
        /// </summary>
        private TableCell createApproachCell(string text, TextAlignment align) 
        {
            TableCell cell = createValueCell(text, align);
            cell.Style = TryFindResource("outputReportStyleTableCellApproach") as Style;
            return cell;
        }

        private TableCell createApproachSuperscriptCell(string superscript)
        {
            TableCell cell = createSuperscriptCell(superscript);
            cell.Style = TryFindResource("outputReportStyleTableCellApproach") as Style;
            return cell;
        }

        private TableCell createSumValueCell(string text) 
        {
            return createSumValueCell(text, TextAlignment.Right);
        }

        private TableCell createSumValueCell(string text, TextAlignment align)
        {
            TableCell cell = createValueCell(text, align);
            cell.Style = TryFindResource("outputReportStyleTableCellSum") as Style;
            return cell;
        }
        private TableCell createSumSuperscriptCell(string superscript)
        {
            TableCell cell = createSuperscriptCell(superscript);
            cell.Style = TryFindResource("outputReportStyleTableCellSum") as Style;
            return cell;
        }

        private TableCell createFootNoteNumCell(string text)
        {
            // The footnote number colours its paragraph with the superscript foreground brush but
            // does not use the superscript run style.
            TableCell cell = new TableCell(
                new Paragraph(new Run(text)) {
            Foreground = TryFindResource("outputReportBrushSuperscriptForeground") as Brush
            });

            return cell;
        }

        // Add padding to the left edge of the left cell and to the right edge of the right cell in each row
        private void applyRowLeftRightPadding(TableRowGroup rowgroup)
        {
            // Thickness is a struct, so each padding is copied, changed and assigned back;
            // changing the copy alone would leave the block as it was.
            foreach (TableRow row in rowgroup.Rows)
            {
                if (row.Cells.Count > 0)
                {
                    // In single-cell rows such as the leg headers, the first and last cell are the
                    // same, so that cell gets both left and right padding.
                    TableCell cell = row.Cells[0];
                    if (cell.Blocks != null && cell.Blocks.FirstBlock != null)
                    {
                        Block block = cell.Blocks.FirstBlock;
                        // Only the left side of the first block and the right side of the last
                        // block change; the other padding sides keep their values.
                        Thickness thick = block.Padding;
                        thick.Left = 5;
                        block.Padding = thick;
                    }

                    cell = row.Cells[row.Cells.Count - 1];
                    if (cell.Blocks != null && cell.Blocks.LastBlock != null)
                    {
                        Block block = cell.Blocks.LastBlock;
                        Thickness thick = block.Padding;
                        thick.Right = 5;
                        block.Padding = thick;
                    }
                }
            }
        }

        #endregion

        #region Report description assembly

        /// <summary>
        /// Writes the LOS method notes in this order: average delay, worst movement, approach
        /// basis, then the roundabout LOS method and capacity model rows when they apply. A status
        /// row is added last when getAnalysisStatusMessage returns text.
        /// </summary>
        private void generateReportDescription(Output_site_vehicle outputVeh)
         {
             TableRowGroup descripRowGroup = FindName("rowgroupLOSMethodDescrip") as TableRowGroup;
             descripRowGroup.Rows.Clear(); // Clear placeholder content

             Site_modelsetting setting = Site.ModelSettings;

             // Two separate settings are read. The general LOS method drives the worst movement
             // note and the approach basis, while the average delay note names its own method.
             int losMethod = setting.Level_of_service_method;
             int losMethodAvDelay = setting.LOS_Method_AverIntDelay_Veh;

             // Average intersection delay description for the green cell
             Paragraph paragraphAverDelay = new Paragraph();
             // An average delay LOS of 0 is shown with the not-applicable text instead of a
             // formatted LOS note.
             if (outputVeh.Level_of_service_av_int_delay == 0)
                 paragraphAverDelay.Inlines.Add(new Run(TryFindResource("reportLOSMethodDescrip_AverIntDelay_Veh_Value_NA") as string));
             else
                 paragraphAverDelay.Inlines.Add(new Run(string.Format(TryFindResource("reportLOSMethodDescrip_Mov_AverIntDelay_Veh") as string,
                                              LOStoStr(outputVeh.Level_of_service_av_int_delay), 
                                              TryFindResource("enumSILOSMethods_" + losMethodAvDelay))));

             TableRow rowAverDelay = new TableRow();
             rowAverDelay.Cells.Add(new TableCell(paragraphAverDelay));
             descripRowGroup.Rows.Add(rowAverDelay);

             // Worst movement description for the green cell
             Paragraph paragraphWorstMov = new Paragraph();
             // Method names come from enumSILOSMethods_ plus the setting number and are passed as
             // the raw resource object. string.Format prints that object through ToString, or
             // prints blank when no resource is found.
             paragraphWorstMov.Inlines.Add(new Run(string.Format(TryFindResource("reportLOSMethodDescrip_Mov_WorstMov") as string,
                                              LOStoStr(outputVeh.Level_of_service_worstmov),
                                              TryFindResource("enumSILOSMethods_" + losMethod))));

             TableRow rowWorstMov = new TableRow();
             rowWorstMov.Cells.Add(new TableCell(paragraphWorstMov));
             descripRowGroup.Rows.Add(rowWorstMov);

             // Approach basis
             Paragraph paragraphApproachBasis = new Paragraph();
             string appBasis = "";
             // The setting number is cast to enumSILOSMethods. A method with no case leaves
             // appBasis empty, yet the approach basis row is still added with an empty basis.
             switch ((enumSILOSMethods)losMethod)
             {
                 case enumSILOSMethods.TransportRoadResearchLaboratory:
                 case enumSILOSMethods.RTASignals:
                     // For delay-based methods, the text differs between signalised sites and all
                     // other sites, which get the roundabout/sign wording.
                     appBasis = Site.IsSignals ? 
                         TryFindResource("reportLOS_ApproachBasedOn_Sig_Mov_Delay") as string : 
                         TryFindResource("reportLOS_ApproachBasedOn_RouSign_Mov_Delay") as string; 
                     break;
                 case enumSILOSMethods.RTASignalsAUSDelay:
                    appBasis = Site.IsSignals ?
                        TryFindResource("reportLOS_ApproachBasedOn_Sig_Mov_Delay_DegSat") as string :
                        TryFindResource("reportLOS_ApproachBasedOn_RouSign_Mov_Delay_DegSat") as string;
                    break;
                 case enumSILOSMethods.HCM2000:
                 case enumSILOSMethods.HCM2010:
                     // HCM methods use one degree-of-saturation text whatever the site type.
                     appBasis = TryFindResource("reportLOS_ApproachBasedOn_Mov_DegSat") as string;
                     break;
             }

            paragraphApproachBasis.Inlines.Add(new Run(string.Format(TryFindResource("reportLOS_ApproachBasedOn") as string, appBasis)));

            TableRow rowApproachBasis = new TableRow();
            rowApproachBasis.Cells.Add(new TableCell(paragraphApproachBasis));
            descripRowGroup.Rows.Add(rowApproachBasis);

            // Roundabout specific LOS method
            if (setting.isRouLOSMethodUsed == true)
            {
                // Added only when the roundabout LOS method flag is set. This is independent of
                // the IsRoundabout check below, so either roundabout row can appear without the
                // other.
                Paragraph routParag = new Paragraph(
                    new Run(string.Format(TryFindResource("reportLOSMethodDescrip_Roundabout") as string, setting.ModelSettingsRoundabout.stringLOSMethod)));

                TableRow routRow = new TableRow();
                routRow.Cells.Add(new TableCell(routParag));
                descripRowGroup.Rows.Add(routRow);
            }

            // Roundabout specific Capacity Model
            if (Site.IsRoundabout)
            {
                // The capacity model row depends only on the site being a roundabout.
                Paragraph routParag = new Paragraph(
                    new Run(string.Format(TryFindResource("reportRouCapacityModel") as string, setting.ModelSettingsRoundabout.stringCapacityModel)));

                TableRow routRow = new TableRow();
                routRow.Cells.Add(new TableCell(routParag));
                descripRowGroup.Rows.Add(routRow);
            }

            // Calculation status message
            string statusText = getAnalysisStatusMessage();

            // A null or empty status message adds no row.
            if (!string.IsNullOrEmpty(statusText))
            {
                TableRow statusRow = new TableRow();
                statusRow.Cells.Add(new TableCell(new Paragraph(new Run(statusText))));
                descripRowGroup.Rows.Add(statusRow);
            }
        }
        #endregion
    }
}
