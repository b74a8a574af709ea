/*
 * Declares generic get, insert, update and delete operations for a domain object type looked up by
 * long IDs. GetOne takes one ID, GetMany takes a list, GetAll takes none, and both insert methods
 * return domain objects.
 */
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public interface IDALDataBigIntController<TDomainObject>
    {
        TDomainObject GetOne(long iD);

        List<TDomainObject> GetMany(List<long> iD);

        List<TDomainObject> GetAll();

        TDomainObject InsertOne(TDomainObject domainObject);

        List<TDomainObject> InsertMany(List<TDomainObject> domainObject);

        void UpdateOne(TDomainObject domainObject);

        void UpdateMany(List<TDomainObject> domainObject);

        void DeleteOne(TDomainObject domainObject);

        void DeleteMany(List<TDomainObject> domainObject);

    }
}
