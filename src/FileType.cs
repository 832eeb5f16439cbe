using System;

namespace DocExp
{
    /// <summary>
    /// A kind of file: the list group it is shown in, its extensions and its preview control.
    /// </summary>
    public class FileType
    {
        #region Variables

        /// <summary>
        /// Name
        /// </summary>
        string _Name;

        /// <summary>
        /// Extensions, lower case with the dot
        /// </summary>
        string[] _Extensions;

        /// <summary>
        /// Preview control type
        /// </summary>
        Type _PreviewType;

        #endregion

        #region Constructors & Destructors

        public FileType(string name, Type previewType, params string[] extensions)
        {
            _Name = name;
            _PreviewType = previewType;
            _Extensions = extensions;
        }

        #endregion

        /// <summary>
        /// Name, the list group's header
        /// </summary>
        public string Name
        {
            get { return _Name; }
        }

        /// <summary>
        /// Extensions, lower case with the dot
        /// </summary>
        public string[] Extensions
        {
            get { return _Extensions; }
        }

        /// <summary>
        /// The IPreview control's type, or null where the kind has none
        /// </summary>
        public Type PreviewType
        {
            get { return _PreviewType; }
        }
    }
}
