using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace AlroVex.SI.UI.Classes
{
    /// <summary>
    /// Pages of a document laid out on paper of the given size inside the given margins: the
    /// inner paginator fills the area within the margins, and each of its pages is moved in by the
    /// left and top margins.
    /// </summary>
    public class DocumentPaginatorWrapper : DocumentPaginator
    {
        private readonly DocumentPaginator _paginator;
        private readonly Size _pageSize;
        private readonly Thickness _margins;

        public DocumentPaginatorWrapper(DocumentPaginator paginator, Size pageSize, Thickness margins)
        {
            _paginator = paginator;
            _pageSize = pageSize;
            _margins = margins;
            _paginator.PageSize = new Size(
                pageSize.Width - margins.Left - margins.Right,
                pageSize.Height - margins.Top - margins.Bottom);
        }

        public override DocumentPage GetPage(int pageNumber)
        {
            DocumentPage page = _paginator.GetPage(pageNumber);

            ContainerVisual paper = new ContainerVisual();
            paper.Children.Add(page.Visual);
            paper.Transform = new TranslateTransform(_margins.Left, _margins.Top);

            Rect content = new Rect(new Point(_margins.Left, _margins.Top), _paginator.PageSize);
            return new DocumentPage(paper, _pageSize, new Rect(_pageSize), content);
        }

        public override bool IsPageCountValid
        {
            get { return _paginator.IsPageCountValid; }
        }

        public override int PageCount
        {
            get { return _paginator.PageCount; }
        }

        public override Size PageSize
        {
            get { return _pageSize; }
            set { }
        }

        public override IDocumentPaginatorSource Source
        {
            get { return _paginator.Source; }
        }
    }
}
