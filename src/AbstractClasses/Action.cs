using System.IO;
using System.Windows.Forms;

namespace DocExp.AbstractClasses
{
    /// <summary>
    /// Base of the actions that frmMain runs on a list item.
    /// </summary>
    public abstract class Action
    {
        #region Methods

        /// <summary>
        /// Runs the action on the file at path, in frm's preview pane numbered pane.
        /// </summary>
        public abstract void DoAction(string path, FileType parFileType, frmMain frm, int pane);

        /// <summary>
        /// Shows the message to the user.
        /// </summary>
        protected virtual void ShowError(string message)
        {
            MessageBox.Show(message);
        }

        /// <summary>
        /// Is the file there?
        /// </summary>
        protected bool FileExists(string path)
        {
            return File.Exists(path);
        }

        #endregion
    }
}
