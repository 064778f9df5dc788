/*
 * Fills a printable flow document with one site's input data. Each build resets the document's
 * named runs and row groups from the current Site, rebuilds table rows, and removes or reinserts
 * whole blocks to match the site's kind (signals, roundabout, freeway, AWS, sign control and so
 * on). CreateDocumentContent drives every build and calls the populate methods in a fixed order.
 * Those methods share the localized placeholder strings loaded at the start of each build and the
 * cell-building helpers at the end of the class. A full build runs when Site changes and again,
 * through the UI dispatcher, whenever the site submits changes; only the volumes table is redone
 * when the user's volume entry method changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using AlroVex.SI.Data;
using AlroVex.SI.Resources;
using AlroVex.SI.UI.Classes;
using AlroVex.SI.UI.Controls;

namespace AlroVex.SI.UI.Reports
{
    /// <summary>
    /// Takes Site and the SitePropertyChanged and CreateDocumentContent hooks from
    /// BaseSiteFlowDocument. Every element it fills or moves is looked up by name with FindName and
    /// cast with as. A name that does not match a declared element of the document therefore yields
    /// null at the point of use. Numbers are written without units; each table's unit labels go
    /// into separate header runs.
    /// </summary>
    public class InputReport : BaseSiteFlowDocument
    {
        /// <summary>
        /// Placeholder for values that do not apply. The initializer only holds until the first
        /// build, when CreateDocumentContent reloads it from the reportValueNA resource.
        /// Right-aligned cells often append one or two spaces to it, which moves the dash in from
        /// the cell's right edge.
        /// </summary>
        private string _valueNAStr = "–";
        /// <summary>
        /// Shown in the phasing and movement timing sections when the site has no current sequence.
        /// Reloaded from reportValueNone on each build.
        /// </summary>
        private string _valueNone = "None";
        /// <summary>
        /// Yes/No texts for every boolean cell, reloaded from the boolTextYesNo_true and
        /// boolTextYesNo_false resources on each build. TryFindResource returns null for an unknown
        /// key, and the as string cast then stores null here.
        /// </summary>
        private string _valueTrueStr = "Yes";
        private string _valueFalseStr = "No";        

        #region private methods

        /// <summary>
        /// Handles the static UserSettingsManager event. It rebuilds only the volumes table,
        /// because the entry method changes only that table's header texts, unit runs and the pair
        /// of volume fields each row shows.
        /// </summary>
        private void UserSettingsManagerNew_VolumeEntryMethodChanged(object sender, EventArgs e)
        {
            // The event can arrive while no site is attached; in that case there is nothing to
            // redraw.
            if (Site != null)
                populateVolumesTable();
        }

        /// <summary>
        /// Re-wires both event subscriptions and rebuilds whenever Site changes. Handlers are
        /// removed from the old value first, so that repeated assignments never stack handlers.
        /// Stacked handlers would make one settings change or one submit run several rebuilds. A
        /// sequence such as site A, then null, then site B leaves exactly one subscription of each
        /// kind.
        /// </summary>
        protected override void SitePropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            base.SitePropertyChanged(args);

            // OldValue is cast with as Site. Unsubscribing pairs with the two subscriptions below
            // and must stay symmetrical with them.
            if (args.OldValue != null)
            {
                UserSettingsManager.VolumeEntryMethodChanged -= UserSettingsManagerNew_VolumeEntryMethodChanged;
                (args.OldValue as Site).ChangesSubmitted -= Site_ChangesSubmitted;
            }

            // With no new site, both handlers stay detached and the document keeps whatever
            // content it already had.
            if (Site == null)
                return;
            
            // This is a static event, so the delegate keeps this document reachable from
            // UserSettingsManager until the next Site change removes it.
            UserSettingsManager.VolumeEntryMethodChanged += UserSettingsManagerNew_VolumeEntryMethodChanged;
            // Each submit on this site triggers a full rebuild through the dispatcher path below.
            Site.ChangesSubmitted += Site_ChangesSubmitted;

            // The first build for a new site runs synchronously on the thread that set the
            // property. Later builds come through CreateDocumentContentInBackground.
            CreateDocumentContent();

        }

        /// <summary>
        /// Starts a worker thread whose only job is a blocking Dispatcher.Invoke, so the rebuild
        /// itself still runs on the application's UI dispatcher thread. The caller returns at once.
        /// The worker waits until the dispatcher has run the rebuild and then ends.
        /// </summary>
        private void CreateDocumentContentInBackground()
        {
            // The delegate does no document work itself; FlowDocument elements belong to the
            // dispatcher thread, so every change happens inside the invoked action.
            System.Threading.ThreadStart ts = new System.Threading.ThreadStart(() =>
            {
                // Render priority queues the rebuild behind dispatcher work of higher priority and
                // ahead of lower-priority items such as input and background work.
                Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Render, new Action(() =>
                {
                    // The wait cursor is set and reset inside the same dispatcher call, so it
                    // brackets exactly one rebuild. If CreateDocumentContent throws, the Arrow
                    // line is not reached.
                    Cursor = System.Windows.Input.Cursors.Wait;
                    CreateDocumentContent();
                    Cursor = System.Windows.Input.Cursors.Arrow;
                }));

            });
            // A new Thread is a foreground thread by default, so it keeps the process alive until
            // its Invoke returns.
            System.Threading.Thread t = new System.Threading.Thread(ts);
            t.Priority = System.Threading.ThreadPriority.Normal;
            t.Start();
        }
        /// <summary>
        /// Any submitted change leads to a complete rebuild rather than a partial update of the
        /// affected table.
        /// </summary>
        private void Site_ChangesSubmitted(object sender, EventArgs e)
        {
            CreateDocumentContentInBackground();
        }


        /// <summary>
        /// Rebuilds the whole document for the current Site. It fills the title and timestamp
        /// footer, reloads the placeholder strings, and then runs the populate methods section by
        /// section. Along the way it removes the blocks of sections the site's kind does not use,
        /// or re-adds some of them. The populate methods that build rows clear their row group
        /// before adding rows, so repeated builds do not duplicate rows. The footer takes
        /// DateTime.Now once and fills placeholder {0} of reportFooterProcessed with the long date
        /// and long time in the current culture. Site must be non-null; SitePropertyChanged calls
        /// this only after its null check.
        /// </summary>
        protected override void CreateDocumentContent()
        {
            (FindName("runSiteTitle") as Run).Text = Site.Title;

            //Footer
            DateTime dt = DateTime.Now;
            (FindName("runTimestamp") as Run).Text = string.Format(TryFindResource("reportFooterProcessed") as string, dt.ToLongDateString() + " " + dt.ToLongTimeString());

            // These must be loaded before any populate method runs, because those methods read the
            // four fields to fill not-applicable, none and yes/no cells.
            _valueNAStr = TryFindResource("reportValueNA") as string;
            _valueNone = TryFindResource("reportValueNone") as string;
            _valueTrueStr = TryFindResource("boolTextYesNo_true") as string;
            _valueFalseStr = TryFindResource("boolTextYesNo_false") as string;

            // Sections are filled roughly in document order. Later steps depend on earlier ones:
            // for example, the roundabout data tables are inserted after tableApproachContainer,
            // and the FHWA table is placed after the NCHRP table when that table is present.
            populateIntersectionAndModelParaTable();
            populateApproachTable();
            // Removes whichever of the two approach lane layouts the site does not use before
            // filling the other.
            populateApproachLaneTable();
            populateMovementDefinitionTable();
            // Every leg gets a header row here, including legs with no lanes.
            populateApproachExitLaneTable();

            // Freeway sites get the freeway lane table and lose the roundabout end page break. All
            // other sites lose the freeway page break and the freeway table.
            if (Site.HasFreeway)
            {
                populateFreewayLaneDataTable();
                Blocks.Remove(FindName("roundabout_endPageBreak") as Block);
            }
            else
            {
                // These two removals are not undone anywhere in the class, so the freeway blocks
                // stay out for the life of this document instance.
                Blocks.Remove(FindName("freewayPageBreak") as Block);
                Blocks.Remove(FindName("tableFreewayLaneDataContainer") as Block);
            }

            //RE: Roundabout data page
            if (Site.IsRoundabout)
            {
                // Both blocks are fetched up front because the branches below remove and reinsert
                // them, and because where the FHWA block goes depends on whether the NCHRP block
                // is present at that moment.
                Block basic_nchrp572 = FindName("tableRoundaboutDataNCHRPContainer") as Block;
                Block fhwa = FindName("tableRoundaboutFHWA2000ModelData") as Block;

                // Runs before the capacity-model checks below. It swaps between its own two data
                // containers on the same Capacity_model value.
                populateRoundaboutDataTable();

                // Capacity_model value 1 gates the NCHRP 572 parameter table here, the NCHRP data
                // container in populateRoundaboutDataTable and the NCHRP settings in
                // populateAdvancedModelSettingsTable_Rou. Any other value drops this table.
                if (Site.ModelSettings.ModelSettingsRoundabout.Capacity_model == 1)
                {
                    // InsertAfter needs its anchor in Blocks, so roundaboutPageBreak must still be
                    // present for the table to be reinserted.
                    if (!Blocks.Contains(basic_nchrp572))
                        Blocks.InsertAfter(FindName("roundaboutPageBreak") as Block, basic_nchrp572);

                    // Filled only after the container is known to be in the document.
                    populateRoundaboutNCHRP572Table();
                }
                else
                {
                    Blocks.Remove(basic_nchrp572);
                }

                // The FHWA table appears only when Sitetype is not 7 and Fhwa_2000_model is set.
                // The same Sitetype test hides the other-model settings row group in
                // populateAdvancedModelSettingsTable_Rou.
                if (Site.Sitetype != 7 && Site.ModelSettings.ModelSettingsRoundabout.Fhwa_2000_model)
                {
                    if (!Blocks.Contains(fhwa))
                    {
                        // Keeps the order NCHRP table, then FHWA table. The FHWA block goes after
                        // the NCHRP block when that block is present, and otherwise directly after
                        // the roundabout page break.
                        if (Blocks.Contains(basic_nchrp572))
                            Blocks.InsertAfter(basic_nchrp572, fhwa);
                        else
                            Blocks.InsertAfter(FindName("roundaboutPageBreak") as Block, fhwa);
                    }

                    populateRoundaboutFHWA2000Table();
                }
                else
                {
                    Blocks.Remove(fhwa);
                }

                // The metering table is filled only for metered roundabouts and removed otherwise.
                // Its fill dereferences the metered and controlling legs.
                if (Site.IsRoundaboutMetered)
                    populateRoundaboutMeteringTable();
                else
                    Blocks.Remove(FindName("tableRoundaboutMeteringContainer") as Block);

                // The end page break stays only for metered roundabouts, matching the metering
                // table kept above.
                if (!Site.IsRoundaboutMetered)
                    Blocks.Remove(FindName("roundabout_endPageBreak") as Block);
            }
            else
            {
                // All roundabout blocks go, including both data-container variants, because either
                // one may be present depending on the Capacity_model of an earlier build.
                Blocks.Remove(FindName("roundaboutPageBreak") as Block);
                Blocks.Remove(FindName("tableRoundaboutDataContainer") as Block);
                Blocks.Remove(FindName("tableRoundaboutBasic_NCHRPDataContainer") as Block);
                Blocks.Remove(FindName("tableRoundaboutDataNCHRPContainer") as Block);
                Blocks.Remove(FindName("tableRoundaboutFHWA2000ModelData") as Block);
                Blocks.Remove(FindName("tableRoundaboutMeteringContainer") as Block);
            }

            // Path definitions, volumes and movement data run for every site kind, each choosing
            // its own layout inside.
            populateDefinitionsPathTable();

            // The same method is run again on its own when the volume entry method changes.
            populateVolumesTable();

            populateMovementDataTable();
            // The signal-only movement columns live in a separate table, which is removed for
            // non-signal sites.
            if (Site.IsSignals)
                populateMovementDataSignalTable();
            else
                Blocks.Remove(FindName("tableMovementSignalContainer") as Block);

            // The priorities table is built only for sites that are neither roundabout, AWS nor
            // pedestrian crossing.
            if (!Site.IsRoundabout && !Site.IsAWS && !Site.IsPedCrossing)
                populatePrioritiesTable();
            else
                Blocks.Remove(FindName("tablePrioritiesContainer") as Block);

            // Roundabout variants lose the page break before gap acceptance. The gap acceptance
            // table itself stays, unless the next test removes it.
            if (Site.IsRoundaboutVariant)
                Blocks.Remove(FindName("pagebreak_GapAccept") as Block);

            // Gap acceptance is built for every site kind except AWS and pedestrian crossing.
            if (!Site.IsAWS && !Site.IsPedCrossing)
                populateGapAcceptanceTable();
            else
                Blocks.Remove(FindName("tableGapAcceptanceContainer") as Block);

            // Pedestrian tables apply to signals and roundabouts. populatePedestriansTable picks
            // the variant and may still remove it when no pedestrian movements exist.
            if (Site.IsSignals || Site.IsRoundabout)
                populatePedestriansTable();
            else
            {
                Blocks.Remove(FindName("tablePedestrians") as Block);
                Blocks.Remove(FindName("tablePedestriansRou") as Block);
            }            

            // Signal sites get the phasing, sequence and both movement timing tables. The
            // pedestrian timing table is reinserted by its populate method if an earlier build
            // removed it.
            if (Site.IsSignals)
            {
                populatePhasingTable();
                populateSequenceTable();
                populateMovTimingVehTable();
                populateMovTimingPedTable();
            }
            else
            {
                // For non-signal sites every signal block goes, including the phasing footnote
                // table and the movement timing page break.
                Blocks.Remove(FindName("tablePhasing") as Block);
                Blocks.Remove(FindName("tablePhasingFootNotes") as Block);
                Blocks.Remove(FindName("tableSequenceContainer") as Block);
                Blocks.Remove(FindName("movTimingPageBreak") as Block);
                Blocks.Remove(FindName("tableMovTimingVehContainer") as Block);
                Blocks.Remove(FindName("tableMovTimingPed") as Block);
                // The page break before the advanced settings also goes unless the site is a
                // roundabout, so the removal depends on both flags.
                if (!Site.IsRoundabout) Blocks.Remove(FindName("AMSParametersPageBreak") as Block);
            }


            // General model settings are always filled. The roundabout settings block is filled
            // only for roundabouts and removed otherwise.
            populateAdvancedModelSettingsTable();
            if (Site.IsRoundabout)
                populateAdvancedModelSettingsTable_Rou();
            else
                Blocks.Remove(FindName("tableAdvancedModelSettingsContainer_Rou") as Block);

            // These final three sections have no site-kind gating. populateAnalysisTable toggles
            // its own rows by analysis method.
            populateCostParametersTable();
            populateAnalysisTable();
            populateSitePropertiesTable();
        }
        #endregion


        #region SubPopulations

        /// <summary>
        /// Fills the site header and the intersection and model parameter runs. Unit time for
        /// volumes and peak flow period are formatted without units through numericDataToString,
        /// and their unit text goes into the adjacent unit runs. Signal sites also get the analysis
        /// method text. Other sites have that row taken out of its row group.
        /// </summary>
        private void populateIntersectionAndModelParaTable()
        {
            (FindName("runIntersectionModelParaSiteTitle") as Run).Text = Site.Title;
            (FindName("runIntersectionID") as Run).Text = Site.Intersectionid;

            (FindName("runUnitTime") as Run).Text = numericDataToString(
                Site.Unittimeforvolumes, "numericdataitem_unit_time_for_volumes");
            (FindName("runUnitTimeUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_unit_time_for_volumes");

            (FindName("runPeakFlowPeriod") as Run).Text = numericDataToString(
                Site.Peakflowperiod, "numericdataitem_peak_flow_period");
            (FindName("runPeakFlowPeriodUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_peak_flow_period");

            // Controltype 1 shows the enumTextSignalControlType_1 text. Any other control type
            // shows a text chosen by Units: value 1 selects reportHeaderSignalControlPretimed, and
            // any other value selects reportHeaderSignalControlFixedTime.
            if (Site.IsSignals)
            {
                (FindName("runSignalAnalysisMethod") as Run).Text = (Site.SiteSignalised.Controltype == 1)
                    ? TryFindResource("enumTextSignalControlType_" + 1) as string
                    : (Site.Units == 1
                        ? TryFindResource("reportHeaderSignalControlPretimed") as string
                        : TryFindResource("reportHeaderSignalControlFixedTime") as string);
            }
            else
            {
                // Both lookups and membership are checked, so a second non-signal build with the
                // row already gone does nothing.
                var rowgroup = FindName("rowgroupIntersectionModelPara") as TableRowGroup;
                var rowSignalAnalysisMethod = FindName("rowSignalAnalysisMethod") as TableRow;
                // The row is removed from the row group, not from Blocks, since it is a table row;
                // a later signal build does not put it back.
                if (rowgroup != null && rowSignalAnalysisMethod != null && rowgroup.Rows.Contains(rowSignalAnalysisMethod))
                    rowgroup.Rows.Remove(rowSignalAnalysisMethod);
            }
        }

        /// <summary>
        /// Fills the site property runs. Enumerated values are shown by appending the numeric value
        /// to a resource-name prefix: for example, Sitetype 3 looks up enumIntersectionType_3 and
        /// Units 1 looks up enumTextUnits_1. The drive rule picks the left or right text from
        /// Driveonleft, and the two flags use the shared Yes/No strings.
        /// </summary>
        private void populateSitePropertiesTable()
        {
            (FindName("runIntersectionType") as Run).Text = TryFindResource("enumIntersectionType_" + Site.Sitetype) as string;
            (FindName("runModelName") as Run).Text = Site.ModelName;
            (FindName("runDriveRule") as Run).Text = Site.Driveonleft ? TryFindResource("reportInputDriveRuleLeft") as string : TryFindResource("reportInputDriveRuleRight") as string;
            (FindName("runNewZealandRule") as Run).Text = Site.Nzrule ? _valueTrueStr : _valueFalseStr;
            (FindName("runHCMVersion") as Run).Text = Site.Hcm ? _valueTrueStr : _valueFalseStr;

            (FindName("runUnits") as Run).Text = TryFindResource("enumTextUnits_" + Site.Units) as string;
        }

        /// <summary>
        /// Builds one row per leg in SortedLegs order. The cells are orientation text, leg name,
        /// direction kind, approach and exit lane counts, median width and extra bunching. The
        /// median width and extra bunching unit runs in the header are filled first.
        /// </summary>
        private void populateApproachTable()
        {
            TableRowGroup trg = null;

            (FindName("runMedianWidthUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_median_width");
            (FindName("runExtraBunchingUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_extra_bunching");

            // The row group is cleared so each build starts empty; without this, rows from the
            // previous build would remain above the new ones.
            trg = FindName("rowGroupApproach") as TableRowGroup;
            trg.Rows.Clear();

            string orientStr;

            TableRow tr;
            foreach (Leg leg in Site.SortedLegs)
            {
                tr = new TableRow();
                tr.Cells.Add(createValueCell(TryFindResource("enumLegOrientation_" + leg.Orientation) as string, TextAlignment.Left));
                tr.Cells.Add(createValueCell(leg.Name, TextAlignment.Left));

                // The direction defaults to the not-applicable text. The tests run in the order
                // two-way, one-way approach, one-way exit, so a leg with more than one flag set
                // shows the first match.
                orientStr = _valueNAStr;
                if (leg.IsTwoWay)
                    orientStr = TryFindResource("reportInputApproachTwoWay") as string;
                else if (leg.IsOneWayApproach)
                    orientStr = TryFindResource("reportInputApproachOneWayApproach") as string;
                else if (leg.IsOneWayExit)
                    orientStr = TryFindResource("reportInputApproachOneWayExit") as string;

                tr.Cells.Add(createValueCell(orientStr, TextAlignment.Center));
                // Lane counts are plain integers via ToString and do not go through the numeric
                // formatter.
                tr.Cells.Add(createValueCell(leg.NumApproachLanes.ToString()));
                tr.Cells.Add(createValueCell(leg.NumExitLanes.ToString()));

                // Median width is shown only when Has_median is set. Otherwise a dash with two
                // trailing spaces fills the column, so the row keeps its full cell count.
                if (leg.Has_median)
                    tr.Cells.Add(createNumericValueCell(leg.Median_width, "numericdataitem_median_width"));
                else
                    tr.Cells.Add(createValueCell(_valueNAStr + "  "));

                // Extra bunching is always shown, formatted without its unit.
                tr.Cells.Add(createNumericValueCell(leg.Extra_bunching, "numericdataitem_extra_bunching"));

                trg.Rows.Add(tr);
            }

            // Padding is applied only after all rows exist, because it walks every row in the
            // group.
            applyRowLeftRightPadding(trg);
        }

        /// <summary>
        /// Builds the approach lane table in one of two layouts. Signal sites use the wider
        /// signalised table; other sites use the plain table. The unused layout is removed from the
        /// document. Each leg with approach lanes gets a full-width header row, followed by one row
        /// per approach lane that has lane-approach data, in SortedApproachLanes order.
        /// </summary>
        private void populateApproachLaneTable()
        {
            bool isSignals = Site.IsSignals;
            TableRowGroup trg = null;
            // The default span of 4 is overwritten in both branches by the chosen table's column
            // count, so the leg header cell spans the full width of whichever table is used.
            int containerColumnSpan = 4;

            if (isSignals)
            {
                // Signal sites drop the plain container. Neither branch reinserts the layout it
                // removes.
                Blocks.Remove(FindName("tableApproachLaneContainer") as Block);

                (FindName("runBasicSatnFlowSignalisedUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_basic_saturation_flow");
                (FindName("runUtilisationRatioSignalisedUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_utilisation_ratio");
                (FindName("runSatnSpeedSignalisedUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_saturation_speed");
                (FindName("runCapacityAdjustmentSignalisedUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_capacity_adjustment");

                (FindName("runBusesStoppingUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_buses_stopping");
                (FindName("runParkingManoeuvresUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_parking_manoeuvres");
                (FindName("runFreeQueueLUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_free_queue_left");
                (FindName("runFreeQueueTUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_free_queue_through");
                (FindName("runFreeQueueRUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_free_queue_right");

                // Rows go into the signalised table's own row group, and the span follows that
                // table's column count.
                trg = FindName("rowGroupApproachLaneSignalised") as TableRowGroup;
                containerColumnSpan = (FindName("tableApproachLaneSignalised") as Table).Columns.Count;
            }
            else
            {
                // Non-signal sites drop the signalised table and fill only the four unit runs of
                // the plain table.
                Blocks.Remove(FindName("tableApproachLaneSignalised") as Block);

                (FindName("runBasicSatnFlowUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_basic_saturation_flow");
                (FindName("runUtilisationRatioUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_utilisation_ratio");
                (FindName("runSatnSpeedUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_saturation_speed");
                (FindName("runCapacityAdjustmentUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_capacity_adjustment");

                trg = FindName("rowGroupApproachLane") as TableRowGroup;
                containerColumnSpan = (FindName("tableApproachLane") as Table).Columns.Count;

            }

            // Clears whichever row group was chosen above.
            trg.Rows.Clear();

            TableRow tr;
            TableCell legCell;
            TableRow trLane;

            Lane_approach laneApproach;
            Lane_approach_signalised laneApproachSignalised;
            
            foreach (Leg leg in Site.SortedLegs)
            {
                // Legs with no approach lanes get no header row at all.
                if (leg.NumApproachLanes <= 0)
                    continue;

                //Add Leg header
                tr = new TableRow();
                // The leg header is a single cell holding a nested orientation-and-name table,
                // spanning every column of the outer table and styled as a leg cell.
                legCell = new TableCell(createLegOrientNameTable(leg));
                legCell.ColumnSpan = containerColumnSpan;
                legCell.Style = TryFindResource("outputReportStyleTableCellLeg") as Style;
                tr.Cells.Add(legCell);      //Add leg header to Table row
                trg.Rows.Add(tr);

                foreach (Lane lane in leg.SortedApproachLanes)
                {
                    trLane = new TableRow();
                    // Drive-on-left uses Laneno unchanged; otherwise the leg's exit lane count is
                    // subtracted. Example: a leg with 2 exit lanes whose approach lanes carry
                    // Laneno 3, 4 and 5 shows them as lanes 1, 2 and 3 when driving on the right.
                    trLane.Cells.Add(createValueCell(string.Format(TryFindResource("reportInputApproachLaneNumber") as string, Site.Driveonleft ? lane.Laneno : lane.Laneno - leg.NumExitLanes), TextAlignment.Left));

                    laneApproach = lane.LaneApproach;
                    // A lane without approach data produces no row; the row built above is simply
                    // not added.
                    if (laneApproach != null)
                    {
                        trLane.Cells.Add(createValueCell(TryFindResource("reportInputEnumApproachLaneLaneType_" + laneApproach.LaneMovType) as string, TextAlignment.Center));
                        trLane.Cells.Add(createValueCell(TryFindResource("enumSILaneDiscipline_" + laneApproach.Discipline) as string, TextAlignment.Center));
                        trLane.Cells.Add(createNumericValueCell(laneApproach.Basic_saturation_flow, "numericdataitem_basic_saturation_flow"));

                        // Utilisation is shown only when it is user-given, and likewise saturation
                        // speed below. Otherwise a dash with two trailing spaces holds the column.
                        if (laneApproach.Utilisation_user)
                            trLane.Cells.Add(createNumericValueCell(laneApproach.Utilisation, "numericdataitem_utilisation_ratio"));
                        else
                            trLane.Cells.Add(createValueCell(_valueNAStr + "  "));

                        if (laneApproach.Saturation_speed_user)
                            trLane.Cells.Add(createNumericValueCell(laneApproach.Saturation_speed, "numericdataitem_saturation_speed"));
                        else
                            trLane.Cells.Add(createValueCell(_valueNAStr + "  "));

                        trLane.Cells.Add(createNumericValueCell(laneApproach.Capacity_adjustment, "numericdataitem_capacity_adjustment"));

                        laneApproachSignalised = laneApproach.LaneApproachSignalised;

                        // Signalised cells are appended only on signal sites whose lane has
                        // signalised data. Without that data the row ends after the capacity
                        // adjustment cell.
                        if (isSignals && laneApproachSignalised != null)
                            populateApproachLaneSigalisedCells(laneApproachSignalised, trLane);

                        //Add lane data to overall list
                        trg.Rows.Add(trLane);
                    }
                }
            }

            applyRowLeftRightPadding(trg);
        }

        /// <summary>
        /// Lists, under each origin leg, every vehicle origin-destination movement from
        /// SortedMovement_vehicle_ods with its destination, its banned flag and its short turn
        /// designation. Movements are grouped by matching Origin against the leg's Orientation.
        /// </summary>
        private void populateMovementDefinitionTable()
        {
            TableRowGroup trg = FindName("rowGroupMovDef") as TableRowGroup;
            trg.Rows.Clear();

            // The header span uses the movement definition table's column count, so the leg header
            // covers the whole row.
            int containerColumnSpan = (FindName("tableMovDef") as Table).Columns.Count;

            IEnumerable <Movement_vehicle_od> mov_ods;

            TableRow tr;
            TableCell legCell;
            TableRow trLane;
            foreach (var leg in Site.SortedLegs)
            {
                // Where is deferred, so Count below and the foreach each run the filter over
                // SortedMovement_vehicle_ods again.
                mov_ods = Site.SortedMovement_vehicle_ods.Where(m => m.Origin == leg.Orientation);

                // Legs that are the origin of no movement are skipped without a header.
                if (mov_ods == null || mov_ods.Count() <= 0)
                    continue;

                //Add Leg header
                tr = new TableRow();
                // Uses the from-style header, since the rows under it list destinations reached
                // from this origin.
                legCell = new TableCell(createLegFromOrientNameTable(leg));
                legCell.ColumnSpan = containerColumnSpan;
                legCell.Style = TryFindResource("outputReportStyleTableCellLeg") as Style;
                tr.Cells.Add(legCell);      //Add leg header to Table row
                trg.Rows.Add(tr);

                foreach (Movement_vehicle_od mov_od in mov_ods)
                {
                    trLane = new TableRow();
                    trLane.Cells.Add(createValueCell(TryFindResource("enumLegOrientation_" + mov_od.Destination) as string, TextAlignment.Left));
                    // Banned movements still get a row, with the Yes text in the banned column.
                    trLane.Cells.Add(createValueCell((mov_od.Banned ? _valueTrueStr : _valueFalseStr), TextAlignment.Center));

                    // A banned movement shows a centred dash instead of a turn designation.
                    if (mov_od.Banned)
                        trLane.Cells.Add(createValueCell(_valueNAStr, TextAlignment.Center));
                    else
                        trLane.Cells.Add(createValueCell(TryFindResource("enumSITurnDesignationsShort_" + mov_od.Turndesignation) as string, TextAlignment.Center));

                    trg.Rows.Add(trLane);
                }
            }

            applyRowLeftRightPadding(trg);
        }

        /// <summary>
        /// Appends the signalised-only cells to a lane row that already holds the general cells.
        /// The order is buses stopping, parking manoeuvres, short-lane green constraint, and then
        /// free queue left, through and right. The first two are shown only when user-given;
        /// otherwise they show a dash with one trailing space, which differs from the two spaces
        /// used elsewhere.
        /// </summary>
        private void populateApproachLaneSigalisedCells(Lane_approach_signalised laneApproachSignalised, TableRow tablerowLane)
        {
            //
            // Signalised Model lane inputs
            //

            //Buses_stopping
            if (laneApproachSignalised.Buses_stopping_user)
                tablerowLane.Cells.Add(createNumericValueCell(laneApproachSignalised.Buses_stopping, "numericdataitem_buses_stopping"));
            else
                tablerowLane.Cells.Add(createValueCell(_valueNAStr + " "));

            //Parking_manoeuvres
            if (laneApproachSignalised.Parking_manoeuvres_user)
                tablerowLane.Cells.Add(createNumericValueCell(laneApproachSignalised.Parking_manoeuvres, "numericdataitem_parking_manoeuvres"));
            else
                tablerowLane.Cells.Add(createValueCell(_valueNAStr + " "));

            // The boolean uses the shared Yes/No texts and is centred, unlike the right-aligned
            // numeric cells.
            tablerowLane.Cells.Add(createValueCell((laneApproachSignalised.Shortlane_green_constraint ? _valueTrueStr : _valueFalseStr), TextAlignment.Center));

            // The three free queue values are always shown, formatted without units.
            tablerowLane.Cells.Add(createNumericValueCell(laneApproachSignalised.Free_queue_left, "numericdataitem_free_queue_left"));
            tablerowLane.Cells.Add(createNumericValueCell(laneApproachSignalised.Free_queue_through, "numericdataitem_free_queue_through"));
            tablerowLane.Cells.Add(createNumericValueCell(laneApproachSignalised.Free_queue_right, "numericdataitem_free_queue_right"));
        }


        /// <summary>
        /// Builds the lane geometry table. Unlike the approach lane table, every leg gets a header
        /// here, even a leg with no lanes. Under each header, approach lanes are listed first, then
        /// exit lanes in descending Laneno order, and both kinds are renumbered from 1 for display.
        /// </summary>
        private void populateApproachExitLaneTable()
        {
            (FindName("runLaneWidthUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_lane_width");
            (FindName("runLaneLengthUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_lane_length");
            (FindName("runLaneGradeUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_grade");
            TableRowGroup trg = FindName("rowGroupApproachExitLane") as TableRowGroup;
            trg.Rows.Clear();

            // The header span follows this table's column count.
            int containerColumnSpan = (FindName("tableApproachExitLane") as Table).Columns.Count;

            TableRow tr;
            TableCell legCell;

            int numApLanes;
            int numExLanes;
            int totalLanes;
            int laneNum;
            bool areBothApproachAndExitPresent;

            // Legs come from SortedLegs, so the table order matches the other per-leg tables.
            foreach (var leg in Site.SortedLegs)
            {
                //Add Leg header
                tr = new TableRow();
                legCell = new TableCell(createLegOrientNameTable(leg));
                legCell.ColumnSpan = containerColumnSpan;
                legCell.Style = TryFindResource("outputReportStyleTableCellLeg") as Style;
                tr.Cells.Add(legCell);      //Add leg header to Table row
                trg.Rows.Add(tr);

                //Add Leg Approach/Exit Lane
                numApLanes = leg.NumApproachLanes;
                numExLanes = leg.NumExitLanes;
                totalLanes = numApLanes + numExLanes;
                // The offset for right-hand driving below is applied only when a leg has both
                // approach and exit lanes.
                areBothApproachAndExitPresent = numApLanes > 0 && numExLanes > 0;

                foreach (Lane lane in leg.SortedApproachLanes)
                {
                    laneNum = lane.Laneno;
                    if (!Site.Driveonleft)
                    {
                        // Example: with 2 exit lanes and 3 approach lanes whose Laneno values are
                        // 3, 4 and 5, right-hand driving shows them as 1, 2 and 3. A leg with no
                        // exit lanes keeps Laneno unchanged.
                        if (areBothApproachAndExitPresent)
                            laneNum = laneNum - numExLanes;
                    }

                    //attach child lanes to overall list
                    trg.Rows.Add(createApproachExitLaneTableRow(lane, string.Format(TryFindResource("reportInputApproachLaneNumber") as string, laneNum)));
                }

                foreach (Lane lane in leg.SortedDecendExitLanes)
                {
                    // Exit lanes are renumbered by reflecting Laneno. On drive-on-left, 3 approach
                    // and 2 exit lanes give totalLanes 5, so Laneno 5 shows as 1 and Laneno 4 as
                    // 2. On drive-on-right with 2 exit lanes, Laneno 2 shows as 1 and Laneno 1 as
                    // 2. The initial assignment is always overwritten by one of the two branches.
                    laneNum = lane.Laneno;
                    if (Site.Driveonleft)
                        laneNum = totalLanes + 1 - lane.Laneno;
                    else
                        laneNum = numExLanes + 1 - lane.Laneno;

                    //attach child lanes to overall list
                    trg.Rows.Add(createApproachExitLaneTableRow(lane, string.Format(TryFindResource("reportInputExitLaneNumber") as string, laneNum)));
                }
            }

            applyRowLeftRightPadding(trg);
        }

        /// <summary>
        /// Builds the five cells shared by approach and exit lane rows: the pre-formatted lane
        /// label, then width, length and grade without units, then the short lane type text looked
        /// up as reportInputShortLaneType_ plus Shortlane_type.
        /// </summary>
        private TableRow createApproachExitLaneTableRow(Lane lane, string laneNumStr)
        {
            TableRow tr =  new TableRow()
                {
                    Cells = 
                        { 
                        createValueCell(laneNumStr, TextAlignment.Left),
                        createNumericValueCell(lane.Width, "numericdataitem_lane_width"),
                        createNumericValueCell(lane.Length, "numericdataitem_lane_length"),
                        createNumericValueCell(lane.Grade, "numericdataitem_grade"),
                        createValueCell(TryFindResource("reportInputShortLaneType_" + lane.Shortlane_type) as string, TextAlignment.Center)
                    }
                };

            return tr;
        }


        /// <summary>
        /// Shows one of two roundabout data layouts, chosen by Capacity_model. Value 1 uses the
        /// NCHRP container, which has no environment factor column; any other value uses the
        /// general container. The chosen container is reinserted after tableApproachContainer if a
        /// previous build removed it, and the other one is removed, so changing the model between
        /// builds swaps the tables.
        /// </summary>
        private void populateRoundaboutDataTable()
        {
            TableRowGroup trg = null;

            Block tableRoundaboutDataContainer = FindName("tableRoundaboutDataContainer") as Block;
            Block tableRoundaboutBasic_NCHRPData = FindName("tableRoundaboutBasic_NCHRPDataContainer") as Block;

            // Reads ModelSettings.ModelSettingsRoundabout with no null checks;
            // CreateDocumentContent reads the same path before calling this.
            if (Site.ModelSettings.ModelSettingsRoundabout.Capacity_model == 1)
            {
                Blocks.Remove(tableRoundaboutDataContainer);

                // InsertAfter needs tableApproachContainer in Blocks; nothing in this class
                // removes that block.
                if (!Blocks.Contains(tableRoundaboutBasic_NCHRPData))
                    Blocks.InsertAfter(FindName("tableApproachContainer") as Block, tableRoundaboutBasic_NCHRPData);

                trg = FindName("rowGroupRoundaboutBasic_NCHRPData") as TableRowGroup;

                (FindName("runRoundaboutDataIslandDiameterNCHRPUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_island_diameter");
                (FindName("runRoundaboutDataCirculatingWidthNCHRPUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_circulating_width");
                (FindName("runRoundaboutDataCirculatingLanesNCHRPUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_circulating_lanes");
            }
            else
            {
                Blocks.Remove(tableRoundaboutBasic_NCHRPData);

                // The same reinsertion applies in the other direction when the model changes away
                // from 1.
                if (!Blocks.Contains(tableRoundaboutDataContainer))
                    Blocks.InsertAfter(FindName("tableApproachContainer") as Block, tableRoundaboutDataContainer);

                trg = FindName("rowGroupRoundaboutData") as TableRowGroup;

                (FindName("runRoundaboutDataIslandDiameterUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_island_diameter");
                (FindName("runRoundaboutDataCirculatingWidthUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_circulating_width");
                (FindName("runRoundaboutDataCirculatingLanesUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_circulating_lanes");
                (FindName("runRoundaboutDataEnvironmentFactorUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_environment_factor");
            }

            // Clears whichever row group belongs to the chosen container.
            trg.Rows.Clear();

            TableRow tr;
            Leg_roundabout leg_roundabout;
            foreach (Leg leg in Site.SortedLegs)
            {
                tr = new TableRow();
                tr.Cells.Add(createValueCell(TryFindResource("enumLegOrientation_" + leg.Orientation) as string, TextAlignment.Left));
                tr.Cells.Add(createValueCell(leg.Name, TextAlignment.Left));

                leg_roundabout = leg.LegRoundabout;
                // Legs without roundabout data get no row; the orientation and name cells already
                // built are dropped with the row.
                if (leg_roundabout != null)
                {
                    tr.Cells.Add(createNumericValueCell(leg_roundabout.Island_diameter, "numericdataitem_island_diameter"));
                    tr.Cells.Add(createNumericValueCell(leg_roundabout.Circulating_width, "numericdataitem_circulating_width"));
                    tr.Cells.Add(createNumericValueCell(leg_roundabout.Num_circulating_lanes, "numericdataitem_circulating_lanes"));

                    // The environment factor cell is left out for Capacity_model 1, so the row has
                    // the same cell count as the NCHRP layout.
                    if (Site.ModelSettings.ModelSettingsRoundabout.Capacity_model != 1)
                        tr.Cells.Add(createNumericValueCell(leg_roundabout.Environment_factor, "numericdataitem_environment_factor"));

                    tr.Cells.Add(createValueCell(TryFindResource("dialogtextRouDataEntryCircAdjustment_" + leg_roundabout.Entry_circ_adj) as string, TextAlignment.Center));
                    trg.Rows.Add(tr);
                }
            }

            applyRowLeftRightPadding(trg);
        }

        /// <summary>
        /// Shows the six NCHRP 572 a and b parameters per roundabout leg, one row per leg that has
        /// LegRoundabout. Values are formatted without units, each under its own data item name.
        /// </summary>
        private void populateRoundaboutNCHRP572Table()
        {
            //
            // NCHRP 572 Model Inputs Specific For That Model
            //
            TableRowGroup trg = FindName("rowGroupRoundaboutDataNCHRP") as TableRowGroup;
            // The group is cleared even if no leg qualifies, which leaves the table with only its
            // header.
            trg.Rows.Clear();

            TableRow tr;
            Leg_roundabout leg_roundabout;
            foreach (Leg leg in Site.SortedLegs)
            {
                tr = new TableRow();
                tr.Cells.Add(createValueCell(TryFindResource("enumLegOrientation_" + leg.Orientation) as string, TextAlignment.Left));
                tr.Cells.Add(createValueCell(leg.Name, TextAlignment.Left));

                leg_roundabout = leg.LegRoundabout;

                // LegNCHRP572 is read without a null check, so it must exist for every leg that
                // has roundabout data whenever this table is built.
                if (leg_roundabout != null)
                {
                    tr.Cells.Add(createNumericValueCell(leg_roundabout.LegNCHRP572.Param_a_singlelane, "numericdataitem_param_a_single_lane"));
                    tr.Cells.Add(createNumericValueCell(leg_roundabout.LegNCHRP572.Param_b_singlelane, "numericdataitem_param_b_single_lane"));
                    tr.Cells.Add(createNumericValueCell(leg_roundabout.LegNCHRP572.Param_a_multilane_dominant, "numericdataitem_param_a_multi_lane_dominant"));
                    tr.Cells.Add(createNumericValueCell(leg_roundabout.LegNCHRP572.Param_b_multilane_dominant, "numericdataitem_param_b_multi_lane_dominant"));
                    tr.Cells.Add(createNumericValueCell(leg_roundabout.LegNCHRP572.Param_a_multilane_subdominant, "numericdataitem_param_a_multi_lane_subdominant"));
                    tr.Cells.Add(createNumericValueCell(leg_roundabout.LegNCHRP572.Param_b_multilane_subdominant, "numericdataitem_param_b_multi_lane_subdominant"));

                    trg.Rows.Add(tr);
                }
            }

            applyRowLeftRightPadding(trg);
        }


        /// <summary>
        /// Fills the FHWA 2000 unit runs and then one row per leg that has FHWA data. Entry radius
        /// and capacity at zero circulating flow are shown only when user-given, and the
        /// grade-separated flag uses the Yes/No strings.
        /// </summary>
        private void populateRoundaboutFHWA2000Table()
        {
            (FindName("runRoundaboutFHWAApproachHalfWidthUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_approach_half_width_fhwa");
            (FindName("runRoundaboutFHWAFlareLengthUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_flare_length_fhwa");
            (FindName("runRoundaboutFHWAEntryRadiusUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_entry_radius_fhwa");
            (FindName("runRoundaboutFHWAEntryAngleUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_entry_angle_fhwa");
            (FindName("runRoundaboutFHWACapAtZeroCircFlowUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_capacity_at_zero_circulating_flow");
            TableRowGroup trg = FindName("rowGroupRoundaboutFHWA2000ModelData") as TableRowGroup;
            trg.Rows.Clear();

            TableRow tr;
            Leg_roundabout_fhwa leg_roundabout_fhwa;
            foreach (Leg leg in Site.SortedLegs)
            {
                // Null propagation written out by hand: a leg without LegRoundabout, or with
                // LegRoundabout but no LegFHWA, is skipped without a row.
                leg_roundabout_fhwa = (leg.LegRoundabout == null ? null : leg.LegRoundabout.LegFHWA);

                if (leg_roundabout_fhwa != null)
                {
                    tr = new TableRow();
                    tr.Cells.Add(createValueCell(TryFindResource("enumLegOrientation_" + leg.Orientation) as string, TextAlignment.Left));
                    tr.Cells.Add(createValueCell(leg.Name, TextAlignment.Left));

                    tr.Cells.Add(createNumericValueCell(leg_roundabout_fhwa.App_half_width, "numericdataitem_approach_half_width_fhwa"));
                    tr.Cells.Add(createNumericValueCell(leg_roundabout_fhwa.Flare_length, "numericdataitem_flare_length_fhwa"));

                    // A dash with two trailing spaces stands in for an entry radius that is not
                    // user-given; the same applies to capacity at zero flow below.
                    if (leg_roundabout_fhwa.Entry_radius_user)
                        tr.Cells.Add(createNumericValueCell(leg_roundabout_fhwa.Entry_radius, "numericdataitem_entry_radius_fhwa"));
                    else
                        tr.Cells.Add(createValueCell(_valueNAStr + "  "));

                    tr.Cells.Add(createNumericValueCell(leg_roundabout_fhwa.Entry_angle, "numericdataitem_entry_angle_fhwa"));

                    if (leg_roundabout_fhwa.Capacity_at_zero_flow_user)
                        tr.Cells.Add(createNumericValueCell(leg_roundabout_fhwa.Capacity_at_zero_flow, "numericdataitem_capacity_at_zero_circulating_flow"));
                    else
                        tr.Cells.Add(createValueCell(_valueNAStr + "  "));

                    // Grade separation is the last column and is centred.
                    tr.Cells.Add(createValueCell((leg_roundabout_fhwa.Grade_separated ? _valueTrueStr : _valueFalseStr), TextAlignment.Center));

                    trg.Rows.Add(tr);
                }
            }

            applyRowLeftRightPadding(trg);
        }

        /// <summary>
        /// Fills the metering section. It writes the metered and controlling approaches as
        /// orientation text, a spaced hyphen and the leg name, and formats the setback distances,
        /// start loss and end gain without units. It then rebuilds the cycle-time rows from the
        /// metered sequence, followed by the blank and red phase timing runs. MeteredLeg and
        /// ControllingLeg are dereferenced for their names, so both must be set for a metered site.
        /// </summary>
        private void populateRoundaboutMeteringTable()
        {
            // Read once; all later values in the method come from this object.
            var meteredRoundabout = Site.SiteMeteredRoundabout;

            (FindName("runRouMeteringMeteredApproachValue") as Run).Text =
                    string.Format("{0} - {1}",
                    TryFindResource("enumLegOrientation_" + meteredRoundabout.Metered_leg_orientation) as string,
                    meteredRoundabout.MeteredLeg.Name);


            (FindName("runRouMeteringStopLineSbDistanceValue") as Run).Text = numericDataToString(
                meteredRoundabout.Stopline_setback_dist, "numericdataitem_stopline_setback_dist");
            (FindName("runRouMeteringStopLineSbDistanceUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_stopline_setback_dist");

            (FindName("runRouMeteringStartLossValue") as Run).Text = numericDataToString(
                meteredRoundabout.Metered_start_loss, "numericdataitem_start_loss_vehicles");
            (FindName("runRouMeteringStartLossUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_start_loss_vehicles");

            (FindName("runRouMeteringEndGainValue") as Run).Text = numericDataToString(
                meteredRoundabout.Metered_end_gain, "numericdataitem_end_gain_vehicles");
            (FindName("runRouMeteringEndGainUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_end_gain_vehicles");

            (FindName("runRouMeteringControllingApproachValue") as Run).Text =
                string.Format("{0} - {1}",
                TryFindResource("enumLegOrientation_" + meteredRoundabout.Controlling_leg_orientation) as string,
                meteredRoundabout.ControllingLeg.Name);

            (FindName("runRouMeteringQuDetectorSbDistValue") as Run).Text = numericDataToString(
                meteredRoundabout.Controlling_detector_setback_dist, "numericdataitem_controlling_detector_setback_dist");
            (FindName("runRouMeteringQuDetectorSbDistUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_controlling_detector_setback_dist");


            // The row group is cleared before the sequence check, so a site without a metered
            // sequence ends with no cycle-time rows.
            TableRowGroup trg = FindName("rowgroupRouMeteringCycleTimeOption") as TableRowGroup;
            trg.Rows.Clear();
            Sequence seq = meteredRoundabout.MeteredSequence;
            // Returning here also skips the blank and red phase runs, which then keep the text
            // they had before this build.
            if (seq == null) return;

            (FindName("runRouMeteringCycleTimeOptionValue") as Run).Text = TryFindResource("dialogtextSequenceDataCycleTimeOption_" + seq.Cycle_time_optimisation) as string;

            // A left indent of 15 for the header paragraph of each cycle-time row.
            Thickness padding = new Thickness(15, 0, 0, 0);

            string loTextHeader;

            // Cycle_time_optimisation selects the rows. Value 0 gives maximum cycle time and cycle
            // rounding. Value 1 gives the lower, upper and increment values of the optimum range.
            // Value 2 gives the user-given cycle time. Any other value adds no rows. The
            // cycle-time option run above shows the matching option text looked up by the same
            // value.
            switch (seq.Cycle_time_optimisation)
            {
                case 0:
                    trg.Rows.Add(createVerticalHeaderRow(TryFindResource("reportInputSequenceMaxCycleTime") as string, padding,
                    numericDataToString(seq.Cycle_time_maximum, "numericdataitem_cycle_time_max"),
                    Site.GetNumericDataItemsUnitsString("numericdataitem_cycle_time_max")));

                    trg.Rows.Add(createVerticalHeaderRow(TryFindResource("numericdataitem_cycle_rounding") as string, padding,
                        numericDataToString(seq.Cycle_rounding, "numericdataitem_cycle_rounding"),
                        Site.GetNumericDataItemsUnitsString("numericdataitem_cycle_rounding")));
                    break;
                case 1:
                    loTextHeader = TryFindResource("dialogtextSequenceDataOptimumCycleTimeLower") as string;
                    // The lower bound is shown only when user-given. Otherwise the value is a dash
                    // and the unit is null, which createVerticalHeaderRow leaves out.
                    if (seq.Optimum_cycle_time_lower_user)
                        trg.Rows.Add(createVerticalHeaderRow(loTextHeader, padding,

                            numericDataToString(seq.Optimum_cycle_time_lower, "numericdataitem_optimum_cycle_time_lower"),
                            Site.GetNumericDataItemsUnitsString("numericdataitem_optimum_cycle_time_lower")));
                    else
                        trg.Rows.Add(createVerticalHeaderRow(loTextHeader, padding,
                            _valueNAStr, null));

                    trg.Rows.Add(createVerticalHeaderRow(TryFindResource("dialogtextSequenceDataOptimumCycleTimeUpper") as string, padding,
                        numericDataToString(seq.Optimum_cycle_time_upper, "numericdataitem_optimum_cycle_time_upper"),
                        Site.GetNumericDataItemsUnitsString("numericdataitem_optimum_cycle_time_upper")));

                    trg.Rows.Add(createVerticalHeaderRow(TryFindResource("dialogtextSequenceDataOptimumCycleTimeInc") as string, padding,
                        numericDataToString(seq.Optimum_cycle_time_inc, "numericdataitem_optimum_cycle_time_inc"),
                        Site.GetNumericDataItemsUnitsString("numericdataitem_optimum_cycle_time_inc")));

                    break;
                case 2:
                    trg.Rows.Add(createVerticalHeaderRow(TryFindResource("numericdataitem_cycle_time_user_given") as string, padding,
                        numericDataToString(seq.Cycle_time_user, "numericdataitem_cycle_time_user_given"),
                        Site.GetNumericDataItemsUnitsString("numericdataitem_cycle_time_user_given")));

                    break;
                default:
                    break;
            }

            // Blank phase timings fill value and unit runs in pairs. If the phase is absent, those
            // runs keep their earlier text.
            Phase phase = meteredRoundabout.BlankPhase;

            if (phase != null)
            {
                (FindName("runRouMeteringBlankPhaseTimeValue") as Run).Text
                    = numericDataToString(phase.Phase_time, "numericdataitem_phase_time");
                (FindName("runRouMeteringBlankPhaseTimeUnit") as Run).Text
                    = Site.GetNumericDataItemsUnitsString("numericdataitem_phase_time");

                (FindName("runRouMeteringBlankPhaseYellowTimeValue") as Run).Text
                    = numericDataToString(phase.Yellow_time, "numericdataitem_yellow_time");
                (FindName("runRouMeteringBlankPhaseYellowTimeUnit") as Run).Text
                    = Site.GetNumericDataItemsUnitsString("numericdataitem_yellow_time");

                (FindName("runRouMeteringBlankPhaseAllRedTimeValue") as Run).Text
                    = numericDataToString(phase.All_red_time, "numericdataitem_all_red_time");
                (FindName("runRouMeteringBlankPhaseAllRedTimeUnit") as Run).Text
                    = Site.GetNumericDataItemsUnitsString("numericdataitem_all_red_time");

                (FindName("runRouMeteringBlankPhaseMinimumTimeValue") as Run).Text
                    = numericDataToString(phase.Minimum_time, "numericdataitem_minimum_time");
                (FindName("runRouMeteringBlankPhaseMinimumTimeUnit") as Run).Text
                    = Site.GetNumericDataItemsUnitsString("numericdataitem_minimum_time");
            }

            // The same variable is reused for the red phase, which follows the identical pattern
            // with its own run names.
            phase = meteredRoundabout.RedPhase;
            if (phase != null)
            {
                (FindName("runRouMeteringRedPhaseTimeValue") as Run).Text
                   = numericDataToString(phase.Phase_time, "numericdataitem_phase_time");
                (FindName("runRouMeteringRedPhaseTimeUnit") as Run).Text
                    = Site.GetNumericDataItemsUnitsString("numericdataitem_phase_time");

                (FindName("runRouMeteringRedPhaseYellowTimeValue") as Run).Text
                    = numericDataToString(phase.Yellow_time, "numericdataitem_yellow_time");
                (FindName("runRouMeteringRedPhaseYellowTimeUnit") as Run).Text
                    = Site.GetNumericDataItemsUnitsString("numericdataitem_yellow_time");

                (FindName("runRouMeteringRedPhaseAllRedTimeValue") as Run).Text
                    = numericDataToString(phase.All_red_time, "numericdataitem_all_red_time");
                (FindName("runRouMeteringRedPhaseAllRedTimeUnit") as Run).Text
                    = Site.GetNumericDataItemsUnitsString("numericdataitem_all_red_time");

                (FindName("runRouMeteringRedPhaseMinimumTimeValue") as Run).Text
                    = numericDataToString(phase.Minimum_time, "numericdataitem_minimum_time");
                (FindName("runRouMeteringRedPhaseMinimumTimeUnit") as Run).Text
                    = Site.GetNumericDataItemsUnitsString("numericdataitem_minimum_time");
            }

        }


        /// <summary>
        /// Lists freeway lanes in two groups, each under a full-width header naming the direction
        /// the lanes travel towards. Up lanes come first, in ascending order, headed by the
        /// orientation four steps round from the freeway's own. Down lanes follow in descending
        /// order, headed by the freeway's own orientation. Lane numbers are shifted so that each
        /// group counts from 1.
        /// </summary>
        private void populateFreewayLaneDataTable()
        {
            (FindName("runFreewayBasicSatnFlowUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_basic_saturation_flow");
            (FindName("runFreewayUtilRatioUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_utilisation_ratio");
            (FindName("runFreewayLaneWidthUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_lane_width");
            (FindName("runFreewayGradeUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_grade");
            
            // The span for both direction headers comes from the freeway table's column count.
            int containerColumnSpan = (FindName("tableFreewayLaneData") as Table).Columns.Count;
            TableRowGroup trg = FindName("rowGroupFreewayLaneData") as TableRowGroup;
            trg.Rows.Clear();

            // Normalises Orientation into 0 to 7. In C#, % keeps the sign of the dividend, so -3 %
            // 8 is -3, and the loop lifts that to 5.
            int origin = Site.Freeway.Orientation % 8;
            while (origin < 0) origin += 8;
            // Four steps round eight orientation values: origin 1 gives 5, and origin 6 gives
            // (6+4)%8 = 2.
            int destination = (origin + 4) % 8;

            TableRow tr = new TableRow();
            // The direction header uses enumMovementOrigin_ text rather than the leg orientation
            // names, set into the reportInputFreewayLanesTowards format, on the alternate-row
            // background brush.
            TableCell legTowardsCell = new TableCell(new Paragraph(new Run(string.Format(TryFindResource("reportInputFreewayLanesTowards") as string, TryFindResource("enumMovementOrigin_" + destination) as string)))
                {
                    Background = TryFindResource("outputReportBrushTableRowAlternBackground") as Brush,
                }
                );
            // The header cell spans the full width and uses the leg header style, like the per-leg
            // headers in other tables.
            legTowardsCell.ColumnSpan = containerColumnSpan;
            legTowardsCell.Style = TryFindResource("outputReportStyleTableCellLeg") as Style;
            tr.Cells.Add(legTowardsCell);
            trg.Rows.Add(tr);

            TableRow trLane;
            int laneNumAscend;
            // Up lanes are listed in the order of SortedUpFreewayLanes.
            foreach (Freewaylane lane in Site.Freeway.SortedUpFreewayLanes)
            {
                trLane = new TableRow();
                laneNumAscend = lane.Laneno;
                // On drive-on-right, the down-lane count is subtracted, so with 3 down lanes an up
                // lane with Laneno 4 shows as 1. On drive-on-left, Laneno is shown unchanged. The
                // count is taken again for each lane.
                if (!Site.Driveonleft)
                    laneNumAscend -= Site.Freeway.SortedDownFreewayLanes.Count();
                trLane.Cells.Add(createValueCell(string.Format(TryFindResource("reportInputFreewayLaneNumber") as string, laneNumAscend), TextAlignment.Left));
                trLane.Cells.Add(createNumericValueCell(lane.Basic_saturation_flow, "numericdataitem_basic_saturation_flow"));
                trLane.Cells.Add(lane.Utilisation_user ? createNumericValueCell(lane.Utilisation, "numericdataitem_utilisation_ratio") : createValueCell(_valueNAStr + "  "));
                trLane.Cells.Add(createNumericValueCell(lane.Width, "numericdataitem_lane_width"));
                trLane.Cells.Add(createNumericValueCell(lane.Grade, "numericdataitem_grade"));
                trg.Rows.Add(trLane);
            }

            // The second header names the freeway's own orientation after normalisation.
            tr = new TableRow();
            legTowardsCell = new TableCell(new Paragraph(new Run(string.Format(TryFindResource("reportInputFreewayLanesTowards") as string, TryFindResource("enumMovementOrigin_" + origin) as string)))
            {
                Background = TryFindResource("outputReportBrushTableRowAlternBackground") as Brush,
            }
                );
            legTowardsCell.ColumnSpan = containerColumnSpan;
            legTowardsCell.Style = TryFindResource("outputReportStyleTableCellLeg") as Style;
            tr.Cells.Add(legTowardsCell);
            trg.Rows.Add(tr);

            // Both counts are taken once for the descending loop below.
            int numUpFreewayLanes = Site.Freeway.SortedUpFreewayLanes.Count();
            int numDownFreewayLanes = Site.Freeway.SortedDownFreewayLanes.Count();
            int laneNumDescend;
            // Down lanes come from the descending list, so the reflected numbers below rise from
            // the top row.
            foreach (Freewaylane lane in Site.Freeway.SortedDescendDownFreewayLanes)
            {
                trLane = new TableRow();
                laneNumDescend = lane.Laneno;
                // Drive-on-left first removes the up-lane offset and then reflects. With 2 up and
                // 3 down lanes, Laneno 5 gives 3+1-(5-2) = 1 and Laneno 3 gives 3. Drive-on-right
                // reflects Laneno directly, so with 3 down lanes Laneno 1 gives 3 and Laneno 3
                // gives 1.
                if (Site.Driveonleft)
                    laneNumDescend = (numDownFreewayLanes + 1 - (laneNumDescend - numUpFreewayLanes));
                else
                    laneNumDescend = (numDownFreewayLanes + 1 - laneNumDescend);
                trLane.Cells.Add(createValueCell(string.Format(TryFindResource("reportInputFreewayLaneNumber") as string, laneNumDescend), TextAlignment.Left));
                trLane.Cells.Add(createNumericValueCell(lane.Basic_saturation_flow, "numericdataitem_basic_saturation_flow"));
                trLane.Cells.Add(lane.Utilisation_user ? createNumericValueCell(lane.Utilisation, "numericdataitem_utilisation_ratio") : createValueCell(_valueNAStr + "  "));
                trLane.Cells.Add(createNumericValueCell(lane.Width, "numericdataitem_lane_width"));
                trLane.Cells.Add(createNumericValueCell(lane.Grade, "numericdataitem_grade"));
                trg.Rows.Add(trLane);
            }

            // Padding covers both header rows and all lane rows.
            applyRowLeftRightPadding(trg);
        }


        /// <summary>
        /// Lists path data per origin leg for non-banned movements: approach and exit cruise
        /// speeds, approach travel distance, and the user-given negotiation speed, negotiation
        /// distance, downstream distance and negotiation radius. Banned movements get no row. A leg
        /// whose movements are all banned therefore still gets a header with nothing under it.
        /// </summary>
        private void populateDefinitionsPathTable()
        {
            (FindName("runApproachSpeedUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_approach_cruise_speed");
            (FindName("runExitSpeedUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_exit_cruise_speed");
            (FindName("runApproachTravelDistUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_approach_travel_distance_veh");
            (FindName("runNegotSpeedUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_negotiation_speed");
            (FindName("runNegotDistUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_negotiation_distance");
            (FindName("runDownstrmDistUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_downstream_distance_veh");
            (FindName("runNegotRadiusUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_negotiation_radius");
            TableRowGroup trg = FindName("rowGroupDefPath") as TableRowGroup;
            trg.Rows.Clear();

            int containerColumnSpan = (FindName("tableDefPath") as Table).Columns.Count;

            IEnumerable<Movement_vehicle_od> mov_ods;
            TableRow tr;
            foreach (var leg in Site.SortedLegs)
            {
                mov_ods = Site.SortedMovement_vehicle_ods.Where(m => m.Origin == leg.Orientation);

                // The check counts all movements from the leg, including banned ones.
                if (mov_ods == null || mov_ods.Count() <= 0)
                    continue;
                
                //Add Leg header
                tr = new TableRow();
                var legCell = new TableCell(createLegFromOrientNameTable(leg));
                legCell.ColumnSpan = containerColumnSpan;
                legCell.Style = TryFindResource("outputReportStyleTableCellLeg") as Style;
                tr.Cells.Add(legCell);      //Add leg header to Table row
                trg.Rows.Add(tr);

                TableRow trMov;
                foreach (Movement_vehicle_od mov_od in mov_ods)
                {
                    trMov = new TableRow();

                    trMov.Cells.Add(createValueCell(TryFindResource("enumLegOrientation_" + mov_od.Destination) as string, TextAlignment.Left));

                    // Banned movements are skipped here, unlike the movement definition table,
                    // which lists them.
                    if (!mov_od.Banned)
                    {
                        trMov.Cells.Add(createNumericValueCell(mov_od.Approach_speed, "numericdataitem_approach_cruise_speed"));
                        trMov.Cells.Add(createNumericValueCell(mov_od.Exit_speed, "numericdataitem_exit_cruise_speed"));
                        trMov.Cells.Add(createNumericValueCell(mov_od.Approach_distance, "numericdataitem_approach_travel_distance_veh"));

                        if (mov_od.Negotiation_speed_user)
                            trMov.Cells.Add(createNumericValueCell(mov_od.Negotiation_speed, "numericdataitem_negotiation_speed"));
                        else
                            trMov.Cells.Add(createValueCell(_valueNAStr + "  "));

                        if (mov_od.Negotiation_distance_user)
                            trMov.Cells.Add(createNumericValueCell(mov_od.Negotiation_distance, "numericdataitem_negotiation_distance"));
                        else
                            trMov.Cells.Add(createValueCell(_valueNAStr + "  "));

                        if (mov_od.Exit_distance_user)
                            trMov.Cells.Add(createNumericValueCell(mov_od.Exit_distance, "numericdataitem_downstream_distance_veh"));
                        else
                            trMov.Cells.Add(createValueCell(_valueNAStr + "  "));

                        if (mov_od.Negotiation_radius_user)
                        {
                            // With a user-given radius, option 0 prints the number; any other
                            // option prints the reportInputStraight text in a right-aligned cell.
                            if (mov_od.Negotiation_radius_option == 0)
                                trMov.Cells.Add(createNumericValueCell(mov_od.Negotiation_radius, "numericdataitem_negotiation_radius"));
                            else
                                trMov.Cells.Add(createValueCell(TryFindResource("reportInputStraight") as string));
                        }
                        else
                            trMov.Cells.Add(createValueCell(_valueNAStr + "  "));

                        trg.Rows.Add(trMov);
                    }
                }
            }

            applyRowLeftRightPadding(trg);
        }

        /// <summary>
        /// Chooses the volume column pair from UserOptions.Volume_entry_method. The options are
        /// separate light and heavy volumes, total with heavy percent, or total with heavy count.
        /// Headers, unit runs and row cells all follow the value read once at the top, so they stay
        /// consistent within one build. An unrecognised method leaves the header runs as they were
        /// and adds no volume cells, so each row then has two fewer cells than the header.
        /// </summary>
        private void populateVolumesTable()
        {
            // The stored integer is cast to enumSIVolumeEntryMethods in both switches below.
            int volInputMethod = UserSettingsManager.UserOptions.Volume_entry_method;
            Run headerPri = FindName("runLHVHeader1") as Run;
            Run headerSec = FindName("runLHVHeader2") as Run;
            Run unitPri = FindName("runLHVUnit1") as Run;
            Run unitSec = FindName("runLHVUnit2") as Run;

            // TotalVehHVPercent and TotalVehHVVeh share the header texts and differ only in the
            // second unit run.
            switch ((enumSIVolumeEntryMethods)volInputMethod)
            {
                case enumSIVolumeEntryMethods.SeparateLVHV:
                    headerPri.Text = TryFindResource("reportInputLVSeparate") as string;
                    headerSec.Text = TryFindResource("reportInputHVSeparate") as string;

                    unitPri.Text = Site.GetNumericDataItemsUnitsString("numericdataitem_volume_lv_separate");
                    unitSec.Text = Site.GetNumericDataItemsUnitsString("numericdataitem_volume_hv_separate");

                    break;
                case enumSIVolumeEntryMethods.TotalVehHVPercent:
                    headerPri.Text = TryFindResource("reportInputTotal") as string;
                    headerSec.Text = TryFindResource("reportInputHV") as string;

                    unitPri.Text = Site.GetNumericDataItemsUnitsString("numericdataitem_volume_total_vehicles");
                    unitSec.Text = Site.GetNumericDataItemsUnitsString("numericdataitem_volume_hv_percent");

                    break;
                case enumSIVolumeEntryMethods.TotalVehHVVeh:
                    headerPri.Text = TryFindResource("reportInputTotal") as string;
                    headerSec.Text = TryFindResource("reportInputHV") as string;

                    unitPri.Text = Site.GetNumericDataItemsUnitsString("numericdataitem_volume_total_vehicles");
                    unitSec.Text = Site.GetNumericDataItemsUnitsString("numericdataitem_volume_hv_vehicles");

                    break;
                default:
                    break;
            }

            (FindName("runPeakFlowFactorUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_peak_flow_factor");
            (FindName("runVehicleOccupancyUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_vehicle_occupancy");
            (FindName("runFlowScaleUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_flow_scale");
            (FindName("runGrowthRateUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_growth_rate");
            TableRowGroup trg = FindName("rowGroupVolumes") as TableRowGroup;
            trg.Rows.Clear();


            int containerColumnSpan = (FindName("tableVolumes") as Table).Columns.Count;

            IEnumerable<Movement_vehicle_od> mov_ods;
            TableRow tr;
            foreach (var leg in Site.SortedLegs)
            {
                // Uses SortedMovement_vehicle_ods_exists, unlike the definition and path tables,
                // so only movements on that list get volume rows.
                mov_ods = Site.SortedMovement_vehicle_ods_exists.Where(m => m.Origin == leg.Orientation);

                if (mov_ods == null || mov_ods.Count() <= 0)
                    continue;

                //Add Leg header
                tr = new TableRow();
                var legCell = new TableCell(createLegFromOrientNameTable(leg));
                legCell.ColumnSpan = containerColumnSpan;
                legCell.Style = TryFindResource("outputReportStyleTableCellLeg") as Style;
                tr.Cells.Add(legCell);      //Add leg header to Table row
                trg.Rows.Add(tr);

                TableRow trMov;
                foreach (Movement_vehicle_od mov_od in mov_ods)
                {
                    trMov = new TableRow();

                    trMov.Cells.Add(createValueCell(TryFindResource("enumLegOrientation_" + mov_od.Destination) as string, TextAlignment.Left));

                    // Both non-separate methods show Volume_total first. The second cell is either
                    // the heavy percentage or Volume_heavy under the heavy-vehicles data item.
                    switch ((enumSIVolumeEntryMethods)volInputMethod)
                    {
                        case enumSIVolumeEntryMethods.SeparateLVHV:
                            trMov.Cells.Add(createNumericValueCell(mov_od.Volume_light, "numericdataitem_volume_lv_separate"));
                            trMov.Cells.Add(createNumericValueCell(mov_od.Volume_heavy, "numericdataitem_volume_hv_separate"));
                            break;
                        case enumSIVolumeEntryMethods.TotalVehHVPercent:
                            trMov.Cells.Add(createNumericValueCell(mov_od.Volume_total, "numericdataitem_volume_total_vehicles"));
                            trMov.Cells.Add(createNumericValueCell(mov_od.Volume_heavyperc, "numericdataitem_volume_hv_percent"));
                            break;
                        case enumSIVolumeEntryMethods.TotalVehHVVeh:
                            trMov.Cells.Add(createNumericValueCell(mov_od.Volume_total, "numericdataitem_volume_total_vehicles"));
                            trMov.Cells.Add(createNumericValueCell(mov_od.Volume_heavy, "numericdataitem_volume_hv_vehicles"));
                            break;
                        default:
                            break;
                    }

                    // Peak flow factor, occupancy, flow scale and growth rate are appended for
                    // every method, after the volume pair.
                    trMov.Cells.Add(createNumericValueCell(mov_od.Peak_flow_factor, "numericdataitem_peak_flow_factor"));
                    trMov.Cells.Add(createNumericValueCell(mov_od.Occupancy, "numericdataitem_vehicle_occupancy"));
                    trMov.Cells.Add(createNumericValueCell(mov_od.Flow_scale, "numericdataitem_flow_scale"));
                    trMov.Cells.Add(createNumericValueCell(mov_od.Growth_rate, "numericdataitem_growth_rate"));

                    trg.Rows.Add(trMov);
                }
            }

            // Applied once after all legs, as in the other per-leg tables.
            applyRowLeftRightPadding(trg);
        }


        /// <summary>
        /// Shows queue spaces, vehicle lengths, heavy vehicle equivalent and practical degree of
        /// saturation for each LTR movement, using either the AWS layout or the general layout. The
        /// general layout adds two italic cells on a silver background: the movement type and its
        /// control text. These are separated from the data by a right border on the
        /// degree-of-saturation cell.
        /// </summary>
        private void populateMovementDataTable()
        {
            TableRowGroup trg = null;
            // The default span is overwritten in both branches by the chosen table's column count.
            int containerColumnSpan = 4;

            // AWS sites use the AWS table and lose the general container; other sites do the
            // reverse.
            if (Site.IsAWS)
            {
                Blocks.Remove(FindName("tableMovementContainer") as Block);

                (FindName("runQueueSpaceLV_AWS_Unit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_queue_space_lv");
                (FindName("runQueueSpaceHV_AWS_Unit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_queue_space_hv");
                (FindName("runVehicleLengthLV_AWS_Unit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_vehicle_length_lv");
                (FindName("runVehicleLengthHV_AWS_Unit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_vehicle_length_hv");
                (FindName("runHVE_AWS_Unit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_heavy_vehicle_equivalent");
                (FindName("runDegSatn_AWS_Unit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_practical_degree_of_saturation");
                trg = FindName("rowGroupMovementAWS") as TableRowGroup;
                containerColumnSpan = (FindName("tableMovementAWS") as Table).Columns.Count;
            }
            else
            {
                // Non-AWS sites fill the unit runs of the general table and drop the AWS
                // container.
                Blocks.Remove(FindName("tableMovementAWSContainer") as Block);

                (FindName("runQueueSpaceLVUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_queue_space_lv");
                (FindName("runQueueSpaceHVUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_queue_space_hv");
                (FindName("runVehicleLengthLVUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_vehicle_length_lv");
                (FindName("runVehicleLengthHVUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_vehicle_length_hv");
                (FindName("runHVEUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_heavy_vehicle_equivalent");
                (FindName("runDegSatnUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_practical_degree_of_saturation");
                trg = FindName("rowGroupMovement") as TableRowGroup;
                containerColumnSpan = (FindName("tableMovement") as Table).Columns.Count;
            }

            trg.Rows.Clear();

            IEnumerable<Movement_vehicle_ltr> mov_ltrs;
            TableRow tr;
            foreach (var leg in Site.SortedLegs)
            {
                // Movements come from SortedMovement_vehicle_ltrs and are grouped by origin
                // orientation.
                mov_ltrs = Site.SortedMovement_vehicle_ltrs.Where(m => m.Origin == leg.Orientation);

                if (mov_ltrs == null || mov_ltrs.Count() <= 0)
                    continue;

                //Add Leg header
                tr = new TableRow();
                var legCell = new TableCell(createLegOrientNameTable(leg));
                legCell.ColumnSpan = containerColumnSpan;
                legCell.Style = TryFindResource("outputReportStyleTableCellLeg") as Style;
                tr.Cells.Add(legCell);      //Add leg header to Table row
                trg.Rows.Add(tr);

                //Add Leg Movement
                TableRow trLane;
                foreach (Movement_vehicle_ltr mov_ltr in mov_ltrs)
                {
                    trLane = new TableRow();
                    trLane.Cells.Add(createValueCell(TryFindResource("enumSITurnDesignationsShort_" + mov_ltr.Turn_designation) as string, TextAlignment.Center));
                    trLane.Cells.Add(createValueCell(mov_ltr.Movement_id, TextAlignment.Center));
                    trLane.Cells.Add(createNumericValueCell(mov_ltr.Queue_space_lv, "numericdataitem_queue_space_lv"));
                    trLane.Cells.Add(createNumericValueCell(mov_ltr.Queue_space_hv, "numericdataitem_queue_space_hv"));
                    trLane.Cells.Add(createNumericValueCell(mov_ltr.Vehicle_length_lv, "numericdataitem_vehicle_length_lv"));
                    trLane.Cells.Add(createNumericValueCell(mov_ltr.Vehicle_length_hv, "numericdataitem_vehicle_length_hv"));

                    // These defaults apply to a Sitecontroltype outside 0 to 3: the heavy vehicle
                    // equivalent then shows 0 and the degree of saturation shows a dash.
                    bool pdosUserGiven = false;
                    float pdos = 0, heq = 0;
                    Movement_vehicle_ltr_awsc awsc;
                    Movement_vehicle_ltr_roundabout rou;
                    Movement_vehicle_ltr_signalised sig;
                    Movement_vehicle_ltr_signcontrolled sc;

                    // Sitecontroltype picks which control-specific record supplies the three
                    // values: 3 reads MovementVehicleLTRAWSC, 1 the roundabout record, 0 the
                    // signalised record and 2 the sign-controlled record. The chosen record is
                    // read without a null check, so it must exist for every movement when the site
                    // has that control type.
                    switch (Site.Sitecontroltype)
                    {
                        case 3:
                            awsc = mov_ltr.MovementVehicleLTRAWSC;
                            pdosUserGiven = awsc.Practical_degree_of_saturation_user;
                            pdos = awsc.Practical_degree_of_saturation;
                            heq = awsc.Hv_equivalent;
                            break;
                        case 1:
                            rou = mov_ltr.MovementVehicleLTRRoundabout;
                            pdosUserGiven = rou.Practical_degree_of_saturation_user;
                            pdos = rou.Practical_degree_of_saturation;
                            heq = rou.Hv_equivalent;
                            break;
                        case 0:
                            sig = mov_ltr.MovementVehicleLTRSignalised;
                            pdosUserGiven = sig.Practical_degree_of_saturation_user;
                            pdos = sig.Practical_degree_of_saturation;
                            heq = sig.Hv_equivalent;
                            break;
                        case 2:
                            sc = mov_ltr.MovementVehicleLTRSigncontrolled;
                            pdosUserGiven = sc.Practical_degree_of_saturation_user;
                            pdos = sc.Practical_degree_of_saturation;
                            heq = sc.Hv_equivalent;
                            break;
                        default:
                            break;
                    }

                    trLane.Cells.Add(createNumericValueCell(heq, "numericdataitem_heavy_vehicle_equivalent"));

                    TableCell tc = null;
                    // Practical degree of saturation is shown only when user-given; otherwise a
                    // dash with two trailing spaces.
                    tc = pdosUserGiven ? createNumericValueCell(pdos, "numericdataitem_practical_degree_of_saturation") :
                        createValueCell(_valueNAStr + "  ");

                    // The right border on this cell marks the boundary before the two control
                    // columns, which only the non-AWS layout has.
                    if (!Site.IsAWS)
                    { 
                        tc.BorderBrush = Brushes.Black;
                        tc.BorderThickness = new Thickness(0, 0, 1, 0);
                    }

                    trLane.Cells.Add(tc);


                    // Movement type and control cells are skipped for AWS sites, whose table has
                    // no such columns.
                    if (!Site.IsAWS)
                    {
                        // The movement type label is looked up as reportInputEnumMovementType_
                        // plus Type. The cell is set italic and centred, with a border coloured
                        // like its silver background.
                        tc = createSpecialValueCell(TryFindResource("reportInputEnumMovementType_" + mov_ltr.Type) as string);
                        tc.Background = Brushes.Silver;
                        tc.BorderBrush = tc.Background;
                        tc.BorderThickness = new Thickness(1, 1, 1, 1);
                        trLane.Cells.Add(tc);


                        //Movemment Control
                        string str = null;
                        // Type selects how the control text is found. For Type 0, the
                        // sign-controlled record's Sign_control decides. For Type 1,
                        // Signcontrol_slip decides. Any other Type shows a dash. Yield versus
                        // give-way text follows Units being 1 or not, in both branches.
                        switch (mov_ltr.Type)
                        {
                            // Sign_control 0 maps to the major-road text, 1 to yield or give-way,
                            // and 2 to stop. Any other value, or an absent sign-controlled record,
                            // gives a dash.
                            case 0: //sign controlled
                                sc = mov_ltr.MovementVehicleLTRSigncontrolled;
                                if (sc != null)
                                {
                                    switch (sc.Sign_control)
                                    {
                                        case 0: //none selected
                                            str = TryFindResource("reportInputMoveSigncontrol_MajorRdMov") as string;
                                            break;
                                        case 1:
                                            if (Site.Units == 1)
                                                str = TryFindResource("reportInputMoveSigncontrol_Yield") as string;
                                            else
                                                str = TryFindResource("reportInputMoveSigncontrol_Giveway") as string;
                                            break;
                                        case 2:
                                            str = TryFindResource("reportInputMoveSigncontrol_Stop") as string;
                                            break;
                                        default:
                                            str = _valueNAStr;
                                            break;
                                    }
                                }
                                else
                                    str = _valueNAStr;
                                break;
                            // Slip lanes use a shifted scale: Signcontrol_slip 0 gives yield or
                            // give-way, 1 gives stop, and anything else a dash.
                            case 1:   //slip lane
                                switch (mov_ltr.Signcontrol_slip)
                                {
                                    case 0:
                                        if (Site.Units == 1)
                                            str = TryFindResource("reportInputMoveSigncontrol_Yield") as string;
                                        else
                                            str = TryFindResource("reportInputMoveSigncontrol_Giveway") as string;
                                        break;
                                    case 1:
                                        str = TryFindResource("reportInputMoveSigncontrol_Stop") as string;
                                        break;
                                    default:
                                        str = _valueNAStr;
                                        break;
                                }
                                break;
                            default:
                                str = _valueNAStr;
                                break;
                        }
                        tc = createSpecialValueCell(str);
                        tc.Background = Brushes.Silver;
                        tc.BorderBrush = tc.Background;
                        tc.BorderThickness = new Thickness(1, 1, 1, 1);
                        trLane.Cells.Add(tc);
                    }


                    //Add lane data to overall list
                    trg.Rows.Add(trLane);
                }
            }

            applyRowLeftRightPadding(trg);
        }

        /// <summary>
        /// Shows signal-only details for each LTR movement. A movement of Type 2 gets dashes in the
        /// arrival and actuation columns. Turn on red is shown only for Type 0 movements whose
        /// Turn_designation is 0 on drive-on-left or 2 on drive-on-right; others get a dash. The
        /// turn type text always appears, and the turn radius only when Turn_type is 2.
        /// </summary>
        private void populateMovementDataSignalTable()
        {
            int containerColumnSpan = (FindName("tableMovementSignalised") as Table).Columns.Count;
            (FindName("runArrivalDuringGreenUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_arrivals_during_green");
            (FindName("runTurnRadiusUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_turn_radius");
            (FindName("runStLossUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_extra_start_loss");

            TableRowGroup trg = FindName("rowGroupMovementSignalised") as TableRowGroup;
            trg.Rows.Clear();

            IEnumerable<Movement_vehicle_ltr> mov_ltrs;
            TableRow tr;
            foreach (var leg in Site.SortedLegs)
            {
                mov_ltrs = Site.SortedMovement_vehicle_ltrs.Where(m => m.Origin == leg.Orientation);

                if (mov_ltrs == null || mov_ltrs.Count() <= 0)
                    continue;

                //Add Leg header
                tr = new TableRow();
                var legCell = new TableCell(createLegOrientNameTable(leg));
                legCell.ColumnSpan = containerColumnSpan;
                legCell.Style = TryFindResource("outputReportStyleTableCellLeg") as Style;
                tr.Cells.Add(legCell);      //Add leg header to Table row
                trg.Rows.Add(tr);

                //Add Leg Movement
                Movement_vehicle_ltr_signalised mvLtrSignalised;
                TableRow trLane;
                foreach (Movement_vehicle_ltr mov_ltr in mov_ltrs)
                {
                    trLane = new TableRow();
                    trLane.Cells.Add(createValueCell(TryFindResource("enumSITurnDesignationsShort_" + mov_ltr.Turn_designation) as string, TextAlignment.Center));
                    trLane.Cells.Add(createValueCell(mov_ltr.Movement_id, TextAlignment.Center));

                    // Read without a null check, so every listed movement must carry signalised
                    // data when this table is built.
                    mvLtrSignalised = mov_ltr.MovementVehicleLTRSignalised;


                    // Type 2 movements skip both arrival columns and get centred and padded dashes
                    // instead.
                    if (mov_ltr.Type != 2)
                    {
                        // Coordination_type 0 shows the arrival type counted from 1, so a stored
                        // Arrival_type 0 prints as 1. Any other coordination type shows the
                        // arrival percentage instead, with a dash in the arrival type column.
                        if (mvLtrSignalised.Coordination_type == 0)
                        {
                            trLane.Cells.Add(createValueCell((mvLtrSignalised.Arrival_type + 1).ToString(), TextAlignment.Center));
                            trLane.Cells.Add(createValueCell(_valueNAStr + "  "));
                        }
                        else
                        {
                            trLane.Cells.Add(createValueCell(_valueNAStr, TextAlignment.Center));
                            trLane.Cells.Add(createNumericValueCell(mvLtrSignalised.Arrival_percentage, "numericdataitem_arrivals_during_green"));
                        }
                    }
                    else
                    {
                        trLane.Cells.Add(createValueCell(_valueNAStr, TextAlignment.Center));
                        trLane.Cells.Add(createValueCell(_valueNAStr + "  "));
                    }

                    // The non-actuated flag is shown only when the signal Controltype is 1 and the
                    // movement's Type is not 2. It reads the site through mov_ltr.Site rather than
                    // Site.
                    if (mov_ltr.Site.SiteSignalised.Controltype == 1 &&
                        mov_ltr.Type != 2)
                        trLane.Cells.Add(createValueCell(mvLtrSignalised.Non_actuated ? _valueTrueStr : _valueFalseStr, TextAlignment.Center));
                    else
                        trLane.Cells.Add(createValueCell(_valueNAStr, TextAlignment.Center));


                    //turn on red
                    if ((mov_ltr.Type == 0) &&
                        ((Site.Driveonleft && mov_ltr.Turn_designation == 0) ||
                        (!Site.Driveonleft && mov_ltr.Turn_designation == 2)))
                        trLane.Cells.Add(createValueCell(mvLtrSignalised.Turn_on_red ? _valueTrueStr : _valueFalseStr, TextAlignment.Center));
                    else
                        trLane.Cells.Add(createValueCell(_valueNAStr, TextAlignment.Center));


                    //turn movement
                    trLane.Cells.Add(createValueCell(TryFindResource("reportInputEnumMovementSignalTurnType_" + mvLtrSignalised.Turn_type) as string, TextAlignment.Center));

                    //radius
                    if (mvLtrSignalised.Turn_type == 2)
                        trLane.Cells.Add(createNumericValueCell(mvLtrSignalised.Turn_radius, "numericdataitem_turn_radius"));
                    else
                        trLane.Cells.Add(createValueCell(_valueNAStr + "  "));

                    //Pedestrian Effects
                    if (mov_ltr.Turn_designation != 1 &&
                        mov_ltr.Type != 2)
                    {
                        // Pedestrian effects apply only when Turn_designation is not 1 and Type is
                        // not 2. The extra start loss is shown only when Pedestrian_effects is 0;
                        // otherwise that cell gets a dash.
                        trLane.Cells.Add(createValueCell(TryFindResource("reportInputEnumMovementPedEffects_" + mvLtrSignalised.Pedestrian_effects) as string, TextAlignment.Center));
                        if (mvLtrSignalised.Pedestrian_effects == 0)
                            trLane.Cells.Add(createNumericValueCell(mvLtrSignalised.Pedestrian_effects_extra_start_loss, "numericdataitem_extra_start_loss"));
                        else
                            trLane.Cells.Add(createValueCell(_valueNAStr));
                    }
                    else
                    {
                        trLane.Cells.Add(createValueCell(_valueNAStr, TextAlignment.Center));
                        trLane.Cells.Add(createValueCell(_valueNAStr));
                    }

                    trg.Rows.Add(trLane);
                }
            }

            applyRowLeftRightPadding(trg);
        }

        /// <summary>
        /// For each opposed movement, builds one row with eight cells, one per orientation value 0
        /// to 7 in order, listing what opposes that movement from that orientation. Vehicle
        /// opponents are shown as short turn designations and pedestrian opponents as movement ids.
        /// </summary>
        private void populatePrioritiesTable()
        {
            TableRowGroup trg = FindName("rowGroupPriorities") as TableRowGroup;
            trg.Rows.Clear();

            int containerColumnSpan = (FindName("tablePriorities") as Table).Columns.Count;

            IEnumerable<Movement_vehicle_ltr> mov_ltrs;
            TableRow tr;
            foreach (var leg in Site.SortedLegs)
            {
                // Uses SelectableSortedOpposedMovements_vehicle_ltrs, grouped by origin as in the
                // other movement tables.
                mov_ltrs = Site.SelectableSortedOpposedMovements_vehicle_ltrs.Where(m => m.Origin == leg.Orientation);

                if (mov_ltrs == null || mov_ltrs.Count() <= 0)
                    continue;

                //Add Leg header
                tr = new TableRow();
                var legCell = new TableCell(createLegOrientNameTable(leg));
                legCell.ColumnSpan = containerColumnSpan;
                legCell.Style = TryFindResource("outputReportStyleTableCellLeg") as Style;
                tr.Cells.Add(legCell);      //Add leg header to Table row
                trg.Rows.Add(tr);

                TableRow trPri;
                foreach (Movement_vehicle_ltr mov_ltr in mov_ltrs)
                {
                    //Add Leg Movement
                    trPri = new TableRow();
                    trPri.Cells.Add(createValueCell(TryFindResource("enumSITurnDesignationsShort_" + mov_ltr.Turn_designation) as string, TextAlignment.Center));

                    StringBuilder strbuild;
                    // Columns follow orientation values, not legs, so the cell count is always
                    // eight plus the turn cell, whatever the number of legs.
                    foreach (int origin in Enumerable.Range(0, 8))
                    {
                        // An orientation with no leg prints a centred dash and skips the opponent
                        // lookup.
                        if (Site.Legs.FirstOrDefault(i => i.Orientation == origin) == null)
                        {
                            trPri.Cells.Add(createValueCell(_valueNAStr, TextAlignment.Center));
                            continue;
                        }

                        // Vehicle designations are appended back to back. Pedestrian ids follow,
                        // each preceded by a comma once anything is in the builder. Example: two
                        // opposing vehicles rendering as A and B plus pedestrian P1 give AB,P1,
                        // and only pedestrians P1 and P2 give P1,P2.
                        strbuild = new StringBuilder();
                        foreach (var i in mov_ltr.SortedOpposingMovements_vehicles.Where(i => i.Opposingmovement_vehicle_origin == origin))
                            strbuild.Append(TryFindResource(string.Format("enumSITurnDesignationsShort_{0}", i.Opposingmovement_vehicle_turndesignation)) as string);

                        // Only pedestrian entries whose Opposing flag is set contribute; other
                        // entries for the same origin are passed over.
                        foreach (var i in mov_ltr.SortedOpposingMovements_peds.Where(i => i.Opposingmovement_ped_origin == origin))
                            if (i.Opposing)
                            {
                                if (strbuild.Length > 0)
                                    strbuild.Append(',');
                                strbuild.Append(i.OpposingMovement_ped.Movement_id);
                            }

                        // A cell with no opponents from that orientation shows the dash.
                        if (strbuild.Length == 0)
                            strbuild.Append(_valueNAStr);

                        //Add lane data to overall list
                        trPri.Cells.Add(createValueCell(strbuild.ToString(), TextAlignment.Center));
                    }

                    trg.Rows.Add(trPri);
                }
            }

            applyRowLeftRightPadding(trg);
        }

        /// <summary>
        /// Fills gap acceptance data per opposed movement: critical gap, follow-up headway, a
        /// departures column and the exiting flow effect. The departures column header and unit
        /// switch between end departures for signals and minimum departures for everything else.
        /// </summary>
        private void populateGapAcceptanceTable()
        {
            (FindName("runGapAccpCriticalGapUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_critical_gap");
            (FindName("runGapAccpFollowupHeadwayUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_followup_headway");

            // Only the header and unit change here; the matching row value is chosen per branch
            // below.
            if (Site.IsSignals)
            {
                (FindName("runGapAccpDepartureHeader") as Run).Text = TryFindResource("reportInputEndDepartures") as string;
                (FindName("runGapAccpDepartureUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_end_departures");
            }
            else
            {
                (FindName("runGapAccpDepartureHeader") as Run).Text = TryFindResource("reportInputMinDepartures") as string;
                (FindName("runGapAccpDepartureUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_minimum_departures");
            }

            (FindName("runGapAccpExitingFlowEffectUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_exiting_flow_effect");
            TableRowGroup trg = FindName("rowGroupGapAcceptance") as TableRowGroup;
            trg.Rows.Clear();

            int containerColumnSpan = (FindName("tableGapAcceptance") as Table).Columns.Count;

            IEnumerable<Movement_vehicle_ltr> mov_ltrs;
            TableRow tr;
            foreach (var leg in Site.SortedLegs)
            {
                // Uses SelectableSortedOpposedMovements_vehicle_ltrs_opposed, a different list
                // from the one the priorities table uses.
                mov_ltrs = Site.SelectableSortedOpposedMovements_vehicle_ltrs_opposed.Where(m => m.Origin == leg.Orientation);

                if (mov_ltrs == null || mov_ltrs.Count() <= 0)
                    continue;

                //Add Leg header
                tr = new TableRow();
                var legCell = new TableCell(createLegOrientNameTable(leg));
                legCell.ColumnSpan = containerColumnSpan;
                legCell.Style = TryFindResource("outputReportStyleTableCellLeg") as Style;
                tr.Cells.Add(legCell);      //Add leg header to Table row
                trg.Rows.Add(tr);

                //Add Leg Movement
                Movement_vehicle_ltr_signalised mvLtrSignalised;
                Movement_vehicle_ltr_roundabout mvLtrRoundabout;
                Movement_vehicle_ltr_signcontrolled mvLtrSignControlled;
                TableRow trLane;
                foreach (Movement_vehicle_ltr mov_ltr in mov_ltrs)
                {
                    trLane = new TableRow();
                    trLane.Cells.Add(createValueCell(TryFindResource("enumSITurnDesignationsShort_" + mov_ltr.Turn_designation) as string, TextAlignment.Center));

                    // Branches follow the site kind and each needs the matching detail record.
                    // When none applies, four dashes keep the row at full width.
                    if (Site.IsSignals && mov_ltr.MovementVehicleLTRSignalised != null)
                    {
                        mvLtrSignalised = mov_ltr.MovementVehicleLTRSignalised;

                        trLane.Cells.Add(createNumericValueCell(mvLtrSignalised.Critical_gap, "numericdataitem_critical_gap"));
                        trLane.Cells.Add(createNumericValueCell(mvLtrSignalised.Followup_headway, "numericdataitem_followup_headway"));
                        trLane.Cells.Add(createNumericValueCell(mvLtrSignalised.End_departures, "numericdataitem_end_departures"));
                        trLane.Cells.Add(createNumericValueCell(mvLtrSignalised.Exit_flow, "numericdataitem_exiting_flow_effect"));
                    }
                    else if (Site.IsRoundabout && mov_ltr.MovementVehicleLTRRoundabout != null)
                    {
                        mvLtrRoundabout = mov_ltr.MovementVehicleLTRRoundabout;

                        // For roundabouts, critical gap and follow-up headway are shown only when
                        // Gap_acceptance_usergiven is set; minimum departures and exit flow are
                        // always shown.
                        trLane.Cells.Add(mvLtrRoundabout.Gap_acceptance_usergiven ?
                            createNumericValueCell(mvLtrRoundabout.Critical_gap, "numericdataitem_critical_gap") : createValueCell(_valueNAStr + "  "));
                        trLane.Cells.Add(mvLtrRoundabout.Gap_acceptance_usergiven ?
                            createValueCell(numericDataToString(mvLtrRoundabout.Followup_headway, "numericdataitem_followup_headway")) : createValueCell(_valueNAStr + "  "));

                        trLane.Cells.Add(createNumericValueCell(mvLtrRoundabout.Minimum_departures, "numericdataitem_minimum_departures"));
                        trLane.Cells.Add(createNumericValueCell(mvLtrRoundabout.Exit_flow, "numericdataitem_exiting_flow_effect"));
                    }
                    else if (Site.IsSignControlled && mov_ltr.MovementVehicleLTRSigncontrolled != null)
                    {
                        mvLtrSignControlled = mov_ltr.MovementVehicleLTRSigncontrolled;

                        trLane.Cells.Add(createNumericValueCell(mvLtrSignControlled.Critical_gap, "numericdataitem_critical_gap"));
                        trLane.Cells.Add(createNumericValueCell(mvLtrSignControlled.Followup_headway, "numericdataitem_followup_headway"));
                        trLane.Cells.Add(createNumericValueCell(mvLtrSignControlled.Minimum_departures, "numericdataitem_minimum_departures"));
                        trLane.Cells.Add(createNumericValueCell(mvLtrSignControlled.Exit_flow, "numericdataitem_exiting_flow_effect"));
                    }
                    else
                    {
                        // The fallback row matches the four data columns of every branch above.
                        trLane.Cells.Add(createValueCell(_valueNAStr + "  "));
                        trLane.Cells.Add(createValueCell(_valueNAStr + "  "));
                        trLane.Cells.Add(createValueCell(_valueNAStr + "  "));
                        trLane.Cells.Add(createValueCell(_valueNAStr + "  "));
                    }


                    //Add lane data to overall list
                    trg.Rows.Add(trLane);
                }
            }

            applyRowLeftRightPadding(trg);
        }

        /// <summary>
        /// Builds the pedestrian table in the signal layout or the roundabout layout. The chosen
        /// table is reinserted after pedSection if missing from Blocks, and the other is removed.
        /// Only the signal layout has a saturation flow column. If no leg has pedestrian movements,
        /// the chosen table is removed as well.
        /// </summary>
        private void populatePedestriansTable()
        {
            bool isSignals = Site.IsSignals;
            Table tablePedestriansTable = null;
            TableRowGroup tableRowGrp = null;
            // The default span is overwritten by the chosen table's column count in both branches.
            int containerColumnSpan = 4;

            if (isSignals)
            {
                tablePedestriansTable = FindName("tablePedestrians") as Table;

                // InsertAfter anchors on pedSection, which must be in Blocks. This undoes a
                // removal by an earlier build, such as one where no pedestrian movements existed.
                if (!Blocks.Contains(tablePedestriansTable))
                    Blocks.InsertAfter(FindName("pedSection") as Block, tablePedestriansTable);

                // Removing the other layout keeps only one pedestrian table in the document at a
                // time.
                Blocks.Remove(FindName("tablePedestriansRou") as Block);

                tableRowGrp = FindName("rowGroupPedestrians") as TableRowGroup;
                containerColumnSpan = tablePedestriansTable.Columns.Count;

                (FindName("runPedVolumeUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_volume_peds");
                (FindName("runPedPeakFlowFactorUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_peak_flow_factor");
                (FindName("runPedFlowScaleUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_flow_scale");
                (FindName("runPedGrowthRateUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_growth_rate");
                (FindName("runPedCrossingDistanceUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_ped_crossing_distance");
                (FindName("runPedAppTravDistanceUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_approach_travel_distance_peds");
                (FindName("runPedDownstrDistanceUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_downstream_distance_peds");
                (FindName("runPedWalkingSpeedUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_ped_crossing_speed");
                (FindName("runPedQueueSpaceUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_queue_space_ped");
                (FindName("runPedDegSatnUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_practical_degree_of_saturation");
                (FindName("runPedSaturationFlowUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_saturation_flow_peds");
            }
            else
            {
                tablePedestriansTable = FindName("tablePedestriansRou") as Table;

                if (!Blocks.Contains(tablePedestriansTable))
                    Blocks.InsertAfter(FindName("pedSection") as Block, tablePedestriansTable);

                Blocks.Remove(FindName("tablePedestrians") as Block);

                tableRowGrp = FindName("rowGroupPedestriansRou") as TableRowGroup;
                containerColumnSpan = tablePedestriansTable.Columns.Count;

                (FindName("runPedRou_VolumeUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_volume_peds");
                (FindName("runPedRou_PeakFlowFactorUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_peak_flow_factor");
                (FindName("runPedRou_FlowScaleUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_flow_scale");
                (FindName("runPedRou_GrowthRateUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_growth_rate");
                (FindName("runPedRou_CrossingDistanceUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_ped_crossing_distance");
                (FindName("runPedRou_AppTravDistanceUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_approach_travel_distance_peds");
                (FindName("runPedRou_DownstrDistanceUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_downstream_distance_peds");
                (FindName("runPedRou_WalkingSpeedUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_ped_crossing_speed");
                (FindName("runPedRou_QueueSpaceUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_queue_space_ped");
                (FindName("runPedRou_DegSatnUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_practical_degree_of_saturation");
            }

            tableRowGrp.Rows.Clear();

            IEnumerable<Movement_ped> movements;
            TableRow tableRow;
            foreach (var leg in Site.SortedLegs)
            {
                // Only pedestrian movements on SortedMovement_peds_exists are listed, grouped by
                // origin orientation.
                movements = Site.SortedMovement_peds_exists.Where(p => p.Origin == leg.Orientation);

                if (movements == null || movements.Count() <= 0)
                    continue;

                //Add Leg header
                tableRow = new TableRow();
                var legCell = new TableCell(createLegOrientNameTable(leg));
                legCell.ColumnSpan = containerColumnSpan;
                legCell.Style = TryFindResource("outputReportStyleTableCellLeg") as Style;
                tableRow.Cells.Add(legCell);      //Add leg header to Table row
                tableRowGrp.Rows.Add(tableRow);

                TableRow tableRowPedestrian;
                foreach (Movement_ped movement in movements)
                {
                    tableRowPedestrian = new TableRow();

                    tableRowPedestrian.Cells.Add(createValueCell(movement.Movement_id, TextAlignment.Center));
                    tableRowPedestrian.Cells.Add(createNumericValueCell(movement.Volume, "numericdataitem_volume_peds"));
                    tableRowPedestrian.Cells.Add(createNumericValueCell(movement.Peak_flow_factor, "numericdataitem_peak_flow_factor"));
                    tableRowPedestrian.Cells.Add(createNumericValueCell(movement.Flow_scale, "numericdataitem_flow_scale"));
                    tableRowPedestrian.Cells.Add(createNumericValueCell(movement.Growth_rate, "numericdataitem_growth_rate"));

                    // Crossing distance and practical degree of saturation show values only when
                    // user-given; otherwise a dash with one trailing space.
                    if (movement.Crossing_distance_user)
                        tableRowPedestrian.Cells.Add(createNumericValueCell(movement.Crossing_distance, "numericdataitem_ped_crossing_distance"));
                    else
                        tableRowPedestrian.Cells.Add(createValueCell(_valueNAStr + " "));

                    tableRowPedestrian.Cells.Add(createNumericValueCell(movement.Approach_distance, "numericdataitem_approach_travel_distance_peds"));
                    tableRowPedestrian.Cells.Add(createNumericValueCell(movement.Exit_distance, "numericdataitem_downstream_distance_peds"));
                    tableRowPedestrian.Cells.Add(createNumericValueCell(movement.Walking_speed, "numericdataitem_ped_crossing_speed"));
                    tableRowPedestrian.Cells.Add(createNumericValueCell(movement.Queue_space, "numericdataitem_queue_space_ped"));

                    if (movement.Practical_degree_of_saturation_user)
                        tableRowPedestrian.Cells.Add(createNumericValueCell(movement.Practical_degree_of_saturation, "numericdataitem_practical_degree_of_saturation"));
                    else
                        tableRowPedestrian.Cells.Add(createValueCell(_valueNAStr + " "));

                    // The extra column exists only in the signalised table, so roundabout rows
                    // stay one cell shorter.
                    if (isSignals)
                        tableRowPedestrian.Cells.Add(createNumericValueCell(movement.Saturation_flow, "numericdataitem_saturation_flow_peds"));

                    tableRowGrp.Rows.Add(tableRowPedestrian);
                }
            }

            // An empty table is removed instead of padded. A later build that has pedestrian
            // movements reinserts it at the top of this method.
            if (tableRowGrp.Rows.Count > 0)
                applyRowLeftRightPadding(tableRowGrp);
            else
                Blocks.Remove(tablePedestriansTable);
        }


        /// <summary>
        /// Writes the current sequence name and then one row per phase. Each row has timings, dummy
        /// phase settings and eight movement cells for orientations 0 to 7. Superscript 1 marks
        /// terminating movements and 2 marks undetected ones. The footnote rows are added only for
        /// markers that were actually used. With no current sequence, only the None text is
        /// written; the phase rows are cleared but the footnote group is left as it was.
        /// </summary>
        private void populatePhasingTable()
        {
            (FindName("runPhasingPhaseTimeUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_phase_time");
            (FindName("runPhasingYellowTimeUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_yellow_time");
            (FindName("runPhasingAllRedTimeUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_all_red_time");
            (FindName("runPhasingDMMinGreenUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_minimum_green_dummy");
            (FindName("runPhasingDMMaxGreenUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_max_green_dummy");
            TableRowGroup trg = FindName("rowGroupPhasing") as TableRowGroup;
            trg.Rows.Clear();

            // Site.CurrentSequence is also read by the sequence and both movement timing methods,
            // which each handle null on their own.
            var seq = Site.CurrentSequence;

            var currSeqRun = FindName("runPhasingCurrentSeqValue") as Run;
            // The phase row group was cleared above, so a site without a sequence shows an empty
            // phasing table.
            if (seq == null)
            {
                currSeqRun.Text = _valueNone;
            }
            else
            {
                currSeqRun.Text = seq.Name;

                bool footOne = false, footTwo = false;

                TableRow tableRow;
                Paragraph paragraph;
                IEnumerable<Phasemovement_vehicle> phVehicles;
                IEnumerable<Phasemovement_ped> phPeds;
                foreach (var phase in seq.SortedPhases)
                {
                    tableRow = new TableRow();

                    // Every cell in a phase row is built with the superscript helpers, so each
                    // carries an empty superscript run like the movement cells that may hold
                    // markers.
                    tableRow.Cells.Add(createValueSuperscriptCell(phase.Name, TextAlignment.Center));
                    tableRow.Cells.Add(createNumericValueSuperscriptCell(phase.Phase_time, "numericdataitem_phase_time"));
                    tableRow.Cells.Add(createNumericValueSuperscriptCell(phase.Yellow_time, "numericdataitem_yellow_time"));
                    tableRow.Cells.Add(createNumericValueSuperscriptCell(phase.All_red_time, "numericdataitem_all_red_time"));
                    tableRow.Cells.Add(createValueSuperscriptCell(phase.Has_dummy ? _valueTrueStr : _valueFalseStr, TextAlignment.Center));
                    // Dummy minimum and maximum green are shown only for phases with a dummy and
                    // only when user-given. Phases without a dummy get dashes in both columns.
                    if (phase.Has_dummy)
                    {
                        tableRow.Cells.Add(createValueSuperscriptCell(phase.Dummy_minimum_green_time_user ?
                            numericDataToString(phase.Dummy_minimum_green_time, "numericdataitem_minimum_green_dummy") : _valueNAStr));

                        tableRow.Cells.Add(createValueSuperscriptCell(phase.Dummy_maximum_green_time_user ?
                            numericDataToString(phase.Dummy_maximum_green_time, "numericdataitem_max_green_dummy") : _valueNAStr));
                    }
                    else
                    {
                        tableRow.Cells.Add(createValueSuperscriptCell(_valueNAStr));
                        tableRow.Cells.Add(createValueSuperscriptCell(_valueNAStr));
                    }

                    // One movement cell for each orientation value, in the same column order as
                    // the priorities table.
                    foreach (int origin in Enumerable.Range(0, 8))
                    {
                        paragraph = new Paragraph();

                        // Vehicle phase movements from this orientation, ordered by turn
                        // designation. Only the Phasemovement_vehicles_exists entries are
                        // considered.
                        phVehicles = phase.Phasemovement_vehicles_exists.Where(phVeh => phVeh.Movement_vehicle_ltr.Origin == origin).OrderBy(phVeh => phVeh.Movement_vehicle_ltr.Turn_designation);
                        foreach (var phVeh in phVehicles)
                        {
                            // A Type 0 movement that is not Running is left out. Movements of
                            // other types are listed whether or not they run.
                            if (phVeh.Movement_vehicle_ltr.Type == 0 && !phVeh.Running)
                                continue;


                            paragraph.Inlines.Add(new Run(TryFindResource(string.Format("enumSITurnDesignationsShort_{0}", phVeh.Movement_vehicle_ltr.Turn_designation)) as string));

                            if (phVeh.Terminates)
                            {
                                paragraph.Inlines.Add(createSuperscriptRun("1"));
                                footOne = true;
                            }

                            if (phVeh.Undetected)
                            {
                                paragraph.Inlines.Add(createSuperscriptRun("2"));
                                footTwo = true;
                            }
                        }

                        // Pedestrian movements must both exist and be Running. They are ordered by
                        // movement id.
                        phPeds = phase.Phasemovement_peds.Where(phPed => phPed.Movement_ped.Origin == origin && phPed.Movement_ped.Exists).OrderBy(phPed => phPed.Movement_ped.Movement_id);
                        foreach (var phPed in phPeds)
                        {
                            if (!phPed.Running)
                                continue;

                            // The comma test counts every inline, including superscript markers,
                            // so after a vehicle designation with marker 1 a pedestrian id still
                            // gets its comma.
                            if (paragraph.Inlines.Count > 0)
                                paragraph.Inlines.Add(new Run("," + phPed.Movement_ped.Movement_id));
                            else
                                paragraph.Inlines.Add(new Run(phPed.Movement_ped.Movement_id));

                            if (phPed.Terminates)
                            {
                                paragraph.Inlines.Add(createSuperscriptRun("1"));
                                footOne = true;
                            }

                            if (phPed.Undetected)
                            {
                                paragraph.Inlines.Add(createSuperscriptRun("2"));
                                footTwo = true;
                            }
                        }

                        // A cell with nothing listed shows the dash.
                        if (paragraph.Inlines.Count == 0)
                            paragraph.Inlines.Add(new Run(_valueNAStr));

                        // The empty superscript run gives every movement cell the same superscript
                        // inline as the other cells of the row.
                        paragraph.Inlines.Add(createSuperscriptRun(""));
                        paragraph.TextAlignment = TextAlignment.Center;

                        tableRow.Cells.Add(new TableCell(paragraph));

                    }

                    trg.Rows.Add(tableRow);

                }

                // The footnote group is cleared and rebuilt from the two flags gathered over all
                // phases.
                trg = FindName("rowGroupPhasingFootNote") as TableRowGroup;
                trg.Rows.Clear();

                TableRow tableRowFootNote;
                Paragraph paragraphFootNote;
                // Each footnote row holds the coloured marker number and its resource text, left
                // aligned.
                if (footOne)
                {
                    tableRowFootNote = new TableRow();
                    tableRowFootNote.Cells.Add(createFootNoteNumCell("1"));
                    paragraphFootNote = new Paragraph(new Run(TryFindResource("reportInputPhasingFootnote_1") as string));
                    paragraphFootNote.TextAlignment = TextAlignment.Left;
                    tableRowFootNote.Cells.Add(new TableCell(paragraphFootNote));
                    trg.Rows.Add(tableRowFootNote);
                }

                if (footTwo)
                {
                    tableRowFootNote = new TableRow();
                    tableRowFootNote.Cells.Add(createFootNoteNumCell("2"));
                    paragraphFootNote = new Paragraph(new Run(TryFindResource("reportInputPhasingFootnote_2") as string));
                    paragraphFootNote.TextAlignment = TextAlignment.Left;
                    tableRowFootNote.Cells.Add(new TableCell(paragraphFootNote));
                    trg.Rows.Add(tableRowFootNote);
                }
            }
        }

        /// <summary>
        /// Fills the sequence section from the current sequence: its name, the cycle-time option
        /// rows and the actuated signal data rows. With no current sequence it returns at once,
        /// before any row group is cleared, so rows from a previous build stay in place.
        /// </summary>
        private void populateSequenceTable()
        {
            var seq = Site.CurrentSequence;
            // This early return comes before the clears below, unlike populatePhasingTable, which
            // clears first.
            if (seq == null)
                return;

            (FindName("runSequenceCurrentSeqenceValue") as Run).Text = seq.Name;

            (FindName("runSequenceCycleTimeOptionValue") as Run).Text = TryFindResource("dialogtextSequenceDataCycleTimeOption_" + seq.Cycle_time_optimisation) as string;
            TableRowGroup trg = FindName("rowGroupSequenceCycleTimeOption") as TableRowGroup;
            trg.Rows.Clear();
            Thickness padding = new Thickness(15, 0, 0, 0);

            // Same option-to-rows mapping as the metering section: 0 gives maximum cycle and
            // rounding, 1 gives the optimum range, 2 gives the user-given cycle time, and other
            // values add nothing.
            switch (seq.Cycle_time_optimisation)
            {
                case 0:
                    trg.Rows.Add(createVerticalHeaderRow(TryFindResource("reportInputSequenceMaxCycleTime") as string, padding,
                        numericDataToString(seq.Cycle_time_maximum, "numericdataitem_cycle_time_max"),
                        Site.GetNumericDataItemsUnitsString("numericdataitem_cycle_time_max")));

                    trg.Rows.Add(createVerticalHeaderRow(TryFindResource("numericdataitem_cycle_rounding") as string, padding,
                        numericDataToString(seq.Cycle_rounding, "numericdataitem_cycle_rounding"),
                        Site.GetNumericDataItemsUnitsString("numericdataitem_cycle_rounding")));

                    break;
                case 1:
                    string loTextHeader = TryFindResource("dialogtextSequenceDataOptimumCycleTimeLower") as string;
                    if (seq.Optimum_cycle_time_lower_user)
                        trg.Rows.Add(createVerticalHeaderRow(loTextHeader, padding,
                            numericDataToString(seq.Optimum_cycle_time_lower, "numericdataitem_optimum_cycle_time_lower"),
                            Site.GetNumericDataItemsUnitsString("numericdataitem_optimum_cycle_time_lower")));
                    else
                        trg.Rows.Add(createVerticalHeaderRow(loTextHeader, padding,
                            _valueNAStr, null));

                    trg.Rows.Add(createVerticalHeaderRow(TryFindResource("dialogtextSequenceDataOptimumCycleTimeUpper") as string, padding,
                        numericDataToString(seq.Optimum_cycle_time_upper, "numericdataitem_optimum_cycle_time_upper"),
                        Site.GetNumericDataItemsUnitsString("numericdataitem_optimum_cycle_time_upper")));

                    trg.Rows.Add(createVerticalHeaderRow(TryFindResource("dialogtextSequenceDataOptimumCycleTimeInc") as string, padding,
                        numericDataToString(seq.Optimum_cycle_time_inc, "numericdataitem_optimum_cycle_time_inc"),
                        Site.GetNumericDataItemsUnitsString("numericdataitem_optimum_cycle_time_inc")));

                    break;
                case 2:
                    trg.Rows.Add(createVerticalHeaderRow(TryFindResource("numericdataitem_cycle_time_user_given") as string, padding,
                        numericDataToString(seq.Cycle_time_user, "numericdataitem_cycle_time_user_given"),
                        Site.GetNumericDataItemsUnitsString("numericdataitem_cycle_time_user_given")));

                    break;
                default:
                    break;
            }

            //Actuated Signal Data
            (FindName("runSequenceGreenSplitPriorityValue") as Run).Text = seq.Green_split_priority ? _valueTrueStr : _valueFalseStr;

            // The actuated group is cleared in every case, so it ends empty when Controltype is
            // not 1.
            trg = FindName("rowGroupActuatedSignalData") as TableRowGroup;
            trg.Rows.Clear();
            // Actuated data appears only for Controltype 1. It starts with a top-level heading,
            // followed by three sub-headings (maximum green, gap setting, effective detection zone
            // length), each with major and minor movement rows. Heading rows pass an empty value
            // and no unit. SequenceActuatedSignal is read without a null check.
            if (Site.SiteSignalised.Controltype == 1)
            {
                trg.Rows.Add(createVerticalHeaderRow(TryFindResource("reportInputSequenceActuatedSignalData") as string, null,
                    "", null));

                padding = new Thickness(15, 0, 0, 0);

                //Max green times
                trg.Rows.Add(createVerticalHeaderRow(TryFindResource("dialogtextSequenceDataMaximumGreenTime") as string, padding,
                    "", null));

                // Value rows are indented 10 + 15 = 25, one step deeper than the 15-unit
                // sub-headings.
                trg.Rows.Add(createVerticalHeaderRow(TryFindResource("dialogtextSequenceDataMajorMovement") as string, new Thickness(10 + 15, 0, 0, 0),
                    numericDataToString(seq.SequenceActuatedSignal.Vamaxg_major_mov, "numericdataitem_green_time_max_major"),
                    Site.GetNumericDataItemsUnitsString("numericdataitem_green_time_max_major")));

                trg.Rows.Add(createVerticalHeaderRow(TryFindResource("dialogtextSequenceDataMinorMovement") as string, new Thickness(10 + 15, 0, 0, 0),
                    numericDataToString(seq.SequenceActuatedSignal.Vamaxg_minor_mov, "numericdataitem_green_time_max_minor"),
                    Site.GetNumericDataItemsUnitsString("numericdataitem_green_time_max_minor")));

                //gap settings
                trg.Rows.Add(createVerticalHeaderRow(TryFindResource("dialogtextSequenceDataGapSetting") as string, padding,
                    "", null));

                trg.Rows.Add(createVerticalHeaderRow(TryFindResource("dialogtextSequenceDataMajorMovement") as string, new Thickness(10 + 15, 0, 0, 0),
                    numericDataToString(seq.SequenceActuatedSignal.Vagap_major_mov, "numericdataitem_gap_setting_major"),
                    Site.GetNumericDataItemsUnitsString("numericdataitem_gap_setting_major")));

                trg.Rows.Add(createVerticalHeaderRow(TryFindResource("dialogtextSequenceDataMinorMovement") as string, new Thickness(10 + 15, 0, 0, 0),
                    numericDataToString(seq.SequenceActuatedSignal.Vagap_minor_mov, "numericdataitem_gap_setting_minor"),
                    Site.GetNumericDataItemsUnitsString("numericdataitem_gap_setting_minor")));

                //EDZL
                trg.Rows.Add(createVerticalHeaderRow(TryFindResource("dialogtextSequenceDataEDZL") as string, padding,
                    "", null));

                trg.Rows.Add(createVerticalHeaderRow(TryFindResource("dialogtextSequenceDataMajorMovement") as string, new Thickness(10 + 15, 0, 0, 0),
                    numericDataToString(seq.SequenceActuatedSignal.Eff_det_zone_length_major_mov, "numericdataitem_effective_detection_zone_length_major"),
                    Site.GetNumericDataItemsUnitsString("numericdataitem_effective_detection_zone_length_major")));

                trg.Rows.Add(createVerticalHeaderRow(TryFindResource("dialogtextSequenceDataMinorMovement") as string, new Thickness(10 + 15, 0, 0, 0),
                    numericDataToString(seq.SequenceActuatedSignal.Eff_det_zone_length_minor_mov, "numericdataitem_effective_detection_zone_length_minor"),
                    Site.GetNumericDataItemsUnitsString("numericdataitem_effective_detection_zone_length_minor")));
            }
        }

        /// <summary>
        /// Lists, per origin leg, each vehicle movement of the current sequence with start loss,
        /// end gain and the user-given minimum and maximum green times. With no current sequence,
        /// only the None text is written and the row group stays empty.
        /// </summary>
        private void populateMovTimingVehTable()
        {
            (FindName("runMovTimingVehStartLossUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_start_loss_vehicles");
            (FindName("runMovTimingVehEndGainUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_end_gain_vehicles");
            (FindName("runMovTimingVehMinGreenUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_green_time_minimum_vehicles");
            (FindName("runMovTimingVehMaxGreenUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_green_time_maximum_vehicles");
            TableRowGroup trg = FindName("rowGroupMovTimingVeh") as TableRowGroup;
            trg.Rows.Clear();

            var seq = Site.CurrentSequence;

            var currSeqRun = FindName("runMovTimingVehCurrentSeqValue") as Run;
            if (seq == null)
            {
                currSeqRun.Text = _valueNone;
            }
            else
            {
                currSeqRun.Text = seq.Name;

                int containerColumnSpan = (FindName("tableMovTimingVeh") as Table).Columns.Count;

                IEnumerable<Sequencemovement_vehicle> sequencemovement_vehicles;
                TableRow tr;
                foreach (var leg in Site.SortedLegs)
                {
                    // Ordered by turn designation. There is no existence filter here, unlike the
                    // pedestrian timing table.
                    sequencemovement_vehicles = seq.Sequencemovement_vehicles.Where(
                        seqMov => seqMov.Movement_vehicle_ltr.Origin == leg.Orientation).OrderBy(
                        seqMov => seqMov.Movement_vehicle_ltr.Turn_designation);

                    // Legs with no sequence movements get no header.
                    if (sequencemovement_vehicles == null || sequencemovement_vehicles.Count() <= 0)
                        continue;

                    //Add Leg header
                    tr = new TableRow();
                    var legCell = new TableCell(createLegOrientNameTable(leg));
                    legCell.ColumnSpan = containerColumnSpan;
                    legCell.Style = TryFindResource("outputReportStyleTableCellLeg") as Style;
                    tr.Cells.Add(legCell);      //Add leg header to Table row
                    trg.Rows.Add(tr);

                    TableRow trLane;
                    foreach (Sequencemovement_vehicle seqMov in sequencemovement_vehicles)
                    {
                        trLane = new TableRow();
                        trLane.Cells.Add(createValueCell(TryFindResource("enumSITurnDesignationsShort_" + seqMov.Movement_vehicle_ltr.Turn_designation) as string, TextAlignment.Center));
                        trLane.Cells.Add(createValueCell(seqMov.Movement_vehicle_ltr.Movement_id, TextAlignment.Center));
                        trLane.Cells.Add(createNumericValueCell(seqMov.Start_loss, "numericdataitem_start_loss_vehicles"));
                        trLane.Cells.Add(createNumericValueCell(seqMov.End_gain, "numericdataitem_end_gain_vehicles"));

                        // Minimum and maximum green are formatted without units and shown only
                        // when user-given; otherwise a dash with one trailing space.
                        trLane.Cells.Add(seqMov.Minimum_green_time_user ? createValueCell(numericDataToString(
                            seqMov.Minimum_green_time, "numericdataitem_green_time_minimum_vehicles")) : createValueCell(_valueNAStr + " "));


                        trLane.Cells.Add(seqMov.Maximum_green_time_user ? createValueCell(numericDataToString(
                            seqMov.Maximum_green_time, "numericdataitem_green_time_maximum_vehicles")) : createValueCell(_valueNAStr + " "));


                        trg.Rows.Add(trLane);
                    }
                }

                // Padding runs only in the branch that built rows.
                applyRowLeftRightPadding(trg);
            }
        }

        /// <summary>
        /// Lists, per origin leg, pedestrian timing for the current sequence. The table is first
        /// reinserted after the vehicle timing container if an earlier build removed it, which
        /// needs that container to be in Blocks. When a sequence exists but no rows result, the
        /// table is removed again. With no sequence it stays in the document with the None text and
        /// no rows.
        /// </summary>
        private void populateMovTimingPedTable()
        {
            var tableMovTimingPed = FindName("tableMovTimingPed") as Table;
            // Reinsertion comes before any fill, so the runs and row group below always belong to
            // a table that is in the document.
            if (!Blocks.Contains(tableMovTimingPed))
                Blocks.InsertAfter(FindName("tableMovTimingVehContainer") as Block, tableMovTimingPed);

            (FindName("runMovTimingPedMinGreenUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_green_time_minimum_peds");
            (FindName("runMovTimingPedMaxGreenUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_green_time_maximum_peds");
            (FindName("runMovTimingPedCrossingSpeedUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_ped_crossing_speed");
            (FindName("runMovTimingPedMinWalkTimeUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_walk_time_minimum");
            (FindName("runMovTimingPedMinClearTimeUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_clearance_time_minimum");
            (FindName("runMovTimingPedClearTimeOverlapUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_clearance_time_overlap");
            (FindName("runMovTimingPedStartLossUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_start_loss_peds");
            (FindName("runMovTimingPedEndGainUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_end_gain_peds");
            TableRowGroup trg = FindName("rowGroupMovTimingPed") as TableRowGroup;
            trg.Rows.Clear();

            var seq = Site.CurrentSequence;

            var currSeqRun = FindName("runMovTimingPedCurrentSeqValue") as Run;
            if (seq == null)
            {
                currSeqRun.Text = _valueNone;
            }
            else
            {
                currSeqRun.Text = seq.Name;

                int containerColumnSpan = tableMovTimingPed.Columns.Count;

                IEnumerable<Sequencemovement_ped> sequencemovement_peds;
                TableRow tr;
                foreach (var leg in Site.SortedLegs)
                {
                    // Only existing pedestrian movements are kept, ordered by Stage rather than by
                    // movement id.
                    sequencemovement_peds = seq.Sequencemovement_peds.Where(
                        seqMov => seqMov.Movement_ped.Origin == leg.Orientation && seqMov.Movement_ped.Exists).OrderBy(
                        seqMov => seqMov.Movement_ped.Stage);

                    if (sequencemovement_peds == null || sequencemovement_peds.Count() <= 0)
                        continue;

                    //Add Leg header
                    tr = new TableRow();
                    var legCell = new TableCell(createLegOrientNameTable(leg));
                    legCell.ColumnSpan = containerColumnSpan;
                    legCell.Style = TryFindResource("outputReportStyleTableCellLeg") as Style;
                    tr.Cells.Add(legCell);      //Add leg header to Table row
                    trg.Rows.Add(tr);

                    TableRow trPed;
                    foreach (Sequencemovement_ped seqMov in sequencemovement_peds)
                    {
                        trPed = new TableRow();

                        trPed.Cells.Add(createValueCell(seqMov.Movement_ped.Movement_id, TextAlignment.Center));
                        trPed.Cells.Add(seqMov.Minimum_green_time_user ? createValueCell(numericDataToString(
                            seqMov.Minimum_green_time, "numericdataitem_green_time_minimum_peds")) : createValueCell(_valueNAStr + " "));

                        trPed.Cells.Add(seqMov.Maximum_green_time_user ? createValueCell(numericDataToString(
                            seqMov.Maximum_green_time, "numericdataitem_green_time_maximum_peds")) : createValueCell(_valueNAStr + " "));

                        // The row is added before its remaining six cells. It is the same object,
                        // so the cells added afterwards still appear in the row.
                        trg.Rows.Add(trPed);

                        trPed.Cells.Add(createNumericValueCell(seqMov.Crossing_speed, "numericdataitem_ped_crossing_speed"));
                        trPed.Cells.Add(createNumericValueCell(seqMov.Minimum_walk_time, "numericdataitem_walk_time_minimum"));
                        trPed.Cells.Add(createNumericValueCell(seqMov.Minimum_clearance_time, "numericdataitem_clearance_time_minimum"));
                        trPed.Cells.Add(createNumericValueCell(seqMov.Clearance_time_overlap, "numericdataitem_clearance_time_overlap"));
                        trPed.Cells.Add(createNumericValueCell(seqMov.Start_loss, "numericdataitem_start_loss_peds"));
                        trPed.Cells.Add(createNumericValueCell(seqMov.End_gain, "numericdataitem_end_gain_peds"));
                    }
                }

                // An empty result removes the table; the next build with rows puts it back at the
                // top of this method.
                if (trg.Rows.Count > 0)
                    applyRowLeftRightPadding(trg);
                else
                    Blocks.Remove(tableMovTimingPed);
            }
        }


        /// <summary>
        /// Fills the cost parameter runs from Site.Cost, with values formatted without units. The
        /// cost unit text is written as given.
        /// </summary>
        private void populateCostParametersTable()
        {
            (FindName("runCostParaCostUnitValue") as Run).Text = Site.Cost.Costunit;

            (FindName("runCostParaPumpPriceFuelValue") as Run).Text = numericDataToString(
                Site.Cost.Fuelpumpprice, "numericdataitem_pump_price_of_fuel");
            // The resource holds the default base cost unit. The pump price and average income
            // unit strings then have every occurrence of it replaced by the site's Costunit, so
            // those units show the site's own currency text.
            string costUnitBase = TryFindResource("stringdataitem_cost_unit") as string;    //default base cost unit in stringdataitem_cost_unit
            (FindName("runCostParaPumpPriceFuelUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_pump_price_of_fuel").Replace(costUnitBase, Site.Cost.Costunit);

            (FindName("runCostParaFuelResourceCostFactorValue") as Run).Text = numericDataToString(
                Site.Cost.Resourcecostfactor, "numericdataitem_fuel_resource_cost_factor");
            (FindName("runCostParaFuelResourceCostFactorUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_fuel_resource_cost_factor");

            (FindName("runCostParaRatioRunningCostFuelCostValue") as Run).Text = numericDataToString(
                Site.Cost.Runcostfuelratio, "numericdataitem_ratio_running_cost_fuel_cost");
            (FindName("runCostParaRatioRunningCostFuelCostUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_ratio_running_cost_fuel_cost");

            (FindName("runCostParaLVMassValue") as Run).Text = numericDataToString(
                Site.Cost.Masslv, "numericdataitem_mass_lv");
            (FindName("runCostParaLVMassUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_mass_lv");

            (FindName("runCostParaHVMassValue") as Run).Text = numericDataToString(
                Site.Cost.Masshv, "numericdataitem_mass_hv");
            (FindName("runCostParaHVMassUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_mass_hv");

            (FindName("runCostParaAverageIncomeValue") as Run).Text = numericDataToString(
                Site.Cost.Averageincome, "numericdataitem_average_income");
            (FindName("runCostParaAverageIncomeUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_average_income").Replace(costUnitBase, Site.Cost.Costunit);

            (FindName("runCostParaTimeValueFactorValue") as Run).Text = numericDataToString(
                Site.Cost.Timevaluefactor, "numericdataitem_time_value_factor");
            (FindName("runCostParaTimeValueFactorUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_time_value_factor");
        }

        /// <summary>
        /// Fills the general advanced model settings. Enumerated settings are looked up by
        /// appending their numeric values to resource prefixes; percentile queue and hours per year
        /// are formatted as value and unit pairs.
        /// </summary>
        private void populateAdvancedModelSettingsTable()
        {
            var modelSettings = Site.ModelSettings;
            // Without ModelSettings every run keeps its earlier text.
            if (modelSettings == null) return;

            (FindName("runAMSLOSMethodValue") as Run).Text = TryFindResource("enumSILOSMethods_" + modelSettings.Level_of_service_method) as string;
            (FindName("runAMSLOSTargetValue") as Run).Text = TryFindResource("dialogtextAMSComboLOSTarget_" + modelSettings.Level_of_service_target) as string;
            (FindName("runAMSPerformanceMeasureValue") as Run).Text = TryFindResource("dialogtextAMSComboPerfMeasure_" + modelSettings.Performance_measure) as string;

            (FindName("runAMSPercentileQueueValue") as Run).Text = numericDataToString(
                modelSettings.Percentile_queue, "numericdataitem_percentile_queue");
            (FindName("runAMSPercentileQueueUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_percentile_queue");

            (FindName("runAMSHoursPerYearValue") as Run).Text = numericDataToString(
                modelSettings.Hours_per_year, "numericdataitem_hours_per_year");
            (FindName("runAMSHoursPerYearUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_hours_per_year");

            (FindName("runAMSGapAcceptanceHVMethodValue") as Run).Text = TryFindResource("dialogtextAMSComboGapAcceptHVMethod_" + modelSettings.Gap_acceptance_hvmethod) as string;
            (FindName("runAMSGapAcceptanceCapacityValue") as Run).Text = TryFindResource("dialogtextAMSComboGapAcceptCapacity_" + modelSettings.Gap_acceptance_capacity) as string;
        }

        /// <summary>
        /// Fills the roundabout model settings: capacity model and LOS method texts, the NCHRP 572
        /// values, and the flags for the other roundabout models. It returns early, leaving runs
        /// unchanged, when either ModelSettings or its roundabout part is absent.
        /// </summary>
        private void populateAdvancedModelSettingsTable_Rou()
        {
            var modelSettings = Site.ModelSettings;
            if (modelSettings == null) return;

            var modelSettingsRoundabout = modelSettings.ModelSettingsRoundabout;
            // A second early exit for sites whose settings have no roundabout part.
            if (modelSettingsRoundabout == null) return;

            (FindName("runAMSRoundaboutCapacityModelValue") as Run).Text = TryFindResource("dialogtextAMSRoundaboutCapacityMethod_" + modelSettingsRoundabout.Capacity_model) as string;

            (FindName("runAMSLOSMethodRoundaboutValue") as Run).Text = TryFindResource("enumSIRoundaboutLOSMethods_" + modelSettingsRoundabout.Los_method) as string;

            //NCHRP Model Settings
            if (modelSettingsRoundabout.Capacity_model == 1 && modelSettingsRoundabout.ModelSettingsRoundaboutNCHRP572 != null)
            {
                // NCHRP values are shown only when Capacity_model is 1 and the NCHRP settings
                // exist. Otherwise the three value runs get a dash, and their unit runs keep their
                // earlier text.
                var modelSettingsRoundaboutNCHRP = modelSettingsRoundabout.ModelSettingsRoundaboutNCHRP572;
                (FindName("runAMSNCHRP572IncludeODPatternEffectsValue") as Run).Text = modelSettingsRoundaboutNCHRP.Include_od_pattern_effects ? _valueTrueStr : _valueFalseStr;

                (FindName("runAMSNCHRP572ParamAFactorValue") as Run).Text = numericDataToString(
                   modelSettingsRoundaboutNCHRP.Factor_param_a, "numericdataitem_param_a_factor");
                (FindName("runAMSNCHRP572ParamAFactorUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_param_a_factor");

                (FindName("runAMSNCHRP572ParamBFactorValue") as Run).Text = numericDataToString(
                    modelSettingsRoundaboutNCHRP.Factor_param_b, "numericdataitem_param_b_factor");
                (FindName("runAMSNCHRP572ParamBFactorUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_param_b_factor");
            }
            else
            {
                (FindName("runAMSNCHRP572IncludeODPatternEffectsValue") as Run).Text = _valueNAStr;
                (FindName("runAMSNCHRP572ParamAFactorValue") as Run).Text = _valueNAStr;
                (FindName("runAMSNCHRP572ParamBFactorValue") as Run).Text = _valueNAStr;
            }


            //Other models settings
            Table table = FindName("tableAdvancedModelSettings_Rou") as Table;
            // Sitetype 7 drops the whole other-models row group from the table, matching the FHWA
            // table gating in CreateDocumentContent. The group is not re-added for other site
            // types.
            if (Site.Sitetype == 7)
            {
                // RowGroups.Remove acts on the table, not on Blocks.
                table.RowGroups.Remove(FindName("rowgroupAMSOtherRouModels") as TableRowGroup);
            }
            else
            {

                (FindName("runAMSFHWA2000Value") as Run).Text = modelSettingsRoundabout.Fhwa_2000_model ? _valueTrueStr : _valueFalseStr;
                // The compact urban flag is shown only when the FHWA model is on and its settings
                // exist; otherwise it shows a dash.
                if (modelSettingsRoundabout.Fhwa_2000_model && modelSettingsRoundabout.ModelSettingsRoundaboutFHWA != null)
                    (FindName("runAMSFHWAUseCURValue") as Run).Text = modelSettingsRoundabout.ModelSettingsRoundaboutFHWA.Urban_compact ? _valueTrueStr : _valueFalseStr;
                else
                    (FindName("runAMSFHWAUseCURValue") as Run).Text = _valueNAStr;


                (FindName("runAMSHCM2000Value") as Run).Text = modelSettingsRoundabout.Hcm_2000_model ? _valueTrueStr : _valueFalseStr;

                (FindName("runAMSGermanValue") as Run).Text = modelSettingsRoundabout.German_model ? _valueTrueStr : _valueFalseStr;

                (FindName("runAMSNAASRA1986Value") as Run).Text = modelSettingsRoundabout.Naasra_1986_model ? _valueTrueStr : _valueFalseStr;
            }
        }


        /// <summary>
        /// Shows the analysis method and exactly one matching detail row. Each method adds back
        /// what it needs and removes what it does not, so switching methods between builds
        /// rearranges the rows.
        /// </summary>
        private void populateAnalysisTable()
        {
            (FindName("runSenDesignAnalysisMehtodValue") as Run).Text = TryFindResource("dialogtextDemandAndSensitivityAnalysisMethod_" + Site.AnalysisData.Analysis_method) as string;

            Table senDesignTable = FindName("tableSenDesign") as Table;
            TableRowGroup container = FindName("rowGroupSenDesignContent") as TableRowGroup;
            TableRow rowSensitivity = FindName("rowSensitivityAnalysis") as TableRow;
            TableRow rowDesignLife = FindName("rowDesignLifeAnalysis") as TableRow;
            TableRow rowFlowscale = FindName("rowFlowScaleAnalysis") as TableRow;

            // Method 0 removes the whole content group. Method 1 keeps the sensitivity row, method
            // 2 the design life row and method 3 the flow scale row. Any other value leaves the
            // rows as they were.
            switch (Site.AnalysisData.Analysis_method)
            {
                // Removing the group hides all three detail rows at once.
                case 0:
                    senDesignTable.RowGroups.Remove(container);
                    break;
                // The row group is re-added at the end of the table if an earlier build removed
                // it.
                case 1:
                    if (!senDesignTable.RowGroups.Contains(container))
                        senDesignTable.RowGroups.Add(container);
                    // The sensitivity row goes back at index 0, ahead of any other row.
                    if (!container.Rows.Contains(rowSensitivity))
                        container.Rows.Insert(0, rowSensitivity);

                    populateSensitivityAnalysisTable(Site.AnalysisData.AnalysedSensitivityParameter);

                    container.Rows.Remove(rowDesignLife);
                    container.Rows.Remove(rowFlowscale);
                    break;
                // Design life and flow scale rows are appended at the end when re-added.
                case 2:
                    if (!senDesignTable.RowGroups.Contains(container))
                        senDesignTable.RowGroups.Add(container);
                    container.Rows.Remove(rowSensitivity);
                    if (!container.Rows.Contains(rowDesignLife))
                        container.Rows.Add(rowDesignLife);

                    populateDesignLifeAnalysisTable(Site.AnalysisData.DesignLife);

                    container.Rows.Remove(rowFlowscale);
                    break;
                // Only the flow scale row remains for method 3.
                case 3:
                    if (!senDesignTable.RowGroups.Contains(container))
                        senDesignTable.RowGroups.Add(container);
                    container.Rows.Remove(rowSensitivity);
                    container.Rows.Remove(rowDesignLife);
                    if (!container.Rows.Contains(rowFlowscale))
                        container.Rows.Add(rowFlowscale);

                    populateFlowScaleAnalysisTable(Site.AnalysisData.Flowscale);
                    break;
            }
        }

        /// <summary>
        /// Builds the single sensitivity row: the parameter name, then the lower, upper and
        /// increment scale factors without units. The unit runs in the header are filled first.
        /// </summary>
        private void populateSensitivityAnalysisTable(Sensitivity sensitivityparamAnalysed)
        {
            (FindName("runSensitivityLowerUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_scale_factor_lower");
            (FindName("runSensitivityUpperUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_scale_factor_upper");
            (FindName("runSensitivityIncrementUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_scale_factor_inc");
            TableRowGroup trg = FindName("rowGroupSensitivityAnalysis") as TableRowGroup;
            trg.Rows.Clear();

            // One row only; the group was cleared just above.
            TableRow tr = new TableRow();
            tr.Cells.Add(createValueCell(sensitivityparamAnalysed.ParameterName, TextAlignment.Left));

            tr.Cells.Add(createNumericValueCell(sensitivityparamAnalysed.Lower, "numericdataitem_scale_factor_lower"));
            tr.Cells.Add(createNumericValueCell(sensitivityparamAnalysed.Upper, "numericdataitem_scale_factor_upper"));
            tr.Cells.Add(createNumericValueCell(sensitivityparamAnalysed.Inc, "numericdataitem_scale_factor_inc"));
            trg.Rows.Add(tr);

            applyRowLeftRightPadding(trg);
        }

        /// <summary>
        /// Fills the design life runs: the objective and growth model texts, looked up by their
        /// numeric values, and the number of years with its unit.
        /// </summary>
        private void populateDesignLifeAnalysisTable(Designlife designlife)
        {
            (FindName("runDesignLifeAnalysisObjectiveValue") as Run).Text = TryFindResource("dialogtextDesignLifeAnalysisObjective_" + designlife.Target) as string;

            (FindName("runDesignLifeGrowthModelValue") as Run).Text = TryFindResource("dialogtextDesignLifeGrowthModel_" + designlife.Growth_model) as string;

            (FindName("runDesignLifeNumberOfYearsValue") as Run).Text = numericDataToString(
                designlife.Years, "numericdataitem_number_of_years");
            (FindName("runDesignLifeNumberOfYearsUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_number_of_years");
        }

        /// <summary>
        /// Fills the flow scale runs: the objective text and the lower and upper scale factors,
        /// each with its unit run.
        /// </summary>
        private void populateFlowScaleAnalysisTable(Flowscale flowscale)
        {
            (FindName("runFlowScaleAnalysisObjectiveValue") as Run).Text = TryFindResource("dialogtextFlowScaleAnalysisObjective_" + flowscale.Target) as string;

            (FindName("runFlowScaleLowerValue") as Run).Text = numericDataToString(flowscale.Lower, "numericdataitem_scale_factor_lower");
            (FindName("runFlowScaleLowerUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_scale_factor_lower");

            (FindName("runFlowScaleUpperValue") as Run).Text = numericDataToString(flowscale.Upper, "numericdataitem_scale_factor_upper");
            (FindName("runFlowScaleUpperUnit") as Run).Text = Site.GetNumericDataItemsUnitsString("numericdataitem_scale_factor_upper");
        }

        #endregion

        #region Table Creation

        /// <summary>
        /// Builds the nested two-column table placed inside a leg header cell: orientation text in
        /// the styled first column and the leg name in the second. It uses the alternate-row
        /// background brush and zero margin and padding, so it fills the header cell.
        /// </summary>
        private Table createLegOrientNameTable(Leg leg)
        {
            Table tableLegInfo = new Table();
            tableLegInfo.Margin = new Thickness(0);
            tableLegInfo.Padding = new Thickness(0);
            tableLegInfo.Background = TryFindResource("outputReportBrushTableRowAlternBackground") as Brush;

            // The first column's width and look come from the
            // outputReportStyleTableColumnLegOrientation style.
            TableColumn tca0 = new TableColumn { Style = TryFindResource("outputReportStyleTableColumnLegOrientation") as Style, };
            TableColumn tca1 = new TableColumn();
            tableLegInfo.Columns.Add(tca0);
            tableLegInfo.Columns.Add(tca1);

            TableRowGroup tableRows = new TableRowGroup();
            TableRow tableRow0 = new TableRow();
            // Orientation text is looked up as enumLegOrientation_ plus the leg's Orientation
            // value.
            TableCell tableCellLegPos = new TableCell(new Paragraph(new Run(TryFindResource("enumLegOrientation_" + leg.Orientation) as string)));
            TableCell tableCellLegName = new TableCell(new Paragraph(new Run(leg.Name)));
            tableRow0.Cells.Add(tableCellLegPos);
            tableRow0.Cells.Add(tableCellLegName);
            tableRows.Rows.Add(tableRow0);
            tableLegInfo.RowGroups.Add(tableRows);

            return tableLegInfo;
        }

        /// <summary>
        /// Same layout as createLegOrientNameTable, but the first cell fills the
        /// reportInputFromOrientation format with the orientation text, and the first column uses
        /// its own style.
        /// </summary>
        private Table createLegFromOrientNameTable(Leg leg)
        {
            Table tableLegInfo = new Table();
            tableLegInfo.Margin = new Thickness(0);
            tableLegInfo.Padding = new Thickness(0);
            tableLegInfo.Background = TryFindResource("outputReportBrushTableRowAlternBackground") as Brush;

            TableColumn tca0 = new TableColumn { Style = TryFindResource("outputReportStyleTableColumnLegFromOrientation") as Style, };
            TableColumn tca1 = new TableColumn();
            tableLegInfo.Columns.Add(tca0);
            tableLegInfo.Columns.Add(tca1);

            TableRowGroup tableRows = new TableRowGroup();
            TableRow tableRow0 = new TableRow();
            // The from-style format string receives the orientation name as its single argument.
            TableCell tableCellOriginName = new TableCell(
                new Paragraph(
                new Run(
                    string.Format(
                    TryFindResource("reportInputFromOrientation") as string,
                    TryFindResource("enumLegOrientation_" + leg.Orientation) as string))));
            TableCell tableCellLegName = new TableCell(new Paragraph(new Run(leg.Name)));
            tableRow0.Cells.Add(tableCellOriginName);
            tableRow0.Cells.Add(tableCellLegName);
            tableRows.Rows.Add(tableRow0);
            tableLegInfo.RowGroups.Add(tableRows);

            return tableLegInfo;
        }

        /// <summary>
        /// Centred italic cell, used for the movement type and control texts.
        /// </summary>
        private TableCell createSpecialValueCell(string text)
        {
            return new TableCell(new Paragraph(new Run(text)) { TextAlignment = TextAlignment.Center, FontStyle = FontStyles.Italic });
        }

        /// <summary>
        /// Value cells default to right alignment; callers pass Left or Center for text columns.
        /// </summary>
        private TableCell createValueCell(string text)
        {
            return createValueCell(text, TextAlignment.Right);
        }

        /// <summary>
        /// Wraps the text in a single Run inside one Paragraph, so the cell's first and last block
        /// are the same paragraph.
        /// </summary>
        private TableCell createValueCell(string text, TextAlignment align)
        {
            return new TableCell(new Paragraph(new Run(text)) { TextAlignment = align });
        }

        /// <summary>
        /// Formats the value with the shared formatter and places it in a right-aligned cell.
        /// </summary>
        private TableCell createNumericValueCell(object data, string dataItemName)
        {
            return createValueCell(numericDataToString(data, dataItemName));
        }

        /// <summary>
        /// Same as the two-argument overload, with the alignment passed through.
        /// </summary>
        private TableCell createNumericValueCell(object data, string dataItemName, TextAlignment align)
        {
            return createValueCell(numericDataToString(data, dataItemName), align);
        }

        /// <summary>
        /// Central number formatter. It passes the value, its data item name, the site's base model
        /// id and its control type to SIResourceManager with NoUnit, so every value cell holds the
        /// number only and units come from the separate header runs.
        /// </summary>
        private string numericDataToString(object data, string dataItemName)
        {
            return SIResourceManager.GetFormattedNumericDataItemString(data, dataItemName, Site.Model.Base_model_id, Site.Sitecontroltype,
                enumSIDataItemFormattingModes.NoUnit);
        }

        /// <summary>
        /// Right-aligned cell that also carries an empty superscript run.
        /// </summary>
        private TableCell createValueSuperscriptCell(string text)
        {
            return createValueSuperscriptCell(text, TextAlignment.Right);
        }

        /// <summary>
        /// The paragraph starts with the text run, and the initializer adds an empty superscript
        /// run after it.
        /// </summary>
        private TableCell createValueSuperscriptCell(string text, TextAlignment align)
        {
            return new TableCell(new Paragraph(new Run(text))
            {
                TextAlignment = align,
                Inlines =
                    {
                        createSuperscriptRun("")
                    }
            });
        }

        /// <summary>
        /// Formats the value and then builds a right-aligned superscript cell from it.
        /// </summary>
        private TableCell createNumericValueSuperscriptCell(object data, string dataItemName)
        {
            return createValueSuperscriptCell(numericDataToString(data, dataItemName));
        }

        private TableCell createNumericValueSuperscriptCell(object data, string dataItemName, TextAlignment align)
        {
            return createValueSuperscriptCell(numericDataToString(data, dataItemName), align);
        }

        /// <summary>
        /// Superscript run at font size 9 in the reportBrushSI5MainColor brush, used for footnote
        /// markers and for the empty spacer runs.
        /// </summary>
        private Run createSuperscriptRun(string text)
        {
            return new Run(text)
            {
                FontSize = 9,
                BaselineAlignment = BaselineAlignment.Superscript,
                Foreground = TryFindResource("reportBrushSI5MainColor") as Brush,
            };
        }

        /// <summary>
        /// Footnote number cell, coloured like the superscript markers it explains and left
        /// aligned.
        /// </summary>
        private TableCell createFootNoteNumCell(string text)
        {
            TableCell tc = new TableCell(new Paragraph(new Run(text))
            {
                Foreground = TryFindResource("reportBrushSI5MainColor") as Brush,
                TextAlignment = TextAlignment.Left,
            });

            return tc;
        }

        /// <summary>
        /// Builds a two-cell row: a header paragraph and a value paragraph, each styled from
        /// resources. When a unit is given, it follows the value after one space, in the unit
        /// brush. Used for cycle-time options, actuated signal data and the metering rows.
        /// </summary>
        private TableRow createVerticalHeaderRow(string header, Thickness? paddingHeader, string value, string unit)
        {
            // Styles and brush are looked up on each call, so each row picks up the current
            // resource values.
            var styleHeader = TryFindResource("styleParagraphVerticalHeader") as Style;
            var styleValue = TryFindResource("styleParagraphVerticalValue") as Style;
            var unitBrush = TryFindResource("outputReportBrushUnitForeground") as Brush;

            var tr = new TableRow();

            var pHeader = new Paragraph(new Run(header));
            pHeader.Style = styleHeader;
            // A null padding keeps whatever padding the header style sets; heading rows in the
            // actuated data pass null.
            if (paddingHeader != null)
                pHeader.Padding = paddingHeader.Value;
            tr.Cells.Add(new TableCell(pHeader));

            var pValue = new Paragraph(new Run(value));
            pValue.Style = styleValue;
            // A null or empty unit adds nothing after the value, so a dash placeholder stands
            // alone.
            if (!String.IsNullOrEmpty(unit))
            {
                pValue.Inlines.Add(new Run(" "));
                pValue.Inlines.Add(new Run(unit) { Foreground = unitBrush });
            }
            tr.Cells.Add(new TableCell(pValue));

            return tr;
        }

        /// <summary>
        /// Gives every row of the group an inner padding of 5 on its outer edges: left on the first
        /// cell's first block and right on the last cell's last block. Other sides keep their
        /// values. A single-cell row, such as a leg header, gets both paddings on that one cell.
        /// </summary>
        private void applyRowLeftRightPadding(TableRowGroup rowgroup)
        {
            TableCell tc;
            Block b;
            Thickness th;
            foreach (var r in rowgroup.Rows)
            {
                // Rows without cells are skipped, since both edge cells are read by index.
                if (r.Cells.Count <= 0)
                    continue;

                tc = r.Cells[0];
                if (tc.Blocks != null && tc.Blocks.FirstBlock != null)
                {
                    b = tc.Blocks.FirstBlock;
                    // Thickness is a value type, so the padding is copied, changed and assigned
                    // back; changing the copy alone would leave the block as it was.
                    th = b.Padding;
                    th.Left = 5;
                    b.Padding = th;
                }

                // For single-cell rows, this is the same cell as above, so the right padding is
                // added to the left padding already set.
                tc = r.Cells[r.Cells.Count - 1];
                if (tc.Blocks != null && tc.Blocks.LastBlock != null)
                {
                    b = tc.Blocks.LastBlock;
                    th = b.Padding;
                    th.Right = 5;
                    b.Padding = th;
                }
            }
        }
        #endregion
    }
}
