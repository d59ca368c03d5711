/*
 * Builds a printable report model from one tester download and the options the user picked for the
 * report. CreateReport checks the device data, and GetReportData then fills the header blocks from
 * the options and the stored data: own company, inspector, customer, project, contact, test norms
 * and three checklist groups. AddTestResults then walks the device results in order and groups
 * them into a tree of jobs, boards and circuits. Each individual test becomes one report row,
 * formatted by a method chosen by test type. Two fields carry data through a single run: the
 * stored job list, which names the tree nodes, and the running maximum earth resistance.
 * GetReportData resets both before use.
 */
using Dalleno.DokuStore.DeviceDataModel.MFT;
using Dalleno.DokuStore.Model;
using Dalleno.DokuStore.ReportModel;
using Dalleno.DokuStore.ReportModel.MFT;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Text;

namespace Dalleno.DokuStore.ReportGeneration.MFT
{
    /// <summary>
    /// The class has no constructor, so a new instance starts with a null job list and a maximum of
    /// 0. Only CreateReport is public, and every other method is reached from GetReportData. The
    /// two fields are read and written by helpers deep in the call chain rather than passed as
    /// arguments, so a helper's result can depend on what ran before it in the same report.
    /// </summary>
    public class MFTReportGenerator
    {
        /// <summary>
        /// This holds the jobs loaded from the database for the current report's project or
        /// customer, or null when neither was given. Only GetMFTJob reads it directly. Board and
        /// circuit data are reached through the job objects it returns.
        /// </summary>
        private List<MFTJob> _customerMFTJobs;
        /// <summary>
        /// This is the highest parsed earth resistance seen so far in the current report. Only
        /// GetEarthTestResult raises it, and GetReportData copies it onto the report once the walk
        /// is done.
        /// </summary>
        private double _maxEarthResistance;

        /// <summary>
        /// This is the entry point. The device data is required, and it is checked before any
        /// database access. reportParameter is not checked, so a null value throws in
        /// GetReportData. Because of the shared fields, one instance must not build two reports at
        /// once.
        /// </summary>
        public ReportModel.MFT.MFTReport CreateReport(MFTDeviceData deviceData, MFTReportParameter reportParameter)
        {
            // This check runs before any database call or field reset, so a missing device data
            // set leaves the instance's fields as the previous report left them.
            if (deviceData == null)
            {
                throw new ArgumentNullException("deviceData");
            }

            // Each call returns a newly built report object. Apart from the two fields, nothing
            // from an earlier report is reused.
            return GetReportData(deviceData, reportParameter);
        }

        private ReportModel.MFT.MFTReport GetReportData(MFTDeviceData deviceData, MFTReportParameter reportParameter)
        {
            //hole mft job daten aus der DB
            // The job list lives in a field shared by all calls, so it is reset here; without the
            // reset, a second report with neither project nor customer would reuse the first
            // report's jobs.
            _customerMFTJobs = null;
            // The project takes priority over the customer. When both are set, jobs are loaded
            // only by project id, though AddCustomerData still fills the customer block. When
            // neither is set the list stays null, so GetMFTJob finds nothing and every tree node
            // carries only its device index.
            if (reportParameter.Project != null)
            {
                _customerMFTJobs = Dalleno.DokuStore.DAL.MFTJobDAL.GetByProject(reportParameter.Project.Id);
            }
            else if (reportParameter.Customer != null)
            {
                _customerMFTJobs = Dalleno.DokuStore.DAL.MFTJobDAL.GetByCustomer(reportParameter.Customer.Id);
            }

            ReportModel.MFT.MFTReport result = new ReportModel.MFT.MFTReport();

            // The model, serial number and firmware are copied unchanged from the device data.
            // Below, the protocol number joins today's local date as eight digits yyyyMMdd with a
            // hyphen and the counter, so a counter of 12 gives the date digits followed by "-12".
            // The counter is only read here, never increased.
            result.MFTModel = deviceData.MFTModel;
            result.MFTSerialNumber = deviceData.MFTSerialNumber;
            result.MFTFirmware = deviceData.MFTFirmware;

            //Protokollnummer
            result.ProtocolNo = string.Format("{0}-{1}", DateTime.Now.ToString("yyyyMMdd"), reportParameter.ProtocolNoCounter);

            //prüfdatum von und bis
            result.TestDateStart = reportParameter.TestDateStart;
            // The start and end dates are copied as given. Nothing here checks that the start lies
            // before the end or that either is set.
            result.TestDateEnd = reportParameter.TestDateEnd;

            // Each Add call writes its own part of the report and none reads another's output, so
            // their order among themselves does not matter. The company, inspector, customer,
            // project, contact and the three checklist blocks are always created, even when their
            // source is null, so later readers of the report never meet a null block there.
            AddMyCompanyData(result);
            AddTestPersonData(result, reportParameter.TestPerson, reportParameter);
            AddCustomerData(result, reportParameter.Customer);
            AddProjectData(result, reportParameter.Project);
            AddContactPersonData(result, reportParameter.FacilityOperator);
            AddCommonHeaderData(result, reportParameter);
            // Only test norms marked as checked set a text and a flag. Unchecked or unused slots
            // keep whatever default a new report object has.
            AddTestNormAttributes(result, reportParameter);
            AddVisualTestAttributes(result, reportParameter);
            AddFunctionalTestAttributes(result, reportParameter);
            AddPotentialEqualizationAttributes(result, reportParameter);

            // The maximum earth resistance lives in a field shared by all calls, so it is reset
            // here before the results are walked. Without the reset, a second report from the same
            // generator would inherit the first report's maximum.
            _maxEarthResistance = 0;
            // This call must come after the reset above and before the maximum is read below,
            // because GetEarthTestResult raises the field during the walk.
            AddTestResults(deviceData, result, reportParameter);

            // The maximum covers only earth tests that passed every job, board, circuit and
            // test-number filter. Filtered-out results never reach GetEarthTestResult.
            result.MaxEarthResistance = _maxEarthResistance;

            return result;
        }

        /// <summary>
        /// A fresh company block is always set, so the report never holds a null MyData even when
        /// no own company is stored.
        /// </summary>
        private void AddMyCompanyData(ReportModel.MFT.MFTReport reportData)
        {
            reportData.MyData = new MyCompany();

            // When no own company is stored, the method returns here and the empty block created
            // above stays on the report.
            Company me = DAL.CompanyDAL.GetMyCompany();

            if (me == null)
            {
                return;
            }

            // The fields are assigned one by one without change or checks, so a null field on the
            // stored company stays null on the report.
            reportData.MyData.Name = me.Name;

            reportData.MyData.Address1 = me.Address1;
            reportData.MyData.Address2 = me.Address2;
            reportData.MyData.ZipCode = me.ZipCode;
            reportData.MyData.City = me.City;
            reportData.MyData.Country = me.Country;

            reportData.MyData.Phone = me.Phone;
            reportData.MyData.Fax = me.Fax;
            reportData.MyData.EMail = me.EMail;

            reportData.MyData.LogoImage = me.LogoImage;
        }

        private void AddTestPersonData(ReportModel.MFT.MFTReport reportData, Person testPerson, MFTReportParameter reportParameter)
        {
            // The inspector block is created before the null check, so report.TestPerson is never
            // null, even for a report without an inspector.
            reportData.TestPerson = new TestPerson();

            // If no inspector is given, the report is marked as valid without signature and all
            // inspector fields stay empty.
            if (testPerson != null)
            {
                // With an inspector given, the flag follows that person's own NoSignatureText
                // setting rather than being forced on.
                reportData.ShowDocumentValidWithoutSignatureText = testPerson.NoSignatureText;
            }
            else
            {
                reportData.ShowDocumentValidWithoutSignatureText = true;
                return;
            }

            // These contact and qualification fields are copied as they are. Only the signature
            // below gets an emptiness check.
            reportData.TestPerson.Name = testPerson.Name;
            reportData.TestPerson.Phone = testPerson.Phone;
            reportData.TestPerson.MobilePhone = testPerson.MobilePhone;
            reportData.TestPerson.EMail = testPerson.EMail;
            reportData.TestPerson.QualificationInfo = testPerson.QualificationInfo;
            reportData.TestPerson.Notice = testPerson.Notice;

            // An empty signature array is treated the same as none.
            if ((testPerson.SignatureImage != null) && (testPerson.SignatureImage.Length > 0))
            {
                reportData.TestPerson.SignatureImage = testPerson.SignatureImage;
            }
        }

