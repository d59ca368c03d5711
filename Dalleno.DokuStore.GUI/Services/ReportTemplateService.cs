using Dalleno.DokuStore.GUI.Enums;
using Dalleno.DokuStore.Model;

namespace Dalleno.DokuStore.GUI.Services
{
    internal class ReportTemplateService
    {
        /// <summary>
        /// Returns an empty string for any device model other than MFT or PAT400, including
        /// None.
        /// </summary>
        internal static string GetReportTemplateFileName(ETestingDeviceModel testingDeviceModel, EReportType reportType, EReportCountry countryVersion)
        {
            string templateName = "";
            // MFT has only a summary template, so the report type is ignored for it.
            if(testingDeviceModel == ETestingDeviceModel.MFT1835)
            {
                templateName = GetMFTTemplateName(countryVersion);
            }
            else if (testingDeviceModel == ETestingDeviceModel.PAT400)
            {
                templateName = GetPAT400TemplateName(reportType, countryVersion);
            }
            return templateName;
        }

        private static string GetPAT400TemplateName(EReportType reportType, EReportCountry countryVersion)
        {
            var baseTemplateName = "";
            // Every report type other than IndividualReport falls back to the summary template.
            if (reportType == EReportType.IndividualReport)
            {
                baseTemplateName = "PATEinzelReport";
            }
            else
            {
                baseTemplateName = "PATSammelReport";
            }

            var countryId = GetCountryVersionId(countryVersion);
            var languageId = GetLanguageId();
            // Example: IndividualReport, Austria gives "PATEinzelReportAT_DE.mrt"; the country code sits
            // directly after the base name and the language code follows an underscore.
            return $"{baseTemplateName}{countryId}_{languageId}.mrt";
        }

        private static string GetMFTTemplateName(EReportCountry countryVersion)
        {
            var baseTemplateName = "MFTSammelReport";

            var countryId = GetCountryVersionId(countryVersion);
            var languageId = GetLanguageId();
            return $"{baseTemplateName}{countryId}_{languageId}.mrt";
        }

        private static string GetCountryVersionId(EReportCountry countryVersion)
        {
            var countryId = "";
            switch(countryVersion)
            {
                case EReportCountry.Germany:
                    countryId = "DE";
                    break;
                case EReportCountry.Austria:
                    countryId = "AT";
                    break;
                case EReportCountry.Switzerland:
                    countryId = "CH";
                    break;
                // Any unlisted country falls back to the German template.
                default:
                    countryId = "DE";
                    break;
            }
            return countryId;
        }

        private static string GetLanguageId()
        {
            //for now always the same language
            return "DE";
        }
    }
}
