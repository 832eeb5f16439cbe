/*
 * Lists the top-level files of one folder in a ListView, each in the group of the first FileType
 * that lists its lower-cased extension, beside three preview panes that start collapsed.
 * Activating an item runs DoDefaultAction, which passes the item's path and FileType, this form
 * and the pane number from nudPane to the first Action subclass marked as the default file action.
 * The tests find controls by the names set here.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DocExp.Attributes;
using DocExp.Controls;
using DocExp.Enums;
using DocExp.PreviewControls;

namespace DocExp
{
    /// <summary>
    /// Main window: the files of one folder grouped by file type, and three preview panes.
    /// </summary>
    public class frmMain : Form
    {
        #region Variables

        /// <summary>
        /// File types; the last one takes the files that no other names
        /// </summary>
        static readonly FileType[] _FileTypes = {
            new FileType("Text Files", typeof(TextPreview), ".txt"),
            new FileType("Images", typeof(ImagePreview), ".bmp", ".gif", ".jpg", ".jpeg", ".png", ".tif"),
            new FileType("Html Files", typeof(HtmlPreview), ".htm", ".html"),
            new FileType("PDF Documents", typeof(PdfPreview), ".pdf"),
            new FileType("Media Files", typeof(MediaPreview), ".mp3", ".wav", ".wma", ".mid", ".avi", ".mpg", ".wmv"),
            new FileType("Other Files", null)
        };

        ListView lvExplorer = new ListView();
        /// <summary>
        /// Its Value is the pane number given to actions, and its range of 1 to 3 matches SCP1 to
        /// SCP3.
        /// </summary>
        NumericUpDown nudPane = new NumericUpDown();

        #endregion

        #region Constructors & Destructors

        public frmMain(string folder)
        {
            Text = folder;
            Size = new System.Drawing.Size(1000, 600);
            TableLayoutPanel tlp = new TableLayoutPanel();
            tlp.Dock = DockStyle.Fill;
            tlp.ColumnCount = 4;
            for (int i = 1; i <= 4; i++) {
                tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25));
            }
            for (int i = 1; i <= 3; i++) {
                SplitContainer scp = new SplitContainer();
                scp.Name = "SCP" + i;
                scp.Dock = DockStyle.Fill;
                // The preview half starts collapsed, so a pane shows only its empty Panel2 until
                // an action reveals it.
                scp.Panel1Collapsed = true;
                Panel pnl = new Panel();
                pnl.Name = "pnlPreview" + i;
                pnl.Dock = DockStyle.Fill;
                scp.Panel1.Controls.Add(pnl);
                tlp.Controls.Add(scp, i, 0);
            }
            lvExplorer.Name = "lvExplorer";
            lvExplorer.Dock = DockStyle.Fill;
            lvExplorer.View = View.SmallIcon;
            // Each type gets a group keyed by its Name, so the lookup by ft.Name below finds one.
            foreach (FileType ft in _FileTypes) {
                lvExplorer.Groups.Add(ft.Name, ft.Name);
            }
            foreach (string file in Directory.GetFiles(folder)) {
                string ext = Path.GetExtension(file).ToLowerInvariant();
                // Array.Find takes the first type that lists the extension, and Other Files lists
                // none, so it is reached only through the fallback. For example, p.PNG gives .png
                // and joins Images, while b.xyz joins Other Files.
                FileType ft = Array.Find(_FileTypes, t => Array.IndexOf(t.Extensions, ext) >= 0) ?? _FileTypes[_FileTypes.Length - 1];
                DocExpListViewItem item = new DocExpListViewItem(Path.GetFileName(file), lvExplorer.Groups[ft.Name]);
                item.Path = file;
                item.FileType = ft;
                lvExplorer.Items.Add(item);
            }
            // Only DocExpListViewItem objects are added to the list, so the cast holds.
            lvExplorer.ItemActivate += (s, e) => DoDefaultAction((DocExpListViewItem)lvExplorer.SelectedItems[0]);
            tlp.Controls.Add(lvExplorer, 0, 0);
            nudPane.Name = "nudPane";
            nudPane.Dock = DockStyle.Top;
            // Raising Minimum to 1 also lifts the default Value of 0 to 1, so pane 1 is used until
            // another is picked.
            nudPane.Minimum = 1;
            nudPane.Maximum = 3;
            // Docking runs from the last added control to the first, so nudPane takes the top
            // strip before tlp fills the rest.
            Controls.Add(tlp);
            Controls.Add(nudPane);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Runs the default file action on the item, in the pane that nudPane names.
        /// </summary>
        public void DoDefaultAction(DocExpListViewItem item)
        {
            // Types are checked on every call: a type needs ActionAttributes marked as the default
            // and listing GroupTypes.File, and it must derive from Action.
            foreach (Type t in GetType().Assembly.GetTypes()) {
                ActionAttributes a = (ActionAttributes)Attribute.GetCustomAttribute(t, typeof(ActionAttributes));
                if (a != null && a.IsDefaultAction && Array.IndexOf(a.ActionsGroupTypes, GroupTypes.File) >= 0
                    && t.IsSubclassOf(typeof(AbstractClasses.Action))) {
                    ((AbstractClasses.Action)Activator.CreateInstance(t)).DoAction(item.Path, item.FileType, this, (int)nudPane.Value);
                    // Only the first match in GetTypes order runs, as a new instance made by its
                    // parameterless constructor; with no match, nothing happens.
                    return;
                }
            }
        }

        #endregion
    }
}