        private void AddCommonHeaderData(ReportModel.MFT.MFTReport reportData, MFTReportParameter reportParameter)
        {
            // The header values are passed through unchanged from the options. None is computed
            // here, and in particular NextTestDate is not derived from the test dates.
            reportData.TestReason = reportParameter.TestReason;
            reportData.NetworkConfiguration = reportParameter.NetworkConfiguration;
            reportData.ElectricalNetwork = reportParameter.ElectricalNetwork;
            reportData.NetworkOperator = reportParameter.NetworkOperator;
            reportData.VoltageDropDetected = reportParameter.VoltageDropDetected;
            reportData.EarthConductorOk = reportParameter.EarthConductorOk;
            reportData.TestResultOk = reportParameter.TestResultOk;
            reportData.TestBadgeYes = reportParameter.TestBadgeYes;
            reportData.NextTestDate = reportParameter.NextTestDate;
        }

        private void AddCustomerData(ReportModel.MFT.MFTReport reportData, Company customer)
        {
            // The customer block is always created. Without a customer, all its fields keep their
            // defaults and the method stops here.
            reportData.Customer = new Client();

            if (customer == null)
            {
                return;
            }

            reportData.Customer.CustomerNo = customer.CustomerNo;
            reportData.Customer.Name = customer.Name;
            reportData.Customer.Address1 = customer.Address1;
            reportData.Customer.Address2 = customer.Address2;
            reportData.Customer.ZipCode = customer.ZipCode;
            reportData.Customer.City = customer.City;
            reportData.Customer.Country = customer.Country;
            reportData.Customer.Phone = customer.Phone;
            reportData.Customer.Fax = customer.Fax;
            reportData.Customer.EMail = customer.EMail;
        }

        private void AddProjectData(ReportModel.MFT.MFTReport reportData, Project project)
        {
            // The project block is always created, and only the name and location are taken over
            // from a given project.
            reportData.Project = new CustomerProject();

            if (project == null)
            {
                return;
            }

            reportData.Project.Name = project.Name;
            reportData.Project.LocationName = project.LocationName;
        }

        private void AddContactPersonData(ReportModel.MFT.MFTReport reportData, Person contactPerson)
        {
            // The contact block comes from the FacilityOperator option. Unlike the inspector, the
            // signature here is copied even when the array is empty, because there is no length
            // check.
            reportData.ContactPerson = new ContactPerson();

            if (contactPerson == null)
            {
                return;
            }

            reportData.ContactPerson.EMail = contactPerson.EMail;
            reportData.ContactPerson.MobilePhone = contactPerson.MobilePhone;
            reportData.ContactPerson.Name = contactPerson.Name;
            reportData.ContactPerson.Notice = contactPerson.Notice;
            reportData.ContactPerson.Phone = contactPerson.Phone;
            reportData.ContactPerson.SignatureImage = contactPerson.SignatureImage;
        }

        private void AddTestNormAttributes(ReportModel.MFT.MFTReport reportData, MFTReportParameter reportParameter)
        {
            // A null norm list returns before any slot is touched. No new object is created here,
            // because the norm slots are fields of the report itself.
            if (reportParameter.TestNormAttributes == null)
            {
                return;
            }

            // Only checked norms are placed, filling slots 1 to 6 in list order. Any checked norm
            // beyond the sixth is dropped.
            int index = 1;

            foreach (Dalleno.DokuStore.Model.MFTReportAttribute attribute in reportParameter.TestNormAttributes)
            {
                // Only CheckState 1 counts as checked, and the slot counter moves only for checked
                // items. With states 0, 1, 0, 1, the second item goes into slot 1 and the fourth
                // into slot 2, while slots 3 to 6 keep their defaults.
                if (attribute.CheckState == 1)
                {
                    if (index == 1)
                    {
                        reportData.TestNormText1 = attribute.DisplayText;
                        reportData.TestNormChecked1 = true;
                    }
                    else if (index == 2)
                    {
                        reportData.TestNormText2 = attribute.DisplayText;
                        reportData.TestNormChecked2 = true;
                    }
                    else if (index == 3)
                    {
                        reportData.TestNormText3 = attribute.DisplayText;
                        reportData.TestNormChecked3 = true;
                    }
                    else if (index == 4)
                    {
                        reportData.TestNormText4 = attribute.DisplayText;
                        reportData.TestNormChecked4 = true;
                    }
                    else if (index == 5)
                    {
                        reportData.TestNormText5 = attribute.DisplayText;
                        reportData.TestNormChecked5 = true;
                    }
                    else if (index == 6)
                    {
                        reportData.TestNormText6 = attribute.DisplayText;
                        reportData.TestNormChecked6 = true;
                    }

                    // The counter keeps rising past 6, but no branch matches such values, so the
                    // extra checked norms are skipped.
                    ++index;
                }
            }
        }

