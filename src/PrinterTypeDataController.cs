/*
 * Exposes PrinterType get, insert, update and delete operations through the generic data
 * controller interface by forwarding each call to a single static repository. The batch methods
 * loop over their input and call the single-item repository operation once per element, in list
 * order.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class PrinterTypeDataController : IDALDataController<PrinterType>
    {
        private static PrinterTypeRepository repository;

        /// <summary>
        /// The repository is created once per process and shared by every instance of this
        /// controller, so all of them use the same "Oblavan" connection.
        /// </summary>
        static PrinterTypeDataController()
        {
            repository = new PrinterTypeRepository("Oblavan");
        }

        public PrinterType GetOne(int iD)
        {
            return repository.GetPrinterTypeByPrinterTypeID(iD);
        }

        public List<PrinterType> GetMany(List<int> iD)
        {
            // A null list throws, while an empty list returns an empty result.
            if (iD == null)
            {
                throw new Exception("You must supply an id for PrinterType.GetMany.");
            }

            var printerTypes = new List<PrinterType>();
            // Each id costs one repository lookup, and results keep input order, so duplicate ids
            // yield duplicate entries.
            foreach (var id in iD)
            {
                printerTypes.Add(repository.GetPrinterTypeByPrinterTypeID(id));
            }

            return printerTypes;
        }

        public List<PrinterType> GetAll()
        {
            return repository.GetAllFromPrinterType();
        }

        public PrinterType InsertOne(PrinterType domainObject)
        {
            repository.Add(domainObject);
            // Returns the same instance it was given, not a new object.
            return domainObject;
        }

        public List<PrinterType> InsertMany(List<PrinterType> domainObject)
        {
            // Holds the same instances as the input, in the same order.
            var newList = new List<PrinterType>();

            foreach (var printerType in domainObject)
            {
                repository.Add(printerType);
                newList.Add(printerType);
            }

            return newList;
        }

        public void UpdateOne(PrinterType domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<PrinterType> domainObject)
        {
            foreach (var printerType in domainObject)
            {
                repository.Save(printerType);
            }
        }

        /// <summary>
        /// Only PrinterTypeID is used to pick the row, so other fields on the object do not affect
        /// the delete.
        /// </summary>
        public void DeleteOne(PrinterType domainObject)
        {
            repository.Remove(domainObject.PrinterTypeID);
        }

        public void DeleteMany(List<PrinterType> domainObject)
        {
            // Removes items one at a time, each by its PrinterTypeID.
            foreach (var printerType in domainObject)
            {
                repository.Remove(printerType.PrinterTypeID);
            }
        }
    }
}
