using DocExp.Interfaces;

namespace DocExp.PreviewControls
{
    public class ImagePreview : System.Windows.Forms.PictureBox, IPreview
    {
        public ImagePreview()
        {
            // Zoom scales the picture to fit while keeping its aspect ratio.
            this.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
        }

        public void Preview(string path )
        {
            // Image.FromFile keeps the file locked until the image is disposed; the previous image
            // is not disposed here.
            Image = System.Drawing.Image.FromFile(path);
        }

        protected override void Dispose(bool disposing)
        {
            // The picture box does not dispose its image, so the file would stay locked.
            if (disposing && Image != null)
                Image.Dispose();
            base.Dispose(disposing);
        }
    }
}