        private void AddVisualTestAttributes(ReportModel.MFT.MFTReport reportData, MFTReportParameter reportParameter)
        {
            // The visual block is always created, so a null attribute list gives a block with all
            // names empty and all boxes unticked.
            reportData.VisualTestAttributes = new VisualTestAttributes();

            if (reportParameter.VisualTestAttributes == null)
            {
                return;
            }

            bool state_Ok;
            bool state_NotOk;
            foreach (Dalleno.DokuStore.Model.MFTReportAttribute to in reportParameter.VisualTestAttributes)
            {
                // Both flags are reset for each attribute, so one attribute's state can never
                // carry over to the next.
                state_Ok = false;
                state_NotOk = false;

                // CheckState 1 means OK and 0 means not OK. Any other value leaves both boxes
                // unticked. This rule is the same for the visual, functional and equalization
                // lists.
                if (to.CheckState == 1)
                {
                    state_Ok = true;
                    state_NotOk = false;
                }
                else if (to.CheckState == 0)
                {
                    state_Ok = false;
                    state_NotOk = true;
                }
                else
                {
                    state_Ok = false;
                    state_NotOk = false;
                }

                // Here the slot comes from the attribute's own Index, not its position in the
                // list. An index outside 1 to 16 is ignored, and a duplicate index overwrites the
                // earlier one.
                if (to.Index == 1)
                {
                    // For example, an attribute with Index 3 and CheckState 0 sets
                    // VisualTestAttributeName3, a false OK flag and a true NotOK flag, wherever it
                    // stands in the list.
                    reportData.VisualTestAttributes.VisualTestAttributeName1 = to.DisplayText;
                    reportData.VisualTestAttributes.VisualTestAttribute1_OK = state_Ok;
                    reportData.VisualTestAttributes.VisualTestAttribute1_NotOK = state_NotOk;
                }
                else if (to.Index == 2)
                {
                    reportData.VisualTestAttributes.VisualTestAttributeName2 = to.DisplayText;
                    reportData.VisualTestAttributes.VisualTestAttribute2_OK = state_Ok;
                    reportData.VisualTestAttributes.VisualTestAttribute2_NotOK = state_NotOk;
                }
                else if (to.Index == 3)
                {
                    reportData.VisualTestAttributes.VisualTestAttributeName3 = to.DisplayText;
                    reportData.VisualTestAttributes.VisualTestAttribute3_OK = state_Ok;
                    reportData.VisualTestAttributes.VisualTestAttribute3_NotOK = state_NotOk;
                }
                else if (to.Index == 4)
                {
                    reportData.VisualTestAttributes.VisualTestAttributeName4 = to.DisplayText;
                    reportData.VisualTestAttributes.VisualTestAttribute4_OK = state_Ok;
                    reportData.VisualTestAttributes.VisualTestAttribute4_NotOK = state_NotOk;
                }
                else if (to.Index == 5)
                {
                    reportData.VisualTestAttributes.VisualTestAttributeName5 = to.DisplayText;
                    reportData.VisualTestAttributes.VisualTestAttribute5_OK = state_Ok;
                    reportData.VisualTestAttributes.VisualTestAttribute5_NotOK = state_NotOk;
                }
                else if (to.Index == 6)
                {
                    reportData.VisualTestAttributes.VisualTestAttributeName6 = to.DisplayText;
                    reportData.VisualTestAttributes.VisualTestAttribute6_OK = state_Ok;
                    reportData.VisualTestAttributes.VisualTestAttribute6_NotOK = state_NotOk;
                }
                else if (to.Index == 7)
                {
                    reportData.VisualTestAttributes.VisualTestAttributeName7 = to.DisplayText;
                    reportData.VisualTestAttributes.VisualTestAttribute7_OK = state_Ok;
                    reportData.VisualTestAttributes.VisualTestAttribute7_NotOK = state_NotOk;
                }
                else if (to.Index == 8)
                {
                    reportData.VisualTestAttributes.VisualTestAttributeName8 = to.DisplayText;
                    reportData.VisualTestAttributes.VisualTestAttribute8_OK = state_Ok;
                    reportData.VisualTestAttributes.VisualTestAttribute8_NotOK = state_NotOk;
                }
                else if (to.Index == 9)
                {
                    reportData.VisualTestAttributes.VisualTestAttributeName9 = to.DisplayText;
                    reportData.VisualTestAttributes.VisualTestAttribute9_OK = state_Ok;
                    reportData.VisualTestAttributes.VisualTestAttribute9_NotOK = state_NotOk;
                }
                else if (to.Index == 10)
                {
                    reportData.VisualTestAttributes.VisualTestAttributeName10 = to.DisplayText;
                    reportData.VisualTestAttributes.VisualTestAttribute10_OK = state_Ok;
                    reportData.VisualTestAttributes.VisualTestAttribute10_NotOK = state_NotOk;
                }
                else if (to.Index == 11)
                {
                    reportData.VisualTestAttributes.VisualTestAttributeName11 = to.DisplayText;
                    reportData.VisualTestAttributes.VisualTestAttribute11_OK = state_Ok;
                    reportData.VisualTestAttributes.VisualTestAttribute11_NotOK = state_NotOk;
                }
                else if (to.Index == 12)
                {
                    reportData.VisualTestAttributes.VisualTestAttributeName12 = to.DisplayText;
                    reportData.VisualTestAttributes.VisualTestAttribute12_OK = state_Ok;
                    reportData.VisualTestAttributes.VisualTestAttribute12_NotOK = state_NotOk;
                }
                else if (to.Index == 13)
                {
                    reportData.VisualTestAttributes.VisualTestAttributeName13 = to.DisplayText;
                    reportData.VisualTestAttributes.VisualTestAttribute13_OK = state_Ok;
                    reportData.VisualTestAttributes.VisualTestAttribute13_NotOK = state_NotOk;
                }
                else if (to.Index == 14)
                {
                    reportData.VisualTestAttributes.VisualTestAttributeName14 = to.DisplayText;
                    reportData.VisualTestAttributes.VisualTestAttribute14_OK = state_Ok;
                    reportData.VisualTestAttributes.VisualTestAttribute14_NotOK = state_NotOk;
                }
                else if (to.Index == 15)
                {
                    reportData.VisualTestAttributes.VisualTestAttributeName15 = to.DisplayText;
                    reportData.VisualTestAttributes.VisualTestAttribute15_OK = state_Ok;
                    reportData.VisualTestAttributes.VisualTestAttribute15_NotOK = state_NotOk;
                }
                else if (to.Index == 16)
                {
                    reportData.VisualTestAttributes.VisualTestAttributeName16 = to.DisplayText;
                    reportData.VisualTestAttributes.VisualTestAttribute16_OK = state_Ok;
                    reportData.VisualTestAttributes.VisualTestAttribute16_NotOK = state_NotOk;
                }
            }
        }

        private void AddFunctionalTestAttributes(ReportModel.MFT.MFTReport reportData, MFTReportParameter reportParameter)
        {
            // As with the visual block, the functional block is created before the null check, so
            // it is present even without attributes.
            reportData.FunctionalTestAttributes = new ReportModel.MFT.FunctionalTestAttributes();

            if (reportParameter.FunctionalTestAttributes == null)
            {
                return;
            }

            bool state_Ok;
            bool state_NotOk;
            // Each functional attribute is mapped with the same CheckState rule and the same
            // Index-based slot choice as the visual list.
            foreach (Dalleno.DokuStore.Model.MFTReportAttribute to in reportParameter.FunctionalTestAttributes)
            {
                state_Ok = false;
                state_NotOk = false;

                if (to.CheckState == 1)
                {
                    state_Ok = true;
                    state_NotOk = false;
                }
                else if (to.CheckState == 0)
                {
                    state_Ok = false;
                    state_NotOk = true;
                }
                else
                {
                    state_Ok = false;
                    state_NotOk = false;
                }

                // Only slots 1 to 8 exist for functional tests, and other indexes are dropped.
                if (to.Index == 1)
                {
                    reportData.FunctionalTestAttributes.FunctionalTestAttribute1_Name = to.DisplayText;
                    reportData.FunctionalTestAttributes.FunctionalTestAttribute1_OK = state_Ok;
                    reportData.FunctionalTestAttributes.FunctionalTestAttribute1_NotOK = state_NotOk;
                }
                else if (to.Index == 2)
                {
                    reportData.FunctionalTestAttributes.FunctionalTestAttribute2_Name = to.DisplayText;
                    reportData.FunctionalTestAttributes.FunctionalTestAttribute2_OK = state_Ok;
                    reportData.FunctionalTestAttributes.FunctionalTestAttribute2_NotOK = state_NotOk;
                }
                else if (to.Index == 3)
                {
                    reportData.FunctionalTestAttributes.FunctionalTestAttribute3_Name = to.DisplayText;
                    reportData.FunctionalTestAttributes.FunctionalTestAttribute3_OK = state_Ok;
                    reportData.FunctionalTestAttributes.FunctionalTestAttribute3_NotOK = state_NotOk;
                }
                else if (to.Index == 4)
                {
                    reportData.FunctionalTestAttributes.FunctionalTestAttribute4_Name = to.DisplayText;
                    reportData.FunctionalTestAttributes.FunctionalTestAttribute4_OK = state_Ok;
                    reportData.FunctionalTestAttributes.FunctionalTestAttribute4_NotOK = state_NotOk;
                }
                else if (to.Index == 5)
                {
                    reportData.FunctionalTestAttributes.FunctionalTestAttribute5_Name = to.DisplayText;
                    reportData.FunctionalTestAttributes.FunctionalTestAttribute5_OK = state_Ok;
                    reportData.FunctionalTestAttributes.FunctionalTestAttribute5_NotOK = state_NotOk;
                }
                else if (to.Index == 6)
                {
                    reportData.FunctionalTestAttributes.FunctionalTestAttribute6_Name = to.DisplayText;
                    reportData.FunctionalTestAttributes.FunctionalTestAttribute6_OK = state_Ok;
                    reportData.FunctionalTestAttributes.FunctionalTestAttribute6_NotOK = state_NotOk;
                }
                else if (to.Index == 7)
                {
                    reportData.FunctionalTestAttributes.FunctionalTestAttribute7_Name = to.DisplayText;
                    reportData.FunctionalTestAttributes.FunctionalTestAttribute7_OK = state_Ok;
                    reportData.FunctionalTestAttributes.FunctionalTestAttribute7_NotOK = state_NotOk;
                }
                else if (to.Index == 8)
                {
                    reportData.FunctionalTestAttributes.FunctionalTestAttribute8_Name = to.DisplayText;
                    reportData.FunctionalTestAttributes.FunctionalTestAttribute8_OK = state_Ok;
                    reportData.FunctionalTestAttributes.FunctionalTestAttribute8_NotOK = state_NotOk;
                }
            }
        }

