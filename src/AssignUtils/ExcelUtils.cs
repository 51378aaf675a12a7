using OfficeOpenXml;
using System.IO;

namespace RfidDemo.AssignUtils
{
    public class ExcelUtils
    {
        /// <summary>
        /// Writes one worksheet with each line in its own row of column A, no header; an existing
        /// file is replaced.
        /// </summary>
        public static void SaveExcelDataAsSingleColumnNoHeader(string filePath, string[] lines)
        {
            using (ExcelPackage package = new ExcelPackage())
            {
                ExcelWorksheet sheet = package.Workbook.Worksheets.Add("Sheet1");
                for (int i = 0; i < lines.Length; i++)
                    sheet.Cells[i + 1, 1].Value = lines[i].TrimEnd('\r');
                package.SaveAs(new FileInfo(filePath));
            }
        }
    }
}
