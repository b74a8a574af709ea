/*
 * Declares the same generic get, insert, update and delete operations with int IDs. The WorkType
 * and YardLocation controllers below implement it for their entity types.
 */
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public interface IDALDataController<TDomainObject>
    {
        TDomainObject GetOne(int iD);

        List<TDomainObject> GetMany(List<int> iD);

        List<TDomainObject> GetAll();

        TDomainObject InsertOne(TDomainObject domainObject);

        List<TDomainObject> InsertMany(List<TDomainObject> domainObject);

        void UpdateOne(TDomainObject domainObject);

        void UpdateMany(List<TDomainObject> domainObject);

        void DeleteOne(TDomainObject domainObject);

        void DeleteMany(List<TDomainObject> domainObject);

    }
}
