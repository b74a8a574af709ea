namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// One row of a query that ILSqlRepository runs: its values in the order selected.
    /// </summary>
    public class ILSql
    {
        public object[] Results { get; set; }
    }
}
