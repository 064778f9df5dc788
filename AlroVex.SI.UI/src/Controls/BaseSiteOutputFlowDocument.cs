/*
 * Adds output-report behaviour on top of the site document. When the Site property changes, it
 * rebuilds the content and follows the new site's OutputsetChanged event, rebuilding again each
 * time that event fires. Output data comes from the site's most recent output set, read fresh on
 * every access. The title paragraph is assembled from the site title lines, an output header that
 * adds cycle time and cycle-time option for signalised sites, and an analysis message for
 * sensitivity, design-life and flow-scale analyses, all as formatted resource strings.
 */
using System;

using System.ComponentModel;

using System.Windows;
using System.Windows.Documents;
using System.Windows.Markup;

using AlroVex.SI.Data;
using AlroVex.SI.Licensing;

namespace AlroVex.SI.UI.Controls
{
    //FlowDocument templates for the site object (the input and the output).  It is used for displaying and printing reports.

    public class BaseSiteOutputFlowDocument : BaseSiteFlowDocument
    {

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Outputset Outputset
        {
            // Nothing is cached; every read goes back to the current Site, so a rebuild after
            // OutputsetChanged sees the newest set.
            get { return Site.Outputset_Mostrecent; }
        }


        protected override void SitePropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            // Unsubscribing from the previous site comes first and happens even when the new value
            // is null, so a replaced or cleared site no longer triggers rebuilds of this document.
            if (args.OldValue != null)
                (args.OldValue as Site).OutputsetChanged -= new EventHandler(Site_OutputsetChanged);

            if (Site == null)
                return;

            // Content is built here before subscribing, so the first build happens once here and
            // later builds come from the event.
            CreateDocumentContent();
            Site.OutputsetChanged += new EventHandler(Site_OutputsetChanged);
        }


