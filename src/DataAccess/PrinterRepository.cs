/*
 * Reads printers through the generic Repository base: all rows, one by its int key, or a search
 * whose thirteen filters go to Search as one anonymous object.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class PrinterRepository : Repository<Printer>
    {
        public PrinterRepository(string databaseName) : base(databaseName, "PrinterID")
        {
        }

        public List<Printer> GetAllFromPrinter()
        {
            return GetAll();
        }

        public Printer GetPrinterByPrinterID(int printerID)
        {
            return GetOne(printerID);
        }

        /// <summary>
        /// iFuelSupprierid, iFuelSupplierCodeid, iLocationid, iLocodeDetailid, sLocation, sLocode1, sMaterialType, sClientCode, iUseridChecked, iClientid, sMaterialGrade name no column of Printer, so they filter nothing.
        /// </summary>
        public List<Printer> GetPrinterSearch(int? iFuelSupprierid, int? iFuelSupplierCodeid, int? iLocationid, int? iLocodeDetailid, string printerName, string sLocation, string sLocode1, bool? enabled, string sMaterialType, string sClientCode, int? iUseridChecked, int? iClientid, string sMaterialGrade)
        {
            // Of the thirteen properties, only printerName and enabled are missing from the note
            // above. The rest are passed under their parameter names, exactly as written.
            return Search(new { iFuelSupprierid, iFuelSupplierCodeid, iLocationid, iLocodeDetailid, printerName, sLocation, sLocode1, enabled, sMaterialType, sClientCode, iUseridChecked, iClientid, sMaterialGrade });
        }
    }
}
