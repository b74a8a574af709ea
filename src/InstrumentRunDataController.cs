/*
 * Gives callers InstrumentRun records through the IDALDataController operations, with each call
 * handed to one repository that the static constructor creates once for the type. The get, insert,
 * update and delete methods forward single objects directly and loop over lists with one
 * repository call per item, in order. Search turns a positional WCFSearchParameter into named
 * criteria for one repository search. GetManyInstrumentRunsByField adds a lookup driven by field
 * names, which the repository carries out unchanged.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

public class InstrumentRunDataController : IDALDataController<InstrumentRun>
{
    /// <summary>
    /// One repository for the whole type, reached by every instance of this controller.
    /// </summary>
    private static InstrumentRunRepository repository;

    static InstrumentRunDataController()
    {
        repository = new InstrumentRunRepository("Oblavan");
    }

    public InstrumentRun GetOne(int iD)
    {
        return repository.GetInstrumentRunByInstrumentRunID(iD);
    }

    public List<InstrumentRun> GetMany(List<int> iD)
    {
        // A null id list throws. An empty list returns empty, and duplicates are looked up and
        // returned once per occurrence.
        if (iD == null)
        {
            throw new Exception("You must supply an id for InstrumentRun.GetMany.");
        }

        List<InstrumentRun> result = new List<InstrumentRun>();

        foreach (int id in iD)
        {
            result.Add(repository.GetInstrumentRunByInstrumentRunID(id));
        }

        return result;
    }

    public List<InstrumentRun> GetAll()
    {
        return repository.GetAllFromInstrumentRun();
    }

    public InstrumentRun InsertOne(InstrumentRun domainObject)
    {
        repository.Add(domainObject);
        // The caller's own reference comes back after Add, not a copy read from storage.
        return domainObject;
    }

    public List<InstrumentRun> InsertMany(List<InstrumentRun> domainObject)
    {
        var result = new List<InstrumentRun>();
        foreach (var obj in domainObject)
        {
            // An exception from Add propagates out of the loop, leaving earlier runs already
            // passed to the repository.
            repository.Add(obj);
            result.Add(obj);
        }

        return result;
    }

    public void UpdateOne(InstrumentRun domainObject)
    {
        repository.Save(domainObject);
    }

    public void UpdateMany(List<InstrumentRun> domainObject)
    {
        foreach (var obj in domainObject)
        {
            repository.Save(obj);
        }
    }

    public void DeleteOne(InstrumentRun domainObject)
    {
        // Removal uses only InstrumentRunID; any other field on the object has no effect.
        repository.Remove(domainObject.InstrumentRunID);
    }

    public void DeleteMany(List<InstrumentRun> domainObject)
    {
        foreach (var obj in domainObject)
        {
            repository.Remove(obj.InstrumentRunID);
        }
    }

     public List<InstrumentRun> Search(WCFSearchParameter domainObject)
    {
        
                 // Expected layout: a boxed bool or null in SearchObjects[0] (anything else throws
                 // on unboxing), at least 11 SearchInts and at least 6 SearchStrings.
                 bool? isAndSearch = (bool?)domainObject.SearchObjects[0];
        var instrumentrunid = domainObject.SearchInts[0];
        var instrumentid = domainObject.SearchInts[1];
        var centriorstationid = domainObject.SearchInts[2];
        var departmentid = domainObject.SearchInts[3];
        var revenuecentreid = domainObject.SearchInts[4];
        var businessid = domainObject.SearchInts[5];
        var runnumber_Op = domainObject.SearchInts[6];
        var instrumentrungroupkey_Op = domainObject.SearchInts[7];
        var instrumentrungroupcode_Op = domainObject.SearchInts[8];
        var iscombinedrun = domainObject.SearchInts[9];
        var status = domainObject.SearchInts[10];
        // Run number has no separate _Param slot; this SearchStrings[0] value is the one that is
        // joined with runnumber_Op below.
        var runnumber = domainObject.SearchStrings[0];
        var instrumentrungroupkey_Param = domainObject.SearchStrings[1];
        var instrumentrungroupcode_Param = domainObject.SearchStrings[2];
        // The source path, file name and file type are passed through as raw strings, without any
        // operator code.
        var sourcepath = domainObject.SearchStrings[3];
        var sourcefilename = domainObject.SearchStrings[4];
        var filetype = domainObject.SearchStrings[5];
           // The argument order differs from the reading order: centriorstationid goes first, and
           // isAndSearch comes after the three StringOp results.
           return repository.GetInstrumentRunSearch( centriorstationid ,instrumentrunid ,instrumentid ,departmentid ,revenuecentreid ,businessid ,(SearchHelper.StringOp(runnumber_Op, runnumber )),(SearchHelper.StringOp(instrumentrungroupkey_Op, instrumentrungroupkey_Param )),(SearchHelper.StringOp(instrumentrungroupcode_Op, instrumentrungroupcode_Param )),isAndSearch ,iscombinedrun ,status ,sourcepath ,sourcefilename ,filetype);

    }

    public List<InstrumentRun> GetManyInstrumentRunsByField(string xmlFields, string searchField, string extraParameter = "")
    {
        // The three strings are passed to the repository unchanged, and leaving out extraParameter
        // sends its default empty string. How the XML and the search field are read is decided by
        // the repository.
        return repository.GetManyInstrumentRunsByField(xmlFields, searchField, extraParameter);
    }

}
}
