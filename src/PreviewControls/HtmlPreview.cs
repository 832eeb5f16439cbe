/*
 * Previews a file in a browser control by loading its path as a Uri.
 */
using DocExp.Interfaces;
using System;

namespace DocExp.PreviewControls
{
    public class HtmlPreview : System.Windows.Forms.WebBrowser, IPreview
    {
        public void Preview(string path)
        {
            Url = new System.Uri(path);
        }
    }
}
