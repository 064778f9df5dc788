/*
 * Builds header and analysis text for a tab showing a site's most recent output set, assembling
 * each string from resources found with TryFindResource. The header names the site type and, for
 * signalised sites, the control type, cycle time and cycle-time option. The analysis message
 * describes the selected sensitivity, design-life or flow-scale result. Most resource keys are a
 * fixed prefix with a numeric setting appended.
 */
using System;
using System.Windows;
using AlroVex.SI.Data;
using AlroVex.SI.Resources;

namespace AlroVex.SI.UI.Controls
{
    public class OutputsetBasedTabItem : SiteBasedTabItem
    {
        public Outputset Outputset
        {
            get
            {
                if (Site != null)
                {
                    // The output set is not cached; it is read from the site on every access, so
                    // it follows whichever set is most recent at that time.
                    return Site.Outputset_Mostrecent;
                }
                return null;
            }
        }

        protected override string getHeaderSiteTypeStr()
        {
            if (Site == null)
                return string.Empty;

            string siteType = string.Empty;

            // The site type's string form is appended to the prefix, so a value that converts to
            // "3" looks up enumIntersectionType_3.
            string resourceKey = "enumIntersectionType_" +
                System.Convert.ToString(Site.Sitetype);

            siteType = TryFindResource(resourceKey) as string;

            if (Site.IsSignals)
            {
                string controlType = string.Empty;

                // The control-type text is chosen in order: Controltype 1 wins, otherwise Units 1
                // gives the pretimed text and any other Units value gives the fixed-time text.
                if (Site.SiteSignalised.Controltype == 1)
                {
                    controlType = TryFindResource("enumTextSignalControlType_1") as string;
                }
                else if (Site.Units == 1)
                {
                    controlType = TryFindResource("reportHeaderSignalControlPretimed") as string;
                }
                else
                {
                    controlType = TryFindResource("reportHeaderSignalControlFixedTime") as string;
                }

                // The format resource receives the site type, control type and current cycle time
                // as arguments 0, 1 and 2.
                siteType = string.Format(TryFindResource("reportHeaderOutputSignalisedSite") as string,
                    siteType, controlType, Outputset.CurrentOutputSequence.Cycle_time);

                // The cycle-time option is appended only when Controltype is not 1, the same case
                // that took the pretimed or fixed-time text.
                if (Site.SiteSignalised.Controltype != 1)
                {
                    siteType += getCycleTimeOptionStr();
                }
            }

            return siteType;
        }

        protected virtual string getCycleTimeOptionStr()
        {
            string message = string.Empty;
            if (Site == null || Outputset == null) return message;

            Output_sequence outseq = Outputset.CurrentOutputSequence;
            int option = outseq.Sequence.Cycle_time_optimisation;
            // Options not listed below leave the message empty. For Actual, Optimum_trial and
            // Specified, the option's integer is appended to the resource key, so option 2 reads
            // dialogtextSequenceDataCycleTimeOption_2.
            switch ((enumSICycleTimeOption)option)
            {
                case enumSICycleTimeOption.Actual:
                case enumSICycleTimeOption.Optimum_trial:
                case enumSICycleTimeOption.Specified:
                    message = string.Format(TryFindResource("reportHeaderOutputSignalisedSiteCycleTimeOptionStr") as string,
                        TryFindResource("dialogtextSequenceDataCycleTimeOption_" + option));
                    break;

                case enumSICycleTimeOption.Optimum:
                    // Optimum is worded by analysis method: a single-input analysis uses the
                    // option-1 text plus the objective chosen by Performance_measure, while any
                    // other method reuses the option-0 text.
                    if (Site.AnalysisData.Analysis_method == (int)enumSIAnalysisMethod.Single_set_of_input_data)
                    {
                        message = string.Format(TryFindResource("reportHeaderOutputSignalisedSiteCycleTimeOptionOptimumStr") as string,
                            TryFindResource("dialogtextSequenceDataCycleTimeOption_1"),
                            TryFindResource("reportOptimumCycleTimeObjective_" + Site.ModelSettings.Performance_measure));
                    }
                    else
                    {
                        message = string.Format(TryFindResource("reportHeaderOutputSignalisedSiteCycleTimeOptionStr") as string,
                            TryFindResource("dialogtextSequenceDataCycleTimeOption_0"));
                    }
                    break;
            }
            return message;
        }

        protected virtual string getAnalysisMessage()
        {
            string message = string.Empty;
            if (Site == null || Outputset == null) return message;
            // Analysis methods other than the three handled leave the message empty. Each case
            // substitutes the literal text NULL when the matching output record is missing, so the
            // message still formats.
            switch ((enumSIAnalysisMethod)Site.AnalysisData.Analysis_method)
            {
                case enumSIAnalysisMethod.Sensitivity:
                    string selectedSensitivityParameterScale = "NULL";
                    if (Outputset.OutputAnalysisSensitivity != null)
                        selectedSensitivityParameterScale = Outputset.OutputAnalysisSensitivity.Selected_parameter_scale.ToString("F1");

                    message = string.Format(TryFindResource("reportSensitivityAnalysisMsgFormat") as string,
                        Site.AnalysisData.AnalysedSensitivityParameter.ParameterName,
                        selectedSensitivityParameterScale);
                    break;

                case enumSIAnalysisMethod.Lifetime:
                    string selectedLifetimeFutureYear = "NULL";
                    if (Outputset.OutputAnalysisDesignLife != null)
                        selectedLifetimeFutureYear = Outputset.OutputAnalysisDesignLife.Selected_future_year.ToString("F0");

                    message = string.Format(TryFindResource("reportDesignLifeAnalysisMsgFormat") as string,
                        TryFindResource(string.Format("reportDesignLifeAnalysisObjective_{0}", Site.AnalysisData.DesignLife.Target)),
                        selectedLifetimeFutureYear);
                    break;

                case enumSIAnalysisMethod.Flow_scale:
                    string selectedFlowScaleValue = "NULL";
                    if (Outputset.OutputAnalysisFlowScale != null)
                        selectedFlowScaleValue = Outputset.OutputAnalysisFlowScale.Largest_movement_flow_scale.ToString("F1");

                    message = string.Format(TryFindResource("reportFlowScaleAnalysisMsgFormat") as string,
                        TryFindResource(string.Format("reportFlowScaleAnalysisObjective_{0}", Site.AnalysisData.Flowscale.Target)),
                        selectedFlowScaleValue);
                    break;
            }

            return message;
        }
    }
}
