/*
 * Turns the numeric codes of PAT400 device data into German display texts for the report. Visual
 * checks are named by their index from 1 to 9, and measurements by TestId, with SubType choosing
 * the variant for some ids. The methods are pure lookups that PAT400ReportGenerator.FillDataFields
 * uses together. Every id they do not list yields an empty string instead of an error.
 */
namespace Dalleno.DokuStore.ReportGeneration.ValueMapper
{
    /// <summary>
    /// Ableitung von Einzelwert-Eigenschaften anhand der im Geräte-Datenformat vorhandenen Nummern und Indexes.
    /// </summary>
    static class PAT400IndividualTestResultNameMapper
    {
        /// <summary>
        /// Liefert den Namen einer Sichtprüfung
        /// </summary>
        /// <param name="visualTestIndex"></param>
        public static string GetVisualTestName(int visualTestIndex)
        {
            // Index 9 names the overall visual result. An index of 0, a negative index or one
            // above 9 returns an empty name.
            if      (visualTestIndex == 1) return "Sichtprüfung Gehäuse";
            else if (visualTestIndex == 2) return "Sichtprüfung Netzstecker";
            else if (visualTestIndex == 3) return "Sichtprüfung Netzkabel";
            else if (visualTestIndex == 4) return "Sichtprüfung Schalter";
            else if (visualTestIndex == 5) return "Sichtprüfung Steckdose";
            else if (visualTestIndex == 6) return "Sichtprüfung Umgebung";
            else if (visualTestIndex == 7) return "Sichtprüfung Eignung";
            else if (visualTestIndex == 8) return "Sichtprüfung Andere";
            else if (visualTestIndex == 9) return "Sichtprüfung Gesamtergebnis";
            else return "";
        }        
		
		/// <summary>
		/// Leitet den Messpunkt-Namen des Einzelwerts nach den Geräte-Daten ab.
		/// </summary>
		/// <param name="testResultId"></param>
		/// <param name="subTypeId"></param>
		public static string GetMeasurementTestName(int testResultId, int subTypeId)
        {
			string testName = "";
            
            switch (testResultId)
            {
                // Id 2 is the variant whose current, 10A or 25A depending on SubType, is reported
                // by GetMeasurementTestParameter.
                case 2: testName = "HS Schutzleiter-Messung (Ohm)";  break;;
                case 3: testName = "Schutzleiter-Messung (Ohm)";  break;
                case 4: testName = "Isolationswiderstand";  break;
                case 5: 
                    // For id 5, SubType picks the kind of leakage current. Any SubType other than
                    // 1 to 3 falls back to the general protective conductor current name, not to
                    // an empty string.
                    if (subTypeId == 1)
                    { testName = "Schutzleiterstrom (Differenz)"; }
                    else if (subTypeId == 2) 
                    { testName = "Berührungsstrom"; }
                    else if (subTypeId == 3) 
                    { testName = "Ersatzableitstrom"; }
                    else { testName = "Schutzleiterstrom";  }
                    break;
                case 6: testName = "Funktionsprüfung (Leistung)"; break;
                case 7: testName = "Hochspannungsprüfung (Ableitstrom)"; break;
                case 8: testName = "Polaritätsprüfung (L/N)"; break;
                case 9:
                    // Id 9 has no fallback name, so a SubType other than 1 or 2 yields an empty
                    // name.
                    if (subTypeId == 1) 
                    { testName = "RCD Prüfung"; }
                    else if (subTypeId == 2) 
                    { testName = "RCD Prüfung (voll)"; }
                    else { testName = ""; }
                    break;
              
                // Ids 10 and 11 give the same names as SubTypes 2 and 3 of id 5, without any
                // SubType check.
                case 10: testName = "Berührungsstrom"; break;
                case 11: testName = "Ersatzableitstrom"; break;
                default: testName = ""; break;
            }
                        
			return testName;
		}

        /// <summary>
        /// Leitet die Messpunkt-Testparameter des Einzelwerts nach den Geräte-Daten ab.
        /// </summary>
        /// <param name="testResultId"></param>
        /// <param name="subTypeId"></param>
        public static string GetMeasurementTestParameter(int testResultId, int subTypeId)
        {
            // The parameter starts empty, so a listed id with a SubType that is not listed still
            // returns an empty string.
            string testParameter = "";

            // Ids 3, 6, 8, 10 and 11 have a name and a unit but no parameter, so they fall through
            // to the default.
            switch (testResultId)
            {
                case 2:
                    if (subTypeId == 1) { testParameter = "10A"; }
                    else if (subTypeId == 2) { testParameter = "25A"; };
                    break;
                case 4:
                    if (subTypeId == 1) { testParameter = "250V"; }
                    else if (subTypeId == 2) { testParameter = "500V"; };
                    break;
                case 5:
                    if (subTypeId == 1) { testParameter = "Diff."; }
                    else if (subTypeId == 2) { testParameter = "Berühr."; }
                    else if (subTypeId == 3) { testParameter = "Ersatz."; };
                    break;
                case 7:
                    if (subTypeId == 1) { testParameter = "1500V"; }
                    else if (subTypeId == 2) { testParameter = "3000V"; };
                    break;
                case 9:
                    if (subTypeId == 1) { testParameter = "30mA"; }
                    else if (subTypeId == 2) { testParameter = "Voll"; };
                    break;
                default: testParameter = ""; break;
            }

            return testParameter;
        }

        /// <summary>
        /// Liefert die Maßeinheit zum Verwendeten Test im Geräte-Datenformat
        /// </summary>
        /// <param name="testResultId"></param>
        public static string GetUnitName(int testResultId)
        {
            string unit = "";

            // The ids match those of GetMeasurementTestName: resistances are in Ohm or MOhm,
            // currents in mA, power in VA and the RCD test in ms. Polarity (id 8) has no unit.
            switch (testResultId)
            {
                case 2: unit = "Ohm"; break;
                case 3: unit = "Ohm"; break;
                case 4: unit = "MOhm"; break;
                case 5: unit = "mA"; break;
                case 6: unit = "VA"; break;
                case 7: unit = "mA"; break;
                case 8: unit = ""; break;
                case 9: unit = "ms"; break;

                
                case 10: unit = "mA"; break;
                case 11: unit = "mA"; break;
                default: unit = ""; break;
            }

            return unit;
        }    	
    }
}
