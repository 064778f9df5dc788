/*
 * Serves as the common base for report documents built from a Site. Subclasses fill in
 * CreateDocumentContent. Any change to the Site dependency property goes from the static callback
 * to the virtual instance SitePropertyChanged, which does nothing here, so each subclass decides
 * when to rebuild. Shared helpers build the header's site type text from resource strings and show
 * or hide the trial notice row.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.ComponentModel;

using System.Windows;
using System.Windows.Documents;
using System.Windows.Markup;

using AlroVex.SI.Data;
using AlroVex.SI.Licensing;

namespace AlroVex.SI.UI.Controls
{
    //FlowDocument templates for the site object (the input and the output).  It is used for displaying and printing reports.

    public abstract class BaseSiteFlowDocument : FlowDocument
    {
        protected abstract void CreateDocumentContent();


        public static readonly DependencyProperty SiteProperty =
                DependencyProperty.Register("Site", typeof(Site), typeof(BaseSiteFlowDocument),
                    new UIPropertyMetadata(null, SitePropertyChanged));

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Site Site
        {
            get { return (Site)GetValue(SiteProperty); }
            set { SetValue(SiteProperty, value); }
        }

        private static void SitePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as BaseSiteFlowDocument).SitePropertyChanged(args);

        }

        protected virtual void SitePropertyChanged(DependencyPropertyChangedEventArgs args)
        {

        }

        public BaseSiteFlowDocument()
            : base()
        {
            // An infinite column width keeps the document in a single column as wide as the page,
            // rather than splitting it into several columns.
            this.ColumnWidth = double.PositiveInfinity;
        }

        protected override bool IsEnabledCore
        {
            get
            {
                // A constant true replaces the base class's own enabled check, so the document
                // never disables itself.
                return true;
            }
        }

        protected virtual string getHeaderSiteTypeStr()
        {
            if (Site == null)
                return string.Empty;

            string strSiteType = TryFindResource("enumIntersectionType_" + Site.Sitetype) as string;

            if (this.Site.IsSignals == false)
            {
                return strSiteType;
            }
            else
            {
                // The format receives the site type text and a control text. The control text is
                // the fixed-time enum text when the control type is FIXEDTIME; otherwise it is the
                // Pretimed header string when Units is 1 and the FixedTime one for any other Units
                // value.
                return string.Format(TryFindResource("reportHeaderInputSignalisedSite") as string, strSiteType,
                    ((Site.SiteSignalised.Controltype == (int)enumSIControlType.FIXEDTIME) ? TryFindResource("enumTextSignalControlType_" + (int)enumSIControlType.FIXEDTIME) :
                        ((Site.Units == 1) ? TryFindResource("reportHeaderSignalControlPretimed") : TryFindResource("reportHeaderSignalControlFixedTime"))
                    ) as string);
            }
        }



        protected virtual void CheckUnlicensedTextVisibility(TableRow row, TableRowGroup rowgroup)
        {
            if (row == null || rowgroup == null)
                return;

            // This can run on every rebuild: the Contains check keeps a single copy of the notice
            // row, placed first in the group, while licensed builds drop the row.
            if (SILicenseManager.Instance.IsTrial)
            {
                if (!rowgroup.Rows.Contains(row))
                    rowgroup.Rows.Insert(0, row);
            }
            else
                rowgroup.Rows.Remove(row);
        }
    }

}
