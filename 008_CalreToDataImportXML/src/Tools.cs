/*
 * Helpers for XPath results: a flag enum of result kinds, and a copy of each node's string value
 * from an iterator into a list.
 */
using System.Collections.Generic;
using System.Xml.XPath;

namespace CalreTo.Data.Import.XML
{ 
    internal static class Tools
    {
        internal enum XPathDataType
        {
            Undefined = 0,
            NodeSet = 1,
            String = 2,
            Number = 4,
            Boolean = 8,
            /// <summary>
            /// Any sets all four flags, so its value is 15.
            /// </summary>
            Any = Number | Boolean | NodeSet | String
        }

        internal static List<string> NodeSetToStringList(XPathNodeIterator nodeset)
        {
            var response = new List<string>();
            // Walking a clone leaves the caller's iterator at its current position.
            var it = nodeset.Clone();
            while (it.MoveNext())
            {
                response.Add(it.Current.Value);
            }

            return response;
        }
    }
}
