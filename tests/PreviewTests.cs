/*
 * Checks through xUnit facts that activating an item in frmMain puts the right preview control
 * into the chosen pane, and that Preview reports errors and replaces old previews. Each test
 * writes its files into its own temporary folder, builds a form on that folder and finds controls
 * by the names frmMain gives them.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DocExp.Actions;
using DocExp.Controls;
using DocExp.PreviewControls;
using Xunit;

namespace DocExp.Tests
{
    /// <summary>
    /// xUnit makes a new instance for each fact and calls Dispose after it, so every test gets an
    /// empty folder of its own, which is then deleted with its contents.
    /// </summary>
    public class PreviewTests : IDisposable
    {
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        string Make(string name, string text)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// Single fails the test unless exactly one item has the file name as its text.
        /// </summary>
        static DocExpListViewItem Item(frmMain frm, string name)
        {
            ListView lv = (ListView)frm.Controls.Find("lvExplorer", true)[0];
            return lv.Items.Cast<DocExpListViewItem>().Single(i => i.Text == name);
        }

        /// <summary>
        /// Activates the file's item in a form on dir, with pane chosen; returns what the pane shows.
        /// </summary>
        Control Open(string name, int pane)
        {
            // A new form lists the folder as it is at this moment, so files must be written before
            // Open is called.
            frmMain frm = new frmMain(dir);
            ((NumericUpDown)frm.Controls.Find("nudPane", true)[0]).Value = pane;
            frm.DoDefaultAction(Item(frm, name));
            // After the action, the pane's preview half must be shown and its other half hidden,
            // and its panel must hold exactly one control.
            SplitContainer scp = (SplitContainer)frm.Controls.Find("SCP" + pane, true)[0];
            Assert.False(scp.Panel1Collapsed);
            Assert.True(scp.Panel2Collapsed);
            return scp.Panel1.Controls.Find("pnlPreview" + pane, true)[0].Controls.Cast<Control>().Single();
        }

        [Fact]
        public void TextFileShowsItsText()
        {
            Make("a.txt", "hello\nworld");
            Assert.Equal("hello\nworld", Assert.IsType<TextPreview>(Open("a.txt", 2)).Text);
        }

        [Fact]
        public void ImageShowsThePicture()
        {
            // The upper-case extension checks that matching ignores case.
            using (Bitmap bmp = new Bitmap(30, 20)) {
                bmp.Save(Path.Combine(dir, "p.PNG"), ImageFormat.Png);
            }
            ImagePreview shown = Assert.IsType<ImagePreview>(Open("p.PNG", 1));
            Image image = shown.Image;
            Assert.Equal(new Size(30, 20), image.Size);
            frmMain frm = (frmMain)shown.FindForm();
            // Activating the same item again replaces the preview; a disposed GDI+ Image throws
            // ArgumentException on Width, which shows that the first image was disposed.
            frm.DoDefaultAction(Item(frm, "p.PNG"));
            Assert.Throws<ArgumentException>(() => image.Width);
        }

        [Fact]
        public void HtmlFileGoesToTheBrowser()
        {
            Make("c.html", "<p>hi</p>");
            Assert.IsType<HtmlPreview>(Open("c.html", 3));
        }

        [Fact]
        public void PdfGoesToTheReader()
        {
            string path = Make("d.pdf", "%PDF-1.4");
            Assert.Equal(path, Assert.IsType<PdfPreview>(Open("d.pdf", 1)).src);
        }

        [Fact]
        public void MediaFileIsPlayed()
        {
            // An empty .wav file is enough, because only the text naming the played file is
            // checked.
            string path = Make("e.wav", "");
            Assert.Equal("Playing " + path, Assert.IsType<MediaPreview>(Open("e.wav", 3)).Text);
        }

        /// <summary>
        /// Records the message instead of showing a box, so error paths can be checked without a
        /// dialog.
        /// </summary>
        class RecordingPreview : Preview
        {
            public string Message;

            protected override void ShowError(string message)
            {
                Message = message;
            }
        }

        [Fact]
        public void PreviewErrorsLeaveThePaneAlone()
        {
            Make("b.xyz", "x");
            Make("a.txt", "x");
            frmMain frm = new frmMain(dir);
            DocExpListViewItem other = Item(frm, "b.xyz"), text = Item(frm, "a.txt");
            SplitContainer scp = (SplitContainer)frm.Controls.Find("SCP1", true)[0];
            RecordingPreview preview = new RecordingPreview();

            // Other Files has no preview type, so a message is expected.
            preview.DoAction(other.Path, other.FileType, frm, 1);
            Assert.Equal("Preview not available", preview.Message);
            preview.Message = null;
            // A missing file is expected to give no message and to leave pane 1 collapsed with its
            // panel empty.
            preview.DoAction(text.Path + ".gone", text.FileType, frm, 1);
            Assert.Null(preview.Message);
            Assert.True(scp.Panel1Collapsed);
            Assert.Empty(frm.Controls.Find("pnlPreview1", true)[0].Controls);

            // There is no pane 4, so loading must fail with an error message.
            preview.DoAction(text.Path, text.FileType, frm, 4);
            Assert.StartsWith("An error occured while loading preview control", preview.Message);
        }

        [Fact]
        public void SecondPreviewReplacesAndDisposesTheFirst()
        {
            Make("a.txt", "one");
            frmMain frm = new frmMain(dir);
            DocExpListViewItem item = Item(frm, "a.txt");
            Control pnl = frm.Controls.Find("pnlPreview2", true)[0];
            // Two runs into the same pane: the first control must be disposed, and a different
            // single control must take its place.
            new Preview().DoAction(item.Path, item.FileType, frm, 2);
            Control first = pnl.Controls[0];
            new Preview().DoAction(item.Path, item.FileType, frm, 2);
            Assert.True(first.IsDisposed);
            Assert.NotSame(first, Assert.Single(pnl.Controls.Cast<Control>()));
        }
    }
}
