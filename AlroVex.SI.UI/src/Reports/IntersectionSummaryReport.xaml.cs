/*
 * Fills a flow-document report that sets vehicle, pedestrian and person results for one site side
 * by side, in an hourly table and an annual table, then writes notes below them on the
 * level-of-service methods in use. CreateDocumentContent first strips the data cells left in the
 * XAML rows from any earlier pass. It then looks up localized unit labels for the site's unit
 * system and appends a value cell and a unit cell per row for each column group, in the fixed
 * order vehicles, pedestrians, persons. The pedestrian group appears only when the site is
 * signalised and has running pedestrian movements; otherwise its two table columns are removed.
 * Annual figures are hourly totals multiplied by the model's hours per year, and
 * generateReportDescription rebuilds the note rows from the model settings.
 */
using System;
using System.Linq;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using AlroVex.SI.Data;
using AlroVex.SI.UI.Controls;

namespace AlroVex.SI.UI.Reports
{
    /// <summary>
    /// Summary report (Intersection Summary Report).
    /// Contains columns for vehicles, pedestrians and persons.
    /// </summary>
    public class IntersectionSummaryReport : BaseSiteOutputFlowDocument
    {
        /// <summary>
        /// Initialises and maintains content in this output.
        /// Dumps the column for what is not being used.
        /// </summary>
        protected override void CreateDocumentContent()
        {
            // Elements are found by their XAML names: FindName searches the document's namescope,
            // and the `as` cast gives null for a missing or differently typed element. The rows,
            // groups, tables and runs used directly in this method are accessed without a null
            // check, so each must exist in the XAML under its name and with the type it is cast
            // to.
            CheckUnlicensedTextVisibility(FindName("rowUnlicensed") as TableRow,
                                          FindName("rowgroupReportTitle") as TableRowGroup);

            AddSiteTitleAndType(FindName("paragSiteTitleType") as Paragraph);

            #region Remove previously added value cells

            // Every row keeps its first cell, the row label defined in XAML, and loses all cells
            // after it. Cells are appended on each call, so without this pass a second call would
            // add another set of vehicle, pedestrian and person columns beside the first. Example:
            // a body row holding the label plus three value/unit pairs has 7 cells, and
            // RemoveRange(1, 6) leaves only the label.
            TableRow rowVehicle = FindName("rowTableHeader") as TableRow;
            // The guard also covers a row with no cells at all: there the count would be -1, and
            // RemoveRange would throw ArgumentOutOfRangeException.
            if (rowVehicle.Cells.Count > 1)
                rowVehicle.Cells.RemoveRange(1, rowVehicle.Cells.Count - 1);

            // Every row in the hourly body group gets the same cleanup, including the separator
            // rows, which also receive empty cell pairs further down.
            TableRowGroup trhourly = (FindName("tablerowgroupHourly") as TableRowGroup);

            foreach (TableRow tr in trhourly.Rows)
            {
                if (tr.Cells.Count > 1)
                    tr.Cells.RemoveRange(1, tr.Cells.Count - 1);
            }

            // The hourly footer and the annual header and footer rows are cleared by name. Like
            // the body rows, they are given cells again below and must start from the label alone.
            TableRow rowHourlyFooter = FindName("rowHourlyFooter") as TableRow;
            if (rowHourlyFooter.Cells.Count > 1)
                rowHourlyFooter.Cells.RemoveRange(1, rowHourlyFooter.Cells.Count - 1);

            TableRow rowAnnualTableHeader = FindName("rowAnnualTableHeader") as TableRow;
            if (rowAnnualTableHeader.Cells.Count > 1)
                rowAnnualTableHeader.Cells.RemoveRange(1, rowAnnualTableHeader.Cells.Count - 1);

            // The annual table is cleaned the same way as the hourly one: header row, then every
            // body row, then the footer.
            TableRowGroup trAnnual = (FindName("tablerowgroupAnnual") as TableRowGroup);

            foreach (TableRow tr in trAnnual.Rows)
            {
                if (tr.Cells.Count > 1)
                    tr.Cells.RemoveRange(1, tr.Cells.Count - 1);
            }

            TableRow rowAnnualFooter = FindName("rowAnnualFooter") as TableRow;
            if (rowAnnualFooter.Cells.Count > 1)
                rowAnnualFooter.Cells.RemoveRange(1, rowAnnualFooter.Cells.Count - 1);
            #endregion

            // Each column group reads the first record of its output collection. First() throws
            // InvalidOperationException on an empty sequence, so the output set must hold at least
            // one vehicle result and one person result before the report is built.
            Output_site_vehicle osv1 = Outputset.Output_site_vehicles.First();
            // osp1 stays null unless the site is signalised and has at least one running
            // pedestrian movement. That null is the only switch used below to choose between
            // writing the pedestrian columns and removing them, in both tables.
            // generateReportDescription repeats the same test to decide on its pedestrian notes,
            // so the two tests must change together.
            Output_site_pedestrian osp1 = null;
            if (Site.IsSignals && Site.RunningMovement_ped.Count() > 0)
                osp1 = Outputset.Output_site_pedestrians.First();
            Output_site_person osp2 = Outputset.Output_site_persons.First();
                

            #region loading string resources

            // Unit strings used in the output
            string unitString_Veh = TryFindResource("unitstring_Veh") as string;
            // Each unit label is a localized string resource. TryFindResource returns null for a
            // missing key instead of throwing, and the `as` cast passes that null on to the unit
            // cell.
            string unitString_Per_Veh = TryFindResource("unitstring_Per_Veh") as string;
            string unitString_Veh_H = TryFindResource("unitstring_Veh_H") as string;
            string unitString_VehH_H = TryFindResource("unitstring_VehH_H") as string;
            // Labels that depend on the unit system start as null and are assigned in the
            // Site.Units branch below. Both branches set every one of them, so none stays null
            // after the branch.
            string unitString_VehMile_H = null;
            string unitString_Veh_Y = TryFindResource("unitstring_Veh_Y") as string;
            string unitString_VehH_Y = TryFindResource("unitstring_VehH_Y") as string;
            string unitString_VehMile_Y = null;
            string unitString_Ped = TryFindResource("unitstring_Per_Ped") as string;
            string unitString_Ped_H = TryFindResource("unitstring_Ped_H") as string;
            string unitString_PedH_H = TryFindResource("unitstring_PedH_H") as string;
            string unitString_PedMile_H = null;
            string unitString_Ped_Y = TryFindResource("unitstring_Ped_Y") as string;
            string unitString_PedH_Y = TryFindResource("unitstring_PedH_Y") as string;
            string unitString_PedMile_Y = null;
            string unitString_Pers = TryFindResource("unitstring_Per_Pers") as string;
            string unitString_Pers_H = TryFindResource("unitstring_Pers_H") as string;
            string unitString_PersH_H = TryFindResource("unitstring_PersH_H") as string;
            string unitString_PersMile_H = null;
            string unitString_Pers_Y = TryFindResource("unitstring_Pers_Y") as string;
            string unitString_PersH_Y = TryFindResource("unitstring_PersH_Y") as string;
            string unitString_PersMile_Y = null;
            // The seconds and percentage labels are shared by the vehicle, pedestrian and person
            // groups; only the count, hour and distance labels differ per group.
            string unitString_Sec = TryFindResource("unitstring_Sec") as string;
            string unitString_Percentage = TryFindResource("unitstring_Percentage") as string;
            string unitString_Cost = null;
            string unitString_CostUnitString = TryFindResource("unitstring_CostUnitString") as string;
            // The hourly cost unit comes from a resource template in which the text held by
            // unitString_CostUnitString is replaced with the site's cost unit. For example, a
            // template written as X/h with X as that placeholder, and a cost unit of $, gives $/h.
            // Unlike the other lookups, this one dereferences the result, so the template resource
            // must be present. String.Replace also throws ArgumentNullException when the
            // placeholder resource is missing.
            string unitString_CostUnit_H = (TryFindResource("unitstring_CostUnit_H") as string).Replace(unitString_CostUnitString, Site.Cost.Costunit);
            string unitString_Kg_H = TryFindResource("unitstring_Kg_H") as string;
            string unitString_Km_H = null;
            string unitString_Fuel_H = null;
            // The annual cost unit is built the same way from the yearly template and is used only
            // in the annual table.
            string unitString_CostUnit_Y = (TryFindResource("unitstring_CostUnit_Y") as string).Replace(unitString_CostUnitString, Site.Cost.Costunit);
            string unitString_Kg_Y = TryFindResource("unitstring_Kg_Y") as string;
            string unitString_Km_Y = null;
            string unitString_Fuel_Y = null;

            // A Site.Units value of exactly 1 selects the resources keyed Ft, Mph, Gal and Mi. Any
            // other value falls through to the metric branch.
            if (Site.Units == 1)
            {
                // unitString_Cost receives the short distance unit here. Below, it labels the
                // back-of-queue distance and average travel distance rows, and unitString_Km_H
                // labels the travel speed rows.
                unitString_Cost = TryFindResource("unitstring_Ft") as string;
                unitString_Km_H = TryFindResource("unitstring_Mph") as string;
                unitString_Fuel_H = TryFindResource("unitstring_Gal_H") as string;
                unitString_VehMile_H = TryFindResource("unitstring_VehMile_H") as string;
                unitString_PedMile_H = TryFindResource("unitstring_PedMile_H") as string;
                unitString_PersMile_H = TryFindResource("unitstring_PersMile_H") as string;
                unitString_Km_Y = TryFindResource("unitstring_Mi_Y") as string;
                unitString_Fuel_Y = TryFindResource("unitstring_Gal_Y") as string;
                unitString_VehMile_Y = TryFindResource("unitstring_VehMile_Y") as string;
                unitString_PedMile_Y = TryFindResource("unitstring_PedMile_Y") as string;
                unitString_PersMile_Y = TryFindResource("unitstring_PersMile_Y") as string;
            }

            else // metric
            {
                // The metric branch fills the same eleven variables, so whichever branch runs, the
                // rows below find a label for each of them.
                unitString_Cost = TryFindResource("unitstring_M") as string;
                unitString_Km_H = TryFindResource("unitstring_Km_H") as string;
                unitString_Fuel_H = TryFindResource("unitstring_L_H") as string;
                unitString_VehMile_H = TryFindResource("unitstring_VehKm_H") as string;
                unitString_PedMile_H = TryFindResource("unitstring_PedKm_H") as string;
                unitString_PersMile_H = TryFindResource("unitstring_PersKm_H") as string;
                unitString_Km_Y = TryFindResource("unitstring_Km_Y") as string;
                unitString_Fuel_Y = TryFindResource("unitstring_L_Y") as string;
                unitString_VehMile_Y = TryFindResource("unitstring_VehKm_Y") as string;
                unitString_PedMile_Y = TryFindResource("unitstring_PedKm_Y") as string;
                unitString_PersMile_Y = TryFindResource("unitstring_PersKm_Y") as string;
            }
            #endregion

            #region Cells corresponding to hourly columns

            // Hourly rows are fetched once here, and each then receives one value/unit cell pair
            // per column group. Separator rows get empty pairs so that they keep the same column
            // count as the data rows.
            TableRow trDemand_flowTotal = FindName("rowDemandFlowsTotal") as TableRow;
            TableRow trPercentHV = FindName("rowPercentHV") as TableRow;
            TableRow trDegsat = FindName("rowDegSat") as TableRow;
            TableRow trPracticalSpareCapacity = FindName("rowPracticalSpareCapacity") as TableRow;
            TableRow trEffectiveIntersectionCapacity = FindName("rowEffectiveIntersectionCapacity") as TableRow;
            TableRow trHourlySeparator1 = FindName("rowHourlySeparator1") as TableRow;
            TableRow trControlDelayTotal = FindName("rowControlDelayTotal") as TableRow;
            TableRow trControlDelayAverage = FindName("rowControlDelayAverage") as TableRow;
            TableRow trControlDelayWorstLane = FindName("rowControlDelayWorstLane") as TableRow;
            TableRow trControlDelayWorstMovement = FindName("rowControlDelayWorstMovement") as TableRow;
            TableRow trGeometricDelayAverage = FindName("rowGeometricDelayAverage") as TableRow;
            TableRow trStoplineDelayAverage = FindName("rowStoplineDelayAverage") as TableRow;
            TableRow trLOSAverIntDelay = FindName("rowLOSAverIntDelay") as TableRow;
            TableRow trLOSWorstLane = FindName("rowLOSWorstLane") as TableRow;
            TableRow trLOSWorstMovement = FindName("rowLOSWorstMovement") as TableRow;
            TableRow trHourlySeparator2 = FindName("rowHourlySeparator2") as TableRow;
            TableRow trBackQueueVehicles = FindName("rowBackQueueVehicles") as TableRow;
            TableRow trBackQueueDistance = FindName("rowBackQueueDistance") as TableRow;
            TableRow trTotalEffectiveStops = FindName("rowTotalEffectiveStops") as TableRow;
            TableRow trEffectiveStopRate = FindName("rowEffectiveStopRate") as TableRow;
            TableRow trProportionQueued = FindName("rowProportionQueued") as TableRow;
            TableRow trSummaryPerformanceIndex = FindName("rowSummaryPerformanceIndex") as TableRow;
            TableRow trHourlySeparator3 = FindName("rowHourlySeparator3") as TableRow;
            TableRow trTravelDistanceTotal = FindName("rowTravelDistanceTotal") as TableRow;
            TableRow trTravelDistanceAverage = FindName("rowTravelDistanceAverage") as TableRow;
            TableRow trTravelTimeTotal = FindName("rowTravelTimeTotal") as TableRow;
            TableRow trTravelTimeAverage = FindName("rowTravelTimeAverage") as TableRow;
            TableRow trTravelSpeed = FindName("rowTravelSpeed") as TableRow;
            TableRow trHourlySeparator4 = FindName("rowHourlySeparator4") as TableRow;
            TableRow trOperatingCostTotal = FindName("rowOperatingCostTotal") as TableRow;
            TableRow trFuelConsumptionTotal = FindName("rowFuelConsumptionTotal") as TableRow;
            TableRow trCarbonDioxideTotal = FindName("rowCarbonDioxideTotal") as TableRow;
            TableRow trHydrocarbonsTotal = FindName("rowHydrocarbonsTotal") as TableRow;
            TableRow trCarbonMonoxideTotal = FindName("rowCarbonMonoxideTotal") as TableRow;
            TableRow trNOxTotal = FindName("rowNOxTotal") as TableRow;
            #endregion

            // The back-of-queue row labels take their percentile from the site, formatted into a
            // resource template. String.Format throws ArgumentNullException if the template
            // resource is missing. These runs are overwritten rather than appended, so repeated
            // calls stay correct without the cleanup above.
            Run runPercentileBackQueueVehicles = FindName("runPercentileBackQueueVehicles") as Run;
            runPercentileBackQueueVehicles.Text =
                string.Format(TryFindResource("reportIntersectionSummaryPercentileBackQueueVehicles") as string,
                              Site.stringPercentBackOfQueue);

            // The distance label uses the same percentile as the vehicle-count label, so the two
            // back-of-queue rows always name the same percentile.
            Run runPercentileBackQueueDistance = FindName("runPercentileBackQueueDistance") as Run;
            runPercentileBackQueueDistance.Text =
                string.Format(TryFindResource("reportIntersectionSummaryPercentileBackQueueDistance") as string,
                              Site.stringPercentBackOfQueue);

            // vehicle table body
            rowVehicle.Cells.Add(createTableHeaderCell(TryFindResource("reportIntersectionSummaryVehicles") as string));
            // Decimal places are fixed per row: F0 for flows, capacity and stops; F1 for
            // percentages, most delays and distances; F2 for totals such as control delay, stop
            // rate and cost; F3 for degree of saturation and the smaller emission totals. Example:
            // a Deg_satn of 0.8734 shows as 0.873, and a demand of 1249.6 shows as 1250. The
            // decimal separator follows the current culture.
            trDemand_flowTotal.Cells.Add(createValueCell(osv1.Demand_flow_total.ToString("F0")));
            trDemand_flowTotal.Cells.Add(createUnitCell(unitString_Veh_H));
            trPercentHV.Cells.Add(createValueCell(osv1.Demand_flow_HV_pct.ToString("F1")));
            trPercentHV.Cells.Add(createUnitCell(unitString_Percentage));
            trDegsat.Cells.Add(createValueCell(osv1.Deg_satn.ToString("F3")));
            trDegsat.Cells.Add(createUnitCell());
            trPracticalSpareCapacity.Cells.Add(createValueCell(osv1.Practical_spare_capacity.ToString("F1")));
            trPracticalSpareCapacity.Cells.Add(createUnitCell(unitString_Percentage));
            trEffectiveIntersectionCapacity.Cells.Add(createValueCell(osv1.Capacity_effective.ToString("F0")));
            trEffectiveIntersectionCapacity.Cells.Add(createUnitCell(unitString_Veh_H));
            trHourlySeparator1.Cells.Add(createValueCell());
            trHourlySeparator1.Cells.Add(createUnitCell());
            trControlDelayTotal.Cells.Add(createValueCell(osv1.Delay_control_total.ToString("F2")));
            trControlDelayTotal.Cells.Add(createUnitCell(unitString_VehH_H));
            trControlDelayAverage.Cells.Add(createValueCell(osv1.Delay_control_average.ToString("F1")));
            trControlDelayAverage.Cells.Add(createUnitCell(unitString_Sec));
            trControlDelayWorstLane.Cells.Add(createValueCell(osv1.Delay_control_average_worstlane.ToString("F1")));
            trControlDelayWorstLane.Cells.Add(createUnitCell(unitString_Sec));
            trControlDelayWorstMovement.Cells.Add(createValueCell(osv1.Delay_control_average_worstmov.ToString("F1")));
            trControlDelayWorstMovement.Cells.Add(createUnitCell(unitString_Sec));
            // The average geometric delay is derived rather than read. CalculateGeometricDelay
            // sums flow times geometric delay over the existing vehicle movements, and dividing
            // that sum by the site's total vehicle demand gives a flow-weighted figure in seconds.
            // Example: movements of 300 veh/h at 4 s and 100 veh/h at 8 s sum to 2000, and with a
            // total demand of 400 the row shows 5.0. A zero total does not throw in float
            // division; it produces NaN or infinity, which is then formatted as text.
            float calculatedGeomVal = CalculateGeometricDelay() / osv1.Demand_flow_total;
            // Stop-line delay is whatever remains of the average control delay after the geometric
            // part. Continuing the example, an average control delay of 20.0 s leaves 15.0 s.
            float calculatedStopline = osv1.Delay_control_average - calculatedGeomVal;
            trGeometricDelayAverage.Cells.Add(createValueCell(calculatedGeomVal.ToString("F1")));
            trGeometricDelayAverage.Cells.Add(createUnitCell(unitString_Sec));
            trStoplineDelayAverage.Cells.Add(createValueCell(calculatedStopline.ToString("F1")));
            trStoplineDelayAverage.Cells.Add(createUnitCell(unitString_Sec));
            // LOS values arrive as integers and are turned into display text by LOStoStr. These
            // three LOS rows are filled in a different order from the worst-lane/worst-movement
            // row order, which does no harm, because cells are appended per row. Only the order of
            // the groups within one row matters.
            trLOSAverIntDelay.Cells.Add(createValueCell(LOStoStr(osv1.Level_of_service_av_int_delay)));
            trLOSAverIntDelay.Cells.Add(createUnitCell());
            trLOSWorstMovement.Cells.Add(createValueCell(LOStoStr(osv1.Level_of_service_worstmov)));
            trLOSWorstMovement.Cells.Add(createUnitCell());
            trLOSWorstLane.Cells.Add(createValueCell(LOStoStr(osv1.Level_of_service_worstlane)));
            trLOSWorstLane.Cells.Add(createUnitCell());
            trHourlySeparator2.Cells.Add(createValueCell());
            trHourlySeparator2.Cells.Add(createUnitCell());
            // Back-of-queue values are the percentile results named in the row labels set above.
            // The count uses the vehicle unit, and the distance uses the short distance unit.
            trBackQueueVehicles.Cells.Add(createValueCell(osv1.Queue_maxback_percentile.ToString("F1")));
            trBackQueueVehicles.Cells.Add(createUnitCell(unitString_Veh));
            trBackQueueDistance.Cells.Add(createValueCell(osv1.Queue_dist_maxback_percentile.ToString("F1")));
            trBackQueueDistance.Cells.Add(createUnitCell(unitString_Cost));
            trTotalEffectiveStops.Cells.Add(createValueCell(osv1.Stops_total.ToString("F0")));
            trTotalEffectiveStops.Cells.Add(createUnitCell(unitString_Veh_H));
            trEffectiveStopRate.Cells.Add(createValueCell(osv1.Stop_rate.ToString("F2")));
            trEffectiveStopRate.Cells.Add(createUnitCell(unitString_Per_Veh));
            trProportionQueued.Cells.Add(createValueCell(osv1.Proportion_queued.ToString("F2")));
            trProportionQueued.Cells.Add(createUnitCell());
            trSummaryPerformanceIndex.Cells.Add(createValueCell(osv1.Performance_index.ToString("F1")));
            trSummaryPerformanceIndex.Cells.Add(createUnitCell());
            trHourlySeparator3.Cells.Add(createValueCell());
            trHourlySeparator3.Cells.Add(createUnitCell());
            trTravelDistanceTotal.Cells.Add(createValueCell(osv1.Travel_distance_total.ToString("F1")));
            trTravelDistanceTotal.Cells.Add(createUnitCell(unitString_VehMile_H));
            // Average travel distance uses F0 and the short distance unit. Total travel distance
            // uses F1 and the per-hour vehicle-distance unit.
            trTravelDistanceAverage.Cells.Add(createValueCell(osv1.Travel_distance_average.ToString("F0")));
            trTravelDistanceAverage.Cells.Add(createUnitCell(unitString_Cost));
            trTravelTimeTotal.Cells.Add(createValueCell(osv1.Travel_time_total.ToString("F1")));
            trTravelTimeTotal.Cells.Add(createUnitCell(unitString_VehH_H));
            trTravelTimeAverage.Cells.Add(createValueCell(osv1.Travel_time_average.ToString("F1")));
            trTravelTimeAverage.Cells.Add(createUnitCell(unitString_Sec));
            trTravelSpeed.Cells.Add(createValueCell(osv1.Travel_speed.ToString("F1")));
            // Travel speed is labelled with the speed unit chosen by Site.Units. The pedestrian
            // and person groups reuse the same label.
            trTravelSpeed.Cells.Add(createUnitCell(unitString_Km_H));
            trHourlySeparator4.Cells.Add(createValueCell());
            trHourlySeparator4.Cells.Add(createUnitCell());
            // Operating cost is labelled with the hourly cost unit built from the site's cost
            // unit. The emission rows share one per-hour mass label.
            trOperatingCostTotal.Cells.Add(createValueCell(osv1.Operating_cost_total.ToString("F2")));
            trOperatingCostTotal.Cells.Add(createUnitCell(unitString_CostUnit_H));
            trFuelConsumptionTotal.Cells.Add(createValueCell(osv1.Fuel_consumption_total.ToString("F1")));
            trFuelConsumptionTotal.Cells.Add(createUnitCell(unitString_Fuel_H));
            trCarbonDioxideTotal.Cells.Add(createValueCell(osv1.Carbon_dioxide_total.ToString("F1")));
            trCarbonDioxideTotal.Cells.Add(createUnitCell(unitString_Kg_H));
            trHydrocarbonsTotal.Cells.Add(createValueCell(osv1.Hydrocarbons_total.ToString("F3")));
            trHydrocarbonsTotal.Cells.Add(createUnitCell(unitString_Kg_H));
            trCarbonMonoxideTotal.Cells.Add(createValueCell(osv1.Carbon_monoxide_total.ToString("F2")));
            trCarbonMonoxideTotal.Cells.Add(createUnitCell(unitString_Kg_H));
            trNOxTotal.Cells.Add(createValueCell(osv1.Nox_total.ToString("F3")));
            trNOxTotal.Cells.Add(createUnitCell(unitString_Kg_H));
            // The footer also needs an empty pair per group so its column count matches the body.
            rowHourlyFooter.Cells.Add(createValueCell());
            rowHourlyFooter.Cells.Add(createUnitCell());
            

            // pedestrian and person body
            if (osp1 != null)
            {
                // The pedestrian group visits the same rows as the vehicle group. Every row gets
                // exactly one value/unit pair, filled or empty, so that the person cells appended
                // afterwards land in the person columns.
                rowVehicle.Cells.Add(createTableHeaderCell(TryFindResource("reportIntersectionSummaryPedestrians") as string));
                trDemand_flowTotal.Cells.Add(createValueCell(osp1.Demand_flow_total.ToString("F0")));
                trDemand_flowTotal.Cells.Add(createUnitCell(unitString_Ped_H));
                // Rows with no pedestrian figure, such as heavy-vehicle share, capacity, queue
                // lengths, fuel and emissions, receive empty pairs rather than being skipped.
                trPercentHV.Cells.Add(createValueCell());
                trPercentHV.Cells.Add(createUnitCell());
                trDegsat.Cells.Add(createValueCell(osp1.Deg_satn.ToString("F3")));
                trDegsat.Cells.Add(createUnitCell());
                trPracticalSpareCapacity.Cells.Add(createValueCell());
                trPracticalSpareCapacity.Cells.Add(createUnitCell());
                trEffectiveIntersectionCapacity.Cells.Add(createValueCell());
                trEffectiveIntersectionCapacity.Cells.Add(createUnitCell());
                trHourlySeparator1.Cells.Add(createValueCell());
                trHourlySeparator1.Cells.Add(createUnitCell());
                trControlDelayTotal.Cells.Add(createValueCell(osp1.Delay_control_total.ToString("F2")));
                trControlDelayTotal.Cells.Add(createUnitCell(unitString_PedH_H));
                trControlDelayAverage.Cells.Add(createValueCell(osp1.Delay_control_average.ToString("F1")));
                trControlDelayAverage.Cells.Add(createUnitCell(unitString_Sec));
                trControlDelayWorstLane.Cells.Add(createValueCell());
                trControlDelayWorstLane.Cells.Add(createUnitCell());
                trControlDelayWorstMovement.Cells.Add(createValueCell(osp1.Delay_control_average_worstmov.ToString("F1")));
                trControlDelayWorstMovement.Cells.Add(createUnitCell(unitString_Sec));
                trGeometricDelayAverage.Cells.Add(createValueCell());
                trGeometricDelayAverage.Cells.Add(createUnitCell());
                trStoplineDelayAverage.Cells.Add(createValueCell());
                trStoplineDelayAverage.Cells.Add(createUnitCell());
                // Pedestrian average-delay LOS reads Level_of_service. Pedestrians have no
                // worst-lane value, so that row stays empty.
                trLOSAverIntDelay.Cells.Add(createValueCell(LOStoStr(osp1.Level_of_service)));
                trLOSAverIntDelay.Cells.Add(createUnitCell());
                trLOSWorstLane.Cells.Add(createValueCell());
                trLOSWorstLane.Cells.Add(createUnitCell());
                trLOSWorstMovement.Cells.Add(createValueCell(LOStoStr(osp1.Level_of_service_worstmov)));
                trLOSWorstMovement.Cells.Add(createUnitCell());
                trHourlySeparator2.Cells.Add(createValueCell());
                trHourlySeparator2.Cells.Add(createUnitCell());
                trBackQueueVehicles.Cells.Add(createValueCell());
                trBackQueueVehicles.Cells.Add(createUnitCell());
                trBackQueueDistance.Cells.Add(createValueCell());
                trBackQueueDistance.Cells.Add(createUnitCell());
                trTotalEffectiveStops.Cells.Add(createValueCell(osp1.Stops_total.ToString("F0")));
                trTotalEffectiveStops.Cells.Add(createUnitCell(unitString_Ped_H));
                // The pedestrian stop rate is labelled with unitString_Ped, which was loaded from
                // the per-pedestrian resource key.
                trEffectiveStopRate.Cells.Add(createValueCell(osp1.Stop_rate.ToString("F2")));
                trEffectiveStopRate.Cells.Add(createUnitCell(unitString_Ped));
                trProportionQueued.Cells.Add(createValueCell(osp1.Proportion_queued.ToString("F2")));
                trProportionQueued.Cells.Add(createUnitCell());
                trSummaryPerformanceIndex.Cells.Add(createValueCell(osp1.Performance_index.ToString("F1")));
                trSummaryPerformanceIndex.Cells.Add(createUnitCell());
                trHourlySeparator3.Cells.Add(createValueCell());
                trHourlySeparator3.Cells.Add(createUnitCell());
                trTravelDistanceTotal.Cells.Add(createValueCell(osp1.Travel_distance_total.ToString("F1")));
                trTravelDistanceTotal.Cells.Add(createUnitCell(unitString_PedMile_H));
                trTravelDistanceAverage.Cells.Add(createValueCell(osp1.Travel_distance_average.ToString("F0")));
                trTravelDistanceAverage.Cells.Add(createUnitCell(unitString_Cost));
                trTravelTimeTotal.Cells.Add(createValueCell(osp1.Travel_time_total.ToString("F1")));
                trTravelTimeTotal.Cells.Add(createUnitCell(unitString_PedH_H));
                trTravelTimeAverage.Cells.Add(createValueCell(osp1.Travel_time_average.ToString("F1")));
                trTravelTimeAverage.Cells.Add(createUnitCell(unitString_Sec));
                trTravelSpeed.Cells.Add(createValueCell(osp1.Travel_speed.ToString("F1")));
                trTravelSpeed.Cells.Add(createUnitCell(unitString_Km_H));
                trHourlySeparator4.Cells.Add(createValueCell());
                trHourlySeparator4.Cells.Add(createUnitCell());
                trOperatingCostTotal.Cells.Add(createValueCell(osp1.Operating_cost_total.ToString("F2")));
                trOperatingCostTotal.Cells.Add(createUnitCell(unitString_CostUnit_H));
                trFuelConsumptionTotal.Cells.Add(createValueCell());
                trFuelConsumptionTotal.Cells.Add(createUnitCell());
                trCarbonDioxideTotal.Cells.Add(createValueCell());
                trCarbonDioxideTotal.Cells.Add(createUnitCell());
                trHydrocarbonsTotal.Cells.Add(createValueCell());
                trHydrocarbonsTotal.Cells.Add(createUnitCell());
                trCarbonMonoxideTotal.Cells.Add(createValueCell());
                trCarbonMonoxideTotal.Cells.Add(createUnitCell());
                trNOxTotal.Cells.Add(createValueCell());
                trNOxTotal.Cells.Add(createUnitCell());
                rowHourlyFooter.Cells.Add(createValueCell());
                rowHourlyFooter.Cells.Add(createUnitCell());
            }
            else //remove pedestrian columns
            {
                // Without pedestrian results, the pedestrian columns are dropped instead of being
                // left blank. The title cell's span is reduced along with them so it still covers
                // exactly the remaining columns; for example, a title spanning 7 columns drops to
                // 5.
                Table thourly = FindName("tableHourly") as Table;
                // The Contains check means that once the column has been removed on an earlier
                // call, neither the span nor the column list changes again, so the span is never
                // reduced twice.
                if (thourly.Columns.Contains(FindName("columnPedestrians") as TableColumn))
                {
                    (FindName("cellHourlyTableTitle") as TableCell).ColumnSpan -= 2; // reducing value by 2 as we are removing 2 columns.
                    // RemoveRange(3, 2) removes the columns at indices 3 and 4. This matches the
                    // cell order used in every row: the label at 0, the vehicle value and unit at
                    // 1 and 2, and the pedestrian pair next. The pedestrian columns must sit at
                    // those indices in the XAML for the right pair to be removed.
                    thourly.Columns.RemoveRange(3, 2);
                }
            }
            // Person cells are appended on every call, after the pedestrian cells when those
            // exist, so the person group is always the last pair in each row.
            rowVehicle.Cells.Add(createTableHeaderCell(TryFindResource("reportIntersectionSummaryPersons") as string));
            trDemand_flowTotal.Cells.Add(createValueCell(osp2.Demand_flow_total.ToString("F0")));
            trDemand_flowTotal.Cells.Add(createUnitCell(unitString_Pers_H));
            // Persons have no heavy-vehicle share, saturation, capacity, worst-lane, geometric or
            // stop-line delay, LOS, back-of-queue, fuel or emission figures. Those rows get empty
            // pairs.
            trPercentHV.Cells.Add(createValueCell());
            trPercentHV.Cells.Add(createUnitCell());
            trDegsat.Cells.Add(createValueCell());
            trDegsat.Cells.Add(createUnitCell());
            trPracticalSpareCapacity.Cells.Add(createValueCell());
            trPracticalSpareCapacity.Cells.Add(createUnitCell());
            trEffectiveIntersectionCapacity.Cells.Add(createValueCell());
            trEffectiveIntersectionCapacity.Cells.Add(createUnitCell());
            trHourlySeparator1.Cells.Add(createValueCell());
            trHourlySeparator1.Cells.Add(createUnitCell());
            trControlDelayTotal.Cells.Add(createValueCell(osp2.Delay_control_total.ToString("F2")));
            trControlDelayTotal.Cells.Add(createUnitCell(unitString_PersH_H));
            trControlDelayAverage.Cells.Add(createValueCell(osp2.Delay_control_average.ToString("F1")));
            trControlDelayAverage.Cells.Add(createUnitCell(unitString_Sec));
            trControlDelayWorstLane.Cells.Add(createValueCell());
            trControlDelayWorstLane.Cells.Add(createUnitCell());
            trControlDelayWorstMovement.Cells.Add(createValueCell(osp2.Delay_control_average_worstmov.ToString("F1")));
            trControlDelayWorstMovement.Cells.Add(createUnitCell(unitString_Sec));
            trGeometricDelayAverage.Cells.Add(createValueCell());
            trGeometricDelayAverage.Cells.Add(createUnitCell());
            trStoplineDelayAverage.Cells.Add(createValueCell());
            trStoplineDelayAverage.Cells.Add(createUnitCell());
            // All three LOS rows stay empty for persons, unlike the vehicle and pedestrian groups.
            trLOSAverIntDelay.Cells.Add(createValueCell());
            trLOSAverIntDelay.Cells.Add(createUnitCell());
            trLOSWorstLane.Cells.Add(createValueCell());
            trLOSWorstLane.Cells.Add(createUnitCell());
            trLOSWorstMovement.Cells.Add(createValueCell());
            trLOSWorstMovement.Cells.Add(createUnitCell());
            trHourlySeparator2.Cells.Add(createValueCell());
            trHourlySeparator2.Cells.Add(createUnitCell());
            trBackQueueVehicles.Cells.Add(createValueCell());
            trBackQueueVehicles.Cells.Add(createUnitCell());
            trBackQueueDistance.Cells.Add(createValueCell());
            trBackQueueDistance.Cells.Add(createUnitCell());
            trTotalEffectiveStops.Cells.Add(createValueCell(osp2.Stops_total.ToString("F0")));
            trTotalEffectiveStops.Cells.Add(createUnitCell(unitString_Pers_H));
            trEffectiveStopRate.Cells.Add(createValueCell(osp2.Stop_rate.ToString("F2")));
            trEffectiveStopRate.Cells.Add(createUnitCell(unitString_Pers));
            trProportionQueued.Cells.Add(createValueCell(osp2.Proportion_queued.ToString("F2")));
            trProportionQueued.Cells.Add(createUnitCell());
            trSummaryPerformanceIndex.Cells.Add(createValueCell(osp2.Performance_index.ToString("F1")));
            trSummaryPerformanceIndex.Cells.Add(createUnitCell());
            trHourlySeparator3.Cells.Add(createValueCell());
            trHourlySeparator3.Cells.Add(createUnitCell());
            trTravelDistanceTotal.Cells.Add(createValueCell(osp2.Travel_distance_total.ToString("F1")));
            trTravelDistanceTotal.Cells.Add(createUnitCell(unitString_PersMile_H));
            trTravelDistanceAverage.Cells.Add(createValueCell(osp2.Travel_distance_average.ToString("F0")));
            trTravelDistanceAverage.Cells.Add(createUnitCell(unitString_Cost));
            trTravelTimeTotal.Cells.Add(createValueCell(osp2.Travel_time_total.ToString("F1")));
            trTravelTimeTotal.Cells.Add(createUnitCell(unitString_PersH_H));
            trTravelTimeAverage.Cells.Add(createValueCell(osp2.Travel_time_average.ToString("F1")));
            trTravelTimeAverage.Cells.Add(createUnitCell(unitString_Sec));
            trTravelSpeed.Cells.Add(createValueCell(osp2.Travel_speed.ToString("F1")));
            trTravelSpeed.Cells.Add(createUnitCell(unitString_Km_H));
            trHourlySeparator4.Cells.Add(createValueCell());
            trHourlySeparator4.Cells.Add(createUnitCell());
            trOperatingCostTotal.Cells.Add(createValueCell(osp2.Operating_cost_total.ToString("F2")));
            trOperatingCostTotal.Cells.Add(createUnitCell(unitString_CostUnit_H));
            trFuelConsumptionTotal.Cells.Add(createValueCell());
            trFuelConsumptionTotal.Cells.Add(createUnitCell());
            trCarbonDioxideTotal.Cells.Add(createValueCell());
            trCarbonDioxideTotal.Cells.Add(createUnitCell());
            trHydrocarbonsTotal.Cells.Add(createValueCell());
            trHydrocarbonsTotal.Cells.Add(createUnitCell());
            trCarbonMonoxideTotal.Cells.Add(createValueCell());
            trCarbonMonoxideTotal.Cells.Add(createUnitCell());
            trNOxTotal.Cells.Add(createValueCell());
            trNOxTotal.Cells.Add(createUnitCell());
            // The footer is again padded with an empty pair for the person group.
            rowHourlyFooter.Cells.Add(createValueCell());
            rowHourlyFooter.Cells.Add(createUnitCell());

            /*Report Description*/
            generateReportDescription(osv1.Level_of_service_av_int_delay);

            #region Annual

            // Cells for Annual columns
            int hrs = Site.ModelSettings.Hours_per_year;
            // The annual table uses the same column scheme as the hourly one but shows totals
            // only. Each annual value is an hourly total multiplied by the hrs value read from
            // Site.ModelSettings.Hours_per_year.
            TableRow trAnnualDemandTotal = FindName("rowAnnualDemandFlowsTotal") as TableRow;
            TableRow trAnnualDelay = FindName("rowAnnualDelay") as TableRow;
            TableRow trAnnualStops = FindName("rowAnnualEffectiveStops") as TableRow;
            TableRow trAnnualDistance = FindName("rowAnnualTravelDistance") as TableRow;
            TableRow trAnnualTime = FindName("rowAnnualTravelTime") as TableRow;
            TableRow trAnnualSeparator = FindName("rowAnnualSeparator1") as TableRow;
            TableRow trAnnualCost = FindName("rowAnnualOperatingCost") as TableRow;
            TableRow trAnnualFuel = FindName("rowAnnualFuelConsumption") as TableRow;
            TableRow trAnnualDioxide = FindName("rowAnnualCarbonDioxide") as TableRow;
            TableRow trAnnualHydrocarbons = FindName("rowAnnualHydrocarbons") as TableRow;
            TableRow trAnnualMonoxide = FindName("rowAnnualCarbonMonoxide") as TableRow;
            TableRow trAnnualNOxide = FindName("rowAnnualNOx") as TableRow;


            // vehicle table body
            rowAnnualTableHeader.Cells.Add(createTableHeaderCell(TryFindResource("reportIntersectionSummaryVehicles") as string));
            // N0 rounds to whole numbers and inserts the current culture's group separators.
            // Example: a demand of 1250 veh/h with 2000 hours per year shows as 2,500,000 in an
            // English culture. Every annual value, fractional hourly totals included, is shown
            // without decimals.
            trAnnualDemandTotal.Cells.Add(createValueCell((osv1.Demand_flow_total * hrs).ToString("N0")));
            trAnnualDemandTotal.Cells.Add(createUnitCell(unitString_Veh_Y));
            trAnnualDelay.Cells.Add(createValueCell((osv1.Delay_control_total * hrs).ToString("N0")));
            trAnnualDelay.Cells.Add(createUnitCell(unitString_VehH_Y));
            trAnnualStops.Cells.Add(createValueCell((osv1.Stops_total * hrs).ToString("N0")));
            trAnnualStops.Cells.Add(createUnitCell(unitString_Veh_Y));
            trAnnualDistance.Cells.Add(createValueCell((osv1.Travel_distance_total * hrs).ToString("N0")));
            trAnnualDistance.Cells.Add(createUnitCell(unitString_VehMile_Y));
            trAnnualTime.Cells.Add(createValueCell((osv1.Travel_time_total * hrs).ToString("N0")));
            trAnnualTime.Cells.Add(createUnitCell(unitString_VehH_Y));
            trAnnualSeparator.Cells.Add(createValueCell());
            trAnnualSeparator.Cells.Add(createUnitCell());
            // Annual operating cost scales the hourly total by the same hours and is labelled with
            // the yearly cost unit built from the site's cost unit.
            trAnnualCost.Cells.Add(createValueCell((osv1.Operating_cost_total * hrs).ToString("N0")));
            trAnnualCost.Cells.Add(createUnitCell(unitString_CostUnit_Y));
            trAnnualFuel.Cells.Add(createValueCell((osv1.Fuel_consumption_total * hrs).ToString("N0")));
            trAnnualFuel.Cells.Add(createUnitCell(unitString_Fuel_Y));
            trAnnualDioxide.Cells.Add(createValueCell((osv1.Carbon_dioxide_total * hrs).ToString("N0")));
            trAnnualDioxide.Cells.Add(createUnitCell(unitString_Kg_Y));
            trAnnualHydrocarbons.Cells.Add(createValueCell((osv1.Hydrocarbons_total * hrs).ToString("N0")));
            trAnnualHydrocarbons.Cells.Add(createUnitCell(unitString_Kg_Y));
            trAnnualMonoxide.Cells.Add(createValueCell((osv1.Carbon_monoxide_total * hrs).ToString("N0")));
            trAnnualMonoxide.Cells.Add(createUnitCell(unitString_Kg_Y));
            trAnnualNOxide.Cells.Add(createValueCell((osv1.Nox_total * hrs).ToString("N0")));
            trAnnualNOxide.Cells.Add(createUnitCell(unitString_Kg_Y));
            rowAnnualFooter.Cells.Add(createValueCell());
            rowAnnualFooter.Cells.Add(createUnitCell());

            // pedestrian and person body
            if (osp1 != null)
            {
                // The annual pedestrian group follows the hourly one: it is written only when osp1
                // exists, and each row gets one pair.
                rowAnnualTableHeader.Cells.Add(createTableHeaderCell(TryFindResource("reportIntersectionSummaryPedestrians") as string));
                trAnnualDemandTotal.Cells.Add(createValueCell((osp1.Demand_flow_total * hrs).ToString("N0")));
                trAnnualDemandTotal.Cells.Add(createUnitCell(unitString_Ped_Y));
                trAnnualDelay.Cells.Add(createValueCell((osp1.Delay_control_total * hrs).ToString("N0")));
                trAnnualDelay.Cells.Add(createUnitCell(unitString_PedH_Y));
                trAnnualStops.Cells.Add(createValueCell((osp1.Stops_total * hrs).ToString("N0")));
                trAnnualStops.Cells.Add(createUnitCell(unitString_Ped_Y));
                trAnnualDistance.Cells.Add(createValueCell((osp1.Travel_distance_total * hrs).ToString("N0")));
                trAnnualDistance.Cells.Add(createUnitCell(unitString_PedMile_Y));
                trAnnualTime.Cells.Add(createValueCell((osp1.Travel_time_total * hrs).ToString("N0")));
                trAnnualTime.Cells.Add(createUnitCell(unitString_PedH_Y));
                trAnnualSeparator.Cells.Add(createValueCell());
                trAnnualSeparator.Cells.Add(createUnitCell());
                trAnnualCost.Cells.Add(createValueCell((osp1.Operating_cost_total * hrs).ToString("N0")));
                trAnnualCost.Cells.Add(createUnitCell(unitString_CostUnit_Y));
                // Pedestrians have no fuel or emission totals, so these rows receive empty pairs
                // to keep the person cells aligned.
                trAnnualFuel.Cells.Add(createValueCell());
                trAnnualFuel.Cells.Add(createUnitCell());
                trAnnualDioxide.Cells.Add(createValueCell());
                trAnnualDioxide.Cells.Add(createUnitCell());
                trAnnualHydrocarbons.Cells.Add(createValueCell());
                trAnnualHydrocarbons.Cells.Add(createUnitCell());
                trAnnualMonoxide.Cells.Add(createValueCell());
                trAnnualMonoxide.Cells.Add(createUnitCell());
                trAnnualNOxide.Cells.Add(createValueCell());
                trAnnualNOxide.Cells.Add(createUnitCell());
                rowAnnualFooter.Cells.Add(createValueCell());
                rowAnnualFooter.Cells.Add(createUnitCell());
            }
            else //remove pedestrian columns
            {
                // When there are no pedestrian results, the annual table loses its pedestrian
                // columns in the same way as the hourly table. The same index 3 layout and the
                // same one-time Contains guard apply.
                Table tannual = FindName("tableAnnual") as Table;
                if (tannual.Columns.Contains(FindName("columnAnnualPedestrians") as TableColumn))
                {
                    (FindName("cellAnnualTableTitle") as TableCell).ColumnSpan -= 2; // reducing value by 2 as we are removing 2 columns.
                    tannual.Columns.RemoveRange(3, 2);
                }
            }
            // Annual person cells always come last in each row, after the optional pedestrian
            // pair.
            rowAnnualTableHeader.Cells.Add(createTableHeaderCell(TryFindResource("reportIntersectionSummaryPersons") as string));
            trAnnualDemandTotal.Cells.Add(createValueCell((osp2.Demand_flow_total * hrs).ToString("N0")));
            trAnnualDemandTotal.Cells.Add(createUnitCell(unitString_Pers_Y));
            trAnnualDelay.Cells.Add(createValueCell((osp2.Delay_control_total * hrs).ToString("N0")));
            trAnnualDelay.Cells.Add(createUnitCell(unitString_PersH_Y));
            trAnnualStops.Cells.Add(createValueCell((osp2.Stops_total * hrs).ToString("N0")));
            trAnnualStops.Cells.Add(createUnitCell(unitString_Pers_Y));
            trAnnualDistance.Cells.Add(createValueCell((osp2.Travel_distance_total * hrs).ToString("N0")));
            trAnnualDistance.Cells.Add(createUnitCell(unitString_PersMile_Y));
            trAnnualTime.Cells.Add(createValueCell((osp2.Travel_time_total * hrs).ToString("N0")));
            trAnnualTime.Cells.Add(createUnitCell(unitString_PersH_Y));
            trAnnualSeparator.Cells.Add(createValueCell());
            trAnnualSeparator.Cells.Add(createUnitCell());
            trAnnualCost.Cells.Add(createValueCell((osp2.Operating_cost_total * hrs).ToString("N0")));
            trAnnualCost.Cells.Add(createUnitCell(unitString_CostUnit_Y));
            // Persons have no annual fuel or emission totals, so these rows receive empty pairs.
            trAnnualFuel.Cells.Add(createValueCell());
            trAnnualFuel.Cells.Add(createUnitCell());
            trAnnualDioxide.Cells.Add(createValueCell());
            trAnnualDioxide.Cells.Add(createUnitCell());
            trAnnualHydrocarbons.Cells.Add(createValueCell());
            trAnnualHydrocarbons.Cells.Add(createUnitCell());
            trAnnualMonoxide.Cells.Add(createValueCell());
            trAnnualMonoxide.Cells.Add(createUnitCell());
            trAnnualNOxide.Cells.Add(createValueCell());
            trAnnualNOxide.Cells.Add(createUnitCell());
            rowAnnualFooter.Cells.Add(createValueCell());
            rowAnnualFooter.Cells.Add(createUnitCell());

            #endregion
        }

