/*
 * Reads and removes UserToPrinter records, each pairing a user name with a printer id, through the
 * Repository base keyed on UserToPrinterID.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class UserToPrinterRepository : Repository<UserToPrinter>
    {
        public UserToPrinterRepository(string databaseName) : base(databaseName, "UserToPrinterID")
        {
            // Sets the base's uniqueColumns to the UserName and PrinterID pair, which are the same
            // two values that RemoveUserToPrinter matches on.
            uniqueColumns = new[] { "UserName", "PrinterID" };
        }

        public List<UserToPrinter> GetAllFromUserToPrinter()
        {
            return GetAll();
        }

        public UserToPrinter GetUserToPrinterByUserToPrinterID(int userToPrinterID)
        {
            return GetOne(userToPrinterID);
        }

        /// <summary>
        /// isActive, divisionID, userToPrinterName, printerTypeID, transactionModifiedUser, printerName name no column of UserToPrinter, so they filter nothing.
        /// </summary>
        public List<UserToPrinter> GetUserToPrinterSearch(bool? isActive, int? userToPrinterID, int? divisionID, string userToPrinterName, int? printerTypeID, int? transactionModifiedUser, string printerName)
        {
            return Search(new { isActive, userToPrinterID, divisionID, userToPrinterName, printerTypeID, transactionModifiedUser, printerName });
        }

        public void RemoveUserToPrinter(string userName, int printerID)
        {
            // userName and printerID become the anonymous object's property names and match the
            // constructor's unique columns except for case.
            RemoveWhere(new { userName, printerID });
        }
    }
}
