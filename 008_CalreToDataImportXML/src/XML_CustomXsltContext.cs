/*
 * Lets XPath expressions call a fixed set of string-processing extension functions under the "Ext"
 * prefix. ResolveFunction finds a function by case-insensitive name in the static registry in
 * CustomXsltContext_Functions. On Invoke, the CustomXsltContextFunction checks the argument count
 * and types, then runs its delegate to get a list of strings. It wraps each string as a "value"
 * element under a new "root" element and returns those elements as a node set. Exceptions from the
 * checks or the delegate are written to the console rather than thrown, so the caller gets
 * whatever list was set, usually an empty node set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using CalreTo.Shared;

namespace CalreTo.Data.Import.XML
{
  internal class CustomXsltContext : XsltContext
  {
    XsltArgumentList argList;

    public override bool Whitespace => true;

    internal CustomXsltContext() : base()
    {

    }

    internal CustomXsltContext(NameTable nt, XsltArgumentList args) : base(nt)
    {
      argList = args;
    }

    /// <summary>
    /// A prefix other than "Ext", or an unknown name, returns null. The ArgTypes the engine passes
    /// are ignored here, and if two entries share a name, FirstOrDefault picks the first.
    /// </summary>
    public override IXsltContextFunction ResolveFunction(string prefix, string name, XPathResultType[] ArgTypes)
    {
      IXsltContextFunction func = null;

      if (prefix.Equals("Ext", StringComparison.InvariantCultureIgnoreCase))
      {
        func = CustomXsltContext_Functions.Functions
          .Where(f => f.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase))
          .FirstOrDefault();
      }

      return func;
    }

    /// <summary>
    /// Returns null for every variable, so this context resolves no XPath variable references.
    /// </summary>
    public override IXsltContextVariable ResolveVariable(string prefix, string name)
    {
      return null;
    }

    /// <summary>
    /// Reports every pair of document URIs as equal.
    /// </summary>
    public override int CompareDocument(string baseUri, string nextbaseUri)
    {
      return 0;
    }

    public override bool PreserveWhitespace(XPathNavigator node)
    {
      return false;
    }



    /// <summary>
    /// Wraps one registered delegate with its name, argument-count bounds and per-position allowed
    /// types, and adapts its string-list result into an XPath node set.
    /// </summary>
    public class CustomXsltContextFunction : IXsltContextFunction
    {
      internal delegate List<string> Function(object[] args);

      private string m_Name;
      private int m_MinArgs;
      private int m_MaxArgs;
      /// <summary>
      /// One flag set per argument position. Invoke asserts that its length equals m_MaxArgs, so
      /// every allowed position has an entry.
      /// </summary>
      private Tools.XPathDataType[] m_ArgTypes;
      private Function m_function;

      public string Name { get { return m_Name; } }
      public int Minargs { get { return m_MinArgs; } }
      public int Maxargs { get { return m_MaxArgs; } }
      /// <summary>
      /// Reports Any for each position so the engine hands arguments over unconverted. The real
      /// type check happens in Invoke against m_ArgTypes.
      /// </summary>
      public XPathResultType[] ArgTypes { get { return Shared_Tools.CreatePrefilledArray<XPathResultType>(m_ArgTypes.Length, XPathResultType.Any); } }
      public XPathResultType ReturnType { get { return XPathResultType.NodeSet; } }

      public CustomXsltContextFunction(string name, int minArgs, int maxArgs, Tools.XPathDataType[] argTypes, Function function)
      {
        m_Name = name;
        m_MinArgs = minArgs;
        m_MaxArgs = maxArgs;
        m_ArgTypes = argTypes;
        m_function = function;
      }

      public object Invoke(XsltContext xsltContext, object[] args, XPathNavigator docContext)
      {
        List<string> list = new List<string>();

        try
        {
          Shared_Tools.Assert(m_function != null, "Funktion: " + m_Name + " => Es wurde kein Delegate übergeben.");
          Shared_Tools.Assert(m_MaxArgs == m_ArgTypes.Length, "Funktion: " + m_Name + " => Definition der Übergabeparameter ist falsch.");

          // For example, RegexMatch allows 2 to 3 arguments, so a call with 1 throws here and
          // lands in the catch below.
          if (args.Length < m_MinArgs || args.Length > m_MaxArgs)
          {
            throw new Exception("Funktion: " + m_Name + " => Die Anzahl der Übergabeparameter stimmt nicht (Soll: min: " + m_MinArgs.ToString() + "; max: " + m_MaxArgs.ToString() + " / Ist: " + args.Length.ToString() + ".");
          }


          for (int i = 0; i < args.Length; i++)
          {
            Type t = args[i].GetType();
            Tools.XPathDataType dataType = Tools.XPathDataType.Undefined;
            Tools.XPathDataType expected = m_ArgTypes[i];

            // Node sets are recognised by comparing the runtime type's full name against a
            // constant, not by a type test.
            if (t.FullName.Equals(Const.Type_FullName_XPathSelectionIterator)) dataType = Tools.XPathDataType.NodeSet;
            if (t == typeof(string)) dataType = Tools.XPathDataType.String;
            if (t == typeof(double)) dataType = Tools.XPathDataType.Number;
            if (t == typeof(bool)) dataType = Tools.XPathDataType.Boolean;

            bool b = false;
            // The check passes when every bit of the detected type is in the expected flag set.
            // With Concat's NodeSet|String, a string argument passes, but a double (Number)
            // throws.
            b |= ((expected & dataType) == dataType);

            if (!b)
            {
              throw new Exception("Funktion: " + m_Name + " => Übergabeparameter " + (i + 1).ToString() + " besitzt einen falschen Datentyp.");
            }
          }

          list = m_function(args);

          Shared_Tools.Assert(list != null, "Funktion: " + m_Name + " => Delegate lieferte keine gültigen Ergebnisse.");
        }
        catch (Exception ex)
        {
          Console.WriteLine("[XPath]: " + ex.Message);
        }

        // A new document is built for each call, and each result string becomes a "value" child
        // element. The iterator over those children is the function's node-set result.
        XmlDocument xdoc = new XmlDocument();
        XmlElement xnode = xdoc.CreateElement("root");

        if (list != null && list.Count > 0)
        {
          foreach (string value in list)
          {
            xnode.AppendChild(Shared_Tools.getXmlElement(xdoc, "value", value));
          }
        }

        return xnode.CreateNavigator().SelectChildren(XPathNodeType.Element);
      }
    }

  }

  internal static class CustomXsltContext_Functions
  {
    internal static List<CustomXsltContext.CustomXsltContextFunction> Functions = new List<CustomXsltContext.CustomXsltContextFunction>()
    {
      new CustomXsltContext.CustomXsltContextFunction("Concat", 2, 25, Shared_Tools.CreatePrefilledArray(25, Tools.XPathDataType.NodeSet | Tools.XPathDataType.String), Concat),
      new CustomXsltContext.CustomXsltContextFunction("RegexMatch", 2, 3, new Tools.XPathDataType[] { Tools.XPathDataType.NodeSet, Tools.XPathDataType.String, Tools.XPathDataType.Number }, RegexMatch),
      new CustomXsltContext.CustomXsltContextFunction("RegexReplace", 3, 3, new Tools.XPathDataType[] { Tools.XPathDataType.NodeSet, Tools.XPathDataType.String, Tools.XPathDataType.String }, RegexReplace),
      new CustomXsltContext.CustomXsltContextFunction("FromBase64String", 1, 2, new Tools.XPathDataType[] { Tools.XPathDataType.NodeSet, Tools.XPathDataType.Number }, FromBase64String),
      new CustomXsltContext.CustomXsltContextFunction("CreateList", 2, 25, Shared_Tools.CreatePrefilledArray(25, Tools.XPathDataType.NodeSet | Tools.XPathDataType.String), CreateList),
    };

    /// <summary>
    /// The row count is the largest node-set count among the arguments, and a string counts as 1. A
    /// string is appended to every row, while a node set is appended by position. Example: ("a",
    /// nodes [x,y]) gives cnt 2, rows ["",""], then ["a","a"], then ["ax","ay"]. A shorter node set
    /// leaves its missing rows unchanged.
    /// </summary>
    internal static List<string> Concat(object[] args)
    {
      int cnt = 0;

      foreach (object v in args)
      {
        Type t = v.GetType();
        int vcnt = 0;

        if (t == typeof(string)) vcnt = 1;
        if (t.FullName.Equals(Const.Type_FullName_XPathSelectionIterator)) vcnt = ((XPathNodeIterator)v).Count;

        if (cnt < vcnt) cnt = vcnt;
      }

      // If every argument is an empty node set, cnt stays 0 and the result is empty.
      List<string> ret = Shared_Tools.CreatePrefilledArray(cnt, "").ToList();

      foreach (object v in args)
      {
        Type t = v.GetType();

        if (t == typeof(string))
        {
          string value = (string)v;

          for (int i = 0; i < ret.Count; i++)
          {
            ret[i] += value;
          }
        }
        if (t.FullName.Equals(Const.Type_FullName_XPathSelectionIterator))
        {
          List<string> value = Tools.NodeSetToStringList(((XPathNodeIterator)v));

          for (int i = 0; i < value.Count; i++)
          {
            ret[i] += value[i];
          }
        }
      }

      return ret;
    }

    internal static List<string> RegexMatch(object[] args)
    {
      List<string> values = Tools.NodeSetToStringList((XPathNodeIterator)args[0]);
      List<string> returns = new List<string>();
      string pattern = (string)args[1];
      // The optional third argument picks the group: its absolute value is truncated, so -1.7
      // becomes 1. The default of 0 is the whole match.
      int group = args.Length > 2 ? (int)Math.Abs((double)args[2]) : 0;
      // The pattern is compiled outside the per-value try, so an invalid pattern throws to
      // Invoke's catch and the call returns an empty node set.
      System.Text.RegularExpressions.Regex expr = new System.Text.RegularExpressions.Regex(pattern);

      foreach (string v in values)
      {
        string ret = "";

        try
        {
          System.Text.RegularExpressions.Match match = expr.Match(v);

          // A failed match or an out-of-range group yields "", keeping the output aligned
          // one-to-one with the input nodes.
          if (match.Success && group < match.Groups.Count)
          {
            ret = match.Groups[group].Value;
          }
        }
        catch (Exception ex)
        {
          Console.WriteLine("[XPath]: Funktion: RegexMatch => Fehler!\r\n-> Wert: \"" + v + "\"\r\n-> Regex: \"" + pattern + "\"\r\n-> Group_Idx: " + group.ToString() + "\r\n-> Exception: " + ex.Message);
        }

        returns.Add(ret);
      }

      return returns;
    }
    /// <summary>
    /// Applies the replacement to each node's string value, one output entry per input node.
    /// </summary>
    internal static List<string> RegexReplace(object[] args)
    {
      List<string> values = Tools.NodeSetToStringList((XPathNodeIterator)args[0]);
      List<string> returns = new List<string>();
      string pattern = (string)args[1];
      string replacement = (string)args[2];
      System.Text.RegularExpressions.Regex expr = new System.Text.RegularExpressions.Regex(pattern);

      foreach (string v in values)
      {
        // If Replace throws, the entry becomes "" rather than the unchanged input value.
        string ret = "";

        try
        {
          ret = expr.Replace(v, replacement);
        }
        catch (Exception ex)
        {
          Console.WriteLine("[XPath]: Funktion: RegexReplace => Fehler!\r\n-> Wert: \"" + v + "\"\r\n-> Regex: \"" + pattern + "\"\r\n-> Replacement: " + replacement + "\r\n-> Exception: " + ex.Message);
        }

        returns.Add(ret);
      }

      return returns;
    }
    /// <summary>
    /// Decodes each node's text from Base64 and turns the bytes into a string with the chosen
    /// encoding, one output entry per node.
    /// </summary>
    internal static List<string> FromBase64String(object[] args)
    {
      List<string> values = Tools.NodeSetToStringList((XPathNodeIterator)args[0]);
      List<string> returns = new List<string>();
      System.Text.Encoding enc = Const.Encoding_OS;

      // An optional numeric second argument is used as a code page, truncated from its absolute
      // value. An unsupported code page throws before the loop and is caught in Invoke.
      if (args.Length >= 2)
      {
        int codepage = (int)Math.Abs((double)args[1]);
        enc = System.Text.Encoding.GetEncoding(codepage);
      }


      foreach (string v in values)
      {
        string ret = "";

        try
        {
          byte[] dataAsBytes = Convert.FromBase64String(v);
          ret = enc.GetString(dataAsBytes);
        }
        catch (Exception)
        {
          // An invalid Base64 value is logged and contributes "" to the result.
          Console.WriteLine("[XPath]: Funktion: FromBase64String => Wert: \"" + v + "\" ist kein gültiges Base64-Format.");
        }

        returns.Add(ret);
      }

      return returns;
    }
    /// <summary>
    /// Flattens all arguments into one list in argument order, so lengths add rather than align as
    /// in Concat. For example, ("a", nodes [x,y]) gives [a,x,y].
    /// </summary>
    internal static List<string> CreateList(object[] args)
    {
      List<string> ret = new List<string>();

      foreach (object v in args)
      {
        Type t = v.GetType();

        if (t == typeof(string))
        {
          string value = (string)v;

          ret.Add(value);
        }
        if (t.FullName.Equals(Const.Type_FullName_XPathSelectionIterator))
        {
          List<string> value = Tools.NodeSetToStringList(((XPathNodeIterator)v));

          for (int i = 0; i < value.Count; i++)
          {
            ret.Add(value[i]);
          }
        }
      }

      return ret;
    }
  }
}
