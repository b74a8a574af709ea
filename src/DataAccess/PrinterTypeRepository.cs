/*
 * Reads printer types through the generic Repository base, either every row or one row by its int
 * PrinterTypeID key; there is no search or XML method.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class PrinterTypeRepository : Repository<PrinterType>
    {
        public PrinterTypeRepository(string databaseName) : base(databaseName, "PrinterTypeID")
        {
        }

        public List<PrinterType> GetAllFromPrinterType()
        {
            return GetAll();
        }

        public PrinterType GetPrinterTypeByPrinterTypeID(int printerTypeID)
        {
            return GetOne(printerTypeID);
        }
    }
}
