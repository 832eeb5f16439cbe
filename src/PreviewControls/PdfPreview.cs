/*
 * Shows a PDF by setting the Acrobat control's source to the path.
 */
using DocExp.Interfaces;

namespace DocExp.PreviewControls
{
    public class PdfPreview : AxAcroPDFLib.AxAcroPDF, IPreview
    {
        public void Preview(string path)
        {

            src = path;
        }

    }
}
