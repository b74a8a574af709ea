using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class DocumentRepository : Repository<Document>
    {
        public DocumentRepository(string databaseName) : base(databaseName, "DocumentID")
        {
        }

        public List<Document> GetAllFromDocument()
        {
            return GetAll();
        }

        public Document GetDocumentByDocumentID(int documentID)
        {
            return GetOne(documentID);
        }

        /// <summary>
        /// arg0, arg1, arg2, arg3, arg4, arg5, arg6 name no column of Document, so they filter nothing.
        /// </summary>
        public List<Document> GetDocumentSearch(int? arg0, int? arg1, string arg2, int? arg3, int? arg4, int? arg5, string arg6)
        {
            return Search(new { arg0, arg1, arg2, arg3, arg4, arg5, arg6 });
        }

        /// <summary>
        /// Saves the document over the stored one of its key, or inserts it when none is stored.
        /// </summary>
        public void SaveOrInsert(Document document)
        {
            InTransaction(transaction =>
            {
                if (GetOne(document.DocumentID, transaction) == null)
                    Add(document, transaction);
                else
                    Save(document, transaction);
                return 0;
            });
        }
    }
}