        private void AddPotentialEqualizationAttributes(ReportModel.MFT.MFTReport reportData, MFTReportParameter reportParameter)
        {
            // The equalization block is created before the null check in the same way.
            reportData.PotentialEqualizationAttributes = new ReportModel.MFT.PotentialEqualizationAttributes();

            if (reportParameter.PotentialEqualizationAttributes == null)
            {
                return;
            }

            bool state_Ok;
            bool state_NotOk;
            // Each equalization attribute follows the same state rule and the same Index-based
            // slots as the other two checklists.
            foreach (Dalleno.DokuStore.Model.MFTReportAttribute to in reportParameter.PotentialEqualizationAttributes)
            {
                state_Ok = false;
                state_NotOk = false;

                if (to.CheckState == 1)
                {
                    state_Ok = true;
                    state_NotOk = false;
                }
                else if (to.CheckState == 0)
                {
                    state_Ok = false;
                    state_NotOk = true;
                }
                else
                {
                    state_Ok = false;
                    state_NotOk = false;
                }

                // Only slots 1 to 15 exist for potential equalization, and other indexes are
                // dropped.
                if (to.Index == 1)
                {
                    reportData.PotentialEqualizationAttributes.Attribute1_Name = to.DisplayText;
                    reportData.PotentialEqualizationAttributes.Attribute1_OK = state_Ok;
                    reportData.PotentialEqualizationAttributes.Attribute1_NotOK = state_NotOk;
                }
                else if (to.Index == 2)
                {
                    reportData.PotentialEqualizationAttributes.Attribute2_Name = to.DisplayText;
                    reportData.PotentialEqualizationAttributes.Attribute2_OK = state_Ok;
                    reportData.PotentialEqualizationAttributes.Attribute2_NotOK = state_NotOk;
                }
                else if (to.Index == 3)
                {
                    reportData.PotentialEqualizationAttributes.Attribute3_Name = to.DisplayText;
                    reportData.PotentialEqualizationAttributes.Attribute3_OK = state_Ok;
                    reportData.PotentialEqualizationAttributes.Attribute3_NotOK = state_NotOk;
                }
                else if (to.Index == 4)
                {
                    reportData.PotentialEqualizationAttributes.Attribute4_Name = to.DisplayText;
                    reportData.PotentialEqualizationAttributes.Attribute4_OK = state_Ok;
                    reportData.PotentialEqualizationAttributes.Attribute4_NotOK = state_NotOk;
                }
                else if (to.Index == 5)
                {
                    reportData.PotentialEqualizationAttributes.Attribute5_Name = to.DisplayText;
                    reportData.PotentialEqualizationAttributes.Attribute5_OK = state_Ok;
                    reportData.PotentialEqualizationAttributes.Attribute5_NotOK = state_NotOk;
                }
                else if (to.Index == 6)
                {
                    reportData.PotentialEqualizationAttributes.Attribute6_Name = to.DisplayText;
                    reportData.PotentialEqualizationAttributes.Attribute6_OK = state_Ok;
                    reportData.PotentialEqualizationAttributes.Attribute6_NotOK = state_NotOk;
                }
                else if (to.Index == 7)
                {
                    reportData.PotentialEqualizationAttributes.Attribute7_Name = to.DisplayText;
                    reportData.PotentialEqualizationAttributes.Attribute7_OK = state_Ok;
                    reportData.PotentialEqualizationAttributes.Attribute7_NotOK = state_NotOk;
                }
                else if (to.Index == 8)
                {
                    reportData.PotentialEqualizationAttributes.Attribute8_Name = to.DisplayText;
                    reportData.PotentialEqualizationAttributes.Attribute8_OK = state_Ok;
                    reportData.PotentialEqualizationAttributes.Attribute8_NotOK = state_NotOk;
                }
                else if (to.Index == 9)
                {
                    reportData.PotentialEqualizationAttributes.Attribute9_Name = to.DisplayText;
                    reportData.PotentialEqualizationAttributes.Attribute9_OK = state_Ok;
                    reportData.PotentialEqualizationAttributes.Attribute9_NotOK = state_NotOk;
                }
                else if (to.Index == 10)
                {
                    reportData.PotentialEqualizationAttributes.Attribute10_Name = to.DisplayText;
                    reportData.PotentialEqualizationAttributes.Attribute10_OK = state_Ok;
                    reportData.PotentialEqualizationAttributes.Attribute10_NotOK = state_NotOk;
                }
                else if (to.Index == 11)
                {
                    reportData.PotentialEqualizationAttributes.Attribute11_Name = to.DisplayText;
                    reportData.PotentialEqualizationAttributes.Attribute11_OK = state_Ok;
                    reportData.PotentialEqualizationAttributes.Attribute11_NotOK = state_NotOk;
                }
                else if (to.Index == 12)
                {
                    reportData.PotentialEqualizationAttributes.Attribute12_Name = to.DisplayText;
                    reportData.PotentialEqualizationAttributes.Attribute12_OK = state_Ok;
                    reportData.PotentialEqualizationAttributes.Attribute12_NotOK = state_NotOk;
                }
                else if (to.Index == 13)
                {
                    reportData.PotentialEqualizationAttributes.Attribute13_Name = to.DisplayText;
                    reportData.PotentialEqualizationAttributes.Attribute13_OK = state_Ok;
                    reportData.PotentialEqualizationAttributes.Attribute13_NotOK = state_NotOk;
                }
                else if (to.Index == 14)
                {
                    reportData.PotentialEqualizationAttributes.Attribute14_Name = to.DisplayText;
                    reportData.PotentialEqualizationAttributes.Attribute14_OK = state_Ok;
                    reportData.PotentialEqualizationAttributes.Attribute14_NotOK = state_NotOk;
                }
                else if (to.Index == 15)
                {
                    reportData.PotentialEqualizationAttributes.Attribute15_Name = to.DisplayText;
                    reportData.PotentialEqualizationAttributes.Attribute15_OK = state_Ok;
                    reportData.PotentialEqualizationAttributes.Attribute15_NotOK = state_NotOk;
                }
            }
        }

