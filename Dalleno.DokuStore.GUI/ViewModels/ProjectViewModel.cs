/*
 * Holds a project's name and location for data binding, along with its list of jobs. Name and
 * LocationName notify on change, while Id and CustomerId are plain auto-properties. Duplicate
 * makes a new project with the same name and location and adds a copy of each job made by
 * MFTJobViewModel.Duplicate.
 */
using System.ComponentModel;
using Dalleno.DokuStore.ReportModel;
using Dalleno.DokuStore.Model;
using System.Runtime.CompilerServices;

namespace Dalleno.DokuStore.GUI.ViewModels
{
    public class ProjectViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #region members
        private string _name;
        private string _locationName;
        #endregion

        #region public properties
        public int Id { get; set; }

        public int CustomerId { get; set; }

        public string Name
        {
            get { return _name; }
            set
            {
                if (value != _name)
                {
                    _name = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string LocationName
        {
            get { return _locationName; }
            set
            {
                if (value != _locationName)
                {
                    _locationName = value;
                    NotifyPropertyChanged();
                }
            }
        }

        internal BindingList<MFTJobViewModel> Jobs
        {
            get { return _jobs; }
        }

        #endregion

        #region private members
        /// <summary>
        /// The list is created at construction and exposed only through the get-only Jobs property,
        /// so Duplicate adds to it directly.
        /// </summary>
        private BindingList<MFTJobViewModel> _jobs = new BindingList<MFTJobViewModel>();
        #endregion

        #region public methods
        public static ProjectViewModel Create()
        {
            // Same as calling the constructor: Id and CustomerId are 0, both texts are null and
            // Jobs is empty.
            return new ProjectViewModel();
        }

        /// <summary>
        /// The copy keeps Id and CustomerId at 0, and its jobs follow the source's order.
        /// </summary>
        internal static ProjectViewModel Duplicate(ProjectViewModel sourceProject)
        {
            // create a copy of the project
            var newProject = new ProjectViewModel();

            newProject.Name = sourceProject.Name;
            newProject.LocationName = sourceProject.LocationName;

            foreach (var job in sourceProject.Jobs)
            {
                var newJob = MFTJobViewModel.Duplicate(job);
                newProject.Jobs.Add(newJob);
            }

            return newProject;
        }

        #endregion
    }
}
