/*
 * Loads the visual-test report attributes on construction, and SaveChanges writes that same list,
 * with any edits made to TestAttributes, back through the data layer.
 */
using Dalleno.DokuStore.Model;
using System.Collections.Generic;

namespace Dalleno.DokuStore.GUI.ViewModels
{
    internal class MFTVisualTestAttributeViewModel
    {
        
      

        internal MFTVisualTestAttributeViewModel()
        {
          TestAttributes = DAL.MFTReportAttributeDAL.GetList(EMFTReportAttributeType.VisualTest);
      
        }

        public List<MFTReportAttribute> TestAttributes{get; private set;} 

        public void SaveChanges()
        {
           DAL.MFTReportAttributeDAL.Save(TestAttributes);
        }
    }
}