        private void AddTestResults(MFTDeviceData deviceData, ReportModel.MFT.MFTReport reportData, MFTReportParameter reportParameter)
        {
            //Hier alle Testergebnisse durchlaufen. Dabei die logische Struktur aufbauen
            //Auftrag -> Verteiler -> Stromkreis -> Einzelprüfungen
            reportData.Jobs = new List<ReportModel.MFT.Job>();

            // These three locals cache the node last used at each level. Consecutive device
            // results for the same job, board and circuit skip the searches and reuse the cached
            // nodes directly.
            ReportModel.MFT.Job reportJob = null;
            ReportModel.MFT.Distribution reportDistribution = null;
            ReportModel.MFT.Circuit reportCircuit = null;

            // These are the database counterparts, kept in step with the cached report nodes. Each
            // lower lookup searches only inside the matching parent: boards inside dbJob and
            // circuits inside dbDistribution.
            MFTJob dbJob = null;
            MFTDistribution dbDistribution = null;
            MFTCircuit dbCircuit = null;

            //Iteration über alle Testergebnisse
            foreach (Dalleno.DokuStore.DeviceDataModel.MFT.TestResult deviceTestResult in deviceData.TestResults)
            {
                // A filter value of -1 means the filter is off. The other filters are applied in
                // the same way, and a result must pass all of them.
                if ((reportParameter.FilterJob != -1) && (deviceTestResult.Job != reportParameter.FilterJob))
                {
                    // For example, FilterJob 2 keeps only results whose Job is 2. Skipped results
                    // create no nodes, so these filters alone never leave empty branches.
                    continue;
                }

                // The filters are independent. FilterJob -1 with FilterDistribution 3 keeps board
                // 3 of every job.
                if ((reportParameter.FilterDistribution != -1) && (deviceTestResult.Board != reportParameter.FilterDistribution))
                {
                    continue;
                }

                if ((reportParameter.FilterCircuit != -1) && (deviceTestResult.Circuit != reportParameter.FilterCircuit))
                {
                    continue;
                }

                //1. Auftrag (eigentlich nicht wirklich benötigt, kommt aber für Ausgabe mit Auflistung
                // der Aufträge (00001) im Drucker vor.
                if ((reportJob == null) || (reportJob.Index != deviceTestResult.Job))
                {
                    // Board and circuit numbers are only unique inside their parent. After a job
                    // change both cached children are therefore dropped and must be found again,
                    // even if the next result has the same board number as before. The database
                    // job is looked up afresh on every change.
                    dbJob = GetMFTJob(deviceTestResult.Job);
                    // GetReportJob reuses an existing node when a job's results are not
                    // contiguous. A job that reappears after another one still ends up as a single
                    // node.
                    reportJob = GetReportJob(deviceTestResult.Job, reportData, dbJob);

                    //nachfolgende zurücksetzen auf null.
                    reportDistribution = null;
                    reportCircuit = null;
                }

                //2. Verteiler
                if ((reportDistribution == null) || (reportDistribution.Index != deviceTestResult.Board))
                {
                    // The database lookup goes through dbJob, which is null when no job list was
                    // loaded or the job is unknown. In that case every lower lookup also returns
                    // null, and the nodes get only their index.
                    dbDistribution = GetMFTDistribution(deviceTestResult.Board, dbJob);
                    // The search for an existing board runs only within the current job, so board
                    // 1 of job 1 and board 1 of job 2 stay separate nodes.
                    reportDistribution = GetReportDistribution(deviceTestResult.Board, reportJob, dbDistribution);

                    //nachfolgende zurücksetzen auf null.
                    reportCircuit = null;
                }

                //3. Stromkreis
                if ((reportCircuit == null) || (reportCircuit.Index != deviceTestResult.Circuit))
                {
                    // dbDistribution was last set at the most recent board change, so it belongs
                    // to the same board as reportDistribution. A null value there gives a null
                    // circuit here.
                    dbCircuit = GetMFTCircuit(deviceTestResult.Circuit, dbDistribution);
                    // A circuit is created before any of its tests pass the test number filter, so
                    // it can end up with no results. The pruning after the loop removes such empty
                    // nodes.
                    reportCircuit = GetReportCircuit(deviceTestResult.Circuit, reportDistribution, dbCircuit);
                }

                //4. Einzelprüfungen zum Stromkreis hinzufügen
                AddIndividualTestResultsToCircuit(deviceTestResult, reportCircuit, reportParameter);
            }

            //Alle Aufträge durchlaufen und erzeugten Jobs und Circuits, an denen keine
            //Testergebnisse hängen wieder entfernen.
            IList<ReportModel.MFT.Job> jobsToRemove = new List<ReportModel.MFT.Job>();

            // Pruning works bottom up. Empty circuits are removed first, then boards left without
            // circuits, then jobs left without boards. For example, if the test-number filter
            // removes every test of a job's only circuit, the circuit, its board and the job all
            // disappear.
            foreach (ReportModel.MFT.Job workJob in reportData.Jobs)
            {
                // Nodes to remove are collected in separate lists and removed after each loop,
                // because removing from a List while a foreach enumerates it throws
                // InvalidOperationException.
                IList<ReportModel.MFT.Distribution> distributionsToRemove = new List<ReportModel.MFT.Distribution>();
                foreach (ReportModel.MFT.Distribution workDistribution in workJob.Distributions)
                {
                    IList<ReportModel.MFT.Circuit> circuitsToRemove = new List<ReportModel.MFT.Circuit>();
                    foreach (ReportModel.MFT.Circuit workCircuit in workDistribution.Circuits)
                    {
                        if (workCircuit.TestResults.Count == 0)
                        {
                            circuitsToRemove.Add(workCircuit);
                        }
                    }

                    foreach (ReportModel.MFT.Circuit circuitToRemove in circuitsToRemove)
                    {
                        workDistribution.Circuits.Remove(circuitToRemove);
                    }

                    if (workDistribution.Circuits.Count == 0)
                    {
                        distributionsToRemove.Add(workDistribution);
                    }
                }

                foreach (ReportModel.MFT.Distribution distributionToRemove in distributionsToRemove)
                {
                    workJob.Distributions.Remove(distributionToRemove);
                }

                if (workJob.Distributions.Count == 0)
                {
                    jobsToRemove.Add(workJob);
                }
            }

            foreach (ReportModel.MFT.Job jobToRemove in jobsToRemove)
            {
                reportData.Jobs.Remove(jobToRemove);
            }
        }

        /// <summary>
        /// Fügt nun die Einzelprüfungen, welche in einem Testergebnis vorhanden sind,
        /// dem entsprechendem/n Testergebnis/sen im Repot hinzu.
        /// Da je nach Testtyp (Voltage, Continuity, Etc.) die Daten aus den
        /// Einzelprüfungen leicht unterschiedlich verarbeitet bzw. zusammengesetzt
        /// werden müssen, müssen diese nach Typ verzweigen werden.
        /// </summary>
        /// <param name="deviceTestResult"></param>
        /// <param name="reportCircuit"></param>
        private void AddIndividualTestResultsToCircuit(Dalleno.DokuStore.DeviceDataModel.MFT.TestResult deviceTestResult,
            ReportModel.MFT.Circuit reportCircuit, MFTReportParameter reportParameter)
        {
            // Each formatter returns its own list, and its rows are appended to the circuit below.
            List<ReportModel.MFT.TestResult> reportCircuitTestResults;

            // The individual tests are handled in their device order, so the circuit's rows keep
            // that order.
            foreach (Dalleno.DokuStore.DeviceDataModel.MFT.IndividualTestResult itr in deviceTestResult.IndividualTestResults)
            {
                // Both bounds are inclusive, and -1 turns a bound off.
                if ((reportParameter.FilterTestNoStart != -1) && (itr.TestNo < reportParameter.FilterTestNoStart))
                {
                    continue;
                }

                if ((reportParameter.FilterTestNoEnd != -1) && (itr.TestNo > reportParameter.FilterTestNoEnd))
                {
                    continue;
                }

                // The list is reset for every test, so an unknown test type adds nothing instead
                // of adding the previous test's rows again.
                reportCircuitTestResults = null;

                // TestType is stored as an int and compared against the enum values cast to int. A
                // value matching none of the branches is left out of the report.
                if (itr.TestType == (int)ETestType.Voltage)
                {
                    reportCircuitTestResults = GetVoltageTestResult(deviceTestResult, itr);
                }
                else if (itr.TestType == (int)ETestType.Continuity)
                {
                    reportCircuitTestResults = GetContinuityTestResult(deviceTestResult, itr);
                }
                else if (itr.TestType == (int)ETestType.Insulation)
                {
                    reportCircuitTestResults = GetInsulationTestResult(deviceTestResult, itr);
                }
                else if (itr.TestType == (int)ETestType.Earth)
                {
                    reportCircuitTestResults = GetEarthTestResult(deviceTestResult, itr);
                }
                else if (itr.TestType == (int)ETestType.CurrentClamp)
                {
                    reportCircuitTestResults = GetCurrentClampTestResult(deviceTestResult, itr);
                }
                else if ((itr.TestType == (int)ETestType.RCDTripTime) || (itr.TestType == (int)ETestType.RCD12))
                {
                    // RCD12 results share the trip-time layout and labels with RCDTripTime.
                    reportCircuitTestResults = GetRCDTripTimeTestResult(deviceTestResult, itr);
                }
                else if (itr.TestType == (int)ETestType.RCDRamp)
                {
                    reportCircuitTestResults = GetRCDRampTestResult(deviceTestResult, itr);
                }
                else if (itr.TestType == (int)ETestType.RCDAuto)
                {
                    reportCircuitTestResults = GetRCDAutoTestResult(deviceTestResult, itr);
                }
                else if (itr.TestType == (int)ETestType.Loop)
                {
                    reportCircuitTestResults = GetLoopTestResult(deviceTestResult, itr);
                }

                // Each formatter in this class returns exactly one row, but the loop copies any
                // number of them.
                if (reportCircuitTestResults != null)
                {
                    foreach (ReportModel.MFT.TestResult rctr in reportCircuitTestResults)
                    {
                        reportCircuit.TestResults.Add(rctr);
                    }
                }
            }
        }

