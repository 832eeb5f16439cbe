/*
 * A list view item that also stores a file path and a file type next to the text and group it is
 * built with.
 */
using System.Windows.Forms;

namespace DocExp.Controls
{
    public class DocExpListViewItem : ListViewItem
    {
        #region Constructors & Destructors

        /// <summary>
        /// Passes text and group straight to ListViewItem; Path and FileType keep their default
        /// values until they are assigned.
        /// </summary>
        public DocExpListViewItem(string text, ListViewGroup group)
            : base(text, group)
        {
             
        }

        #endregion

        string _Path;

        /// <summary>
        /// Path
        /// </summary>
        public string Path
        {
            get { return _Path; }
            set { _Path = value; }
        }

        /// <summary>
        /// File type
        /// </summary>
        FileType _FileType;

        /// <summary>
        /// File type
        /// </summary>
        public FileType FileType
        {
            get { return _FileType; }
            set { _FileType = value; }
        }
        

    }
}