        /// <summary>
        /// Header cells carry a bold, centred paragraph in the shared header style and span two
        /// columns. One header therefore sits above each value/unit pair, and the header row holds
        /// one cell per group where body rows hold two.
        /// </summary>
        private TableCell createTableHeaderCell(string text)
        {
            TableCell cell = new TableCell(new Paragraph(new Run(text))
            {
                Style = TryFindResource("outputReportStyleParagraphHeader") as Style,
                TextAlignment = TextAlignment.Center,
                FontWeight = FontWeights.Bold
            });
            cell.ColumnSpan = 2; // spans value column and unit column in row
            cell.Padding = new Thickness(0, 2, 0, 2); // set even height of cell
            return cell;
        }

        /// <summary>
        /// The parameterless overload gives an empty but styled value cell, used wherever a group
        /// has no figure for a row.
        /// </summary>
        private TableCell createValueCell()
        {
            return createValueCell("");
        }

        /// <summary>
        /// Value text is wrapped in a Run inside a Paragraph styled by the styleBlockValue
        /// resource. If that resource is missing, the `as` cast sets Style to null, and the
        /// paragraph keeps its default look.
        /// </summary>
        private TableCell createValueCell(string text)
        {
            return new TableCell(new Paragraph(new Run(text))
            {
                Style = TryFindResource("styleBlockValue") as Style,
            });
        }

