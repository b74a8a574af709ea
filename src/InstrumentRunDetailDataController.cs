/*
 * Gives callers InstrumentRunDetail records through the IDALDataController operations, with every
 * call going to one repository that the static constructor builds once for the type. Single-object
 * methods forward directly, and list methods loop with one repository call per item, in list
 * order. Search reads a nullable bool, ten ints and three strings by position and sends them to
 * the repository search in one call.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

public class InstrumentRunDetailDataController : IDALDataController<InstrumentRunDetail>
{
    /// <summary>
    /// Static, so all instances of this controller read and write through the same repository
    /// object.
    /// </summary>
    private static InstrumentRunDetailRepository repository;

    static InstrumentRunDetailDataController()
    {
        repository = new InstrumentRunDetailRepository("Oblavan");
    }

    public InstrumentRunDetail GetOne(int iD)
    {
        return repository.GetInstrumentRunDetailByInstrumentRunDetailID(iD);
    }

    public List<InstrumentRunDetail> GetMany(List<int> iD)
    {
        if (iD == null)
        {
            // A null list throws here. An empty list returns an empty result, and each duplicate
            // id is fetched and added again.
            throw new Exception("You must supply an id for InstrumentRunDetail.GetMany.");
        }

        List<InstrumentRunDetail> result = new List<InstrumentRunDetail>();

        foreach (int id in iD)
        {
            result.Add(repository.GetInstrumentRunDetailByInstrumentRunDetailID(id));
        }

        return result;
    }

    public List<InstrumentRunDetail> GetAll()
    {
        return repository.GetAllFromInstrumentRunDetail();
    }

    public InstrumentRunDetail InsertOne(InstrumentRunDetail domainObject)
    {
        repository.Add(domainObject);
        // Hands back the same object that was passed to Add, not a reloaded copy.
        return domainObject;
    }

    public List<InstrumentRunDetail> InsertMany(List<InstrumentRunDetail> domainObject)
    {
        var result = new List<InstrumentRunDetail>();
        foreach (var obj in domainObject)
        {
            // Items are added in list order; if one Add throws, the loop stops with the earlier
            // details already sent to the repository.
            repository.Add(obj);
            result.Add(obj);
        }

        return result;
    }

    public void UpdateOne(InstrumentRunDetail domainObject)
    {
        repository.Save(domainObject);
    }

    public void UpdateMany(List<InstrumentRunDetail> domainObject)
    {
        foreach (var obj in domainObject)
        {
            repository.Save(obj);
        }
    }

    public void DeleteOne(InstrumentRunDetail domainObject)
    {
        // Only InstrumentRunDetailID is passed on, so the remaining fields do not affect which row
        // is removed.
        repository.Remove(domainObject.InstrumentRunDetailID);
    }

    public void DeleteMany(List<InstrumentRunDetail> domainObject)
    {
        foreach (var obj in domainObject)
        {
            repository.Remove(obj.InstrumentRunDetailID);
        }
    }

     public List<InstrumentRunDetail> Search(WCFSearchParameter domainObject)
    {
        
                 // SearchObjects[0] must be a boxed bool or null, or the cast throws
                 // InvalidCastException. SearchInts needs at least 10 entries and SearchStrings at
                 // least 3.
                 bool? isAndSearch = (bool?)domainObject.SearchObjects[0];
        var instrumentrunid = domainObject.SearchInts[0];
        var instrumentid = domainObject.SearchInts[1];
        var centriorstationid = domainObject.SearchInts[2];
        var departmentid = domainObject.SearchInts[3];
        var revenuecentreid = domainObject.SearchInts[4];
        var businessid = domainObject.SearchInts[5];
        var rackposition_Op = domainObject.SearchInts[6];
        var barcode_Op = domainObject.SearchInts[7];
        var status = domainObject.SearchInts[8];
        var origin = domainObject.SearchInts[9];
        // Rack position and barcode each pair a string with the operator code read above, for
        // example SearchInts[7] with SearchStrings[1].
        var rackposition_Param = domainObject.SearchStrings[0];
        var barcode_Param = domainObject.SearchStrings[1];
        // The results text goes to the repository raw, with no operator code attached.
        var results = domainObject.SearchStrings[2];
           // isAndSearch is passed after the two StringOp results, not first as it was read.
           return repository.GetInstrumentRunDetailSearch( instrumentrunid ,instrumentid ,centriorstationid ,departmentid ,revenuecentreid ,businessid ,(SearchHelper.StringOp(rackposition_Op, rackposition_Param )),(SearchHelper.StringOp(barcode_Op, barcode_Param )),isAndSearch ,status ,origin ,results);

    }

}
}
