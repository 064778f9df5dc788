/*
 * Capability interfaces a control implements to offer printing, print preview or clipboard copy.
 */
namespace AlroVex.SI.UI
{
    public interface IPrintableControl
    {
        void Print();
    }

    public interface IPrintPreviewableControl
    {
        void PrintPreview();
    }

    public interface IClipboardCopyableControl
    {
        void CopyToClipboard();
    }
}
