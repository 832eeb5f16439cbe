/*
 * Shows a file in a preview panel of the main form when the file exists and its type names a
 * preview control type. It finds the split container "SCP" plus the pane number and the panel
 * "pnlPreview" plus the pane number inside its Panel1. It shows Panel1 and collapses Panel2,
 * replaces any earlier preview control with a new one docked to fill, and passes it the path. Any
 * exception is reported through ShowError and not thrown on.
 */
using System;
using System.Windows.Forms;
using DocExp.AbstractClasses;
using DocExp.Attributes;
using DocExp.Enums;
using DocExp.Interfaces;
using System.IO;

namespace DocExp.Actions
{
    [ActionAttributes(ActionName = "Preview", IsDefaultAction = true, ActionsGroupTypes = new[] { GroupTypes.File })]
    public class Preview : DocExp.AbstractClasses.Action
    {
        #region Methods
        public override void DoAction(string path, FileType parFileType, frmMain frm, int pane)
        {
            try {
                if (FileExists(path)) {
                    if (parFileType.PreviewType == null) {
                        this.ShowError("Preview not available");
                        return;
                    }
                    // Find throws if no "SCP" + pane container exists; the catch below reports that
                    // as a load error.
                    SplitContainer scp = (SplitContainer)frm.Controls.Find("SCP" + pane, true)[0];
                    Panel pnlPreview = new Panel();
                    // Panes 1 to 3 pick the form's panel; for any other value the preview goes
                    // into the new Panel created above, which is never added to the form.
                    if (pane == 1) {
                        pnlPreview = (Panel)scp.Panel1.Controls.Find("pnlPreview" + pane, true)[0];
                        scp.Panel1Collapsed = false;
                        scp.Panel2Collapsed = true;
                    } else if (pane == 2){
                        pnlPreview = (Panel)scp.Panel1.Controls.Find("pnlPreview" + pane, true)[0];
                        scp.Panel1Collapsed = false;
                        scp.Panel2Collapsed = true;
                    } else if (pane == 3) {
                        pnlPreview = (Panel)scp.Panel1.Controls.Find("pnlPreview" + pane, true)[0];
                        scp.Panel1Collapsed = false;
                        scp.Panel2Collapsed = true;
                    }
                    IPreview preview;
                    if (pnlPreview.Controls.Count > 0) {
                        // Clear only removes controls, so the old preview is disposed first to
                        // release it.
                        pnlPreview.Controls[0].Dispose();
                    }
                    pnlPreview.Controls.Clear();
                    // Needs a public parameterless constructor, and a type that is not an IPreview
                    // Control fails the cast; the catch reports both cases.
                    preview = (IPreview)Activator.CreateInstance(parFileType.PreviewType);
                    pnlPreview.Controls.Add((Control)preview);
                    ((Control)preview).Dock = DockStyle.Fill;
                    preview.Preview(path);
                }
            } catch (Exception ex) { this.ShowError("An error occured while loading preview control" + ex); }
        }
        #endregion
    }
}