        /// <summary>
        /// This returns the job with the given index, creating it on first use. Database details
        /// are copied only when it is created, so a later call with a different dbJob does not
        /// change an existing node.
        /// </summary>
        private ReportModel.MFT.Job GetReportJob(int index, ReportModel.MFT.MFTReport reportData, MFTJob dbJob)
        {
            // This is a linear search through the report's jobs, and the first node with a
            // matching index is returned.
            ReportModel.MFT.Job result = null;

            //ist im reportData schon ein Job mit dem Index index vorhanden, wenn ja,
            //wird dieser verwendet, ansonsten es wird ein neuer Job angelegt.

            foreach (ReportModel.MFT.Job job in reportData.Jobs)
            {
                if (job.Index == index)
                {
                    result = job;
                    break;
                }
            }

            if (result == null)
            {
                // New jobs are appended, so the report's job order follows the first appearance of
                // each job among the filtered results.
                result = new ReportModel.MFT.Job();
                result.Index = index;
                // The list is created right away so that GetReportDistribution and the pruning
                // pass can enumerate it even before any board is added.
                result.Distributions = new List<Distribution>();

                //die Objektbezeichnung und der Name aus dem Job holen
                if (dbJob != null)
                {
                    result.Key = dbJob.ObjectKey;
                    result.Name = dbJob.Name;
                    result.Wire = dbJob.WireItemName;
                    result.Fuse = dbJob.FuseItemName;
                    result.RCDType = dbJob.RCDTypeItemName;
                }
                reportData.Jobs.Add(result);
            }

            return result;
        }

        /// <summary>
        /// This works like GetReportJob, but within a single job.
        /// </summary>
        private ReportModel.MFT.Distribution GetReportDistribution(int index, ReportModel.MFT.Job reportJob, MFTDistribution dbDistribution)
        {
            ReportModel.MFT.Distribution result = null;

            //ist im reportJob schon Distribution mit dem Index index vorhanden, wenn ja,
            //wird dieser verwendet, ansonsten es wird eine neue Distribution angelegt.

            foreach (ReportModel.MFT.Distribution distribution in reportJob.Distributions)
            {
                if (distribution.Index == index)
                {
                    result = distribution;
                    break;
                }
            }

            if (result == null)
            {
                result = new Distribution();
                result.Index = index;
                // The circuit list is created here for the same reason as the job's board list,
                // because GetReportCircuit and the pruning enumerate it.
                result.Circuits = new List<Circuit>();

                //die Objektbezeichnung und der Name aus der Distribution übernehmen
                if (dbDistribution != null)
                {
                    result.Key = dbDistribution.ObjectKey;
                    result.Name = dbDistribution.Name;
                    result.Wire = dbDistribution.WireItemName;
                    result.Fuse = dbDistribution.FuseItemName;
                    result.RCDType = dbDistribution.RCDTypeItemName;
                }

                reportJob.Distributions.Add(result);
            }

            return result;
        }

        /// <summary>
        /// This works like GetReportJob, but within a single board. The TestResults list is not
        /// created here, so Circuit must initialise it itself, or the Add and Count calls on it
        /// would throw.
        /// </summary>
        private ReportModel.MFT.Circuit GetReportCircuit(int index, ReportModel.MFT.Distribution reportDistribution, MFTCircuit dbCircuit)
        {
            ReportModel.MFT.Circuit result = null;

            //ist im reportDistribution schon Circuit mit dem Index index vorhanden, wenn ja,
            //wird dieser verwendet, ansonsten wird ein neues Circuit angelegt.

            foreach (ReportModel.MFT.Circuit circuit in reportDistribution.Circuits)
            {
                if (circuit.Index == index)
                {
                    result = circuit;
                    break;
                }
            }
            if (result == null)
            {
                // A new circuit gets its index here and, when a database circuit was found, its
                // naming fields. It is then added to the board.
                result = new Circuit();
                result.Index = index;

                //die Objektbezeichnung und der Name aus dem Circuit übernehmen
                if (dbCircuit != null)
                {
                    result.Key = dbCircuit.ObjectKey;
                    result.Name = dbCircuit.Name;
                    result.Wire = dbCircuit.WireItemName;
                    result.Fuse = dbCircuit.FuseItemName;
                    result.RCDType = dbCircuit.RCDTypeItemName;
                }
                reportDistribution.Circuits.Add(result);
            }

            return result;
        }

        /// <summary>
        /// This does a linear search by device index, and the first match wins. It returns null
        /// when no job list was loaded.
        /// </summary>
        private MFTJob GetMFTJob(int index)
        {
            // The list is null when the report had neither a project nor a customer. The null then
            // flows down, so no board or circuit lookup happens either.
            if (_customerMFTJobs == null)
            {
                return null;
            }

            MFTJob result = null;

            foreach (MFTJob job in _customerMFTJobs)
            {
                if (job.Index == index)
                {
                    result = job;
                    break;
                }
            }

            return result;
        }

        private MFTDistribution GetMFTDistribution(int index, MFTJob dbJob)
        {
            // A null job returns null without searching, so an unknown job leaves its boards
            // unnamed.
            if (dbJob == null)
            {
                return null;
            }

            MFTDistribution result = null;

            foreach (MFTDistribution distribution in dbJob.Distributions)
            {
                if (distribution.Index == index)
                {
                    result = distribution;
                    break;
                }
            }

            return result;
        }

        private MFTCircuit GetMFTCircuit(int index, MFTDistribution dbDistribution)
        {
            // In the same way, a null board makes every circuit beneath it unnamed.
            if (dbDistribution == null)
            {
                return null;
            }

            MFTCircuit result = null;

            foreach (MFTCircuit circuit in dbDistribution.Circuits)
            {
                if (circuit.Index == index)
                {
                    result = circuit;
                    break;
                }
            }

            return result;
        }

        private List<ReportModel.MFT.TestResult> GetVoltageTestResult(Dalleno.DokuStore.DeviceDataModel.MFT.TestResult deviceTestResult, Dalleno.DokuStore.DeviceDataModel.MFT.IndividualTestResult itr)
        {
            // Each formatter builds a one-row list. CreateReportTestResult fills in the location
            // keys, and the formatter then adds the name, parameter and value text.
            List<ReportModel.MFT.TestResult> result = new List<ReportModel.MFT.TestResult>();

            ReportModel.MFT.TestResult rtr = CreateReportTestResult(deviceTestResult, itr);

            rtr.TestName = "Spannung";
            // The phase is printed after "L ", so phase 2 gives "L 2".
            rtr.TestParameter = string.Format("L {0}", itr.Phase);

            //Messergebnisse zusammensetzen
            StringBuilder sb = new StringBuilder();
            // The voltage and frequency readings are printed as the device sent them, without
            // parsing. AppendLine ends every line with a line break, including the last, so the
            // value text ends with a newline.
            sb.AppendLine(string.Format("L-E:      {0} V", itr.MeasuredVoltage_L_E));
            sb.AppendLine(string.Format("L-N:      {0} V", itr.MeasuredVoltage_L_N));
            sb.AppendLine(string.Format("N-E:      {0} V", itr.MeasuredVoltage_N_E));
            sb.AppendLine(string.Format("Frequenz: {0} Hz", itr.MeasuredFrequency));
            rtr.MeasuredValue = sb.ToString();
            result.Add(rtr);

            return result;
        }

