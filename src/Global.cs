/*
 * Provides static helpers for producing XML text: escaping the five reserved characters,
 * formatting a nullable date, and wrapping a list of strings in a root element with one child
 * element per item.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class Global
    {
        public Global()
        {
        }
        public static string ReplaceSepciaCharacterXML(string str)
        {
            if (string.IsNullOrEmpty(str))
                return string.Empty;
            // Ampersand is replaced first so the ampersands added by later replacements are not
            // escaped again; "<" becomes "&lt;", not "&amp;lt;". Null or empty input gives an
            // empty string.
            return str.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;").Replace("\"", "&quot;");
        }
        /// <summary>
        /// Gives the same result as ReplaceSepciaCharacterXML, which repeats the same emptiness
        /// check.
        /// </summary>
        public static string ReplaceStringXMLCharachers(string stringValue)
        {
            if (!string.IsNullOrEmpty(stringValue))
                return ReplaceSepciaCharacterXML(stringValue);
            return string.Empty;
        }

        public static string ConvertDateTimeToXMLString(DateTime? dateTime)
        {
            if (dateTime != null)
                return dateTime.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture);
            return string.Empty;
        }

        public static string XMLStringBuilder(string RootNode, string ChildNode, List<string> lst)
        {
            StringBuilder xmlString = new StringBuilder();
            if (string.IsNullOrEmpty(RootNode))
            {
                throw new Exception("Root Node cannot be null or empty");
            }
            if (string.IsNullOrEmpty(ChildNode))
            {
                throw new Exception("Child Node cannot be null or empty");
            }

            // Brackets are added only when missing, so "Row" and "<Row>" produce the same tag.
            if (!RootNode.StartsWith("<"))
                RootNode = "<" + RootNode;
            if (!RootNode.EndsWith(">"))
                RootNode = RootNode + ">";

            if (!ChildNode.StartsWith("<"))
                ChildNode = "<" + ChildNode;
            if (!ChildNode.EndsWith(">"))
                ChildNode = ChildNode + ">";

            // The closing tag is made by turning each "<" into "</", so "<Row>" becomes "</Row>".
            string ChildNodeClose = ChildNode.Replace("<", "</");      

            xmlString.AppendLine(RootNode);

           foreach(var item in lst)
            {
                // Items are written as they are, without escaping, each element on its own line.
                xmlString.AppendLine(ChildNode + item + ChildNodeClose);
            }

            xmlString.AppendLine(RootNode.Replace("<", "</"));


            return xmlString.ToString();
        }

    }
}
