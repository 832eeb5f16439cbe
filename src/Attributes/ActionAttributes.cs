using System;

namespace DocExp.Attributes
{
    /// <summary>
    /// Tags an action with its display name, whether it is the default, and the groups it applies
    /// to.
    /// </summary>
    public class ActionAttributes : Attribute
    {
        #region Variables

        /// <summary>
        /// Action name
        /// </summary>
        string _ActionName;

        /// <summary>
        /// Is default action?
        /// </summary>
        bool _IsDefaultAction;

        /// <summary>
        /// ActionGroup types
        /// </summary>
        DocExp.Enums.GroupTypes[] _ActionsGroupTypes;

        #endregion

        /// <summary>
        /// Action name
        /// </summary>
        public string ActionName
        {
            get { return _ActionName; }
            set { _ActionName = value; }
        }

        /// <summary>
        /// Is default action?
        /// </summary>
        public bool IsDefaultAction
        {
            get { return _IsDefaultAction; }
            set { _IsDefaultAction = value; }
        }

        /// <summary>
        /// ActionGroup types
        /// </summary>
        public  DocExp.Enums.GroupTypes[] ActionsGroupTypes
        {
            get { return _ActionsGroupTypes; }
            set { _ActionsGroupTypes = value; }
        }        
    }
}