        /// <summary>
        /// Empty unit cells pair with empty value cells so every row keeps two cells per group.
        /// </summary>
        private TableCell createUnitCell()
        {
            return createUnitCell("");
        }

        /// <summary>
        /// Unit cells differ from value cells only in the styleBlockUnit style applied to their
        /// paragraph.
        /// </summary>
        private TableCell createUnitCell(string text)
        {
            return new TableCell(new Paragraph(new Run(text))
            {
                Style = TryFindResource("styleBlockUnit") as Style,
            });
        }

        /// <summary>
        /// LOS integers map to text by resource key: a value of 3 looks up enumLOS_3. A value with
        /// no matching resource yields null rather than an exception.
        /// </summary>
        private string LOStoStr(int los)
        {
            return TryFindResource(string.Format("enumLOS_{0}", los)) as string;
        }

        /// <summary>
        /// Returns the sum of demand flow times geometric delay over
        /// Output_movement_vehicle_ltrs_exists, leaving the division to the caller. An empty
        /// collection gives 0, which makes the average geometric delay 0 whenever the site demand
        /// is nonzero.
        /// </summary>
        private float CalculateGeometricDelay()
        {
            float sum = 0;
            // Each movement adds its flow multiplied by its geometric delay. Example: 300 at 4
            // plus 100 at 8 gives 2000.
            foreach (Output_movement_vehicle_ltr o in Outputset.Output_movement_vehicle_ltrs_exists)
                sum = sum + (o.Demand_flow_total * o.Delay_geometric);

            return sum;
        }

