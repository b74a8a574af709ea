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
        /// iFuelSupprierid, iFuelSupplierCodeid, iLocationid, iLocodeDetailid, sFuelSupplierCode, sLocation, sLocode1, bEnabled, sMaterialType, sClientCode, iUseridChecked, iClientid, sMaterialGrade name no column of Printer, so they filter nothing.
        /// </summary>
        public List<Printer> GetPrinterSearch(int? iFuelSupprierid, int? iFuelSupplierCodeid, int? iLocationid, int? iLocodeDetailid, string sFuelSupplierCode, string sLocation, string sLocode1, bool? bEnabled, string sMaterialType, string sClientCode, int? iUseridChecked, int? iClientid, string sMaterialGrade)
        {
            return Search(new { iFuelSupprierid, iFuelSupplierCodeid, iLocationid, iLocodeDetailid, sFuelSupplierCode, sLocation, sLocode1, bEnabled, sMaterialType, sClientCode, iUseridChecked, iClientid, sMaterialGrade });
        }
    }
}
