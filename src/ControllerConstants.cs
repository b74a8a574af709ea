/*
 * Holds the database name that both shown data controllers give their repositories.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public static class ControllerConstants
    {
        #region Properties

        public const string TransactionDBName = "Oblavan";
        

        #endregion
    }
}
