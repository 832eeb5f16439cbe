// Stand-in for Windows Media Player's ActiveX control (AxWMPLib, WMPLib), which these machines
// lack: it plays nothing and shows the file it was told to play.
using System.Collections.Generic;

namespace WMPLib
{
    public interface IWMPMedia
    {
        string sourceURL { get; }
    }
}

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : System.Windows.Forms.Label
    {
        class Media : WMPLib.IWMPMedia
        {
            public string sourceURL { get; set; }
        }

        public class Playlist : List<WMPLib.IWMPMedia>
        {
            public void clear() { Clear(); }
            public void appendItem(WMPLib.IWMPMedia media) { Add(media); }
        }

        public class PlayerControls
        {
            internal AxWindowsMediaPlayer Player;
            public void play() { Player.Text = "Playing " + Player.currentPlaylist[0].sourceURL; }
        }

        public readonly Playlist currentPlaylist = new Playlist();
        public readonly PlayerControls Ctlcontrols = new PlayerControls();

        public AxWindowsMediaPlayer()
        {
            Ctlcontrols.Player = this;
        }

        public WMPLib.IWMPMedia newMedia(string url)
        {
            return new Media { sourceURL = url };
        }
    }
}