        // Method to dynamically generate description under the report table
        private void generateReportDescription(int losAverIntDelay)
        {
            // The description rows are cleared before they are rebuilt, so repeated report
            // generation does not stack duplicate notes.
            TableRowGroup descripTrGp = FindName("rowgroupLOSMethodDescrip") as TableRowGroup;
            descripTrGp.Rows.Clear();

            Site_modelsetting modelsetting = Site.ModelSettings;
            // The vehicle movement LOS method and the average-intersection-delay method are
            // separate integer settings. Each is named through an enumSILOSMethods_ resource keyed
            // by its value.
            int losMethodVeh = modelsetting.Level_of_service_method;
            int losAverIntDelayVeh = modelsetting.LOS_Method_AverIntDelay_Veh;
            bool isPed = false;

            // This is the same condition that decides whether osp1 is loaded, so the pedestrian
            // notes appear exactly when the pedestrian columns do.
            if (Site.IsSignals && Site.RunningMovement_ped.Count() > 0)
                isPed = true;

            // Description text for Average vehicle intersection delay LoS method setting.
            Paragraph paraAverIntDelayVeh = new Paragraph();
            // A losAverIntDelay of 0 is treated as not available and gets the NA note; any other
            // value prints the configured method name. The test uses the computed LOS passed in by
            // the caller, while the name shown comes from the model setting.
            if (losAverIntDelay == 0)
                paraAverIntDelayVeh.Inlines.Add(new Run(TryFindResource("reportLOSMethodDescrip_AverIntDelay_Veh_NA") as string));
            else
                paraAverIntDelayVeh.Inlines.Add(new Run(String.Format(TryFindResource("reportLOSMethodDescrip_AverIntDelay_Veh") as string,
                                                                  TryFindResource("enumSILOSMethods_" + losAverIntDelayVeh) as string)));

            // Each note becomes a one-cell row, added in a fixed order: vehicle average delay,
            // pedestrian average delay, vehicle movement, pedestrian movement, roundabout LOS
            // method, roundabout capacity model, analysis status.
            TableRow trAverIntDelayVeh = new TableRow();
            trAverIntDelayVeh.Cells.Add(new TableCell(paraAverIntDelayVeh));
            descripTrGp.Rows.Add(trAverIntDelayVeh);


            // Description text for Average pedestrian intersection delay LoS method setting.
            if (isPed)
            {
                // The pedestrian notes take no method argument and show the resource text as it
                // stands.
                Paragraph paraAverIntDelayPed = new Paragraph(new Run(TryFindResource("reportLOSMethodDescrip_AverIntDelay_Ped") as string));
                TableRow trAverIntDelayPed = new TableRow();
                trAverIntDelayPed.Cells.Add(new TableCell(paraAverIntDelayPed));
                descripTrGp.Rows.Add(trAverIntDelayPed);
            }

            // Description text for Vehicle movement LoS method setting.
            Paragraph paraVeh = new Paragraph();
            // The vehicle movement note is always present. String.Format throws if its template
            // resource is missing.
            paraVeh.Inlines.Add(new Run(String.Format(TryFindResource("reportLOSMethodDescrip_Veh") as string,
                                                      TryFindResource("enumSILOSMethods_" + losMethodVeh) as string)));
            TableRow trVeh = new TableRow();
            trVeh.Cells.Add(new TableCell(paraVeh));
            descripTrGp.Rows.Add(trVeh);


            // Description text for Pedestrian movement LoS method setting.
            if (isPed)
            {
                Paragraph paraPed = new Paragraph(new Run(TryFindResource("reportLOSMethodDescrip_Ped") as string));
                TableRow trPed = new TableRow();
                trPed.Cells.Add(new TableCell(paraPed));
                descripTrGp.Rows.Add(trPed);
            }

            // Description text for Roundabout movement LoS method setting.
            if (modelsetting.isRouLOSMethodUsed)
            {
                // The roundabout LOS note depends on isRouLOSMethodUsed, not on whether the site
                // itself is a roundabout. The capacity note below uses IsRoundabout instead.
                Paragraph paraRou = new Paragraph(new Run(String.Format(TryFindResource("reportLOSMethodDescrip_Roundabout") as string,
                                                                        modelsetting.ModelSettingsRoundabout.stringLOSMethod)));
                TableRow trRou = new TableRow();
                trRou.Cells.Add(new TableCell(paraRou));
                descripTrGp.Rows.Add(trRou);
            }

            // Description text to show capacity model used.

            if (Site.IsRoundabout)
            {
                // The capacity model name is read from the roundabout model settings and placed
                // into the resource template.
                Paragraph para_cap_model = new Paragraph(new Run(String.Format(TryFindResource("reportRouCapacityModel") as string,
                                                                        modelsetting.ModelSettingsRoundabout.stringCapacityModel)));
                TableRow tr_cap_model = new TableRow();
                tr_cap_model.Cells.Add(new TableCell(para_cap_model));
                descripTrGp.Rows.Add(tr_cap_model);

            }
            // Description text for to indicate performance analysis status
            String statusMessage = getAnalysisStatusMessage();
            // A null or empty status message adds no row, so the closing note appears only when
            // getAnalysisStatusMessage returns text.
            if (!String.IsNullOrEmpty(statusMessage))
            {
                TableRow trStatusMessage = new TableRow();
                trStatusMessage.Cells.Add(new TableCell(new Paragraph(new Run(statusMessage))));
                descripTrGp.Rows.Add(trStatusMessage);
            }
        }
    }
}
