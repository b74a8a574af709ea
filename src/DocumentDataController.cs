/*
 * Gives callers Document records through the shared data-controller contract by forwarding each
 * call to a single DocumentRepository held in a static field. Reads fetch by ID, by a list of IDs,
 * in full, or through Search, which maps the slots of a WCFSearchParameter onto the repository's
 * search arguments. Writes add, save, save-or-insert or remove entities, and the insert methods
 * have overloads that pass a caller's DbTransaction through.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    using System;
    using System.Collections.Generic;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess;
    using BraveNor.LIMS.ServiceObjects;

    public class DocumentDataController : IDALDataController<Document>
    {
        /// <summary>
        /// Static, so every instance shares one repository, set by the static constructor before
        /// any member runs.
        /// </summary>
        private static DocumentRepository repository;

        static DocumentDataController()
        {
            repository = new DocumentRepository("Oblavan");
        }

        public Document GetOne(int iD)
        {
            return repository.GetDocumentByDocumentID(iD);
        }

        public List<Document> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for Document.GetMany.");
            }

            // One repository call is made per ID, in input order, so duplicate IDs are fetched
            // twice and an empty list gives an empty result.
            List<Document> cascadeDocument = new List<Document>();
            foreach (int documentid in iD)
            {
                cascadeDocument.Add(repository.GetDocumentByDocumentID(documentid));
            }

            return cascadeDocument;
        }

        public List<Document> GetAll()
        {
            return repository.GetAllFromDocument();
        }

        public Document InsertOne(Document domainObject)
        {
        	repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// The transaction is only handed on; this method neither commits nor rolls it back, so the
        /// caller owns its outcome.
        /// </summary>
        public Document InsertOne(Document domainObject, DbTransaction dbTransaction)
        {
        	repository.Add(domainObject,dbTransaction);
            return domainObject;
        }

        public List<Document> InsertMany(List<Document> domainObject)
        {
            var cascadeDocument = new List<Document>();
            foreach (var document in domainObject)
            {
                repository.Add(document);
                cascadeDocument.Add(document);
            }

            return cascadeDocument;
        }

        public List<Document> InsertMany(List<Document> domainObject, DbTransaction dbTransaction)
        {
            var cascadeDocument = new List<Document>();
            // Every Add gets the same transaction, and if one throws the loop stops, leaving the
            // earlier adds for the caller to commit or roll back.
            foreach (var document in domainObject)
            {
                repository.Add(document,dbTransaction);
                cascadeDocument.Add(document);
            }

            return cascadeDocument;
        }

        public void UpdateOne(Document domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateOrInsertOne(Document domainObject)
        {
            repository.SaveOrInsert(domainObject);
        }

        public void UpdateMany(List<Document> domainObject)
        {
            foreach (Document document in domainObject)
            {
                repository.Save(document);
            }
        }

        public void DeleteOne(Document domainObject)
        {
            // Only the ID reaches the repository; a null domainObject throws
            // NullReferenceException before any removal.
            repository.Remove(domainObject.DocumentID);
        }

        public void DeleteMany(List<Document> domainObject)
        {
            foreach (Document document in domainObject)
            {
                repository.Remove(document.DocumentID);
            }
        }

        /// <summary>
        /// PLEASE NOTE 
        /// Before configuring a search you should carefully consider how multiple 
        /// parameters and / or wild cards would effect a search result.
        /// e.g. For example -better to set and "useExactMatch" perameters in the WCF search paramter to false
        /// To know the order that the UI will be sending parameters look at the search helper files. 
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<Document> Search(WCFSearchParameter domainObject)
        {
            // SearchInts[2] is passed fourth, after the value built from SearchInts[3] and
            // SearchStrings[0]. With ints [10, 20, 30, 40, 50, 60] and strings ["a", "b"], the
            // repository gets 10, 20, StringOp(40, "a"), 30, 50, 60, "b". Fewer than six ints or
            // two strings makes the indexing throw.
            return repository.GetDocumentSearch(
                domainObject.SearchInts[0],
                domainObject.SearchInts[1],
                SearchHelper.StringOp(domainObject.SearchInts[3], domainObject.SearchStrings[0]),
                domainObject.SearchInts[2],
                domainObject.SearchInts[4],
                domainObject.SearchInts[5],
                domainObject.SearchStrings[1]);
        }
    }
}