        private void Site_OutputsetChanged(object sender, EventArgs e)
        {
            try
            {
                // Invoke runs the rebuild on the document's dispatcher thread and blocks the
                // caller until it finishes, so the event can be raised from any thread; any
                // exception from it is caught and dropped here.
                this.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal,
                    new Action(() =>
                    {
                        CreateDocumentContent();
                    }));
            }
            catch (Exception) { }
        }


        /// <summary>
        /// Empty here; each report type overrides it to fill in its named elements.
        /// </summary>
        protected override void CreateDocumentContent()
        {

        }


        protected virtual void AddSiteTitleAndType(Paragraph paragTitleType)
        {
            // Clearing first lets this run on every rebuild without stacking old lines.
            paragTitleType.Inlines.Clear();

            // Each title line gets its own run followed by a line break. A title "A" + NewLine +
            // "B" yields A, break, B, break, then the site type text. An empty title still adds
            // one empty run and a break.
            string[] titleitem = Site.Title.Split(new string[] { System.Environment.NewLine }, StringSplitOptions.None);
            
            foreach(string title in titleitem)
            {
                paragTitleType.Inlines.Add(new Run(title));
                paragTitleType.Inlines.Add(new LineBreak());

            }
            paragTitleType.Inlines.Add(new Run(getHeaderSiteTypeStr()));


            string strAnalysisMsg = getAnalysisMessage();
            // Methods other than the three analyses give an empty message, so no extra line is
            // added for them.
            if (string.IsNullOrEmpty(strAnalysisMsg) == false)
            {
                paragTitleType.Inlines.Add(new LineBreak());
                paragTitleType.Inlines.Add(new Run(strAnalysisMsg));
            }
        }


        protected override string getHeaderSiteTypeStr()
        {
            if (Site == null)
                return string.Empty;

            string strSiteTypeOutput = string.Empty;
            string strSiteType = TryFindResource("enumIntersectionType_" + Site.Sitetype) as string;

            if (Site.IsSignals)
            {
                // This uses the same control text choice as the input header, with the current
                // output sequence's cycle time passed as a third format argument.
                strSiteTypeOutput = string.Format(TryFindResource("reportHeaderOutputSignalisedSite") as string, strSiteType,
                    ((Site.SiteSignalised.Controltype == (int)enumSIControlType.FIXEDTIME) ? TryFindResource("enumTextSignalControlType_" + (int)enumSIControlType.FIXEDTIME) :
                        ((Site.Units == 1) ? TryFindResource("reportHeaderSignalControlPretimed") : TryFindResource("reportHeaderSignalControlFixedTime"))
                    ) as string, Outputset.CurrentOutputSequence.Cycle_time);

                if (Site.SiteSignalised.Controltype != (int)enumSIControlType.FIXEDTIME)
                {
                    strSiteTypeOutput += getCycleTimeOptionStr();
                }
            }
            else
            {
                strSiteTypeOutput = strSiteType;
            }

            return strSiteTypeOutput;
        }


        protected virtual string getCycleTimeOptionStr()
        {
            string strOut = string.Empty;

            if (Site == null || Outputset == null)
                return strOut;

            Output_sequence oseq = Outputset.CurrentOutputSequence;
            int cycletimeoption = oseq.Sequence.Cycle_time_optimisation;

            // The resource key ends with the option's integer value. MINIMUM, SATURATION_ONLY and
            // GREEN_TIMES_ONLY use the plain format. OPTIMUM adds the performance-measure
            // objective only for intersection analysis; otherwise it is reported with the MINIMUM
            // option text. Any other value returns an empty string.
            switch ((enumSICycleTimeOption)cycletimeoption)
            {
                case enumSICycleTimeOption.MINIMUM:
                case enumSICycleTimeOption.SATURATION_ONLY:
                case enumSICycleTimeOption.GREEN_TIMES_ONLY:
                    strOut = string.Format(TryFindResource("reportHeaderOutputSignalisedSiteCycleTimeOptionStr") as string,
                        TryFindResource("dialogtextSequenceDataCycleTimeOption_" + cycletimeoption));
                    break;
                case enumSICycleTimeOption.OPTIMUM:
                    if (Site.AnalysisData.Analysis_method == (int)enumSIAnalysisMethod.Intersection)
                    {
                        strOut = string.Format(TryFindResource("reportHeaderOutputSignalisedSiteCycleTimeOptionOptimumStr") as string,
                            TryFindResource("dialogtextSequenceDataCycleTimeOption_" + (int)enumSICycleTimeOption.OPTIMUM),
                            TryFindResource("reportOptimumCycleTimeObjective_" + Site.ModelSettings.Performance_measure));
                    }
                    else
                    {
                        strOut = string.Format(TryFindResource("reportHeaderOutputSignalisedSiteCycleTimeOptionStr") as string,
                            TryFindResource("dialogtextSequenceDataCycleTimeOption_" + (int)enumSICycleTimeOption.MINIMUM));
                    }

                    break;
            }

            return strOut;
        }


        protected virtual string getAnalysisMessage()
        {
            string strOut = string.Empty;

            if (Site == null || Outputset == null)
                return strOut;

            // Each analysis method gets one message, which fills the selected value into a format;
            // when that output is absent, the literal text NULL is shown instead. Other methods
            // return an empty string.
            switch ((enumSIAnalysisMethod)Site.AnalysisData.Analysis_method)
            {
                case enumSIAnalysisMethod.Sensitivity:
                    string strSenAnalysisScale = "NULL";
                    if (Outputset.OutputAnalysisSensitivity != null)
                        strSenAnalysisScale = Outputset.OutputAnalysisSensitivity.Selected_parameter_scale.ToString("F1");

                    strOut = string.Format(TryFindResource("reportSensitivityAnalysisMsgFormat") as string,
                        Site.AnalysisData.AnalysedSensitivityParameter.ParameterName,
                        strSenAnalysisScale);

                    break;
                case enumSIAnalysisMethod.DesignLife:
                    string strDesignLifeYear = "NULL";
                    if (Outputset.OutputAnalysisDesignLife != null)
                        strDesignLifeYear = Outputset.OutputAnalysisDesignLife.Selected_future_year.ToString("F0");

                    strOut = string.Format(TryFindResource("reportDesignLifeAnalysisMsgFormat") as string,
                        TryFindResource("reportDesignLifeAnalysisObjective_" + Site.AnalysisData.DesignLife.Target),
                        strDesignLifeYear);
                    break;
                case enumSIAnalysisMethod.FlowScale:
                    string strFlowScale = "NULL";

                    if (Outputset.OutputAnalysisFlowScale != null)
                        strFlowScale = Outputset.OutputAnalysisFlowScale.Largest_movement_flow_scale.ToString("F1");

                    strOut = string.Format(TryFindResource("reportFlowScaleAnalysisMsgFormat") as string,
                        TryFindResource("reportFlowScaleAnalysisObjective_" + Site.AnalysisData.Flowscale.Target),
                        strFlowScale);
                    break;
            }

            return strOut;
        }


        protected virtual string getAnalysisStatusMessage()
        {
            string strOut = string.Empty;

            if (Site == null || Outputset == null)
                return strOut;

            // A description is looked up only when the analysis status is above
            // OPTIMAL_SCALE_FOUND, with the status number as the key suffix. A status at or below
            // it, a missing output or any other method gives an empty string.
            switch ((enumSIAnalysisMethod)Site.AnalysisData.Analysis_method)
            {
                case enumSIAnalysisMethod.Sensitivity:
                    if (Outputset.OutputAnalysisSensitivity != null
                        && Outputset.OutputAnalysisSensitivity.Analysis_status > (int)enumSIAnalysisDescription.ANALYSIS_DESCRIPTION_OPTIMAL_SCALE_FOUND)
                    {
                        strOut = TryFindResource("reportSensitivityAnalysisDescrip_" + Outputset.OutputAnalysisSensitivity.Analysis_status) as string;
                    }
                    break;
                case enumSIAnalysisMethod.DesignLife:
                    if (Outputset.OutputAnalysisDesignLife != null
                        && Outputset.OutputAnalysisDesignLife.Analysis_status > (int)enumSIAnalysisDescription.ANALYSIS_DESCRIPTION_OPTIMAL_SCALE_FOUND)
                    {
                        strOut = TryFindResource("reportDesignLifeAnalysisDescrip_" + Outputset.OutputAnalysisDesignLife.Analysis_status) as string;
                    }
                    break;
                case enumSIAnalysisMethod.FlowScale:
                    if (Outputset.OutputAnalysisFlowScale != null
                        && Outputset.OutputAnalysisFlowScale.Analysis_status > (int)enumSIAnalysisDescription.ANALYSIS_DESCRIPTION_OPTIMAL_SCALE_FOUND)
                    {
                        strOut = TryFindResource("reportFlowScaleAnalysisDescrip_" + Outputset.OutputAnalysisFlowScale.Analysis_status) as string;
                    }
                    break;
            }

            return strOut;
        }

    }

}