        private List<ReportModel.MFT.TestResult> GetContinuityTestResult(Dalleno.DokuStore.DeviceDataModel.MFT.TestResult deviceTestResult, Dalleno.DokuStore.DeviceDataModel.MFT.IndividualTestResult itr)
        {
            List<ReportModel.MFT.TestResult> result = new List<ReportModel.MFT.TestResult>();

            ReportModel.MFT.TestResult rtr = CreateReportTestResult(deviceTestResult, itr);

            rtr.TestName = "Durchgang";
            // The parameter names the terminal and the phase, for example "Anschluss:" followed by
            // the wire value, a comma and "L 1".
            rtr.TestParameter = string.Format("Anschluss:{0}, L {1}", itr.Wire, itr.Phase);

            double dMeasureValue = 0.0;
            // When the reading is null or empty, 0 Ohm is printed, as for insulation and earth.
            // When the text does not parse, TryParse writes 0 as well.
            if (!string.IsNullOrEmpty(itr.MeasuredResistance))
            {
                // NumberStyles.AllowDecimalPoint permits no sign, surrounding whitespace or
                // thousands separators, so "-0.1", " 0.2" or "1,000" fail and give 0. The en-US
                // format makes '.' the decimal separator, whatever the machine's culture.
                double.TryParse(itr.MeasuredResistance, NumberStyles.AllowDecimalPoint, new CultureInfo("en-US").NumberFormat, out dMeasureValue);
            }
            // The parsed number is formatted with the current culture, so 0.25 can print as "0,25
            // Ohm" under a German culture. A reading like "0.250" also loses its trailing zero.
            rtr.MeasuredValue = string.Format("{0} {1}", dMeasureValue, "Ohm");
            result.Add(rtr);

            return result;
        }

        private List<ReportModel.MFT.TestResult> GetInsulationTestResult(Dalleno.DokuStore.DeviceDataModel.MFT.TestResult deviceTestResult, Dalleno.DokuStore.DeviceDataModel.MFT.IndividualTestResult itr)
        {
            //bei ">" soll ">xx MOhm" angezeigt werden

            List<ReportModel.MFT.TestResult> result = new List<ReportModel.MFT.TestResult>();

            ReportModel.MFT.TestResult rtr = CreateReportTestResult(deviceTestResult, itr);

            rtr.TestName = "Isolationswiderstand";

            bool bLargerThan = false;
            // This throws if MeasuredResistance is null. The device data keep the ">" prefix, so a
            // second report built from the same data sees it too.
            string measuredResistance = itr.MeasuredResistance;
            if (measuredResistance.StartsWith(">"))
            {
                // Replace removes every '>' in the string, not only the first, and Trim then drops
                // the space it left. For example, ">999000000" becomes "999000000". A reading of
                // only ">" becomes empty, keeps MinValue and prints ">0 MOhm".
                measuredResistance = measuredResistance.Replace(">", " ").Trim();
                bLargerThan = true;
            }

            double dMeasureValue = double.MinValue;
            if (!string.IsNullOrEmpty(measuredResistance))
            {
                double.TryParse(measuredResistance, NumberStyles.AllowDecimalPoint, new CultureInfo("en-US").NumberFormat, out dMeasureValue);
            }

            double dMeasureMOhm = 0.0;
            // MinValue only survives an empty reading, and then 0 MOhm is shown. The device value
            // is in Ohm, for example "2500000" gives 2.5 MOhm and "1234567" gives 1.23 MOhm.
            if (dMeasureValue != double.MinValue)
            {
                // Math.Round with two digits uses round-half-to-even by default. A value exactly
                // halfway between two hundredths goes to the even one.
                dMeasureMOhm = Math.Round(dMeasureValue / 1E6, 2);
            }

            if (bLargerThan == true)
            {
                rtr.MeasuredValue = string.Format(">{0} MOhm", dMeasureMOhm);
            }
            else
            {
                rtr.MeasuredValue = string.Format("{0} MOhm", dMeasureMOhm);
            }

            // The parameter text ends with a space after the phase, unlike the other formatters.
            rtr.TestParameter = string.Format("Uprüf:{0} V, Anschluss:{1}, L {2} ", itr.SetVoltage, itr.Wire, itr.Phase);
            result.Add(rtr);

            return result;
        }

        private List<ReportModel.MFT.TestResult> GetEarthTestResult(Dalleno.DokuStore.DeviceDataModel.MFT.TestResult deviceTestResult, Dalleno.DokuStore.DeviceDataModel.MFT.IndividualTestResult itr)
        {
            List<ReportModel.MFT.TestResult> result = new List<ReportModel.MFT.TestResult>();

            ReportModel.MFT.TestResult rtr = CreateReportTestResult(deviceTestResult, itr);

            // The English device names map to German labels. The branch order does not matter,
            // because each comparison is for the full string.
            string testName = "";
            // These comparisons are exact and case sensitive, so any other spelling falls back to
            // the generic name. A null TestTypeName throws here.
            if (itr.TestTypeName.Equals("Earth, 2 Pole"))
            {
                testName = "Erdungswiderstand, 2-polig";
            }
            else if (itr.TestTypeName.Equals("Earth, 3 Pole"))
            {
                testName = "Erdungswiderstand, 3-polig";
            }
            else if (itr.TestTypeName.Equals("Earth, 3 Pole Clamp"))
            {
                testName = "Erdungswiderstand, 3-polig mit Stromzange";
            }
            else if (itr.TestTypeName.Equals("Earth, 3 Pole 2 Clamp"))
            {
                testName = "Erdschleifenwiderstand mit 2 Stromzangen";
            }
            else
            {
                testName = "Erdungswiderstand";
            }
            // The generic label also covers test type names that contain one of the listed names
            // with extra text, because Equals needs the whole string to match.
            rtr.TestName = testName;

            double dMeasureValue = double.MinValue;
            // Unlike continuity and insulation, there is no empty check here. A null or unparsable
            // reading gives 0 and is printed as "0 Ohm", never as the MinValue start value.
            double.TryParse(itr.MeasuredResistance, NumberStyles.AllowDecimalPoint, new CultureInfo("en-US").NumberFormat, out dMeasureValue);

            // Only a value above the running maximum replaces it, so the recorded maximum stays 0
            // when there are no earth tests or all of them are lower. If the text does not parse,
            // TryParse sets the value to 0, so an unreadable reading never raises the maximum.
            if (dMeasureValue > _maxEarthResistance)
            {
                _maxEarthResistance = dMeasureValue;
            }

            // The printed value is the parsed number, not the raw text, so "0.50" prints as "0.5
            // Ohm" and is shown in the current culture's number format.
            rtr.MeasuredValue = string.Format("{0} {1}", dMeasureValue, "Ohm");
            // VoltageLimit is printed as it is, after "Umax:".
            rtr.TestParameter = string.Format("Umax:{0} V", itr.VoltageLimit);
            result.Add(rtr);

            return result;
        }

        private List<ReportModel.MFT.TestResult> GetCurrentClampTestResult(Dalleno.DokuStore.DeviceDataModel.MFT.TestResult deviceTestResult, Dalleno.DokuStore.DeviceDataModel.MFT.IndividualTestResult itr)
        {
            List<ReportModel.MFT.TestResult> result = new List<ReportModel.MFT.TestResult>();

            ReportModel.MFT.TestResult rtr = CreateReportTestResult(deviceTestResult, itr);

            rtr.TestName = "Strom (mit Stromzange)";
            rtr.TestParameter = string.Format("L {0}", itr.Phase);
            // The clamp current is printed as the device sent it, with no parsing or unit scaling.
            rtr.MeasuredValue = string.Format("{0} A", itr.MeasuredCurrent);
            result.Add(rtr);

            return result;
        }

