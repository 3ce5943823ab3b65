/*
 * A serializable rectangle of four floats: links, oben, breite and hoehe.
 */
using System;

namespace CalreTo.Remoting
{
    [Serializable]
    internal struct Rahmen
    {
        internal float links;
        internal float oben;
        internal float breite;
        internal float hoehe;
     }
}
