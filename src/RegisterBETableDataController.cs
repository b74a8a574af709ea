/*
 * Connects RegisterBETable entities to a static RegisterBETableRepository for single and list
 * reads, inserts, saves and deletes. GetOne and GetMany validate their input before calling the
 * repository, and the list methods loop one repository call per element. Search receives its
 * operator as text, converts it to a number and combines it with the search text.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class RegisterBETableDataController : IDALDataController<RegisterBETable>
    {
        private static RegisterBETableRepository repository = new RegisterBETableRepository("Oblavan");

        /// <summary>
        /// An id of 0 is rejected with a plain Exception; negative ids are not checked and go to
        /// the repository.
        /// </summary>
        public RegisterBETable GetOne(Int32 iD)
        {

            if (iD == 0)
            {
                throw new Exception("You must supply an id for RegisterBETable.GetOne.");
            }

            return repository.GetRegisterBETableByRegisterBETableID(iD);

        }

        /// <summary>
        /// A null list is rejected, but ids inside it, including 0, are fetched without the check
        /// GetOne makes.
        /// </summary>
        public List<RegisterBETable> GetMany(List<Int32> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for RegisterBETable.GetMany.");
            }

            var returnData = new List<RegisterBETable>();

            foreach (var item in iD)
            {
                returnData.Add(repository.GetRegisterBETableByRegisterBETableID(item));
            }

            return returnData;


        }

        public List<RegisterBETable> GetAll()
        {
            return repository.GetAllFromRegisterBETable();
        }

        public RegisterBETable InsertOne(RegisterBETable domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// The result is built only from elements whose Add returned normally, so a thrown Add ends
        /// the call with no list.
        /// </summary>
        public List<RegisterBETable> InsertMany(List<RegisterBETable> domainObject)
        {
            var returnData = new List<RegisterBETable>();

            foreach (var item in domainObject)
            {
                repository.Add(item);
                returnData.Add(item);
            }

            return returnData;
        }

        public void UpdateOne(RegisterBETable domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<RegisterBETable> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// Uses only RegisterBETableID from the passed object.
        /// </summary>
        public void DeleteOne(RegisterBETable domainObject)
        {
            repository.Remove(domainObject.RegisterBETableID);

        }

        public void DeleteMany(List<RegisterBETable> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.RegisterBETableID);
            }
        }

        /// <summary>
        /// Needs two SearchInts and two SearchStrings. Non-empty operator text must parse as an
        /// int, such as "2"; text like "eq" makes int.Parse throw FormatException. Here the second
        /// StringOp argument is the search text itself, not the operator string.
        /// </summary>
        public List<RegisterBETable> Search(WCFSearchParameter domainObject)
        {
            int? searchInt = domainObject.SearchInts[0];
            int? searchInt2 = domainObject.SearchInts[1];
            String searchString = domainObject.SearchStrings[0];
            String searchStringOp = domainObject.SearchStrings[1];

            // The operator arrives as text, so it is read as its number for StringOp; empty
            // means no operator.
            return repository.GetRegisterBETableSearch(searchInt, searchInt2, SearchHelper.StringOp(string.IsNullOrEmpty(searchStringOp) ? null : int.Parse(searchStringOp), searchString));

        }
    }
}