        private List<ReportModel.MFT.TestResult> GetRCDTripTimeTestResult(Dalleno.DokuStore.DeviceDataModel.MFT.TestResult deviceTestResult, Dalleno.DokuStore.DeviceDataModel.MFT.IndividualTestResult itr)
        {
            List<ReportModel.MFT.TestResult> result = new List<ReportModel.MFT.TestResult>();

            ReportModel.MFT.TestResult rtr = CreateReportTestResult(deviceTestResult, itr);

            // The German name is built by replacing English parts of the device's test type name.
            // Any part not listed here stays in English.
            var testName = itr.TestTypeName.Replace("RCD Trip Time", "RCD Auslösezeit");

            // U+00B0 is the degree sign.
            testName = testName.Replace("degrees", Convert.ToChar(0x00B0).ToString());

            // The replacements are case sensitive and apply to every occurrence. "degrees" keeps
            // the space before it, so "180 degrees" becomes "180 °".
            testName = testName.Replace("selective", "selektiv");
            // "Type" is replaced wherever it appears in the name, so "Type A" becomes "Typ A".
            testName = testName.Replace("Type", "Typ");

            rtr.TestName = testName;

            double dRCD;
            double.TryParse(itr.RCDRating, NumberStyles.AllowDecimalPoint, new CultureInfo("en-US").NumberFormat, out dRCD);
            // The device sends the rating in ampere, and it is shown in mA, for example "0.03"
            // gives 30 mA. A value that cannot be parsed gives 0 mA.
            dRCD *= 1000;

            // For example, a rating of "0.03" and phase 1 give "RCD Nennwert:30 mA, L 1".
            rtr.TestParameter = string.Format("RCD Nennwert:{0} mA, L {1}", dRCD, itr.Phase);

            //Messergebnisse zusammensetzen
            StringBuilder sb = new StringBuilder();
            // The trip time and contact voltage are printed as the device sent them. Only the
            // rating above is parsed and scaled.
            sb.AppendLine(string.Format("ta: {0} ms", itr.MeasuredTime));
            sb.AppendLine(string.Format("Ub:         {0} V", itr.ContactVoltage));
            rtr.MeasuredValue = sb.ToString();
            result.Add(rtr);

            return result;
        }

        private List<ReportModel.MFT.TestResult> GetRCDRampTestResult(Dalleno.DokuStore.DeviceDataModel.MFT.TestResult deviceTestResult, Dalleno.DokuStore.DeviceDataModel.MFT.IndividualTestResult itr)
        {
            List<ReportModel.MFT.TestResult> result = new List<ReportModel.MFT.TestResult>();

            ReportModel.MFT.TestResult rtr = CreateReportTestResult(deviceTestResult, itr);

            // Only the "RCD Ramp" part and the degree wording are translated for ramp tests, so
            // other English parts of the name stay.
            var testName = itr.TestTypeName.Replace("RCD Ramp", "RCD Auslösestrom");
            testName = testName.Replace("degrees", Convert.ToChar(0x00B0).ToString()); //Grad-Zeichen
            rtr.TestName = testName;

            double dRCD;
            double.TryParse(itr.RCDRating, NumberStyles.AllowDecimalPoint, new CultureInfo("en-US").NumberFormat, out dRCD);
            // The rating is scaled from ampere to mA, the same way as for trip-time tests.
            dRCD *= 1000;

            rtr.TestParameter = string.Format("RCD Nennwert:{0} mA, L {1}", dRCD, itr.Phase);

            char chGreatLess = ' ';
            // Only a leading '>' or '<' is expected. Remove(0, 1) drops the first character, so a
            // sign found later in the string would cut off a digit instead.
            if (itr.MeasuredCurrent.Contains('>'))
            {
                // '>' is checked first, so a reading that contains both signs is treated as '>'.
                chGreatLess = '>';
            }
            else if (itr.MeasuredCurrent.Contains('<'))
            {
                chGreatLess = '<';
            }

            string strMeasuredCurrent = null;
            if (chGreatLess != ' ')
            {
                // For example, ">0.3" becomes "0.3", which parses to 0.3 A and is then shown as
                // 300 mA.
                strMeasuredCurrent = itr.MeasuredCurrent.Remove(0, 1);
            }
            else
            {
                strMeasuredCurrent = itr.MeasuredCurrent;
            }

            double dIAuslösestrom;
            double.TryParse(strMeasuredCurrent, NumberStyles.AllowDecimalPoint, new CultureInfo("en-US").NumberFormat, out dIAuslösestrom);
            // The current is scaled from A to mA, for example "<0.015" is shown as "<15 mA". When
            // there is no sign, chGreatLess is a space, which is printed in front of the number.
            dIAuslösestrom *= 1000;

            //Messergebnisse zusammensetzen
            StringBuilder sb = new StringBuilder();
            // Without a sign, the space in chGreatLess prints as "Ia:  15 mA", with two spaces
            // after the colon. With '<' it prints "Ia: <15 mA".
            sb.AppendLine(string.Format("Ia: {0}{1} mA", chGreatLess, dIAuslösestrom));
            sb.AppendLine(string.Format("Ub:         {0} V", itr.ContactVoltage));
            rtr.MeasuredValue = sb.ToString();
            result.Add(rtr);

            return result;
        }

        private List<ReportModel.MFT.TestResult> GetRCDAutoTestResult(Dalleno.DokuStore.DeviceDataModel.MFT.TestResult deviceTestResult, Dalleno.DokuStore.DeviceDataModel.MFT.IndividualTestResult itr)
        {
            List<ReportModel.MFT.TestResult> result = new List<ReportModel.MFT.TestResult>();

            ReportModel.MFT.TestResult rtr = CreateReportTestResult(deviceTestResult, itr);

            // The device's test type name is used as it is, with no translation.
            rtr.TestName = itr.TestTypeName;

            double dRCD;
            double.TryParse(itr.RCDRating, NumberStyles.AllowDecimalPoint, new CultureInfo("en-US").NumberFormat, out dRCD);
            dRCD *= 1000;

            rtr.TestParameter = string.Format("RCD Nennwert:{0} mA, L {1}", dRCD, itr.Phase);

            //Messergebnisse zusammensetzen
            StringBuilder sb = new StringBuilder();
            // Only the contact voltage is reported for automatic RCD tests. No trip time or trip
            // current is shown.
            sb.AppendLine(string.Format("Ub:         {0} V", itr.ContactVoltage));
            rtr.MeasuredValue = sb.ToString();
            result.Add(rtr);

            return result;
        }

        private List<ReportModel.MFT.TestResult> GetLoopTestResult(Dalleno.DokuStore.DeviceDataModel.MFT.TestResult deviceTestResult, Dalleno.DokuStore.DeviceDataModel.MFT.IndividualTestResult itr)
        {
            List<ReportModel.MFT.TestResult> result = new List<ReportModel.MFT.TestResult>();

            ReportModel.MFT.TestResult rtr = CreateReportTestResult(deviceTestResult, itr);

            // Only the exact text "no trip" selects the variant without RCD trip. Any other loop
            // name is reported as the high-current test.
            if (itr.TestTypeName.Contains("no trip"))
            {
                rtr.TestName = "Schleifenimpedanz (ohne RCD Auslösung)";
            }
            else
            {
                rtr.TestName = "Schleifenimpedanz (hoher Prüfstrom)";
            }
            // The parameter shows the terminal and the phase in the same form as for continuity
            // tests.
            rtr.TestParameter = string.Format("Anschluss:{0}, L {1}", itr.Wire, itr.Phase);

            //Messergebnisse zusammensetzen
            StringBuilder sb = new StringBuilder();
            // Impedance and PFC are passed through as text from the device, without parsing or
            // unit scaling.
            sb.AppendLine(string.Format("Z:  {0} {1}", itr.MeasuredResistance, "Ohm"));
            // The PFC value is printed as the device sent it, after "Ik:", in ampere.
            sb.AppendLine(string.Format("Ik:       {0} A", itr.PFC));
            rtr.MeasuredValue = sb.ToString();
            result.Add(rtr);

            return result;
        }

        /// <summary>
        /// This copies the device's location keys onto the report row, so each row can be traced
        /// back to its job, board and circuit.
        /// </summary>
        private ReportModel.MFT.TestResult CreateReportTestResult(Dalleno.DokuStore.DeviceDataModel.MFT.TestResult deviceTestResult, Dalleno.DokuStore.DeviceDataModel.MFT.IndividualTestResult itr)
        {
            ReportModel.MFT.TestResult result = new ReportModel.MFT.TestResult();
            // Board, circuit, job and identifier come from the enclosing device result, so every
            // row of one device result carries the same location keys.
            result.Board = deviceTestResult.Board;
            result.Circuit = deviceTestResult.Circuit;
            result.Job = deviceTestResult.Job;
            result.Identifier = deviceTestResult.Identifier;

            // Without an individual test, TestIndex keeps its default value and only the location
            // keys are set.
            if (itr != null)
            {
                result.TestIndex = itr.TestNo;
            }

            return result;
        }
    }
}
