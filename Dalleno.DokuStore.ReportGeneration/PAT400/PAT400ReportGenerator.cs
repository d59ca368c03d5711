/*
 * Turns the data exported from a PAT400 test device into a report model. CreateReport maps the
 * device data onto new report objects with AutoMapper. It then runs these steps in order: it drops
 * test results that fail the filters in PAT400ReportParameter, adds the own company, and looks up
 * customers and test persons by name through CompanyDAL and PersonDAL. Next it replaces device
 * codes with display texts and numbers, and finally it derives protocol numbers and next test
 * dates. Every step changes the same report instance, and every step after the filter sees only
 * the results the filter kept. The class keeps no state between calls.
 */
using Dalleno.DokuStore.DAL;
using Dalleno.DokuStore.DeviceDataModel.PAT400;
using Dalleno.DokuStore.ReportGeneration.ValueMapper;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Dalleno.DokuStore.ReportGeneration.PAT400
{
    using PAT400 = Dalleno.DokuStore.ReportModel.PAT400;

    /// <summary>
    /// Erzeugt Reports zu Export-Dateien aus den Prüfgeräten.
    /// </summary>
    public class PAT400ReportGenerator
	{
        /// <summary>
        /// Throws ArgumentNullException for a null deviceData. The filter and lookup steps
        /// dereference reportParameter, so it must also be non-null.
        /// </summary>
        public PAT400.PAT400Report CreateReport(PAT400DeviceData deviceData, PAT400ReportParameter reportParameter)
        {
            // Überprüfen der Übergabe-Parameter
            if (deviceData == null) throw new ArgumentNullException("deviceData");

            return GetReportData(deviceData, reportParameter);
        }

        /// <summary>
        /// Legt die Daten entsprechend den Filtern ab.
        /// </summary>
        /// <param name="deviceData"></param>
        private PAT400.PAT400Report GetReportData(PAT400DeviceData deviceData, PAT400ReportParameter reportParameter)
        {
            PAT400.PAT400Report report = new PAT400.PAT400Report();

            // The maps are configured on every call, before Map; the report is built fresh by Map,
            // so the instance created above is discarded.
            AutoMapper.IMapper mapper = new AutoMapper.MapperConfiguration(cfg =>
            {
                cfg.CreateMap<PAT400DeviceData, PAT400.PAT400Report>();
                cfg.CreateMap<Asset, PAT400.Asset>();
                // AutoMapper pairs members by equal names, so each nested device type has its own
                // map to its report type. Client needs the extra ForMember because the device
                // model calls the postal code Postcode while the report model calls it ZipCode.
                cfg.CreateMap<Client, ReportModel.Client>().ForMember(d => d.ZipCode, o => o.MapFrom(s => s.Postcode));
                cfg.CreateMap<IndividualTestResult, PAT400.IndividualTestResult>();
                cfg.CreateMap<Location, PAT400.Location>();
                cfg.CreateMap<TestGroup, PAT400.TestGroup>();
                cfg.CreateMap<TestResult, PAT400.TestResult>();
            }).CreateMapper();

            report = mapper.Map<PAT400.PAT400Report>(deviceData);
            // The filter must run first. The lookups, text filling and date derivation below then
            // touch only kept results, and AddCustomerData falls back to the first remaining
            // result.
            ApplyFilter(report, reportParameter); ;
            AddMyCompanyData(report);
            AddCustomerData(report, reportParameter);
            AddTestPersonData(report, reportParameter);
            FillDataFields(report);
            SetAdditionalData(report);


            return report;
        }

        /// <summary>
        /// Entfernt alle Prüfergebnisse, die nicht den gesetzten Filtern entsprechen.
        /// </summary>
        /// <param name="reportData"></param>
        /// <param name="reportParameter"></param>
        private void ApplyFilter(PAT400.PAT400Report reportData, PAT400ReportParameter reportParameter)
        {
            // Liste der zu löschenden Einträge
            List<PAT400.TestResult> testResultsToDelete = new List<PAT400.TestResult>();

            // Results are only collected here and are removed after the loop, because removing
            // from the collection inside this foreach would invalidate its enumerator. Each filter
            // is checked on its own, so a result that fails several filters is collected several
            // times.
            foreach (PAT400.TestResult testResult in reportData.TestResults)
            {
                // filter year Start
                if (reportParameter.TestDateFilterStart != null)
                {
                    // A result exactly at the start bound is kept, since only earlier timestamps
                    // are collected.
                    if (testResult.TestDateTime < reportParameter.TestDateFilterStart)
                    {
                        testResultsToDelete.Add(testResult);
                    }
                }

                // filter year to
                if (reportParameter.TestDateFilterEnd != null)
                {
                    // The comparison includes the time of day. If the end bound is midnight of a
                    // day, a result tested at nine that morning is later than the bound and is
                    // removed.
                    if (testResult.TestDateTime > reportParameter.TestDateFilterEnd)
                    {
                        testResultsToDelete.Add(testResult);
                    }
                }

                // Not Passed Only
                if (reportParameter.NotPassedOnly && testResult.ResultTotalIsOk)
                {
                    // With NotPassedOnly set, only results whose ResultTotalIsOk is false remain.
                    testResultsToDelete.Add(testResult);
                }

                // filter Customer
                if (!String.IsNullOrEmpty(reportParameter.CustomerFilter))
                {
                    // Matching is exact and case-sensitive; a result without Client (the parser
                    // found no asset or location row for it) does not match.
                    if (testResult.Client == null || !reportParameter.CustomerFilter.Equals(testResult.Client.Name))
                    {
                        testResultsToDelete.Add(testResult);
                    }
                }

                // filter Location
                if (!String.IsNullOrEmpty(reportParameter.LocationFilter))
                {
                    // Location matching follows the same exact, case-sensitive rule, and a result
                    // without a Location is removed.
                    if (testResult.Location == null || !reportParameter.LocationFilter.Equals(testResult.Location.Name))
                    {
                        testResultsToDelete.Add(testResult);
                    }
                }

                // filter RoomID
                if (!String.IsNullOrEmpty(reportParameter.RoomIDFilter))
                {
                    // A result without Asset does not match a room filter.
                    if (testResult.Asset == null || !reportParameter.RoomIDFilter.Equals(testResult.Asset.Room))
                    {
                        testResultsToDelete.Add(testResult);
                    }
                }

                // filter TestPerson
                if (!String.IsNullOrEmpty(reportParameter.TestPersonFilter))
                {
                    // A result with a null TestPersonName never equals a set filter, so it is
                    // removed.
                    if (!reportParameter.TestPersonFilter.Equals(testResult.TestPersonName))
                    {
                        testResultsToDelete.Add(testResult);
                    }
                }
            }

            // einzelne zu löschende Einträge entfernen
            foreach (PAT400.TestResult testResult in testResultsToDelete)
            {
                // For a result collected more than once, the first Remove takes it out and the
                // later calls find nothing to remove.
                reportData.TestResults.Remove(testResult);
            }
        }

        /// <summary>
        /// Ermittelt die eigenen Unternehmensdaten und fügt diese dem Report hinzu.
        /// </summary>
        /// <param name="reportData"></param>
        private void AddMyCompanyData(PAT400.PAT400Report reportData)
        {
            // The own company is read from the database for every report. If none is stored,
            // MyData is left as the mapping produced it.
            Model.Company myCompany = CompanyDAL.GetMyCompany();

            if (myCompany == null) return;

            // A new MyCompany object is filled field by field, so the report gets its own object
            // rather than the database entity.
            reportData.MyData = new ReportModel.MyCompany();
            reportData.MyData.Name  = myCompany.Name;
            reportData.MyData.Address1 = myCompany.Address1;
            reportData.MyData.Address2 = myCompany.Address2;
            reportData.MyData.ZipCode = myCompany.ZipCode;
            reportData.MyData.City = myCompany.City;
            reportData.MyData.Country = myCompany.Country;
            reportData.MyData.Phone = myCompany.Phone;
            reportData.MyData.Fax= myCompany.Fax;
            reportData.MyData.EMail = myCompany.EMail;
            reportData.MyData.LogoImage = myCompany.LogoImage;
        }

        /// <summary>
        /// Fügt die Daten des Kunden dem Report hinzu. Dabei wird geprüft, ob die Daten exportiert wurden oder einzeln erfaßt wurden.
        /// </summary>
        /// <param name="reportData"></param>
        private void AddCustomerData(PAT400.PAT400Report reportData, PAT400ReportParameter reportParameter)
        {
            // Caches lookups by customer name, including misses stored as null, so that within the
            // loop below each distinct name is queried at most once.
            Dictionary<string, Model.Company> customers = new Dictionary<string, Model.Company>();

            if (!String.IsNullOrEmpty(reportParameter.CustomerFilter))
            {
                Model.Company customer = CompanyDAL.GetByCustomerByName(reportParameter.CustomerFilter);
                if (customer != null)
                {
                    customers.Add(reportParameter.CustomerFilter, customer);
                    // When the filtered customer exists in the database, the report-level client
                    // is built from the database record.
                    reportData.Client = TransformToReportClient(customer);
                }
                else
                {
                    if (reportData.TestResults.Count > 0)
                    {
                        // After ApplyFilter, every remaining result has a Client whose Name equals
                        // the filter, so the first result supplies the client data read from the
                        // device. If no results are left, the report-level Client stays as mapped.
                        reportData.Client = reportData.TestResults[0].Client;
                    }
                }
            }

            Model.Company comp;
            foreach (PAT400.TestResult item in reportData.TestResults)
            {
                if (item.Client != null) 
                {
                    comp = null;
                    // Dictionary keys may not be null, so a Client with a null Name throws
                    // ArgumentNullException here.
                    if (!customers.TryGetValue(item.Client.Name, out comp))
                    {
                        comp = CompanyDAL.GetByCustomerByName(item.Client.Name);
                        customers.Add(item.Client.Name, comp);
                    }

                    if (comp != null)
                    {
                        // A customer found in the database replaces the device client with the
                        // database data. For an unknown name, the result keeps the client read
                        // from the device.
                        item.Client = TransformToReportClient(comp);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the listed address and contact fields of a company into a new report Client. Any
        /// member not listed here stays at its default.
        /// </summary>
        private ReportModel.Client TransformToReportClient(Model.Company customer)
        {
            ReportModel.Client reportClient = new ReportModel.Client();
            reportClient.Address1 = customer.Address1;
            reportClient.Address2 = customer.Address2;
            reportClient.City = customer.City;
            reportClient.Country = customer.Country;
            reportClient.CustomerNo = customer.CustomerNo;
            reportClient.EMail = customer.EMail;
            reportClient.Fax = customer.Fax;
            reportClient.Name = customer.Name;             
            reportClient.Phone = customer.Phone;
            reportClient.ZipCode = customer.ZipCode;
            return reportClient;
        }


        /// <summary>
        /// Fügt die Daten des Prüfers dem Report hinzu.
        /// </summary>
        /// <param name="reportData"></param>
        private void AddTestPersonData(PAT400.PAT400Report reportData, PAT400ReportParameter reportParameter)
        {
            // Works as the name cache in AddCustomerData does. Here the filter person is stored
            // even when the lookup returns null, so the loop does not query that name again.
            Dictionary<string, Model.Person> testPersons = new Dictionary<string, Model.Person>();

            // die testperson aus dem filter hinzufügen, falls das filter gesetzt wurde. 
            if (!String.IsNullOrEmpty(reportParameter.TestPersonFilter))
            {
                Model.Person person = PersonDAL.GetTestPersonByName(reportParameter.TestPersonFilter);
                testPersons.Add(reportParameter.TestPersonFilter, person);
                if (person != null)
                {
                    reportData.TestPerson = TransformToReportTestPerson(person);
                    // With a known filter person, the report-level flag copies that person's
                    // NoSignatureText. In both other branches the flag is set to true.
                    reportData.ShowDocumentValidWithoutSignatureText = person.NoSignatureText;
                }
                else
                {
                    reportData.ShowDocumentValidWithoutSignatureText = true;
                }
            }
            else
            {
                reportData.ShowDocumentValidWithoutSignatureText = true;
            }

            // falls kein Filter gesetzt ist, dann wird überprüft, ob die Person in der Liste geführt wird. 
            Model.Person pers;
            foreach (PAT400.TestResult item in reportData.TestResults)
            {
                // Results with a null or empty TestPersonName are skipped and keep SignatureImage
                // and the flag as mapped.
                if (!String.IsNullOrEmpty(item.TestPersonName) )
                {
                    pers = null;
                    if (!testPersons.TryGetValue(item.TestPersonName, out pers))
                    {
                        pers = PersonDAL.GetTestPersonByName(item.TestPersonName);
                        testPersons.Add(item.TestPersonName, pers);
                    }

                    if (pers != null)  // Person in der Datenbank gefunden.  
                    {
                        item.SignatureImage = pers.SignatureImage;
                        // Each result gets the signature image and flag of its own tester, so one
                        // report can carry several testers' signatures.
                        item.ShowDocumentValidWithoutSignatureText = pers.NoSignatureText;
                    }
                    else
                    {
                        // A tester not found in the database gets the flag true and no signature
                        // image from this step.
                        item.ShowDocumentValidWithoutSignatureText = true;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the contact, qualification and signature data of a database person into a new
        /// report TestPerson.
        /// </summary>
        private ReportModel.TestPerson TransformToReportTestPerson(Model.Person person)
        {
            ReportModel.TestPerson reportTestPerson = new ReportModel.TestPerson();
            reportTestPerson.EMail = person.EMail;
            reportTestPerson.MobilePhone = person.MobilePhone;
            reportTestPerson.Name = person.Name;
            reportTestPerson.Notice = person.Notice;
            reportTestPerson.Phone = person.Phone;
            reportTestPerson.QualificationInfo = person.QualificationInfo;
            reportTestPerson.SignatureImage = person.SignatureImage;
            return reportTestPerson;
        }

        private void FillDataFields(PAT400.PAT400Report reportData)
        {
            foreach (PAT400.TestResult testResult in reportData.TestResults)
            {
                // Only total result codes 1 and 2 produce a text; any other code gives an empty
                // string.
                testResult.ResultTotalText = PAT400TestResultMapper.GetTotalResultText(testResult.ResultTotal);

                foreach (PAT400.IndividualTestResult individualTestResult in testResult.IndividualTestResults)
                {
                    // TestType must be non-null because Equals is called on it. Every type other
                    // than "V" is handled as a measurement.
                    if (individualTestResult.TestType.Equals("V")) // Test type is visual
                    {
                        // Name
                        individualTestResult.Name = PAT400IndividualTestResultNameMapper.GetVisualTestName(individualTestResult.Index);
                        // For a visual check the expected answer is "Ja", which is shown as the
                        // limit beside the Ja or Nein measurement.
                        individualTestResult.TestLimit = "Ja";

                        // Result codes are 0 for skipped, 1 for passed and 2 for failed. Any other
                        // code leaves Measurement, ResultText and ResultOk as mapped.
                        if (individualTestResult.Result == 0) // test skipped
                        {
                            individualTestResult.Measurement = "-";
                            individualTestResult.ResultText = "";
                            individualTestResult.ResultOk = false;
                            individualTestResult.TestSkipped = true;

                        }
                        else if (individualTestResult.Result == 1) // test passed
                        {
                            individualTestResult.Measurement = "Ja";
                            individualTestResult.ResultText = "+";
                            individualTestResult.ResultOk = true;
                        }
                        else if (individualTestResult.Result == 2) // test failed
                        {
                            individualTestResult.Measurement = "Nein";
                            individualTestResult.ResultText = "-";
                            individualTestResult.ResultOk = false;

                        }
                    }
                    else // test type is measurement
                    {

                        // Name
                        individualTestResult.Name = PAT400IndividualTestResultNameMapper.GetMeasurementTestName(individualTestResult.TestId, individualTestResult.SubType);

                        // Unit
                        individualTestResult.Unit = PAT400IndividualTestResultNameMapper.GetUnitName(individualTestResult.TestId);

                        // Test Parameter
                        individualTestResult.TestParameter = PAT400IndividualTestResultNameMapper.GetMeasurementTestParameter(individualTestResult.TestId, individualTestResult.SubType);

                        // Polarity results (TestId 8) skip the numeric clean-up and keep their
                        // measurement and limit text as delivered.
                        if (individualTestResult.TestId != 8) // 8 = polarität
                        {
                            // Measurement
                            String measurementNumber = Regex.Replace(individualTestResult.Measurement, "[^0-9\\.]", "");
                            measurementNumber = measurementNumber.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                            if (!String.IsNullOrEmpty(measurementNumber))
                            {
                                double resultMeasure = Convert.ToDouble(measurementNumber);
                                // Writing the value back with ToString drops trailing zeros, so
                                // "1.50" is stored as "1,5" under a comma culture.
                                individualTestResult.Measurement = resultMeasure.ToString();
                            }
                            else
                            {
                                individualTestResult.Measurement = individualTestResult.Measurement;
                            }

                            // Test Limit
                            measurementNumber = Regex.Replace(individualTestResult.TestLimit, "[^0-9\\.]", "");
                            // The limit goes through the same clean-up, so a limit of "< 0.30"
                            // becomes "0,3" under a comma culture.
                            measurementNumber = measurementNumber.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                            if (!String.IsNullOrEmpty(measurementNumber))
                            {
                                double resultLimit = Convert.ToDouble(measurementNumber);
                                individualTestResult.TestLimit = resultLimit.ToString();
                            }
                            else
                            {
                                individualTestResult.Measurement = individualTestResult.Measurement;
                            }
                        }

                        // Result
                        if (individualTestResult.Result == 1)
                        {
                            // For measurements only code 1 counts as passed. Every other code,
                            // including 0, sets ResultOk to false.
                            individualTestResult.ResultOk = true;
                        }
                        else
                        {
                            individualTestResult.ResultOk = false;
                        }

                    }
                }
            }
        }

        private void SetAdditionalData(PAT400.PAT400Report reportData)
        {
            // For each result that has an asset, ProtocolNo is built from the asset Id, a dash and
            // the test date as yyyyMMdd. Two results of the same asset on the same day therefore
            // get the same number. The loop also computes the asset's next test date.
            foreach (PAT400.TestResult item in reportData.TestResults)
            {
                // A result without asset has no asset id and retest frequency to build on.
                if (item.Asset == null)
                {
                    continue;
                }
                // Protokoll No erzeugen
                item.ProtocolNo = String.Format("{0}-{1}", item.Asset.Id, item.TestDateTime.ToString("yyyyMMdd"));

                String testFreqUnit = item.Asset.RetestFrequencyUnit;
                int testFreq = item.Asset.RetestFrequency;
                // Only the exact code "W" means weeks; any other code, including null, is treated
                // as months. Example: a frequency of 2 with "W" gives a date 14 days after the
                // test, while a frequency of 12 with any other code gives the same day twelve
                // months later.
                if (String.Equals(testFreqUnit, "W"))
                {
                    item.Asset.NextTestDateTime = item.TestDateTime.AddDays(testFreq*7);
                    // The code is replaced by display text, so this step must run only once per
                    // report. A second pass would not see "W" any more and would add months.
                    item.Asset.RetestFrequencyUnit = "Wochen";
                }
                else
                {
                    // AddMonths clamps to the last day of the month, so a test on the 31st plus
                    // one month lands on the 30th, or on the last day of February.
                    item.Asset.NextTestDateTime = item.TestDateTime.AddMonths(testFreq);
                    item.Asset.RetestFrequencyUnit = "Monate";
                }
            }            
        }

        private void BackupImportFile()
        {            
        }
    }
}
