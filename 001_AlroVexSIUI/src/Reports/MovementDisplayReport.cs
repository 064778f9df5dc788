using System.Windows.Documents;

using AlroVex.SI.UI.Controls;
using AlroVex.SI.Data;

namespace AlroVex.SI.UI.Reports
{
    public class MovementDisplayReport : BaseSiteOutputFlowDocument
    {
        protected override void CreateDocumentContent()
        {
            // The trial row is checked before the title is built, and both are looked up by name
            // in the document's own XAML.
            CheckUnlicensedTextVisibility(FindName("rowUnlicensed") as TableRow, FindName("rowgroupReportTitle") as TableRowGroup);
            
            AddSiteTitleAndType(FindName("paragSiteTitleType") as Paragraph);
        }
    }    
}
