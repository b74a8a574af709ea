/*
 * Handles Printer records with the same repository-backed create, read, update and delete pattern
 * as the other controllers, plus user-to-printer mappings and two search entry points. Search
 * reads filter values from a WCFSearchParameter by fixed index. SearchPrinterByName builds the
 * same argument list itself, with only the enabled flag and a name set, so both reach
 * GetPrinterSearch through identical argument positions. User-to-printer mappings use a
 * UserToPrinterRepository created per call instead of the shared static one.
 */
using System.Collections.Generic;
using System;
using Microsoft.SqlServer.Server;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class PrinterDataController : IDALDataController<Printer>
    {
        /// <summary>
        /// Shared by all instances; the static constructor sets it once before first use.
        /// </summary>
        private static PrinterRepository repository;
        static PrinterDataController()
        {
            repository = new PrinterRepository("Oblavan");
        }

        public Printer GetOne(int iD)
        {
            return repository.GetPrinterByPrinterID(iD);
        }

        /// <summary>
        /// A null list throws. Each id costs one lookup, and order and duplicates are kept.
        /// </summary>
        public List<Printer> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for Printer.GetMany.");
            }

            var retVal = new List<Printer>();
            foreach (var id in iD)
            {
                retVal.Add(repository.GetPrinterByPrinterID(id));
            }
            return retVal;
        }

        public List<Printer> GetAll()
        {
            return repository.GetAllFromPrinter();
        }

        public Printer InsertOne(Printer domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        public List<Printer> InsertMany(List<Printer> domainObject)
        {
            var retVal = new List<Printer>();
            // If Add throws partway through, the earlier items have already been passed to Add and
            // the exception propagates.
            foreach (var item in domainObject)
            {
                repository.Add(item);
                retVal.Add(item);
            }
            return retVal;
        }

        public void UpdateOne(Printer domainObject)
        {
            repository.Save(domainObject);

        }

        public void UpdateMany(List<Printer> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }

        public void DeleteOne(Printer domainObject)
        {

            repository.Remove(domainObject.PrinterID);

        }

        public void DeleteMany(List<Printer> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.PrinterID);
            }
        }

        public void MapUserToPrinter(string userName, int printerID)
        {
            // A fresh repository is built on each call, unlike the static printer repository used
            // by the other methods.
            var repo = new UserToPrinterRepository("Oblavan");
            var x = new UserToPrinter();
            x.UserName = userName;
            x.PrinterID = printerID;
            // Any exception from Add is caught and discarded, so the method returns normally
            // whether or not the mapping was stored, and the caller gets no error.
            try
            {
                repo.Add(x);
            }
            catch (Exception)
            {
                
            }
        }

        public void RemoveUserToPrinter(string userName, int printerID)
        {
            var repo = new UserToPrinterRepository("Oblavan");
            // Exceptions from the removal are not caught here, unlike in MapUserToPrinter.
            repo.RemoveUserToPrinter(userName, printerID);
        }

        public List<Printer> Search(WCFSearchParameter domainObject)
        {
            // SearchObjects[0] may be null. SearchInts needs at least 11 elements and
            // SearchStrings at least 6, or these reads throw.
            var bEnabled = (bool?)domainObject.SearchObjects[0];
            var iFuelSupprierid = domainObject.SearchInts[0];
            var iFuelSupplierCodeid = domainObject.SearchInts[1];
            var iLocationid = domainObject.SearchInts[2];
            var iLocodeDetailid = domainObject.SearchInts[3];
            var iMaterialGradeid = domainObject.SearchInts[4];
            var iMaterialTypeid = domainObject.SearchInts[5];
            var iPrintTypeid = domainObject.SearchInts[6];
            var iUseridChecked = domainObject.SearchInts[7];
            var iClientid = domainObject.SearchInts[8];
            var iClientCodeid = domainObject.SearchInts[9];
            var iOfficeid = domainObject.SearchInts[10];

            var sFuelSupplierCode = domainObject.SearchStrings[0];
            var sLocation = domainObject.SearchStrings[1];
            var sLocode1 = domainObject.SearchStrings[2];
            var sMaterialGrade = domainObject.SearchStrings[3];
            var sMaterialType = domainObject.SearchStrings[4];
            var sClientCode = domainObject.SearchStrings[5];

            // SearchStrings[0] is combined with SearchInts[4] through SearchHelper.StringOp, and
            // SearchStrings[3] is passed last on its own.
            return repository.GetPrinterSearch(iFuelSupprierid, iFuelSupplierCodeid,
                                                         iLocationid, iLocodeDetailid,
                                                         SearchHelper.StringOp(iMaterialGradeid, sFuelSupplierCode),
                                                         SearchHelper.StringOp(iMaterialTypeid, sLocation),
                                                         SearchHelper.StringOp(iPrintTypeid, sLocode1), bEnabled,
                                                         SearchHelper.StringOp(iClientCodeid, sMaterialType),
                                                         SearchHelper.StringOp(iOfficeid, sClientCode),
                                                         iUseridChecked, iClientid, sMaterialGrade);
        }

        public List<Printer> SearchPrinterByName(string printerName)
        {
            // Equivalent to calling Search with SearchObjects[0] set to true, every SearchInts
            // slot null, SearchStrings[0] set to printerName and the other strings null. The name
            // lands in the same StringOp position that SearchStrings[0] fills there.
            var bEnabled = (bool?)true;
            int? iFuelSupprierid = null;
            int? iFuelSupplierCodeid = null;
            int? iLocationid = null;
            int? iLocodeDetailid = null;
            int? iMaterialGradeid = null;
            int? iMaterialTypeid = null;
            int? iPrintTypeid = null;
            int? iUseridChecked = null;
            int? iClientid = null;
            int? iClientCodeid = null;
            int? iOfficeid = null;

            // The name goes into the variable that Search fills from SearchStrings[0], and that
            // variable's name does not describe its content here.
            string sFuelSupplierCode = printerName;
            string sLocation = null;
            string sLocode1 = null;
            string sMaterialGrade = null;
            string sMaterialType = null;
            string sClientCode = null;

            return repository.GetPrinterSearch(iFuelSupprierid, iFuelSupplierCodeid,
                                                         iLocationid, iLocodeDetailid,
                                                         SearchHelper.StringOp(iMaterialGradeid, sFuelSupplierCode),
                                                         SearchHelper.StringOp(iMaterialTypeid, sLocation),
                                                         SearchHelper.StringOp(iPrintTypeid, sLocode1), bEnabled,
                                                         SearchHelper.StringOp(iClientCodeid, sMaterialType),
                                                         SearchHelper.StringOp(iOfficeid, sClientCode),
                                                         iUseridChecked, iClientid, sMaterialGrade);
        }
    }
}
