/*
 * Holds a bindable list of company view models; the list starts out empty and the internal
 * Companies property lets other code read it or replace it.
 */
using Dalleno.DokuStore.Model;
using System.ComponentModel;

namespace Dalleno.DokuStore.GUI.ViewModels
{
    public class CustomerListViewModel
    {
        #region Private Members

         internal BindingList<CompanyViewModel> Companies
        {
            get { return _companies; }
             set { _companies = value; }
        }
        /// <summary>
        /// Created with the object, so Companies is an empty list rather than null until the setter
        /// swaps it.
        /// </summary>
        BindingList<CompanyViewModel> _companies = new BindingList<CompanyViewModel>();

     
        #endregion

        #region Constructors

        public CustomerListViewModel()
        {
         
        }

        #endregion 
      

       
    }

}
