namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Global's XML escaping, callable on the text itself.
    /// </summary>
    public static class GlobalExtensions
    {
        public static string ReplaceSepciaCharacterXML(this string str)
        {
            return Global.ReplaceSepciaCharacterXML(str);
        }
    }
}
