/*
 * Reads LoadPort records through the Repository base, keyed on LoadPortID: the full list, one row
 * by key, or a search over eight optional values.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class LoadPortRepository : Repository<LoadPort>
    {
        public LoadPortRepository(string databaseName) : base(databaseName, "LoadPortID")
        {
        }

        public List<LoadPort> GetAllFromLoadPort()
        {
            return GetAll();
        }

        public LoadPort GetLoadPortByLoadPortID(int loadPortID)
        {
            return GetOne(loadPortID);
        }

        /// <summary>
        /// isActive, extendedAttributes, loadPortName, port, row, loadPortDescription, loadPortProductionCode name no column of LoadPort, so they filter nothing.
        /// </summary>
        public List<LoadPort> GetLoadPortSearch(bool? isActive, int? loadPortID, string extendedAttributes, string loadPortName, int? port, int? row, string loadPortDescription, string loadPortProductionCode)
        {
            // Of the eight values only loadPortID names a column, so a search that sets only
            // loadPortName is not narrowed by that name.
            return Search(new { isActive, loadPortID, extendedAttributes, loadPortName, port, row, loadPortDescription, loadPortProductionCode });
        }
    }
}
