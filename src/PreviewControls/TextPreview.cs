/*
 * Shows a file's full text in a read-only multiline rich text box.
 */
using DocExp.Interfaces;
using System.IO;
using System.Windows.Forms;

namespace DocExp.PreviewControls
{
    public class TextPreview : RichTextBox, IPreview
    {
        public TextPreview()
        {
            this.Multiline = true;
            this.ReadOnly = true;
         
        }

        public void Preview(string path)
        {
              

            // The using block closes the file once it has been read, so it is not left open.
            using (StreamReader reader = new StreamReader(path))
            {
                this.Text = reader.ReadToEnd();
            }
        }
    }
}
