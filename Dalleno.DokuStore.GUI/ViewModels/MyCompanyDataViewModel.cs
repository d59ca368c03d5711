/*
 * Holds one CompanyViewModel for editing company data; Company stays null until a caller assigns
 * it.
 */
using Dalleno.DokuStore.Model;

namespace Dalleno.DokuStore.GUI.ViewModels
{
    public class MyCompanyDataViewModel
    {


        public MyCompanyDataViewModel()
        {

        }

        #region Properties

        public CompanyViewModel Company { get; set; }
  
    
        #endregion properties

       
    }

}
