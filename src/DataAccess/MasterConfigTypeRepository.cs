/*
 * Data access for master config type rows, keyed by MasterConfigTypeID. Each method is a one-call
 * pass-through to GetAll, GetOne, Search or ProcessXML on the Repository base.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class MasterConfigTypeRepository : Repository<MasterConfigType>
    {
        public MasterConfigTypeRepository(string databaseName) : base(databaseName, "MasterConfigTypeID")
        {
        }

        public List<MasterConfigType> GetAllFromMasterConfigType()
        {
            return GetAll();
        }

        public MasterConfigType GetMasterConfigTypeByMasterConfigTypeID(int masterConfigTypeID)
        {
            return GetOne(masterConfigTypeID);
        }

        /// <summary>
        /// nameRaw name no column of MasterConfigType, so they filter nothing.
        /// </summary>
        public List<MasterConfigType> GetMasterConfigTypeSearch(int? masterConfigTypeID, int? masterConfigTypeIDOp, string name, string description, bool? active, int? flags, int? flagsOp, string nameRaw)
        {
            // Each Op parameter travels beside the value it belongs to, masterConfigTypeIDOp next
            // to masterConfigTypeID and flagsOp next to flags, all under their parameter names.
            return Search(new { masterConfigTypeID, masterConfigTypeIDOp, name, description, active, flags, flagsOp, nameRaw });
        }

        public List<MasterConfigType> ProcessManyMasterConfigTypeXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
