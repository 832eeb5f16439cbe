/*
 * Plays a media file in the embedded Windows Media Player control, replacing whatever was queued.
 */
using DocExp.Interfaces;
using System.Windows.Forms;

namespace DocExp.PreviewControls
{
    public class MediaPreview : AxWMPLib.AxWindowsMediaPlayer, IPreview
    {
        public void Preview(string path)
        {
            WMPLib.IWMPMedia curmedia = newMedia(path);
            // Clearing first leaves only the new item playing.
            currentPlaylist.clear();
            currentPlaylist.appendItem(curmedia);
            Ctlcontrols.play();
        }
    }
}
