/*
 * Gives callers EquationSet records through the IDALDataController operations by passing each call
 * on to one EquationSetRepository. That repository is built once for the type in the static
 * constructor and shared by every controller instance. The batch methods loop over their input and
 * make one repository call per item, in list order, so a list of n items costs n calls. Search
 * unpacks a positional WCFSearchParameter into named criteria and hands them to the repository
 * search in a single call.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

public class EquationSetDataController : IDALDataController<EquationSet>
{
    /// <summary>
    /// Static, so every instance of this controller works against the same repository object rather
    /// than one of its own.
    /// </summary>
    private static EquationSetRepository repository;

    static EquationSetDataController()
    {
        // Runs once, before the type is first used; if this constructor throws, later uses of the
        // type fail with a TypeInitializationException.
        repository = new EquationSetRepository("Oblavan");
    }

    public EquationSet GetOne(int iD)
    {
        return repository.GetEquationSetByEquationSetID(iD);
    }

    public List<EquationSet> GetMany(List<int> iD)
    {
        // A null list throws here, while an empty list skips the loop and returns an empty list. A
        // duplicate id is looked up again and appears twice in the result, in input order.
        if (iD == null)
        {
            throw new Exception("You must supply an id for EquationSet.GetMany.");
        }

        List<EquationSet> result = new List<EquationSet>();

        foreach (int id in iD)
        {
            result.Add(repository.GetEquationSetByEquationSetID(id));
        }

        return result;
    }

    public List<EquationSet> GetAll()
    {
        return repository.GetAllFromEquationSet();
    }

    public EquationSet InsertOne(EquationSet domainObject)
    {
        repository.Add(domainObject);
        // Returns the same reference that was passed in, not a fresh read from the repository.
        return domainObject;
    }

    public List<EquationSet> InsertMany(List<EquationSet> domainObject)
    {
        var result = new List<EquationSet>();
        foreach (var obj in domainObject)
        {
            repository.Add(obj);
            result.Add(obj);
        }

        return result;
    }

    public void UpdateOne(EquationSet domainObject)
    {
        repository.Save(domainObject);
    }

    public void UpdateMany(List<EquationSet> domainObject)
    {
        foreach (var obj in domainObject)
        {
            repository.Save(obj);
        }
    }

    public void DeleteOne(EquationSet domainObject)
    {
        repository.Remove(domainObject.EquationSetID);
    }

    public void DeleteMany(List<EquationSet> domainObject)
    {
        foreach (var obj in domainObject)
        {
            repository.Remove(obj.EquationSetID);
        }
    }

     public List<EquationSet> Search(WCFSearchParameter domainObject)
    {
        
                 // The slots are fixed by position. SearchObjects[0] must hold a boxed bool or
                 // null, or this unboxing cast throws InvalidCastException. SearchInts needs at
                 // least 7 entries and SearchStrings at least 3.
                 bool? isAndSearch = (bool?)domainObject.SearchObjects[0];
        var equationsetid = domainObject.SearchInts[0];
        var equationsetcode = domainObject.SearchInts[1];
        var instrumenttypeid = domainObject.SearchInts[2];
        var equationsetcode_Op = domainObject.SearchInts[3];
        var equationsetname_Op = domainObject.SearchInts[4];
        var active = domainObject.SearchInts[5];
        var modifiedby_Op = domainObject.SearchInts[6];
        var equationsetname = domainObject.SearchStrings[0];
        var equationsetcode_Param = domainObject.SearchStrings[1];
        var equationsetname_Param = domainObject.SearchStrings[2];
           // Each string criterion reaches the repository already merged with its operator code by
           // SearchHelper.StringOp; for example, SearchInts[3] is paired with SearchStrings[1].
           // The name in SearchStrings[0] and modifiedby_Op go through as read.
           return repository.GetEquationSetSearch( isAndSearch ,equationsetid ,equationsetcode ,instrumenttypeid ,(SearchHelper.StringOp(equationsetcode_Op, equationsetcode_Param )),(SearchHelper.StringOp(equationsetname_Op, equationsetname_Param )),active ,modifiedby_Op ,equationsetname);

    }

}
}
