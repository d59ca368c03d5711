/*
 * Represents one node of a tree for data binding. Each node keeps an index, key, name and three
 * item ids, raising PropertyChanged when one of these changes, and holds its children in
 * ChildItems. The TreeNode property lets a node carry a Telerik tree node, so code can move
 * between the view model and that node.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Telerik.WinControls.UI;

namespace Dalleno.DokuStore.GUI.ViewModels
{
    internal class MFTInstallationObjectViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot leave a null to invoke.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #region members
        private int _id;
        private int _index;
        private string _key;
        private string _name;
        public int _wireItemId;
        public int _fuseItemId;
        public int _rcdTypeItemId;
        #endregion

        #region constructor
        public MFTInstallationObjectViewModel()
        {
            // ChildItems has a private setter, so this is the only place it is assigned; callers
            // add children to this list and never see null.
            ChildItems = new List<MFTInstallationObjectViewModel>();
        }
        #endregion

        #region public properties
        public int Id
        {
            get { return _id; }
            set
            {
                // Id is stored without notification, unlike the other values.
                _id = value;
            }
        }

        public int Index
        {
            get { return _index; }
            set
            {
                // Ints compare by value, so assigning the current index again raises nothing.
                if (value != _index)
                {
                    _index = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string Key
        {
            get { return _key; }
            set { 
                if (value != _key)
                {
                    _key = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string Name
        {
            get { return _name; }
            set { 
                if (value != _name)
                {
                    _name = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public int WireItemId
        {
            get { return _wireItemId; }
            set
            {
                if (value != _wireItemId)
                {
                    _wireItemId = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public int FuseItemId
        {
            get { return _fuseItemId; }
            set
            {
                if (value != _fuseItemId)
                {
                    _fuseItemId = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public int RCDTypeItemId
        {
            get { return _rcdTypeItemId; }
            set
            {
                if (value != _rcdTypeItemId)
                {
                    _rcdTypeItemId = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public List<MFTInstallationObjectViewModel> ChildItems { get; private set; }

        /// <summary>
        /// Set from outside; nothing in this class reads or fills it.
        /// </summary>
        public Telerik.WinControls.UI.RadTreeNode TreeNode { get; set; }
        #endregion
    }
}
