/*
 * Reads and searches SpecComment rows through inherited Repository calls keyed on SpecCommentID,
 * forwarding each call unchanged.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SpecCommentRepository : Repository<SpecComment>
    {
        public SpecCommentRepository(string databaseName) : base(databaseName, "SpecCommentID")
        {
        }

        public List<SpecComment> GetAllFromSpecComment()
        {
            return GetAll();
        }

        public SpecComment GetSpecCommentBySpecCommentID(int specCommentID)
        {
            return GetOne(specCommentID);
        }

        /// <summary>
        /// jobIDOp, jobID, sampleID, sampleIDOperator, specIdOperator, specID name no column of SpecComment, so they filter nothing.
        /// </summary>
        public List<SpecComment> GetSpecCommentSearch(int? jobIDOp, string jobID, string sampleID, int? sampleIDOperator, int? specIdOperator, string specID)
        {
            // The Op and Operator values travel as separate properties next to the values they
            // accompany. Search gets all six under their parameter names, nulls included.
            return Search(new { jobIDOp, jobID, sampleID, sampleIDOperator, specIdOperator, specID });
        }
    }
}
