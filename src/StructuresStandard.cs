/*
 * Loads structures standards from the first sheet of an Excel workbook using ClosedXML. Each data
 * row gives a standard for one pay item plus any companion standards that go with it. Every
 * "number: description" text seen is also collected, once each, into the caller's list. Entries
 * whose text contains "delete" in any letter case are left out of both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ClosedXML.Excel;

namespace StructuresPayItemStandardBuilder
{
    public class StructuresStandard
    {
        public string standardPayItem;
        public string standardNumber;
        public string legacyStandardNumber;
        public string standardDescription;
        public bool required;
        /// <summary>
        /// Companion standards read from the same row. These carry an empty pay item.
        /// </summary>
        public List<StructuresStandard> goesWithStandards;

        public StructuresStandard(string inPayItem, string inStandardNumber, string inLegacyStandardNumber, string inStandardDescription)
        {
            standardPayItem = inPayItem;
            standardNumber = inStandardNumber;
            legacyStandardNumber = inLegacyStandardNumber;
            standardDescription = inStandardDescription;
            goesWithStandards = new List<StructuresStandard>();
        }

        /// <summary>
        /// Row 1 is treated as headers. Reading stops at the first empty row, so a blank row hides
        /// all rows after it.
        /// </summary>
        public static List<StructuresStandard> readStandardsFile(string filename, List<string> structuresNumberDescriptionList)
        {
            List<StructuresStandard> structuresStandardsList = new List<StructuresStandard>();

            using (XLWorkbook workbook = new XLWorkbook(filename))
            {
                IXLWorksheet worksheet = workbook.Worksheet(1);
                int rowCount = 2;
                var row = worksheet.Row(rowCount);

                while (!row.IsEmpty())
                {
                    // Column 2 is not read. Columns 1, 3, 4 and 5 hold the pay item, standard
                    // number, legacy number and description.
                    string payItemNumber = (string)row.Cell(1).Value;
                    string standardNumber = (string)row.Cell(3).Value;
                    string legacyStandardNumber = (string)row.Cell(4).Value;
                    string standardDescription = (string)row.Cell(5).Value;
                    string numberDescription = standardNumber + ": " + standardDescription;
                    if(!structuresNumberDescriptionList.Contains(numberDescription) && !numberDescription.ToLower().Contains("delete")) structuresNumberDescriptionList.Add(numberDescription);

                    // Rows with an empty pay item or standard number still add their text to the
                    // description list above, but they produce no standard.
                    if (payItemNumber != "" && standardNumber != "" && !numberDescription.ToLower().Contains("delete"))
                    {
                        StructuresStandard structuresStandard = new StructuresStandard(payItemNumber,
                            standardNumber,legacyStandardNumber,standardDescription);
                        // Companions sit in triplets of number, legacy number and description,
                        // starting at column 6. For example, filled columns 6 to 8 and an empty
                        // column 9 give one companion, with i going 6, then 9, then stopping.
                        int i = 6;
                        bool done = false;
                        while(done==false)
                        {
                            string addedStandardNumber = (string)row.Cell(i).Value;
                            // The scan ends at the first triplet whose number or legacy number is
                            // empty or whose number contains "delete". Any triplets after that one
                            // are not read.
                            if (addedStandardNumber != "" && (string)row.Cell(i + 1).Value != "" && !addedStandardNumber.ToLower().Contains("delete"))
                            {
                                string addedLegacyStandardNumber = (string)row.Cell(i + 1).Value;
                                string addedStandardDescription = (string)row.Cell(i + 2).Value;
                                numberDescription = addedStandardNumber + ": " + addedStandardDescription;
                                if (!structuresNumberDescriptionList.Contains(numberDescription) && !numberDescription.ToLower().Contains("delete")) structuresNumberDescriptionList.Add(numberDescription);

                                StructuresStandard addedStructuresStandard = new StructuresStandard(
                                    "", addedStandardNumber, addedLegacyStandardNumber, addedStandardDescription);
                                structuresStandard.goesWithStandards.Add(addedStructuresStandard);
                            }
                            else done = true;
                            i += 3;
                        }
                        structuresStandardsList.Add(structuresStandard);
                    }

                    ++rowCount;
                    row = worksheet.Row(rowCount);
                }
            }

            return structuresStandardsList;
        }
    }
}
