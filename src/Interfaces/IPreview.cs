/*
 * Implemented by preview controls, which the Preview action docks into a panel before passing the
 * path.
 */
using System;

namespace DocExp.Interfaces
{
    public interface IPreview
    {
        #region Methods
        void Preview(String path);
        #endregion
    }
}
