/*
 * Keeps one in-memory XmlDocument of configuration settings and offers path-based reads and edits
 * on it, along with loading, schema validation, saving with change events, and export to other
 * file layouts. Most operations add the XPath descendant axis to a slash-separated token path and
 * then act on the first match or on all matches. The parameterless overloads use the path held in
 * XMLTokenPath, so callers set that property first. A setting is usually an element with
 * DefaultVal, UserVal and DataType attributes, and option lists are repeated child elements.
 * Export methods point XmlDoc at a copy, edit it through the same helpers and then restore the
 * live document.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using MaterialManager.DataManager.Properties;

#nullable disable
namespace MaterialManager.DataManager
{
  /// <summary>
  /// Almost every public operation comes as a pair: one overload takes an explicit path, and the
  /// other forwards XMLTokenPath. Most failures are swallowed and returned as false, null or an
  /// empty string. AddAttribOption, GetSubTokens, the default-settings builders and the user-config
  /// helpers instead rethrow errors wrapped in MmException.
  /// </summary>
  [ComVisible(false)]
  [ClassInterface(ClassInterfaceType.None)]
  public class Config
  {
    /// <summary>
    /// This is the path used by every parameterless overload. It is set directly through
    /// XMLTokenPath, or resolved from a short name through Token. Close clears it to empty, after
    /// which those overloads return their failure value because the blank-path check runs first.
    /// </summary>
    private string m_XmlTokenName;
    /// <summary>
    /// This is the document that every query and edit works on, and the export methods replace it
    /// with a copy for a while. Close sets it to null. The loaders recreate it, and methods that
    /// test it for null return their failure value.
    /// </summary>
    private XmlDocument m_XmlDoc;
    /// <summary>
    /// Holds the normalized name of the file last loaded or saved. SaveXmlFile updates it, Refresh
    /// reloads from it and validation opens it.
    /// </summary>
    private string m_XmlFileName;
    private string m_SchemaFileName;
    /// <summary>
    /// An empty value means no schema problem was reported. Otherwise it holds the messages joined
    /// by newlines, or a fixed text when no usable schema file is set.
    /// </summary>
    private string m_sValidationMessage;
    /// <summary>
    /// CreateXmlFileNode sets this when it meets a DefaultVal declaration and reads it at a later
    /// DataType declaration, so it links declarations across recursive calls. Only the DefaultVal
    /// case resets it, so a DataType declared before any DefaultVal sees whatever an earlier
    /// element left.
    /// </summary>
    private string sNodeDataType;
    /// <summary>
    /// Nothing in this class reads it; it is only stored and exposed through ParentDM.
    /// </summary>
    private MaterialDataManager m_ParentDM;
    /// <summary>
    /// This class only stores it; the export helpers set it on the temporary instances they create
    /// for the target file.
    /// </summary>
    private string m_CurrentLoadedConfigXMLFile = string.Empty;

    /// <summary>
    /// SaveXmlFile raises this after a successful write, with the same event data it gave
    /// XmlFileChanging.
    /// </summary>
    public event XmlFileEventHandler XmlFileChanged;

    /// <summary>
    /// SaveXmlFile raises this before writing. If a handler sets Cancel, the save reloads XmlDoc
    /// from the target file and returns false.
    /// </summary>
    public event XmlFileEventHandler XmlFileChanging;

    public Config()
    {
      this.m_XmlDoc = new XmlDocument();
      // This goes through the property setter, so the empty name fails File.Exists and the field
      // ends up as string.Empty.
      this.SchemaFileName = "";
      this.m_XmlFileName = "";
      this.m_CurrentLoadedConfigXMLFile = "";
    }

    public string SchemaFileName
    {
      get => this.m_SchemaFileName;
      // Only names of existing files are kept; any other value, including null, stores an empty
      // string. validateXmlFile reports an empty name as an invalid schema, and the loaders treat
      // it as no validation.
      set
      {
        if (File.Exists(value))
          this.m_SchemaFileName = value;
        else
          this.m_SchemaFileName = string.Empty;
      }
    }

    public MaterialDataManager ParentDM
    {
      get => this.m_ParentDM;
      set => this.m_ParentDM = value;
    }

    public string CurrentLoadedConfigXMLFile
    {
      get => this.m_CurrentLoadedConfigXMLFile;
      set => this.m_CurrentLoadedConfigXMLFile = value;
    }

    /// <summary>
    /// Read-only from outside; LoadXmlFile, the loaders and SaveXmlFile set it.
    /// </summary>
    public string XMLFileName => this.m_XmlFileName;

    public string XMLTokenPath
    {
      get => this.m_XmlTokenName;
      set => this.m_XmlTokenName = value;
    }

    public XmlDocument XmlDoc
    {
      get => this.m_XmlDoc;
      set => this.m_XmlDoc = value;
    }

    public bool ValidXmlFile
    {
      get
      {
        // Each read clears the old message and validates the file on disk, not the in-memory
        // XmlDoc. Unsaved edits are therefore not checked, and every read does file I/O.
        this.m_sValidationMessage = string.Empty;
        this.validateXmlFile();
        // Any message at all, including the fixed no-schema text, counts as invalid.
        return !string.IsNullOrEmpty(this.m_sValidationMessage) ? false : true;
      }
    }

    /// <summary>
    /// Returns whatever the last validation left and does not run validation itself, so read
    /// ValidXmlFile or load a file first.
    /// </summary>
    public string ErrorMessage => this.m_sValidationMessage;

    public string Token
    {
      // Stores the full path from the document element for the first element matching the given
      // name. For example, "FileVersion" under General under Configuration gives
      // "Configuration/General/FileVersion". An unknown name stores an empty path, and the
      // parameterless overloads then fail.
      set => this.XMLTokenPath = this.GetXmlTokenPath(value);
    }

    private void validateXmlFile()
    {
      // A schema name without the text .xsd is rejected before any file access, so the XML file is
      // not opened in that case.
      if (string.IsNullOrEmpty(this.SchemaFileName) || this.SchemaFileName.IndexOf(".xsd") < 0)
      {
        this.m_sValidationMessage = "Schema is not Valid";
      }
      else
      {
        // FileMode.Open throws when the file is missing. That error and malformed XML leave the
        // method as exceptions, because only schema validation problems reach ValidationHandler.
        using (FileStream fileStream = new FileStream(this.XMLFileName, FileMode.Open))
        {
          XmlReaderSettings settings = new XmlReaderSettings();
          settings.ValidationType = ValidationType.Schema;
          // A null namespace argument makes the schema's own targetNamespace apply.
          settings.Schemas.Add((string) null, this.SchemaFileName);
          // With a handler attached, schema errors become callbacks instead of exceptions, so
          // reading continues and every reported problem is collected.
          settings.ValidationEventHandler += new ValidationEventHandler(this.ValidationHandler);
          using (XmlReader xmlReader = XmlReader.Create(fileStream, settings))
          {
            // The empty loop only drives the reader to the end of the document; validation happens
            // as a side effect of each Read.
            do
              ;
            while (xmlReader.Read());
          }
        }
      }
    }

    private void ValidationHandler(object sender, ValidationEventArgs args)
    {
      // A newline goes before every message except the first, because the field is cleared before
      // each validation run.
      if (!string.IsNullOrEmpty(this.m_sValidationMessage))
        this.m_sValidationMessage += "\n";
      this.m_sValidationMessage += args.Message;
    }

    public bool IsTokenExist() => this.IsTokenExist(this.XMLTokenPath);

    public bool IsTokenExist(string xmlTokenPath)
    {
      // The path must not be null, because Trim runs before the try block. A blank path returns
      // false without a query.
      if (string.IsNullOrEmpty(xmlTokenPath.Trim()))
        return false;
      try
      {
        // The descendant axis matches the path at any depth, so "General/FileVersion" also finds
        // the element at "Configuration/General/FileVersion". An invalid expression throws, and
        // the catch turns that into false.
        if (this.XmlDoc != null && this.XmlDoc.SelectNodes("descendant::" + xmlTokenPath).Count > 0)
          return true;
      }
      catch
      {
      }
      return false;
    }

    public bool IsAttributeExist(string sAttributeName)
    {
      return this.IsAttributeExist(this.XMLTokenPath, sAttributeName);
    }

    public bool IsAttributeExist(string xmlTokenPath, string sAttributeName)
    {
      if (string.IsNullOrEmpty(xmlTokenPath.Trim()))
        return false;
      try
      {
        if (this.XmlDoc != null)
        {
          // Every match is examined, and the result is true as soon as any one of them carries the
          // attribute.
          XmlNodeList xmlNodeList = this.XmlDoc.SelectNodes("descendant::" + xmlTokenPath);
          for (int index = 0; index < xmlNodeList.Count; ++index)
          {
            if (xmlNodeList[index].Attributes[sAttributeName] != null)
              return true;
          }
        }
      }
      catch
      {
      }
      return false;
    }

    public string GetAttribConfigValue(string sAttribName)
    {
      return this.GetAttribConfigValue(this.XMLTokenPath, sAttribName);
    }

    public string GetAttribConfigValue(string xmlTokenPath, string sAttribName)
    {
      if (string.IsNullOrEmpty(xmlTokenPath.Trim()))
        return string.Empty;
      try
      {
        if (this.XmlDoc != null)
        {
          // The value comes from the first match in document order that has the attribute. No
          // match, no attribute or an invalid path all give string.Empty, which looks the same as
          // an attribute whose value is empty.
          XmlNodeList xmlNodeList = this.XmlDoc.SelectNodes("descendant::" + xmlTokenPath);
          if (xmlNodeList.Count > 0)
          {
            for (int index = 0; index < xmlNodeList.Count; ++index)
            {
              XmlAttribute attribute = xmlNodeList[index].Attributes[sAttribName];
              if (attribute != null)
                return attribute.Value;
            }
          }
        }
      }
      catch
      {
      }
      return string.Empty;
    }

    /// <summary>
    /// Reads the repeated List children under the current path; GetConfigValue describes how the
    /// values are gathered.
    /// </summary>
    public string[] GetListConfigValue() => this.GetConfigValue(this.XMLTokenPath + "/List");

    public string[] GetListConfigValue(string xmlTokenPath)
    {
      return this.GetConfigValue(xmlTokenPath + "/List");
    }

    public string[] GetOptionConfigValue() => this.GetConfigValue(this.XMLTokenPath + "/Options");

    public string[] GetOptionConfigValue(string xmlTokenPath)
    {
      return this.GetConfigValue(xmlTokenPath + "/Options");
    }

    public string[] GetConfigValue() => this.GetConfigValue(this.XMLTokenPath);

    public string[] GetConfigValue(string xmlTokenPath)
    {
      if (string.IsNullOrEmpty(xmlTokenPath.Trim()))
        return null;
      try
      {
        if (this.XmlDoc != null)
        {
          XmlNodeList xmlNodeList = this.XmlDoc.SelectNodes("descendant::" + xmlTokenPath);
          if (xmlNodeList.Count > 0)
          {
            // Only the run of matches that share the first match's parent is collected, stopping
            // at the first node with a different parent. For example,
            // <A><Options>x</Options><Options>y</Options></A><B><Options>z</Options></B> with path
            // "Options" yields x and y but not z.
            XmlNode parentNode = xmlNodeList[0].ParentNode;
            int index = 1;
            string joinedValues;
            for (joinedValues = xmlNodeList[0].InnerText; index < xmlNodeList.Count && parentNode == xmlNodeList[index].ParentNode; ++index)
              joinedValues = joinedValues + new string(Convert.ToChar(147), 1) + xmlNodeList[index].InnerText;
            // The texts are joined with the character of code 147 and split on it again, so stored
            // texts must not contain that character or they come back as several entries.
            return joinedValues.Split(new char[1]{ Convert.ToChar(147) });
          }
        }
      }
      catch
      {
      }
      // Null means a blank path, no match, a closed document or an invalid expression. An existing
      // empty element gives a one-element array holding an empty string.
      return null;
    }

    /// <summary>
    /// Chooses among the matches by the value of each node's first attribute, whatever its name,
    /// and returns the texts of all child nodes of the chosen one. An empty Svalue takes the first
    /// node's first attribute value, so the first node is chosen.
    /// </summary>
    public string[] GetIssueTypeRevMarkInConfig(string xmlTokenPath, string Svalue)
    {
      if (string.IsNullOrEmpty(xmlTokenPath.Trim()))
        return null;
      int childCount = 0;
      try
      {
        if (this.XmlDoc != null)
        {
          XmlNodeList xmlNodeList = this.XmlDoc.SelectNodes("descendant::" + xmlTokenPath);
          if (xmlNodeList.Count > 0)
          {
            for (int nodeCount = 0; nodeCount < xmlNodeList.Count; ++nodeCount)
            {
              // The default is applied inside the loop, but only once: after the first pass Svalue
              // is no longer empty.
              if (string.IsNullOrEmpty(Svalue))
                Svalue = xmlNodeList[0].Attributes.Item(0).Value;
              // A node with no attributes, or a chosen node with no children, throws inside the
              // try, and the method then returns null.
              if (xmlNodeList[nodeCount].Attributes.Item(0).Value == Svalue)
              {
                // All child nodes count, text included. So <Rev IssueType="A">x</Rev> returns a
                // single entry, x, taken from its text node.
                childCount = xmlNodeList[nodeCount].ChildNodes.Count;
                string joinedValues = xmlNodeList[nodeCount].ChildNodes[0].InnerText;
                for (int index = 1; index < childCount; ++index)
                  joinedValues = joinedValues + new string(Convert.ToChar(147), 1) + xmlNodeList[nodeCount].ChildNodes[index].InnerText;
                return joinedValues.Split(new char[1]{ Convert.ToChar(147) });
              }
            }
          }
        }
      }
      catch
      {
      }
      return null;
    }

    public bool SetAttribConfigValue(string sAttribName, string sValue)
    {
      return this.SetAttribConfigValue(this.XMLTokenPath, sAttribName, sValue);
    }

    public bool SetAttribConfigValue(
      string xmlTokenPath,
      string sAttribName,
      string sValue)
    {
      if (string.IsNullOrEmpty(xmlTokenPath.Trim()))
        return false;
      try
      {
        if (this.XmlDoc != null)
        {
          // Only one attribute changes, chosen as SetAttribValue describes. A missing attribute is
          // not created, and the result is then false.
          XmlNodeList xmlNodeList = this.XmlDoc.SelectNodes("descendant::" + xmlTokenPath);
          if (xmlNodeList.Count > 0)
            return this.SetAttribValue(xmlNodeList, sAttribName, sValue);
        }
      }
      catch
      {
      }
      return false;
    }

    /// <summary>
    /// Walks the list in order. A node with attributes is updated if it has the named one and
    /// skipped otherwise. A node with no attributes but with children passes the search to those
    /// children and returns their result at once, so its later siblings are never examined.
    /// </summary>
    private bool SetAttribValue(XmlNodeList nodes, string sAttribName, string sValue)
    {
      try
      {
        for (int index = 0; index < nodes.Count; ++index)
        {
          if (nodes[index].Attributes.Count > 0)
          {
            XmlAttribute attribute = nodes[index].Attributes[sAttribName];
            if (attribute != null)
            {
              attribute.Value = sValue;
              return true;
            }
          }
          else if (nodes[index].HasChildNodes)
            return this.SetAttribValue(nodes[index].ChildNodes, sAttribName, sValue);
        }
      }
      catch
      {
      }
      return false;
    }

    public bool SetListConfigValue(string[] sValue)
    {
      return this.SetConfigValue(this.XMLTokenPath + "/List", sValue);
    }

    public bool SetListConfigValue(string xmlTokenPath, string[] sValue)
    {
      return this.SetConfigValue(xmlTokenPath + "/List", sValue);
    }

    public bool SetOptionConfigValue(string[] sValue)
    {
      return this.SetConfigValue(this.XMLTokenPath + "/Options", sValue);
    }

    public bool SetOptionConfigValue(string xmlTokenPath, string[] sValue)
    {
      return this.SetConfigValue(xmlTokenPath + "/Options", sValue);
    }

    public bool SetConfigValue(string[] sValue) => this.SetConfigValue(this.XMLTokenPath, sValue);

    /// <summary>
    /// Replaces the whole run of same-named elements at the first match's level with one new
    /// element per value, as SetOptionValue traces.
    /// </summary>
    public bool SetConfigValue(string xmlTokenPath, string[] sValue)
    {
      if (string.IsNullOrEmpty(xmlTokenPath.Trim()))
        return false;
      try
      {
        if (this.XmlDoc != null)
        {
          XmlNodeList xmlNodeList = this.XmlDoc.SelectNodes("descendant::" + xmlTokenPath);
          if (xmlNodeList.Count > 0)
            return this.SetOptionValue(xmlNodeList, sValue);
        }
      }
      catch
      {
      }
      return false;
    }

    private bool SetOptionValue(XmlNodeList nodes, string[] sValue)
    {
      return this.SetOptionValue(nodes, sValue, 0);
    }

    /// <summary>
    /// Follows the first node's first-child chain down to a leaf, counting levels in iPosition, to
    /// choose which element name to rewrite and under which parent. Text counts as a child. For
    /// &lt;X&gt;&lt;Options&gt;a&lt;/Options&gt;&lt;/X&gt; the chain goes Options, then its text
    /// node; there iPosition is 1, so the parent is X and the name is Options. Callers pass a
    /// non-empty list.
    /// </summary>
    private bool SetOptionValue(XmlNodeList nodes, string[] sValue, int iPosition)
    {
      int index = 0;
      if (nodes[index].HasChildNodes)
      {
        ++iPosition;
        return this.SetOptionValue(nodes[index].ChildNodes, sValue, iPosition);
      }
      XmlNode xmlNode;
      string name;
      // For an empty matched element (iPosition 0), that element's own name is rewritten under its
      // parent. For a deeper leaf, the leaf's parent name is rewritten under the grandparent.
      if (iPosition != 0)
      {
        xmlNode = nodes[index].ParentNode.ParentNode;
        name = nodes[index].ParentNode.Name;
      }
      else
      {
        xmlNode = nodes[index].ParentNode;
        name = nodes[index].Name;
      }
      // Removes every child of that parent with the chosen name, not only the matched ones. It
      // walks backwards so that each removal does not shift the indices still to be visited.
      for (int childIndex = xmlNode.ChildNodes.Count - 1; childIndex >= 0; --childIndex)
      {
        if (xmlNode.ChildNodes[childIndex].Name.Equals(name))
          xmlNode.RemoveChild(xmlNode.ChildNodes[childIndex]);
      }
      // New elements are appended after any other children of the parent, in array order. An empty
      // array leaves no element of that name at all.
      for (int valueIndex = 0; valueIndex < sValue.Length; ++valueIndex)
      {
        XmlNode node = this.m_XmlDoc.CreateNode(XmlNodeType.Element, name, null);
        node.InnerText = sValue[valueIndex];
        xmlNode.AppendChild(node);
      }
      return true;
    }

    /// <summary>
    /// Looks for the first match whose IssueType attribute equals Attributevalue. If that node has
    /// children, they are rewritten through SetOptionValue; otherwise one List child is appended
    /// per value. A match without IssueType throws, giving false, while finding no match at all
    /// still gives true.
    /// </summary>
    public bool SetIssueTypeRevMarkInConfig(
      string xmlTokenPath,
      string[] sValue,
      string Attributevalue)
    {
      if (string.IsNullOrEmpty(xmlTokenPath.Trim()))
        return false;
      try
      {
        if (this.XmlDoc != null)
        {
          XmlNodeList xmlNodeList = this.XmlDoc.SelectNodes("descendant::" + xmlTokenPath);
          for (int nodeCount = 0; nodeCount < xmlNodeList.Count; ++nodeCount)
          {
            if (xmlNodeList[nodeCount].Attributes["IssueType"].Value == Attributevalue)
            {
              if (xmlNodeList[nodeCount].ChildNodes.Count > 0)
                return this.SetOptionValue(xmlNodeList[nodeCount].ChildNodes, sValue);
              for (int index = 0; index < sValue.Length; ++index)
              {
                XmlNode xmlNode = xmlNodeList[nodeCount];
                XmlNode node = this.m_XmlDoc.CreateNode(XmlNodeType.Element, "List", null);
                node.InnerText = sValue[index];
                xmlNode.AppendChild(node);
              }
              return true;
            }
          }
        }
        return true;
      }
      catch
      {
        return false;
      }
    }

    public bool CreateAttribute(string sAttributeName, string sValue)
    {
      return this.CreateAttribute(this.XMLTokenPath, sAttributeName, sValue);
    }

    /// <summary>
    /// The value goes on the first match that already has the attribute. Otherwise CreateNode finds
    /// or builds the path, and the new attribute is appended there; when the path exists that is
    /// its first match.
    /// </summary>
    public bool CreateAttribute(string xmlTokenPath, string sAttributeName, string sValue)
    {
      if (string.IsNullOrEmpty(xmlTokenPath.Trim()))
        return false;
      try
      {
        // XmlDoc is used without a null check; after Close the call throws and the catch returns
        // false.
        XmlNodeList xmlNodeList = this.XmlDoc.SelectNodes("descendant::" + xmlTokenPath);
        if (this.IsAttributeExist(xmlTokenPath, sAttributeName))
        {
          for (int index = 0; index < xmlNodeList.Count; ++index)
          {
            if (xmlNodeList[index].Attributes[sAttributeName] != null)
            {
              xmlNodeList[index].Attributes[sAttributeName].Value = sValue;
              break;
            }
          }
        }
        else
        {
          // When nothing matched, the indexer returns null because the node-list indexer gives
          // null out of range. CreateNode then builds the path on its own.
          XmlNode xmlNode = this.CreateNode(xmlNodeList[0], xmlTokenPath);
          XmlAttribute attribute = this.XmlDoc.CreateAttribute(sAttributeName);
          attribute.Value = sValue;
          xmlNode.Attributes.Append(attribute);
        }
        return true;
      }
      catch
      {
        return false;
      }
    }

    /// <summary>
    /// Spreads sValue over the matches by position. When the attribute exists anywhere among them,
    /// each match that has it gets the value at its own index, so sValue needs at least as many
    /// entries as matches. If values remain, one new element is created for the last path segment
    /// and gets a new attribute holding the next value. For example, two matches and {a, b, c} give
    /// a, b and a new sibling with c.
    /// </summary>
    public bool CreatenewNode(string xmlTokenPath, string sAttributeName, string[] sValue)
    {
      if (string.IsNullOrEmpty(xmlTokenPath.Trim()))
        return false;
      try
      {
        XmlNodeList xmlNodeList = this.XmlDoc.SelectNodes("descendant::" + xmlTokenPath);
        int valueIndex = 0;
        // IsAttributeExist is re-evaluated on each pass, but setting values never changes whether
        // the attribute exists. The loop therefore covers all matches or none, and valueIndex ends
        // at the match count or at 0.
        for (; valueIndex < xmlNodeList.Count && this.IsAttributeExist(xmlTokenPath, sAttributeName); valueIndex++)
        {
          if (xmlNodeList[valueIndex].Attributes[sAttributeName] != null)
            xmlNodeList[valueIndex].Attributes[sAttributeName].Value = sValue[valueIndex];
        }
        if (sValue.Length > xmlNodeList.Count)
        {
          string[] strArray = xmlTokenPath.Split('/');
          XmlNode xmlNode = null;
          int index;
          // Searches for the longest existing prefix, from all but the last segment down to the
          // first segment alone. index ends at the first segment that still needs creating, or at
          // 0 when even the first segment is missing.
          for (index = strArray.Length - 1; index > 0; --index)
          {
            XmlNodeList nodeList = this.m_XmlDoc.SelectNodes("descendant::" + string.Join("/", strArray, 0, index));
            if (nodeList.Count > 0)
            {
              xmlNode = nodeList[0];
              break;
            }
          }
          // When the full path already existed, its parent is found immediately, so only the last
          // segment is created, as a new sibling with the same name.
          while (index < strArray.Length)
          {
            xmlNode = index != 0 ? this.AddSubNode(xmlNode, strArray[index], string.Empty) : this.AddSubNode(null, strArray[index], string.Empty);
            ++index;
          }
          XmlAttribute attribute = this.m_XmlDoc.CreateAttribute(sAttributeName);
          attribute.Value = sValue[valueIndex];
          xmlNode.Attributes.Append(attribute);
        }
        return true;
      }
      catch
      {
        return false;
      }
    }

    public bool CreateOption(string sValue) => this.CreateOption(this.XMLTokenPath, sValue);

    /// <summary>
    /// Sets the text of the first match, or builds the path and sets the text there. An empty value
    /// leaves existing text alone and creates an empty element. Unlike AddOption, it never adds a
    /// second element.
    /// </summary>
    public bool CreateOption(string xmlTokenPath, string sValue)
    {
      if (string.IsNullOrEmpty(xmlTokenPath.Trim()))
        return false;
      try
      {
        XmlNodeList xmlNodeList = this.XmlDoc.SelectNodes("descendant::" + xmlTokenPath);
        if (xmlNodeList.Count > 0)
        {
          if (!string.IsNullOrEmpty(sValue))
            xmlNodeList[0].InnerText = sValue;
        }
        else
        {
          XmlNode xmlNode = this.CreateNode(xmlNodeList[0], xmlTokenPath);
          if (!string.IsNullOrEmpty(sValue))
            xmlNode.InnerText = sValue;
        }
        return true;
      }
      catch
      {
        return false;
      }
    }

    public bool AddOption(string sValue) => this.AddOption(this.XMLTokenPath, sValue);

    /// <summary>
    /// Adds one more element named like the first match, as the last child of that match's parent,
    /// with sValue as its text unless the value is blank. A missing path is created instead and
    /// receives sValue as its text.
    /// </summary>
    public bool AddOption(string xmlTokenPath, string sValue)
    {
      if (string.IsNullOrEmpty(xmlTokenPath.Trim()))
        return false;
      try
      {
        XmlNodeList xmlNodeList = this.XmlDoc.SelectNodes("descendant::" + xmlTokenPath);
        if (xmlNodeList.Count > 0)
        {
          // The document element is left alone because XmlDocument allows only one root, so it
          // cannot get a sibling; the call still returns true.
          if (xmlNodeList[0] != this.XmlDoc.DocumentElement)
            this.AddSubNode(xmlNodeList[0].ParentNode, xmlNodeList[0].Name, sValue);
        }
        else
        {
          XmlNode xmlNode = this.CreateNode(xmlNodeList[0], xmlTokenPath);
          if (!string.IsNullOrEmpty(sValue))
            xmlNode.InnerText = sValue;
        }
        return true;
      }
      catch
      {
        return false;
      }
    }

    public bool AddOptions(string[] sValues, bool bRemoveFlag)
    {
      return this.AddOptions(this.XMLTokenPath, sValues, bRemoveFlag);
    }

    public bool AddOptions(string xmlTokenPath, string[] sValues, bool bRemoveFlag)
    {
      if (string.IsNullOrEmpty(xmlTokenPath.Trim()))
        return false;
      try
      {
        XmlNodeList xmlNodeList = this.XmlDoc.SelectNodes("descendant::" + xmlTokenPath);
        if (xmlNodeList.Count > 0)
        {
          if (xmlNodeList[0] != this.XmlDoc.DocumentElement)
          {
            int count = 0;
            int index = 0;
            // With bRemoveFlag, existing matches are reused as slots in order and any left over
            // are deleted, so the list ends with one element per value. Without the flag, every
            // value is appended. For example, elements a, b, c with values x, y end as x, y, while
            // a, b with x, y, z, w end as x, y, z, w through two new elements.
            if (bRemoveFlag)
              count = xmlNodeList.Count;
            for (int valueIndex = 0; valueIndex < sValues.Length; ++valueIndex)
            {
              if (count > 0)
              {
                // Skips matches whose name differs from the first match's name. With a plain path
                // all matches share that name, so this matters only for wildcard steps.
                while (count > 0 && !xmlNodeList[index].Name.Equals(xmlNodeList[0].Name))
                {
                  --count;
                  ++index;
                }
                if (count > 0)
                {
                  // A blank value keeps the slot's existing text but still uses up the slot, so
                  // one blank value keeps exactly one element unchanged.
                  if (!string.IsNullOrEmpty(sValues[valueIndex].Trim()))
                    xmlNodeList[index].InnerText = sValues[valueIndex];
                  --count;
                  ++index;
                  continue;
                }
              }
              // Values beyond the available slots go after the current last child of the first
              // match's parent. AddSubNode leaves their text unset when the value is blank.
              this.AddSubNode(xmlNodeList[0].ParentNode, xmlNodeList[0].Name, sValues[valueIndex]);
            }
            if (count > 0)
            {
              // Deletes the unused slots, again only those named like the first match.
              while (index < xmlNodeList.Count)
              {
                if (xmlNodeList[index].Name.Equals(xmlNodeList[0].Name))
                  xmlNodeList[0].ParentNode.RemoveChild(xmlNodeList[index]);
                ++index;
              }
            }
          }
        }
        else
        {
          // A missing path is built with CreateNode, and the first value is set verbatim even when
          // blank; the remaining values become siblings. An empty sValues array throws here, and
          // the method returns false.
          XmlNode xmlNode = this.CreateNode(xmlNodeList[0], xmlTokenPath);
          xmlNode.InnerText = sValues[0];
          for (int index = 1; index < sValues.Length; ++index)
            this.AddSubNode(xmlNode.ParentNode, xmlNode.Name, sValues[index]);
        }
        return true;
      }
      catch
      {
        return false;
      }
    }

    /// <summary>
    /// Returns the first match when the path exists. Otherwise it takes the first match of the
    /// longest existing prefix and appends each missing segment one below another, returning the
    /// deepest new element. For example, with Configuration/General present,
    /// "Configuration/General/A/B" creates A under General, then B under A, and returns B.
    /// </summary>
    private XmlNode CreateNode(XmlNode nodeParent, string xmlTokenPath)
    {
      if (!this.IsTokenExist(xmlTokenPath))
      {
        string[] strArray = xmlTokenPath.Split('/');
        int index;
        for (index = strArray.Length - 1; index > 0; --index)
        {
          XmlNodeList nodeList = this.XmlDoc.SelectNodes("descendant::" + string.Join("/", strArray, 0, index));
          if (nodeList.Count > 0)
          {
            nodeParent = nodeList[0];
            break;
          }
        }
        while (index < strArray.Length)
        {
          if (index != 0)
          {
            nodeParent = this.AddSubNode(nodeParent, strArray[index], string.Empty);
          }
          else
          {
            // With no existing prefix, the first segment becomes a top-level node of the document.
            // XmlDocument accepts only one document element, so this succeeds only while the
            // document has no root and throws otherwise.
            nodeParent = this.AddSubNode(null, strArray[index], string.Empty);
            this.XmlDoc.AppendChild(nodeParent);
          }
          ++index;
        }
        return nodeParent;
      }
      XmlNodeList xmlNodeList = this.XmlDoc.SelectNodes("descendant::" + xmlTokenPath);
      return xmlNodeList[0];
    }

    /// <summary>
    /// A blank value leaves the element empty instead of holding whitespace, and sValue must not be
    /// null because of Trim. With a null parent the element is returned unattached.
    /// </summary>
    private XmlNode AddSubNode(XmlNode nodeParent, string sNodeName, string sValue)
    {
      XmlNode node = this.m_XmlDoc.CreateNode(XmlNodeType.Element, sNodeName, null);
      if (!string.IsNullOrEmpty(sValue.Trim()))
        node.InnerText = sValue;
      if (nodeParent != null)
        nodeParent.AppendChild(node);
      return node;
    }

    public bool RemoveAttribute(string sAttributeName)
    {
      return this.RemoveAttribute(this.XMLTokenPath, sAttributeName);
    }

    /// <summary>
    /// Removes the attribute from the first match that carries it, and reports whether anything was
    /// removed. There is no blank-path check: a blank path forms an invalid expression, which the
    /// catch turns into false.
    /// </summary>
    public bool RemoveAttribute(string xmlTokenPath, string sAttributeName)
    {
      try
      {
        int index = 0;
        XmlNodeList xmlNodeList = this.XmlDoc.SelectNodes("descendant::" + xmlTokenPath);
        if (xmlNodeList.Count <= 0)
          return false;
        while (index < xmlNodeList.Count && xmlNodeList[index].Attributes[sAttributeName] == null)
          ++index;
        if (index == xmlNodeList.Count)
          return false;
        xmlNodeList[index].Attributes.Remove(xmlNodeList[index].Attributes[sAttributeName]);
        return true;
      }
      catch
      {
        return false;
      }
    }

    public bool RemoveAttributeAll() => this.RemoveAttributeAll(this.XMLTokenPath);

    /// <summary>
    /// Clears every attribute of the first match only; later matches keep theirs.
    /// </summary>
    public bool RemoveAttributeAll(string xmlTokenPath)
    {
      if (string.IsNullOrEmpty(xmlTokenPath.Trim()))
        return false;
      try
      {
        XmlNodeList xmlNodeList = this.XmlDoc.SelectNodes("descendant::" + xmlTokenPath);
        if (xmlNodeList.Count <= 0)
          return false;
        xmlNodeList[0].Attributes.RemoveAll();
        return true;
      }
      catch
      {
        return false;
      }
    }

    public bool RemoveOption(string sValue) => this.RemoveOption(this.XMLTokenPath, sValue);

    /// <summary>
    /// Turns "A/B/C" and v into "A/B[C='v']", which selects B elements having a C child whose text
    /// is v. It then removes, from the first such B, the first child whose whole text equals v,
    /// whatever that child's name is. A value containing an apostrophe ends the literal early, and
    /// a one-segment path leaves no step before the predicate; both make invalid expressions and
    /// give false.
    /// </summary>
    public bool RemoveOption(string xmlTokenPath, string sValue)
    {
      if (string.IsNullOrEmpty(xmlTokenPath.Trim()))
        return false;
      try
      {
        string[] strArray = xmlTokenPath.Split('/');
        string str = string.Join("/", strArray, 0, strArray.Length - 1) + "[" + strArray[strArray.Length - 1] + "='" + sValue + "']";
        XmlNodeList xmlNodeList = this.XmlDoc.SelectNodes("descendant::" + str);
        if (xmlNodeList.Count <= 0)
          return false;
        // The break right after RemoveChild stops the foreach, so it does not continue over a
        // child list the removal has just changed.
        foreach (XmlNode childNode in xmlNodeList[0].ChildNodes)
        {
          if (childNode.InnerText.Equals(sValue))
          {
            xmlNodeList[0].RemoveChild(childNode);
            break;
          }
        }
        return true;
      }
      catch
      {
        return false;
      }
    }

    public bool RemoveOptionAll() => this.RemoveOptionAll(this.XMLTokenPath);

    /// <summary>
    /// Selects the path without its last segment and removes, from the first match, every child
    /// named by that segment, so all repeated elements go at once. For example, "Schedules/Search"
    /// removes every Search child of the first Schedules element. A one-segment path gives an
    /// invalid expression and false.
    /// </summary>
    public bool RemoveOptionAll(string xmlTokenPath)
    {
      if (string.IsNullOrEmpty(xmlTokenPath.Trim()))
        return false;
      try
      {
        string[] strArray = xmlTokenPath.Split('/');
        string withoutValue = string.Join("/", strArray, 0, strArray.Length - 1);
        XmlNodeList xmlNodeList = this.XmlDoc.SelectNodes("descendant::" + withoutValue);
        if (xmlNodeList.Count > 0)
        {
          // Walks backwards so that removals do not shift the children still to be checked.
          for (int index = xmlNodeList[0].ChildNodes.Count - 1; index >= 0; --index)
          {
            if (xmlNodeList[0].ChildNodes[index].Name.Equals(strArray[strArray.Length - 1]))
              xmlNodeList[0].RemoveChild(xmlNodeList[0].ChildNodes[index]);
          }
        }
        else
          return false;
        return true;
      }
      catch
      {
        return false;
      }
    }

    public bool ReplaceOptionValue(string sOldValue, string sNewValue)
    {
      return this.ReplaceOptionValue(this.XMLTokenPath, sOldValue, sNewValue);
    }

    /// <summary>
    /// Builds the same predicate as RemoveOption and changes the text of the first child whose text
    /// equals sOldValue. The same apostrophe and one-segment limits apply.
    /// </summary>
    public bool ReplaceOptionValue(string xmlTokenPath, string sOldValue, string sNewValue)
    {
      if (string.IsNullOrEmpty(xmlTokenPath.Trim()))
        return false;
      try
      {
        string[] strArray = xmlTokenPath.Split('/');
        string withValue = string.Join("/", strArray, 0, strArray.Length - 1) + "[" + strArray[strArray.Length - 1] + "='" + sOldValue + "']";
        XmlNodeList xmlNodeList = this.XmlDoc.SelectNodes("descendant::" + withValue);
        if (xmlNodeList.Count <= 0)
          return false;
        foreach (XmlNode childNode in xmlNodeList[0].ChildNodes)
        {
          if (childNode.InnerText.Equals(sOldValue))
          {
            childNode.InnerText = sNewValue;
            break;
          }
        }
        return true;
      }
      catch
      {
        return false;
      }
    }

    public bool ReplaceOptionValues(string[] sOldValues, string[] sNewValues)
    {
      return this.ReplaceOptionValues(this.XMLTokenPath, sOldValues, sNewValues);
    }

    /// <summary>
    /// The arrays must have equal length, or false is returned before any query. Pairs are applied
    /// in order, each changing the first match whose text equals the old value, so a later pair can
    /// change a node an earlier pair just set. For example, nodes a, b with old {a, b} and new {b,
    /// c} end as c, b.
    /// </summary>
    public bool ReplaceOptionValues(string xmlTokenPath, string[] sOldValues, string[] sNewValues)
    {
      if (string.IsNullOrEmpty(xmlTokenPath.Trim()))
        return false;
      if (sOldValues.Length != sNewValues.Length)
        return false;
      try
      {
        XmlNodeList xmlNodeList = this.XmlDoc.SelectNodes("descendant::" + xmlTokenPath);
        if (xmlNodeList.Count > 0)
        {
          for (int index = 0; index < sNewValues.Length; ++index)
          {
            foreach (XmlNode xmlNode in xmlNodeList)
            {
              if (xmlNode.InnerText.Equals(sOldValues[index]))
              {
                xmlNode.InnerText = sNewValues[index];
                break;
              }
            }
          }
        }
        else
          return false;
        return true;
      }
      catch
      {
        return false;
      }
    }

    public bool CreateXmlFile()
    {
      return this.CreateXmlFile(this.XMLFileName, this.SchemaFileName);
    }

    public bool CreateXmlFile(string xmlFileName)
    {
      return this.CreateXmlFile(xmlFileName, this.SchemaFileName);
    }

    /// <summary>
    /// Reads the schema as a plain XML document and walks it with CreateXmlFileNode, adding the
    /// declared elements and attributes with default values to the current XmlDoc. Nothing is
    /// written to disk, and xmlFileName is only checked for being blank.
    /// </summary>
    public bool CreateXmlFile(string xmlFileName, string schemaFileName)
    {
      if (string.IsNullOrEmpty(xmlFileName.Trim()) || string.IsNullOrEmpty(schemaFileName.Trim()))
        return false;
      try
      {
        XmlDocument xmlDocument = new XmlDocument();
        xmlDocument.Load(schemaFileName);
        return this.CreateXmlFileNode(xmlDocument.DocumentElement, string.Empty);
      }
      catch
      {
        return false;
      }
    }

    /// <summary>
    /// Builds the token path from each schema node that has a name attribute, except attribute
    /// declarations, and passes it down by value, so siblings start from the same parent path. For
    /// example, element Configuration, then a complexType, then element General, then attribute
    /// UserVal of type xs:string yields an empty UserVal attribute on "Configuration/General".
    /// </summary>
    private bool CreateXmlFileNode(XmlNode node, string xmlpath)
    {
      try
      {
        if (node.Attributes != null && node.Attributes.Count > 0)
        {
          if (node.Attributes["name"] != null && !node.Name.Equals("xs:attribute"))
            xmlpath += string.Format("{0}{1}", string.IsNullOrEmpty(xmlpath) ? string.Empty : "/", node.Attributes["name"].Value);
          // Declarations are recognised by the literal prefix xs:, so the schema has to use that
          // prefix. An attribute declaration without a name attribute throws, which ends the walk
          // of that node only.
          if (node.Name.Equals("xs:attribute"))
          {
            switch (node.Attributes["name"].Value)
            {
              // Defaults by declared type: xs:boolean gives "true", xs:string gives empty,
              // xs:integer gives "-1", and any other type or no type gives "Other". The type is
              // also remembered for a later DataType declaration.
              case "DefaultVal":
                this.sNodeDataType = string.Empty;
                if (node.Attributes["type"] != null)
                {
                  this.sNodeDataType = node.Attributes["type"].Value;
                  switch (this.sNodeDataType)
                  {
                    case "xs:boolean":
                      this.CreateAttribute(xmlpath, node.Attributes["name"].Value, "true");
                      break;
                    case "xs:string":
                      this.CreateAttribute(xmlpath, node.Attributes["name"].Value, string.Empty);
                      break;
                    case "xs:integer":
                      this.CreateAttribute(xmlpath, node.Attributes["name"].Value, "-1");
                      break;
                    default:
                      this.CreateAttribute(xmlpath, node.Attributes["name"].Value, "Other");
                      break;
                  }
                }
                else
                  this.CreateAttribute(xmlpath, node.Attributes["name"].Value, "Other");
                break;
              // Uses the same defaults as DefaultVal but does not remember the type, so DataType
              // always follows the DefaultVal declaration.
              case "UserVal":
                if (node.Attributes["type"] != null)
                {
                  switch (node.Attributes["type"].Value)
                  {
                    case "xs:boolean":
                      this.CreateAttribute(xmlpath, node.Attributes["name"].Value, "true");
                      break;
                    case "xs:string":
                      this.CreateAttribute(xmlpath, node.Attributes["name"].Value, string.Empty);
                      break;
                    case "xs:integer":
                      this.CreateAttribute(xmlpath, node.Attributes["name"].Value, "-1");
                      break;
                    default:
                      this.CreateAttribute(xmlpath, node.Attributes["name"].Value, "Other");
                      break;
                  }
                }
                else
                  this.CreateAttribute(xmlpath, node.Attributes["name"].Value, "Other");
                break;
              // Stores the ConfigDataType matching the type remembered from DefaultVal, as
              // invariant-culture text. The three recognised types are written as the enum's
              // integer value.
              case "DataType":
                switch (this.sNodeDataType)
                {
                  case "xs:boolean":
                    this.CreateAttribute(xmlpath, node.Attributes["name"].Value, Convert.ToInt32(ConfigDataType.Boolean, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture));
                    break;
                  case "xs:string":
                    this.CreateAttribute(xmlpath, node.Attributes["name"].Value, Convert.ToInt32(ConfigDataType.String, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture));
                    break;
                  case "xs:integer":
                    this.CreateAttribute(xmlpath, node.Attributes["name"].Value, Convert.ToInt32(ConfigDataType.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture));
                    break;
                  default:
                    this.CreateAttribute(xmlpath, node.Attributes["name"].Value, Convert.ToString(ConfigDataType.Others, CultureInfo.InvariantCulture));
                    break;
                }
                break;
              default:
                this.CreateAttribute(xmlpath, node.Attributes["name"].Value, "Other");
                break;
            }
          }
          else if (!string.IsNullOrEmpty(xmlpath.Trim()))
            this.CreateOption(xmlpath, string.Empty);
        }
        // Recurses into all children, including annotations and type definitions. Their results
        // are ignored, so a failing subtree does not stop its siblings.
        if (node.HasChildNodes)
        {
          for (int index = 0; index < node.ChildNodes.Count; ++index)
            this.CreateXmlFileNode(node.ChildNodes[index], xmlpath);
        }
        return true;
      }
      catch
      {
        return false;
      }
    }

    /// <summary>
    /// The file on disk is read first so that XmlFileChanging handlers can compare it with XmlDoc.
    /// If it is absent or cannot be read, null is passed as the previous document.
    /// </summary>
    public bool SaveXmlFile(string sXmlFileName)
    {
      try
      {
        XmlDocument xmlDocument = null;
        try
        {
          if (File.Exists(sXmlFileName))
          {
            xmlDocument = new XmlDocument();
            xmlDocument.Load(sXmlFileName);
          }
        }
        catch
        {
        }
        XmlFileChangeEvent e = new XmlFileChangeEvent(this.XmlDoc, xmlDocument, sXmlFileName);
        if (this.XmlFileChanging != null)
        {
          this.XmlFileChanging(this, e);
          // Cancelling discards in-memory edits by reloading from the target file. When no file
          // exists there, that load throws, and the method still returns false through the catch.
          if (e.Cancel)
          {
            this.XmlDoc.Load(sXmlFileName);
            return false;
          }
        }
        // The name is recorded only after a successful write, so XMLFileName then names where the
        // document now lives.
        this.XmlDoc.Save(sXmlFileName);
        this.m_XmlFileName = sXmlFileName;
        // An exception from a Changed handler also returns false, even though the file has already
        // been written by then.
        if (this.XmlFileChanged != null)
          this.XmlFileChanged(this, e);
        return true;
      }
      catch
      {
        return false;
      }
    }

    /// <summary>
    /// Unlike RemoveOption, the path is used without the descendant axis, so it must start at the
    /// document element. The first child of the first match whose text equals sValue, ignoring case
    /// with invariant rules, is removed.
    /// </summary>
    public bool RemoveOptionFromList(string xmlTokenPath, string sValue)
    {
      if (string.IsNullOrEmpty(xmlTokenPath.Trim()))
        return false;
      if (string.IsNullOrEmpty(sValue.Trim()))
        return false;
      try
      {
        xmlTokenPath.Split('/');
        XmlNodeList xmlNodeList = this.XmlDoc.SelectNodes(xmlTokenPath);
        if (xmlNodeList.Count <= 0)
          return false;
        foreach (XmlNode childNode in xmlNodeList[0].ChildNodes)
        {
          if (childNode.InnerText.Equals(sValue, StringComparison.InvariantCultureIgnoreCase))
          {
            xmlNodeList[0].RemoveChild(childNode);
            break;
          }
        }
        return true;
      }
      catch
      {
        return false;
      }
    }

    /// <summary>
    /// Writes the live document to the target, reloads it into a separate document and points
    /// XmlDoc at that copy, so the path helpers below edit only the copy. It stamps the target
    /// version string, applies the shared removals, resets several user choices to their defaults,
    /// and removes some list entries and settings. It then saves the copy and restores XmlDoc.
    /// </summary>
    public void SaveV9_09ConfigXMLFileAsV9_07(string targetConfigXMLFileName)
    {
      XmlDocument liveXmlDoc = this.XmlDoc;
      try
      {
        XmlDocument xmlDocument = new XmlDocument();
        // The target is deleted and rewritten so the copy starts as an exact serialization of the
        // live document.
        if (File.Exists(targetConfigXMLFileName))
          File.Delete(targetConfigXMLFileName);
        liveXmlDoc.Save(targetConfigXMLFileName);
        xmlDocument.Load(targetConfigXMLFileName);
        this.XmlDoc = xmlDocument;
        string targetFileVersion = "RALNELIX-CONFIG-6.0";
        string fileVersionPath = "Configuration/General/FileVersion";
        string defaultValAttrib = "DefaultVal";
        string userValAttrib = "UserVal";
        // Both current values are read first because ReplaceAttribConfigValue replaces only an
        // attribute whose value equals the old value it is given. Passing the value just read
        // makes the replacement unconditional.
        string fileVersionDefaultVal = this.GetAttribConfigValue(fileVersionPath, defaultValAttrib);
        string fileVersionUserVal = this.GetAttribConfigValue(fileVersionPath, userValAttrib);
        this.ReplaceAttribConfigValue(fileVersionPath, defaultValAttrib, fileVersionDefaultVal, targetFileVersion);
        this.ReplaceAttribConfigValue(fileVersionPath, userValAttrib, fileVersionUserVal, targetFileVersion);
        // Each removal that finds nothing just returns false, and that result is ignored.
        this.RemoveConfigurationsOnSaveAsInOlderVersion();
        string esdFileFormatPath = "Configuration/RalnelixRC/RCV09/ESD/EsdFileFormat";
        string esdFileFormatDefaultVal = this.GetAttribConfigValue(esdFileFormatPath, defaultValAttrib);
        string esdFileFormatUserVal = this.GetAttribConfigValue(esdFileFormatPath, userValAttrib);
        // Sets UserVal back to DefaultVal on this element before the list entry removal that
        // follows on the same element.
        this.ReplaceAttribConfigValue(esdFileFormatPath, userValAttrib, esdFileFormatUserVal, esdFileFormatDefaultVal);
        this.RemoveOptionFromList("Configuration/RalnelixRC/RCV09/ESD/EsdFileFormat", "Harris File Output (.TSV)");
        string firstSortColPath = "Configuration/Schedules/PresetFormat/FirstSortCol";
        string firstSortColDefaultVal = this.GetAttribConfigValue(firstSortColPath, defaultValAttrib);
        string firstSortColUserVal = this.GetAttribConfigValue(firstSortColPath, userValAttrib);
        this.ReplaceAttribConfigValue(firstSortColPath, userValAttrib, firstSortColUserVal, firstSortColDefaultVal);
        string secondSortColPath = "Configuration/Schedules/PresetFormat/SecondSortCol";
        string secondSortColDefaultVal = this.GetAttribConfigValue(secondSortColPath, defaultValAttrib);
        string secondSortColUserVal = this.GetAttribConfigValue(secondSortColPath, userValAttrib);
        this.ReplaceAttribConfigValue(secondSortColPath, userValAttrib, secondSortColUserVal, secondSortColDefaultVal);
        string thirdSortColPath = "Configuration/Schedules/PresetFormat/ThirdSortCol";
        string thirdSortColDefaultVal = this.GetAttribConfigValue(thirdSortColPath, defaultValAttrib);
        string thirdSortColUserVal = this.GetAttribConfigValue(thirdSortColPath, userValAttrib);
        this.ReplaceAttribConfigValue(thirdSortColPath, userValAttrib, thirdSortColUserVal, thirdSortColDefaultVal);
        // RemoveOptionAll drops the last segment and clears the same-named children of its parent,
        // so this deletes every Search element under the first Schedules element.
        this.RemoveOptionAll("Configuration/Schedules/Search");
        string outputSystemPath = "Configuration/ReleaseOrder/OutputSystem";
        string outputSystemDefaultVal = this.GetAttribConfigValue(outputSystemPath, defaultValAttrib);
        string outputSystemUserVal = this.GetAttribConfigValue(outputSystemPath, userValAttrib);
        this.ReplaceAttribConfigValue(outputSystemPath, userValAttrib, outputSystemUserVal, outputSystemDefaultVal);
        this.RemoveOptionFromList("Configuration/ReleaseOrder/OutputSystem", "Harris File Output (.TSV)");
        this.RemoveOptionFromList("Configuration/Schedules/PresetFormat/FirstSortCol", "BidItem");
        this.RemoveOptionFromList("Configuration/Schedules/PresetFormat/SecondSortCol", "BidItem");
        this.RemoveOptionFromList("Configuration/Schedules/PresetFormat/ThirdSortCol", "BidItem");
        this.RemoveOptionFromList("Configuration/Schedules/PresetFormat/FirstSortCol", "BidStructure");
        this.RemoveOptionFromList("Configuration/Schedules/PresetFormat/SecondSortCol", "BidStructure");
        this.RemoveOptionFromList("Configuration/Schedules/PresetFormat/ThirdSortCol", "BidStructure");
        this.RemoveOptionAll("Configuration/ReleaseOrder/ProductionOutputConfig/Harris");
        this.RemoveOptionAll("Configuration/ReleaseOrder/ReleaseRegisterFile");
        this.RemoveOptionAll("Configuration/ReleaseOrder/ReleaseStatusFile");
        this.RemoveOptionAll("Configuration/Estimate");
        // Saving the copy, not the live document, writes the edits. Restoring XmlDoc afterwards
        // leaves the caller's settings untouched.
        xmlDocument.Save(targetConfigXMLFileName);
        this.XmlDoc = liveXmlDoc;
      }
      catch (Exception ex)
      {
        // Errors are shown in a message box rather than thrown, and the live document is restored
        // either way. The target file may then hold the unedited serialization.
        MessageBox.Show(ex.Message);
        this.XmlDoc = liveXmlDoc;
      }
    }

    /// <summary>
    /// Writes XmlDoc to the given file without raising events or changing XMLFileName. All errors
    /// are swallowed, so the caller gets no result.
    /// </summary>
    public void CopyDataToXmlFile(string sXmlFileName)
    {
      try
      {
        if (File.Exists(sXmlFileName))
        {
          XmlDocument xmlDocument = new XmlDocument();
          xmlDocument.Load(sXmlFileName);
        }
        this.XmlDoc.Save(sXmlFileName);
      }
      catch
      {
      }
    }

    /// <summary>
    /// Keeps the first two characters as given and collapses every doubled backslash after them, so
    /// a leading pair of backslashes survives while later doubled ones become single. Names shorter
    /// than two characters make Substring throw, and the method returns false.
    /// </summary>
    public bool LoadXmlFile(string sXmlFileName)
    {
      try
      {
        this.m_XmlFileName = sXmlFileName.Substring(0, 2) + sXmlFileName.Substring(2).Replace("\\\\", "\\");
        if (this.m_XmlDoc == null)
          this.m_XmlDoc = new XmlDocument();
        // The name is stored even if loading then fails. A blank name skips loading but returns
        // true, leaving the previous document in place.
        if (!string.IsNullOrEmpty(sXmlFileName.Trim()))
          this.XmlDoc.Load(this.m_XmlFileName);
      }
      catch (Exception)
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Returns at once when asked for the file name already recorded. Otherwise it records the
    /// normalized name. If no file exists, it writes a minimal file with an empty Configuration
    /// element, builds this format's default settings in XmlDoc and saves them over that file
    /// through SaveXmlFile, so the change events fire. Finally it loads the file and, when a schema
    /// is set, validates it into ErrorMessage.
    /// </summary>
    public void LoadSouleConfigXmlFile(string sXmlFileName)
    {
      if (this.m_XmlFileName != null && this.m_XmlFileName.Equals(sXmlFileName))
        return;
      this.m_XmlFileName = sXmlFileName.Substring(0, 2) + sXmlFileName.Substring(2).Replace("\\\\", "\\");
      if (this.m_XmlDoc == null)
        this.m_XmlDoc = new XmlDocument();
      if (string.IsNullOrEmpty(sXmlFileName.Trim()))
        return;
      if (!File.Exists(sXmlFileName))
      {
        // The placeholder file gives SaveXmlFile a previous document to pass to its change events;
        // the save then overwrites it with XmlDoc.
        XmlTextWriter xmlTextWriter = new XmlTextWriter(sXmlFileName, Encoding.UTF8);
        xmlTextWriter.WriteStartDocument();
        xmlTextWriter.WriteElementString("Configuration", string.Empty);
        xmlTextWriter.WriteEndDocument();
        xmlTextWriter.Close();
        this.CreateSouleConfigXmlFile();
        this.SaveXmlFile(sXmlFileName);
      }
      this.XmlDoc.Load(this.m_XmlFileName);
      // Validation runs only when a schema is set; its outcome is read through ErrorMessage or
      // repeated by ValidXmlFile.
      if (string.IsNullOrEmpty(this.SchemaFileName.Trim()))
        return;
      this.m_sValidationMessage = string.Empty;
      this.validateXmlFile();
    }

    /// <summary>
    /// Same flow as the loader above, differing only in which default settings are built for a new
    /// file.
    /// </summary>
    public void LoadSouleXMLConfigXmlFile(string sXmlFileName)
    {
      if (this.m_XmlFileName != null && this.m_XmlFileName.Equals(sXmlFileName))
        return;
      this.m_XmlFileName = sXmlFileName.Substring(0, 2) + sXmlFileName.Substring(2).Replace("\\\\", "\\");
      if (this.m_XmlDoc == null)
        this.m_XmlDoc = new XmlDocument();
      if (string.IsNullOrEmpty(sXmlFileName.Trim()))
        return;
      if (!File.Exists(sXmlFileName))
      {
        XmlTextWriter xmlTextWriter = new XmlTextWriter(sXmlFileName, Encoding.UTF8);
        xmlTextWriter.WriteStartDocument();
        xmlTextWriter.WriteElementString("Configuration", string.Empty);
        xmlTextWriter.WriteEndDocument();
        xmlTextWriter.Close();
        this.CreateSouleXMLConfigXmlFile();
        this.SaveXmlFile(sXmlFileName);
      }
      this.XmlDoc.Load(this.m_XmlFileName);
      if (string.IsNullOrEmpty(this.SchemaFileName.Trim()))
        return;
      this.m_sValidationMessage = string.Empty;
      this.validateXmlFile();
    }

    /// <summary>
    /// Same flow as the loader above, with this format's own default settings for a new file.
    /// </summary>
    public void LoadCSFConfigXmlFile(string sXmlFileName)
    {
      if (this.m_XmlFileName != null && this.m_XmlFileName.Equals(sXmlFileName))
        return;
      this.m_XmlFileName = sXmlFileName.Substring(0, 2) + sXmlFileName.Substring(2).Replace("\\\\", "\\");
      if (this.m_XmlDoc == null)
        this.m_XmlDoc = new XmlDocument();
      if (string.IsNullOrEmpty(sXmlFileName.Trim()))
        return;
      if (!File.Exists(sXmlFileName))
      {
        XmlTextWriter xmlTextWriter = new XmlTextWriter(sXmlFileName, Encoding.UTF8);
        xmlTextWriter.WriteStartDocument();
        xmlTextWriter.WriteElementString("Configuration", string.Empty);
        xmlTextWriter.WriteEndDocument();
        xmlTextWriter.Close();
        this.CreateCSFConfigXmlFile();
        this.SaveXmlFile(sXmlFileName);
      }
      this.XmlDoc.Load(this.m_XmlFileName);
      if (string.IsNullOrEmpty(this.SchemaFileName.Trim()))
        return;
      this.m_sValidationMessage = string.Empty;
      this.validateXmlFile();
    }

    /// <summary>
    /// Same flow as the loader above, with this format's own default settings for a new file.
    /// </summary>
    public void LoadPinnacleConfigXmlFile(string sXmlFileName)
    {
      if (this.m_XmlFileName != null && this.m_XmlFileName.Equals(sXmlFileName))
        return;
      this.m_XmlFileName = sXmlFileName.Substring(0, 2) + sXmlFileName.Substring(2).Replace("\\\\", "\\");
      if (this.m_XmlDoc == null)
        this.m_XmlDoc = new XmlDocument();
      if (string.IsNullOrEmpty(sXmlFileName.Trim()))
        return;
      if (!File.Exists(sXmlFileName))
      {
        XmlTextWriter xmlTextWriter = new XmlTextWriter(sXmlFileName, Encoding.UTF8);
        xmlTextWriter.WriteStartDocument();
        xmlTextWriter.WriteElementString("Configuration", string.Empty);
        xmlTextWriter.WriteEndDocument();
        xmlTextWriter.Close();
        this.CreatePinnacleConfigXmlFile();
        this.SaveXmlFile(sXmlFileName);
      }
      this.XmlDoc.Load(this.m_XmlFileName);
      if (string.IsNullOrEmpty(this.SchemaFileName))
        return;
      this.m_sValidationMessage = string.Empty;
      this.validateXmlFile();
    }

    /// <summary>
    /// Same flow as the loader above, with this format's own default settings for a new file.
    /// </summary>
    public void LoadASAConfigXmlFile(string sXmlFileName)
    {
      if (this.m_XmlFileName != null && this.m_XmlFileName.Equals(sXmlFileName))
        return;
      this.m_XmlFileName = sXmlFileName.Substring(0, 2) + sXmlFileName.Substring(2).Replace("\\\\", "\\");
      if (this.m_XmlDoc == null)
        this.m_XmlDoc = new XmlDocument();
      if (string.IsNullOrEmpty(sXmlFileName.Trim()))
        return;
      if (!File.Exists(sXmlFileName))
      {
        XmlTextWriter xmlTextWriter = new XmlTextWriter(sXmlFileName, Encoding.UTF8);
        xmlTextWriter.WriteStartDocument();
        xmlTextWriter.WriteElementString("Configuration", string.Empty);
        xmlTextWriter.WriteEndDocument();
        xmlTextWriter.Close();
        this.CreateASAConfigXmlFile();
        this.SaveXmlFile(sXmlFileName);
      }
      this.XmlDoc.Load(this.m_XmlFileName);
      if (string.IsNullOrEmpty(this.SchemaFileName))
        return;
      this.m_sValidationMessage = string.Empty;
      this.validateXmlFile();
    }

    /// <summary>
    /// Same flow as the loader above, with this format's own default settings for a new file.
    /// </summary>
    public void LoadRMSConfigXmlFile(string sXmlFileName)
    {
      if (this.m_XmlFileName != null && this.m_XmlFileName.Equals(sXmlFileName))
        return;
      this.m_XmlFileName = sXmlFileName.Substring(0, 2) + sXmlFileName.Substring(2).Replace("\\\\", "\\");
      if (this.m_XmlDoc == null)
        this.m_XmlDoc = new XmlDocument();
      if (string.IsNullOrEmpty(sXmlFileName.Trim()))
        return;
      if (!File.Exists(sXmlFileName))
      {
        XmlTextWriter xmlTextWriter = new XmlTextWriter(sXmlFileName, Encoding.UTF8);
        xmlTextWriter.WriteStartDocument();
        xmlTextWriter.WriteElementString("Configuration", string.Empty);
        xmlTextWriter.WriteEndDocument();
        xmlTextWriter.Close();
        this.CreateRMSConfigXmlFile();
        this.SaveXmlFile(sXmlFileName);
      }
      this.XmlDoc.Load(this.m_XmlFileName);
      if (string.IsNullOrEmpty(this.SchemaFileName.Trim()))
        return;
      this.m_sValidationMessage = string.Empty;
      this.validateXmlFile();
    }

    /// <summary>
    /// Discards in-memory edits by reloading from XMLFileName. It throws after Close or when the
    /// file cannot be read.
    /// </summary>
    public void Refresh() => this.XmlDoc.Load(this.XMLFileName);

    /// <summary>
    /// Drops the document and clears the name, path and message, leaving SchemaFileName and the
    /// events as they are. A later load recreates the document.
    /// </summary>
    public void Close()
    {
      this.m_sValidationMessage = string.Empty;
      this.m_XmlDoc = null;
      this.m_XmlFileName = string.Empty;
      this.m_XmlTokenName = string.Empty;
    }

    public string[] GetOptionAttribValues(string sAttribName)
    {
      return this.GetOptionAttribValues(this.XMLTokenPath, sAttribName);
    }

    /// <summary>
    /// Gathers the named attribute from every match that has it, in document order.
    /// </summary>
    public string[] GetOptionAttribValues(string xmlTokenPath, string sAttribName)
    {
      string str = string.Empty;
      try
      {
        if (this.XmlDoc != null)
        {
          XmlNodeList xmlNodeList = this.XmlDoc.SelectNodes("descendant::" + xmlTokenPath);
          if (xmlNodeList.Count > 0)
          {
            for (int index = 0; index < xmlNodeList.Count; ++index)
            {
              XmlAttribute attribute = xmlNodeList[index].Attributes[sAttribName];
              if (attribute != null)
                str += string.Format("{0}{1}", string.IsNullOrEmpty(str) ? string.Empty : new string(Convert.ToChar(147), 1), attribute.Value);
            }
          }
        }
        // When no match has the attribute, the result is a one-element array holding an empty
        // string rather than null. Null comes only from an invalid expression, including a blank
        // path.
        return str.Split(new char[1]{ Convert.ToChar(147) });
      }
      catch
      {
      }
      return null;
    }

    public bool ReplaceAttribConfigValue(string sAttribName, string sOldValue, string sNewValue)
    {
      return this.ReplaceAttribConfigValue(this.XMLTokenPath, sAttribName, sOldValue, sNewValue);
    }

    /// <summary>
    /// Changes the attribute only where its current value equals sOldValue by ordinal comparison,
    /// so callers pass the value they just read to make the change certain. ReplaceAttribValue
    /// describes the node walk.
    /// </summary>
    public bool ReplaceAttribConfigValue(
      string xmlTokenPath,
      string sAttribName,
      string sOldValue,
      string sNewValue)
    {
      if (string.IsNullOrEmpty(xmlTokenPath.Trim()))
        return false;
      try
      {
        if (this.XmlDoc != null)
        {
          XmlNodeList xmlNodeList = this.XmlDoc.SelectNodes("descendant::" + xmlTokenPath);
          if (xmlNodeList.Count > 0 && this.ReplaceAttribValue(xmlNodeList, sAttribName, sOldValue, sNewValue))
            return true;
        }
      }
      catch
      {
      }
      return false;
    }

    /// <summary>
    /// Same walk as SetAttribValue, except that a node whose attribute holds a different value is
    /// skipped and the search moves on to the next node.
    /// </summary>
    private bool ReplaceAttribValue(
      XmlNodeList nodes,
      string sAttribName,
      string sOldValue,
      string sNewValue)
    {
      try
      {
        for (int index = 0; index < nodes.Count; ++index)
        {
          if (nodes[index].Attributes.Count > 0)
          {
            XmlAttribute attribute = nodes[index].Attributes[sAttribName];
            if (attribute != null && attribute.Value.Equals(sOldValue))
            {
              attribute.Value = sNewValue;
              return true;
            }
          }
          else
          {
            if (nodes[index].HasChildNodes)
              return this.ReplaceAttribValue(nodes[index].ChildNodes, sAttribName, sOldValue, sNewValue);
            continue;
          }
        }
      }
      catch
      {
      }
      return false;
    }

    public bool AddAttribOption(string sAttribName, string sAttribValue, bool bNewNode)
    {
      return this.AddAttribOption(this.XMLTokenPath, new string[1]
      {
        sAttribName
      }, new string[1]{ sAttribValue }, bNewNode);
    }

    public bool AddAttribOption(
      string xmlTokenPath,
      string sAttribName,
      string sAttribValue,
      bool bNewNode)
    {
      return this.AddAttribOption(xmlTokenPath, new string[1]
      {
        sAttribName
      }, new string[1]{ sAttribValue }, bNewNode);
    }

    public bool AddAttribOption(string[] sAttribName, string[] sAttribValue, bool bNewNode)
    {
      return this.AddAttribOption(this.XMLTokenPath, sAttribName, sAttribValue, bNewNode);
    }

    /// <summary>
    /// Picks one target element and writes each name/value pair onto it. The target is the first
    /// match, or a new sibling of it when bNewNode is set. If the match is the root, the root
    /// itself is the target, and if nothing matches, CreateNode builds the target.
    /// </summary>
    public bool AddAttribOption(
      string xmlTokenPath,
      string[] sAttribName,
      string[] sAttribValue,
      bool bNewNode)
    {
      if (string.IsNullOrEmpty(xmlTokenPath.Trim()))
        return false;
      // Names and values must pair up one to one; otherwise nothing changes and false is returned.
      if (sAttribName.Length != sAttribValue.Length)
        return false;
      try
      {
        XmlNode xmlNode;
        XmlNodeList xmlNodeList = this.XmlDoc.SelectNodes("descendant::" + xmlTokenPath);
        if (xmlNodeList.Count > 0)
        {
          if (xmlNodeList[0] != this.XmlDoc.DocumentElement)
          {
            xmlNode = !bNewNode ? xmlNodeList[0] : this.AddSubNode(xmlNodeList[0].ParentNode, xmlNodeList[0].Name, string.Empty);
          }
          else
          {
            xmlNode = this.XmlDoc.DocumentElement;
          }
        }
        else
          xmlNode = this.CreateNode(xmlNodeList[0], xmlTokenPath);
        for (int index = 0; index < sAttribName.Length; ++index)
        {
          // Without bNewNode, an existing attribute is updated in place. Otherwise a new attribute
          // is appended, and XmlAttributeCollection.Append replaces any attribute of the same
          // name, so each name still appears once.
          if (!bNewNode && xmlNode.Attributes[sAttribName[index]] != null)
          {
            xmlNode.Attributes[sAttribName[index]].Value = sAttribValue[index];
          }
          else
          {
            XmlAttribute attribute = this.XmlDoc.CreateAttribute(sAttribName[index]);
            attribute.Value = sAttribValue[index];
            xmlNode.Attributes.Append(attribute);
          }
        }
        return true;
      }
      catch (Exception ex)
      {
        // Unlike most methods here, failures reach the caller, wrapped in MmException.
        throw new MmException(ex.Message, ex);
      }
    }

    public string[] GetSubTokens() => this.GetSubTokens(this.XMLTokenPath);

    /// <summary>
    /// Lists the names of the first match's children in order. Names containing # are skipped,
    /// which covers text, comment and whitespace nodes, and so are names already found in the
    /// accumulated string. A match with no element children gives a one-element array with an empty
    /// string, and no match gives null.
    /// </summary>
    public string[] GetSubTokens(string xmlTokenPath)
    {
      if (string.IsNullOrEmpty(xmlTokenPath.Trim()))
        return null;
      try
      {
        if (this.XmlDoc != null)
        {
          XmlNodeList xmlNodeList = this.XmlDoc.SelectNodes("descendant::" + xmlTokenPath);
          if (xmlNodeList.Count > 0)
          {
            string str = string.Empty;
            for (int i = 0; i < xmlNodeList[0].ChildNodes.Count; ++i)
            {
              if (xmlNodeList[0].ChildNodes[i].Name.IndexOf("#") < 0 && str.IndexOf(xmlNodeList[0].ChildNodes[i].Name) < 0)
                str = str + (string.IsNullOrEmpty(str.Trim()) ? string.Empty : new string(Convert.ToChar(147), 1)) + xmlNodeList[0].ChildNodes[i].Name;
            }
            return str.Split(new char[1]{ Convert.ToChar(147) });
          }
        }
        return null;
      }
      catch (Exception ex)
      {
        throw new MmException(ex.Message, ex);
      }
    }

    public string[][] GetAttributeValues() => this.GetAttributeValues(this.XMLTokenPath);

    /// <summary>
    /// Returns two arrays built from the first match, attribute names and attribute values, aligned
    /// by index. Null means no match, no attributes, a closed document or an invalid path.
    /// </summary>
    public string[][] GetAttributeValues(string xmlTokenPath)
    {
      if (string.IsNullOrEmpty(xmlTokenPath.Trim()))
        return null;
      try
      {
        if (this.XmlDoc != null)
        {
          XmlNodeList xmlNodeList = this.XmlDoc.SelectNodes("descendant::" + xmlTokenPath);
          if (xmlNodeList.Count > 0 && xmlNodeList[0].Attributes.Count > 0)
          {
            string attribNames = string.Empty;
            string attribValues = string.Empty;
            for (int i = 0; i < xmlNodeList[0].Attributes.Count; ++i)
            {
              // The first entry is prefixed with a space instead of a separator. That keeps
              // IsNullOrEmpty false even when the first value is empty, so every later entry still
              // gets its separator. Trim then removes the padding, along with any outer whitespace
              // of the first and last entries.
              attribNames = attribNames + (string.IsNullOrEmpty(attribNames) ? " " : new string(Convert.ToChar(147), 1)) + xmlNodeList[0].Attributes[i].Name;
              attribValues = attribValues + (string.IsNullOrEmpty(attribValues) ? " " : new string(Convert.ToChar(147), 1)) + xmlNodeList[0].Attributes[i].Value;
            }
            return new string[2][]{ attribNames.Trim().Split(new char[1]{ Convert.ToChar(147) }), attribValues.Trim().Split(new char[1]{ Convert.ToChar(147) }) };
          }
        }
      }
      catch
      {
      }
      return null;
    }

    /// <summary>
    /// Finds the first element matching the token at any depth and rebuilds its full path from the
    /// document element. Multi-segment tokens work too, and a full path that matches maps to
    /// itself.
    /// </summary>
    public string GetXmlTokenPath(string Token)
    {
      if (string.IsNullOrEmpty(Token.Trim()))
        return string.Empty;
      try
      {
        if (this.XmlDoc != null)
        {
          XmlNodeList xmlNodeList = this.XmlDoc.SelectNodes("descendant::" + Token);
          if (xmlNodeList.Count > 0)
            return this.GetXmlParentTokenName(xmlNodeList[0]);
        }
      }
      catch
      {
      }
      return string.Empty;
    }

    /// <summary>
    /// Recurses up through ParentNode, prefixing each name, until it reaches the document element,
    /// so the node must lie inside that element.
    /// </summary>
    private string GetXmlParentTokenName(XmlNode node)
    {
      return (node != this.XmlDoc.DocumentElement ? this.GetXmlParentTokenName(node.ParentNode) + "/" : string.Empty) + node.Name;
    }

    /// <summary>
    /// Builds this format's default settings in XmlDoc. For each setting it sets XMLTokenPath and
    /// calls the parameterless overloads, giving the element empty DefaultVal and UserVal, a string
    /// DataType and one Options child. XMLTokenPath is left at the last path set.
    /// </summary>
    public void CreateASAConfigXmlFile()
    {
      try
      {
        string[] sAttribName = new string[3]{ "DefaultVal", "UserVal", "DataType" };
        // DataType holds ConfigDataType.String as its integer in invariant-culture text, shared by
        // every setting here.
        string sDataType = Convert.ToString(Convert.ToInt32(ConfigDataType.String, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
        this.XMLTokenPath = "ASA/Customer";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "ASA/Customer/Options";
        // One blank value with bRemoveFlag leaves exactly one Options element. A newly created one
        // holds a single space, and an existing one keeps its text while extra copies are removed.
        this.AddOptions(new string[1]{ " " }, true);
        this.XMLTokenPath = "ASA/DrawingNo";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "ASA/DrawingNo/Options";
        this.AddOptions(new string[1]{ " " }, true);
        this.XMLTokenPath = "ASA/DrawnBy";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "ASA/DrawnBy/Options";
        this.AddOptions(new string[1]{ " " }, true);
        this.XMLTokenPath = "ASA/Reference";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "ASA/Reference/Options";
        this.AddOptions(new string[1]{ " " }, true);
        this.XMLTokenPath = "ASA/SAC";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "ASA/SAC/Options";
        this.AddOptions(new string[1]{ " " }, true);
        this.XMLTokenPath = "ASA/BidItem";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "ASA/BidItem/Options";
        this.AddOptions(new string[1]{ " " }, true);
        this.XMLTokenPath = "ASA/OutputMode";
        // The last setting differs: both values default to "Basic", and its Options list holds
        // "Basic" and "Extended" as two elements.
        this.AddAttribOption(sAttribName, new string[3]{ "Basic", "Basic", sDataType }, false);
        this.XMLTokenPath = "ASA/OutputMode/Options";
        this.AddOptions(new string[2]{ "Basic", "Extended" }, true);
      }
      catch (Exception ex)
      {
        throw new MmException(ex.Message, ex);
      }
    }

    /// <summary>
    /// Uses the same pattern as the builder above for another format. Every setting here is a
    /// string with empty defaults and one blank option.
    /// </summary>
    public void CreateRMSConfigXmlFile()
    {
      try
      {
        string[] sAttribName = new string[3]{ "DefaultVal", "UserVal", "DataType" };
        string sDataType = Convert.ToString(Convert.ToInt32(ConfigDataType.String, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
        this.XMLTokenPath = "RMS/ProjectName";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "RMS/ProjectName/Options";
        this.AddOptions(new string[1]{ " " }, true);
        this.XMLTokenPath = "RMS/Address";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "RMS/Address/Options";
        this.AddOptions(new string[1]{ " " }, true);
        this.XMLTokenPath = "RMS/Contractor";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "RMS/Contractor/Options";
        this.AddOptions(new string[1]{ " " }, true);
        this.XMLTokenPath = "RMS/ContractNo";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "RMS/ContractNo/Options";
        this.AddOptions(new string[1]{ " " }, true);
        this.XMLTokenPath = "RMS/Run";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "RMS/Run/Options";
        this.AddOptions(new string[1]{ " " }, true);
        this.XMLTokenPath = "RMS/BidItem";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "RMS/BidItem/Options";
        this.AddOptions(new string[1]{ " " }, true);
        this.XMLTokenPath = "RMS/Description1";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "RMS/Description1/Options";
        this.AddOptions(new string[1]{ " " }, true);
        this.XMLTokenPath = "RMS/Description2";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "RMS/Description2/Options";
        this.AddOptions(new string[1]{ " " }, true);
        this.XMLTokenPath = "RMS/Placing";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "RMS/Placing/Options";
        this.AddOptions(new string[1]{ " " }, true);
        this.XMLTokenPath = "RMS/Color";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "RMS/Color/Options";
        this.AddOptions(new string[1]{ " " }, true);
        this.XMLTokenPath = "RMS/DrawnBy";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "RMS/DrawnBy/Options";
        this.AddOptions(new string[1]{ " " }, true);
      }
      catch (Exception ex)
      {
        throw new MmException(ex.Message, ex);
      }
    }

    /// <summary>
    /// Uses the same pattern as the builders above. Every setting is a string with empty defaults
    /// and one blank option.
    /// </summary>
    public void CreateCSFConfigXmlFile()
    {
      try
      {
        string[] sAttribName = new string[3]{ "DefaultVal", "UserVal", "DataType" };
        string sDataType = Convert.ToString(Convert.ToInt32(ConfigDataType.String, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
        this.XMLTokenPath = "CSF/Customer";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "CSF/Customer/Options";
        this.AddOptions(new string[1]{ " " }, true);
        this.XMLTokenPath = "CSF/DrawingNo";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "CSF/DrawingNo/Options";
        this.AddOptions(new string[1]{ " " }, true);
        this.XMLTokenPath = "CSF/DrawnBy";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "CSF/DrawnBy/Options";
        this.AddOptions(new string[1]{ " " }, true);
        this.XMLTokenPath = "CSF/Location";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "CSF/Location/Options";
        this.AddOptions(new string[1]{ " " }, true);
        // A dot is allowed in XML element names and XPath name tests, so "Mat.For" is a single
        // segment.
        this.XMLTokenPath = "CSF/Mat.For";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "CSF/Mat.For/Options";
        this.AddOptions(new string[1]{ " " }, true);
        this.XMLTokenPath = "CSF/Revised";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "CSF/Revised/Options";
        this.AddOptions(new string[1]{ " " }, true);
        this.XMLTokenPath = "CSF/Footnote1";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "CSF/Footnote1/Options";
        this.AddOptions(new string[1]{ " " }, true);
        this.XMLTokenPath = "CSF/Footnote2";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "CSF/Footnote2/Options";
        this.AddOptions(new string[1]{ " " }, true);
      }
      catch (Exception ex)
      {
        throw new MmException(ex.Message, ex);
      }
    }

    /// <summary>
    /// Uses the same pattern as the builders above. Every setting is a string with empty defaults
    /// and one blank option.
    /// </summary>
    public void CreatePinnacleConfigXmlFile()
    {
      try
      {
        string[] sAttribName = new string[3]{ "DefaultVal", "UserVal", "DataType" };
        string sDataType = Convert.ToString(Convert.ToInt32(ConfigDataType.String, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
        this.XMLTokenPath = "Pinnacle/MaterialClass";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "Pinnacle/MaterialClass/Options";
        this.AddOptions(new string[1]{ " " }, true);
        this.XMLTokenPath = "Pinnacle/Grade";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "Pinnacle/Grade/Options";
        this.AddOptions(new string[1]{ " " }, true);
        this.XMLTokenPath = "Pinnacle/SAC";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "Pinnacle/SAC/Options";
        this.AddOptions(new string[1]{ " " }, true);
        this.XMLTokenPath = "Pinnacle/FabLocation";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "Pinnacle/FabLocation/Options";
        this.AddOptions(new string[1]{ " " }, true);
        this.XMLTokenPath = "Pinnacle/AccountCode";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "Pinnacle/AccountCode/Options";
        this.AddOptions(new string[1]{ " " }, true);
        this.XMLTokenPath = "Pinnacle/Detailer";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "Pinnacle/Detailer/Options";
        this.AddOptions(new string[1]{ " " }, true);
      }
      catch (Exception ex)
      {
        throw new MmException(ex.Message, ex);
      }
    }

    /// <summary>
    /// Uses the same pattern as the builders above. Every setting is a string with empty defaults
    /// and one blank option.
    /// </summary>
    public void CreateSouleConfigXmlFile()
    {
      try
      {
        string[] sAttribName = new string[3]{ "DefaultVal", "UserVal", "DataType" };
        string sDataType = Convert.ToString(Convert.ToInt32(ConfigDataType.String, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
        this.XMLTokenPath = "Soule/BidItem";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "Soule/BidItem/Options";
        this.AddOptions(new string[1]{ " " }, true);
        this.XMLTokenPath = "Soule/SAC";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "Soule/SAC/Options";
        this.AddOptions(new string[1]{ " " }, true);
        this.XMLTokenPath = "Soule/AccountCode";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "Soule/AccountCode/Options";
        this.AddOptions(new string[1]{ " " }, true);
        this.XMLTokenPath = "Soule/Color";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "Soule/Color/Options";
        this.AddOptions(new string[1]{ " " }, true);
        this.XMLTokenPath = "Soule/FabShop";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "Soule/FabShop/Options";
        this.AddOptions(new string[1]{ " " }, true);
        this.XMLTokenPath = "Soule/Detailer";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "Soule/Detailer/Options";
        this.AddOptions(new string[1]{ " " }, true);
        this.XMLTokenPath = "Soule/ShipTo";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "Soule/ShipTo/Options";
        this.AddOptions(new string[1]{ " " }, true);
        this.XMLTokenPath = "Soule/ShipVia";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "Soule/ShipVia/Options";
        this.AddOptions(new string[1]{ " " }, true);
      }
      catch (Exception ex)
      {
        throw new MmException(ex.Message, ex);
      }
    }

    /// <summary>
    /// Uses the same pattern as the builders above. Every setting is a string with empty defaults
    /// and one blank option.
    /// </summary>
    public void CreateSouleXMLConfigXmlFile()
    {
      try
      {
        string[] sAttribName = new string[3]{ "DefaultVal", "UserVal", "DataType" };
        string sDataType = Convert.ToString(Convert.ToInt32(ConfigDataType.String, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
        this.XMLTokenPath = "SouleXML/BidItem";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "SouleXML/BidItem/Options";
        this.AddOptions(new string[1]{ " " }, true);
        this.XMLTokenPath = "SouleXML/SAC";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "SouleXML/SAC/Options";
        this.AddOptions(new string[1]{ " " }, true);
        this.XMLTokenPath = "SouleXML/AccountCode";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "SouleXML/AccountCode/Options";
        this.AddOptions(new string[1]{ " " }, true);
        this.XMLTokenPath = "SouleXML/Color";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "SouleXML/Color/Options";
        this.AddOptions(new string[1]{ " " }, true);
        this.XMLTokenPath = "SouleXML/FabShop";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "SouleXML/FabShop/Options";
        this.AddOptions(new string[1]{ " " }, true);
        this.XMLTokenPath = "SouleXML/Detailer";
        this.AddAttribOption(sAttribName, new string[3]{ string.Empty, string.Empty, sDataType }, false);
        this.XMLTokenPath = "SouleXML/Detailer/Options";
        this.AddOptions(new string[1]{ " " }, true);
      }
      catch (Exception ex)
      {
        throw new MmException(ex.Message, ex);
      }
    }

    /// <summary>
    /// Uses the same copy, edit, save and restore scheme as the export above, but only stamps the
    /// target version string and applies the shared removals.
    /// </summary>
    internal void SaveConfigFileInV908Version(string targetConfigXMLFileName)
    {
      XmlDocument liveXmlDoc = this.XmlDoc;
      try
      {
        XmlDocument xmlDocument = new XmlDocument();
        if (File.Exists(targetConfigXMLFileName))
          File.Delete(targetConfigXMLFileName);
        liveXmlDoc.Save(targetConfigXMLFileName);
        xmlDocument.Load(targetConfigXMLFileName);
        this.XmlDoc = xmlDocument;
        string targetFileVersion = "RALNELIX-CONFIG-10.0";
        string fileVersionPath = "Configuration/General/FileVersion";
        string defaultValAttrib = "DefaultVal";
        string userValAttrib = "UserVal";
        string fileVersionDefaultVal = this.GetAttribConfigValue(fileVersionPath, defaultValAttrib);
        string fileVersionUserVal = this.GetAttribConfigValue(fileVersionPath, userValAttrib);
        this.ReplaceAttribConfigValue(fileVersionPath, defaultValAttrib, fileVersionDefaultVal, targetFileVersion);
        this.ReplaceAttribConfigValue(fileVersionPath, userValAttrib, fileVersionUserVal, targetFileVersion);
        this.RemoveConfigurationsOnSaveAsInOlderVersion();
        xmlDocument.Save(targetConfigXMLFileName);
        this.XmlDoc = liveXmlDoc;
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
        this.XmlDoc = liveXmlDoc;
      }
    }

    /// <summary>
    /// The order differs from the other exports. The production-output subtrees of the target file
    /// are converted on disk first, and then the file is reloaded into the copy so those changes
    /// carry over. One more value is then copied from the file into the copy. Only after that are
    /// the version stamp and the shared removals applied.
    /// </summary>
    internal void SaveConfigFileInV912Version(string targetConfigXMLFileName)
    {
      XmlDocument liveXmlDoc = this.XmlDoc;
      try
      {
        XmlDocument xmlDocument = new XmlDocument();
        if (File.Exists(targetConfigXMLFileName))
          File.Delete(targetConfigXMLFileName);
        liveXmlDoc.Save(targetConfigXMLFileName);
        // This converts and saves the target file itself, so it has to run before the file is
        // reloaded into the copy.
        this.SaveProductionOutputConfigToVersion9_12(targetConfigXMLFileName);
        xmlDocument.Load(targetConfigXMLFileName);
        this.XmlDoc = xmlDocument;
        // Copies one setting from its newer place in the target file into its older element in the
        // copy, which XmlDoc now points to.
        this.SaveSouleSleConfigToV912(targetConfigXMLFileName);
        string targetFileVersion = "RALNELIX-CONFIG-14.0";
        string fileVersionPath = "Configuration/General/FileVersion";
        string defaultValAttrib = "DefaultVal";
        string userValAttrib = "UserVal";
        string fileVersionDefaultVal = this.GetAttribConfigValue(fileVersionPath, defaultValAttrib);
        string fileVersionUserVal = this.GetAttribConfigValue(fileVersionPath, userValAttrib);
        this.ReplaceAttribConfigValue(fileVersionPath, defaultValAttrib, fileVersionDefaultVal, targetFileVersion);
        this.ReplaceAttribConfigValue(fileVersionPath, userValAttrib, fileVersionUserVal, targetFileVersion);
        this.RemoveConfigurationsOnSaveAsInOlderVersion();
        xmlDocument.Save(targetConfigXMLFileName);
        this.XmlDoc = liveXmlDoc;
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
        this.XmlDoc = liveXmlDoc;
      }
    }

    /// <summary>
    /// Returns the first element matching the path at any depth. It returns null for a blank,
    /// missing or invalid path and for a closed document.
    /// </summary>
    public XmlNode GetNodeFromXmlTokenPath(string token)
    {
      if (string.IsNullOrWhiteSpace(token))
        return null;
      try
      {
        if (this.XmlDoc != null)
          return this.XmlDoc.SelectSingleNode("descendant::" + token);
      }
      catch
      {
      }
      return null;
    }

    /// <summary>
    /// Replaces the content of the first match with the given markup. Unknown paths and markup that
    /// fails to parse are ignored without notice.
    /// </summary>
    public void SetInnerXmlToXmlTokenPath(string token, string value)
    {
      if (string.IsNullOrWhiteSpace(token))
        return;
      try
      {
        XmlNode xmlNode = this.XmlDoc?.SelectSingleNode("descendant::" + token);
        if (xmlNode == null)
          return;
        xmlNode.InnerXml = value;
      }
      catch
      {
      }
    }

    /// <summary>
    /// Loads the target file into a separate instance and copies one value from its newer layout
    /// into the older setting element of this instance's XmlDoc. A missing file leaves everything
    /// unchanged.
    /// </summary>
    private void SaveSouleSleConfigToV912(string drawingXmlFileName)
    {
      if (!File.Exists(drawingXmlFileName))
        return;
      Config currentConfig = new Config()
      {
        CurrentLoadedConfigXMLFile = drawingXmlFileName
      };
      currentConfig.LoadXmlFile(drawingXmlFileName);
      string souleSleUiDataPath = "Configuration/ReleaseOrder/ProductionOutputConfig/Soule/SouleSleData" + "/SouleSleUiData";
      this.CopySouleSleConfigFor9_12(currentConfig, souleSleUiDataPath + "/OutputDiagramForStraightBars", "Configuration/ReleaseOrder/OutputDiagramDataToSpecialBarsOnly");
    }

    /// <summary>
    /// Resolves the newer setting's full path in the other instance and writes its DefaultValue and
    /// UserValue into DefaultVal and UserVal of the older element. The older path is used without
    /// the descendant axis, so it must start at the document element. A missing older element ends
    /// the copy, and one without those attributes throws to the caller.
    /// </summary>
    private void CopySouleSleConfigFor9_12(
      Config currentConfig,
      string newConfigName,
      string oldConfigName)
    {
      string xmlTokenPath = currentConfig.GetXmlTokenPath(newConfigName);
      XmlNode xmlNode = this.XmlDoc.SelectSingleNode(oldConfigName);
      if (xmlNode == null)
        return;
      string str = currentConfig.GetAttribConfigValue(xmlTokenPath, "DefaultValue");
      xmlNode.Attributes.GetNamedItem("DefaultVal").InnerText = str;
      str = currentConfig.GetAttribConfigValue(xmlTokenPath, "UserValue");
      xmlNode.Attributes.GetNamedItem("UserVal").InnerText = str;
    }

    /// <summary>
    /// Deletes settings the target layouts do not have. For each path, it clears the children named
    /// by the last segment under the first match of the rest. Paths are relative and match at any
    /// depth through the descendant axis. Each call fails quietly when nothing matches.
    /// </summary>
    private void RemoveConfigurationsOnSaveAsInOlderVersion()
    {
      string xmlTokenPath = "RCV09/Manager/ManagementSystemFile";
      this.RemoveOptionAll(xmlTokenPath);
      xmlTokenPath = "Schedules/Reports/ExcelReporTemplateTemplate";
      this.RemoveOptionAll(xmlTokenPath);
      xmlTokenPath = "SOD/DisplayExtendedLegDimsInMultipleRows";
      this.RemoveOptionAll(xmlTokenPath);
      xmlTokenPath = "SOD/SODScaleFactor";
      this.RemoveOptionAll(xmlTokenPath);
      xmlTokenPath = "IssueRevision/RevisionCloudLayer";
      this.RemoveOptionAll(xmlTokenPath);
      xmlTokenPath = "IssueRevision/ShowFirstIssuedRevisionMark";
      this.RemoveOptionAll(xmlTokenPath);
      xmlTokenPath = "IssueRevision/RevisionCloudStartWidth";
      this.RemoveOptionAll(xmlTokenPath);
      xmlTokenPath = "IssueRevision/RevisionCloudEndWidth";
      this.RemoveOptionAll(xmlTokenPath);
      xmlTokenPath = "ReleaseOrder/LabelColour";
      this.RemoveOptionAll(xmlTokenPath);
      xmlTokenPath = "Schedules/ExtendedBarLegDimensions";
      this.RemoveOptionAll(xmlTokenPath);
      xmlTokenPath = "/ReleaseOrder/ProductionOutputConfig/Harris/Harris_PrefixJobnumberTofilename";
      this.RemoveOptionAll(xmlTokenPath);
      xmlTokenPath = "ReleaseOrder/ProductionOutputConfig/RebarCAD/CSF_IncludeBarMarkForStraightBars";
      this.RemoveOptionAll(xmlTokenPath);
      xmlTokenPath = "Estimate/CSBO";
      this.RemoveOptionAll(xmlTokenPath);
      xmlTokenPath = "ProductionOutputConfig/ASA/AsaCADPoConfigFileName";
      this.RemoveOptionAll(xmlTokenPath);
      xmlTokenPath = "ProductionOutputConfig/ASA/AsaCADData";
      this.RemoveOptionAll(xmlTokenPath);
      xmlTokenPath = "ProductionOutputConfig/ASARdx";
      this.RemoveOptionAll(xmlTokenPath);
      xmlTokenPath = "ProductionOutputConfig/Soule/Soule_IncludeBarMarkForStraightBars";
      this.RemoveOptionAll(xmlTokenPath);
      xmlTokenPath = "ProductionOutputConfig/Soule/SouleSleData";
      this.RemoveOptionAll(xmlTokenPath);
      xmlTokenPath = "ProductionOutputConfig/SouleXML";
      this.RemoveOptionAll(xmlTokenPath);
      xmlTokenPath = "ProductionOutputConfig/Harris/Harris_PrefixJobnumberTofilename";
      this.RemoveOptionAll(xmlTokenPath);
      xmlTokenPath = "ProductionOutputConfig/SteelPAC";
      this.RemoveOptionAll(xmlTokenPath);
    }

    /// <summary>
    /// With isTokenPath false, attributeName is a short token that is resolved to a full path
    /// first. An unresolved token gives an empty path and so an empty result. The attribute read is
    /// the one named by Resources.User_Val.
    /// </summary>
    public string GetUserConfigAttibuteValue(string attributeName, bool isTokenPath = false)
    {
      try
      {
        string xmlTokenPath = isTokenPath ? attributeName : this.GetXmlTokenPath(attributeName);
        return this.GetAttribConfigValue(xmlTokenPath, Resources.User_Val);
      }
      catch (Exception ex)
      {
        throw new MmException(ex.Message, ex);
      }
    }

    /// <summary>
    /// Blank or unparsable values read as false. bool.TryParse accepts True and False in any letter
    /// case, which is the form the ShowFirstIssuedRevisionMark setter writes.
    /// </summary>
    public bool GetBoolUserConfigAttibuteValue(string attributeName, bool isTokenPath = false)
    {
      try
      {
        string configAttibuteValue = this.GetUserConfigAttibuteValue(attributeName, isTokenPath);
        bool result = false;
        return !string.IsNullOrWhiteSpace(configAttibuteValue) && bool.TryParse(configAttibuteValue, out result) ? result : false;
      }
      catch (Exception ex)
      {
        throw new MmException(ex.Message, ex);
      }
    }

    /// <summary>
    /// Resolves the path the same way as the getter and sets only an attribute that already exists.
    /// The result of SetAttribConfigValue is dropped, so a missing element or attribute goes
    /// unnoticed.
    /// </summary>
    public void SetUserConfigAttibuteValue(
      string attributeName,
      string attributeValue,
      bool isTokenPath = false)
    {
      try
      {
        string xmlTokenPath = isTokenPath ? attributeName : this.GetXmlTokenPath(attributeName);
        this.SetAttribConfigValue(xmlTokenPath, Resources.User_Val, attributeValue);
      }
      catch (Exception ex)
      {
        throw new MmException(ex.Message, ex);
      }
    }

    public string GetOffcutFileExtentionConfig()
    {
      try
      {
        return this.GetUserConfigAttibuteValue(Resources.CSBO_Offcut_FileExtention, true);
      }
      catch (Exception ex)
      {
        throw new MmException(ex.Message, ex);
      }
    }

    public string GetOffcutFileFilterConfig()
    {
      try
      {
        return this.GetUserConfigAttibuteValue(Resources.CSBO_Offcut_FileFilter, true);
      }
      catch (Exception ex)
      {
        throw new MmException(ex.Message, ex);
      }
    }

    public string GetOffcutTagPrefix()
    {
      return this.GetUserConfigAttibuteValue(Resources.CSBO_OffcutTag_Prefix, false);
    }

    public void SetOffcutTagPrefix(string offcutTagConfig)
    {
      this.SetUserConfigAttibuteValue(Resources.CSBO_OffcutTag_Prefix, offcutTagConfig, true);
    }

    /// <summary>
    /// Imperial mode selects the imperial resource path; every other unit mode uses the metric one.
    /// </summary>
    public string GetOffcutFileNameConfig(EUnitMode dimensionUnit)
    {
      try
      {
        return dimensionUnit == EUnitMode.UNITMODE_IMPERIAL ? this.GetUserConfigAttibuteValue(Resources.CSBO_Offcut_FileName_Imperial, true) : this.GetUserConfigAttibuteValue(Resources.CSBO_Offcut_FileName_Metric, true);
      }
      catch (Exception ex)
      {
        throw new MmException(ex.Message, ex);
      }
    }

    public void SetOffcutFileNameConfig(EUnitMode dimensionUnit, string offcutFileNameConfig)
    {
      try
      {
        if (dimensionUnit == EUnitMode.UNITMODE_IMPERIAL)
          this.SetUserConfigAttibuteValue(Resources.CSBO_Offcut_FileName_Imperial, offcutFileNameConfig, true);
        else
          this.SetUserConfigAttibuteValue(Resources.CSBO_Offcut_FileName_Metric, offcutFileNameConfig, true);
      }
      catch (Exception ex)
      {
        throw new MmException(ex.Message, ex);
      }
    }

    /// <summary>
    /// The value is stored as "Yes" or "No". The getter trims it and compares ignoring case, so any
    /// other text, including an empty or missing value, reads as false.
    /// </summary>
    public bool PrefixJobNumberToFilename
    {
      get
      {
        return this.GetUserConfigAttibuteValue(Resources.Config_TokenPath_ReleaseOrder_PrefixJobnumberTofilename, true).Trim().Equals("Yes", StringComparison.OrdinalIgnoreCase) ? true : false;
      }
      set
      {
        string attributeValue = value ? "Yes" : "No";
        this.SetUserConfigAttibuteValue(Resources.Config_TokenPath_ReleaseOrder_PrefixJobnumberTofilename, attributeValue, true);
      }
    }

    /// <summary>
    /// Stored as bool.ToString text and read back through bool.TryParse, so a missing value reads
    /// as false.
    /// </summary>
    public bool ShowFirstIssuedRevisionMark
    {
      get
      {
        return this.GetBoolUserConfigAttibuteValue(Resources.Config_Token_IssueRevision_ShowFirstIssuedRevisionMark, true);
      }
      set
      {
        this.SetUserConfigAttibuteValue(Resources.Config_Token_IssueRevision_ShowFirstIssuedRevisionMark, value.ToString(), true);
      }
    }

    /// <summary>
    /// Resolves the token first, then returns true only for the text true, compared ignoring case.
    /// </summary>
    public bool ShowOnlyFirstAndLastBarOfTaperedRange()
    {
      try
      {
        return this.GetUserConfigAttibuteValue("SOD/ShowTapRange").Equals("true", StringComparison.OrdinalIgnoreCase);
      }
      catch (Exception ex)
      {
        throw new MmException(ex.Message, ex);
      }
    }

    /// <summary>
    /// Converts one production-output subtree of the target file to an older layout. An embedded
    /// template in that layout is parsed, and each setting's DefaultValue and UserValue from the
    /// file's newer layout are copied into the matching template element. The unit settings are
    /// merged, and the file's subtree is replaced with the template content and saved. A missing
    /// file is left alone, although the template is still parsed first.
    /// </summary>
    public void SaveASAConfigToVersion9_12(string drawingXmlFileName)
    {
      XmlDocument xmlDocument = new XmlDocument();
      xmlDocument.LoadXml(Resource1.AsaCad9_12Config);
      if (!File.Exists(drawingXmlFileName))
        return;
      Config currentConfig = new Config()
      {
        CurrentLoadedConfigXMLFile = drawingXmlFileName
      };
      currentConfig.LoadXmlFile(drawingXmlFileName);
      string asaCadUiDataPath = "Configuration/ReleaseOrder/ProductionOutputConfig/ASA/AsaCADData" + "/AsaCADUiData";
      this.CopyConfigFor9_12(xmlDocument, currentConfig, asaCadUiDataPath + "/Line1A", "ASA/ASA_1A");
      this.CopyConfigFor9_12(xmlDocument, currentConfig, asaCadUiDataPath + "/Line2R", "ASA/ASA_2R");
      this.CopyConfigFor9_12(xmlDocument, currentConfig, asaCadUiDataPath + "/Line3A", "ASA/ASA_3A");
      this.CopyConfigFor9_12(xmlDocument, currentConfig, asaCadUiDataPath + "/Line3B", "ASA/ASA_3B");
      this.CopyConfigFor9_12(xmlDocument, currentConfig, asaCadUiDataPath + "/New4T", "ASA/ASA_new4T");
      this.CopyConfigFor9_12(xmlDocument, currentConfig, asaCadUiDataPath + "/Line6RNotStraight", "ASA/ASA_6RNotStraight");
      this.CopyConfigFor9_12(xmlDocument, currentConfig, asaCadUiDataPath + "/Line6RStraight", "ASA/ASA_6RStraight");
      this.CopyConfigFor9_12(xmlDocument, currentConfig, asaCadUiDataPath + "/Line6RBentTapered", "ASA/ASA_6RBentTapered");
      this.CopyConfigFor9_12(xmlDocument, currentConfig, asaCadUiDataPath + "/Line6RStraightTapered", "ASA/ASA_6RStraightTapered");
      this.CopyConfigFor9_12(xmlDocument, currentConfig, asaCadUiDataPath + "/Blank4T", "ASA/ASA_Blank4T");
      this.CopyConfigFor9_12(xmlDocument, currentConfig, asaCadUiDataPath + "/LengthStr", "ASA/ASA_LengthStr");
      this.CopyConfigFor9_12(xmlDocument, currentConfig, asaCadUiDataPath + "/DimStr", "ASA/ASA_DimStr");
      this.CopyConfigFor9_12(xmlDocument, currentConfig, asaCadUiDataPath + "/UnitsNumImperial", "ASA/ASA_unitsNumImperial");
      this.CopyConfigFor9_12(xmlDocument, currentConfig, asaCadUiDataPath + "/UnitsNumMetric", "ASA/ASA_unitsNumMetric");
      this.CopyConfigFor9_12(xmlDocument, currentConfig, asaCadUiDataPath + "/Line8", "ASA/ASA_Line8");
      this.CopyConfigFor9_12(xmlDocument, currentConfig, asaCadUiDataPath + "/EndLine8", "ASA/ASA_EndLine8");
      this.CopyConfigFor9_12(xmlDocument, currentConfig, asaCadUiDataPath + "/StripSizeChars", "ASA/ASA_StripSizeChars");
      this.CopyConfigFor9_12(xmlDocument, currentConfig, asaCadUiDataPath + "/FormatSandTBars", "ASA/ASA_FormatSandTBars");
      this.CopyConfigFor9_12(xmlDocument, currentConfig, asaCadUiDataPath + "/UseFforR", "ASA/ASA_UseFforR");
      this.CopyConfigFor9_12(xmlDocument, currentConfig, asaCadUiDataPath + "/MaxNumberDims", "ASA_MaxNumberDims");
      this.CopyConfigFor9_12(xmlDocument, currentConfig, asaCadUiDataPath + "/Line2RCoupler1CodePos", "ASA/ASA_2RCoupler1CodePos");
      this.CopyConfigFor9_12(xmlDocument, currentConfig, asaCadUiDataPath + "/Line6RCoupler1CodePos", "ASA/ASA_6RCoupler1CodePos");
      this.CopyConfigFor9_12(xmlDocument, currentConfig, asaCadUiDataPath + "/Line2RCoupler2CodePos", "ASA/ASA_2RCoupler2CodePos");
      this.CopyConfigFor9_12(xmlDocument, currentConfig, asaCadUiDataPath + "/Line6RCoupler2CodePos", "ASA/ASA_6RCoupler2CodePos");
      this.CopyConfigFor9_12(xmlDocument, currentConfig, asaCadUiDataPath + "/CouplerText", "ASA/ASA_CouplerText");
      this.CopyConfigFor9_12(xmlDocument, currentConfig, asaCadUiDataPath + "/Line2RBCCodePos", "ASA/ASA_2RBCCodePos");
      this.CopyConfigFor9_12(xmlDocument, currentConfig, asaCadUiDataPath + "/Line2RBCDCodePos", "ASA/ASA_2RBCDCodePos");
      this.CopyConfigFor9_12(xmlDocument, currentConfig, asaCadUiDataPath + "/Line2RCriticalDimensionCodePos", "ASA/ASA_2RCriticalDimensionCodePos");
      this.CopyConfigFor9_12(xmlDocument, currentConfig, asaCadUiDataPath + "/StraightBundleWeight", "ASA/ASA_StraightBundleWeight");
      this.CopyConfigFor9_12(xmlDocument, currentConfig, asaCadUiDataPath + "/BentBundleWeight", "ASA/ASA_BentBundleWeight");
      this.CopyConfigFor9_12(xmlDocument, currentConfig, asaCadUiDataPath + "/UiSacCode", "ASA/ASA_SACCode");
      this.CopyConfigFor9_12(xmlDocument, currentConfig, asaCadUiDataPath + "/ShowNumberOfStirupsInJDim", "ASA/ASA_ShowNumberOfStirupsInJDim");
      this.CopyConfigFor9_12(xmlDocument, currentConfig, asaCadUiDataPath + "/NumberOfStirupsSuffixString", "ASA/ASA_NumberOfStirupsSuffixString");
      this.CopyConfigFor9_12(xmlDocument, currentConfig, asaCadUiDataPath + "/FileNamePrefix", "ASA/ASA_PrefixFileName");
      this.CopyConfigFor9_12(xmlDocument, currentConfig, asaCadUiDataPath + "/IncludeBarMarkForStraightBars", "ASA/ASA_IncludeBarMarkForStraightBars");
      List<string> configForImperialAndMetric = new List<string>()
      {
        "ASA_TextImperial",
        "ASA_TextMetric"
      };
      // The imperial and metric text settings in the template both receive the same merged value.
      this.MergeToTextImperialAndMetricValue(xmlDocument, currentConfig, asaCadUiDataPath, "ASA", configForImperialAndMetric);
      string innerXml = xmlDocument.SelectSingleNode("ASA")?.InnerXml;
      // RemoveAll on an element drops its attributes as well as its children before the template
      // content goes in. A file without this subtree throws here, and the calling wrapper reports
      // that in a message box.
      currentConfig.XmlDoc.SelectSingleNode("Configuration/ReleaseOrder/ProductionOutputConfig/ASA").RemoveAll();
      currentConfig.SetInnerXmlToXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA", innerXml);
      // SaveXmlFile raises the events of the temporary instance, which has no handlers attached.
      currentConfig.SaveXmlFile(currentConfig.XMLFileName);
    }

    /// <summary>
    /// Concatenates the UserValue texts of four unit settings, in fixed order and without
    /// separators, and does the same for their DefaultValue texts. It then writes the results into
    /// each listed template element. For example, user values A, B, C and D give ABCD. An element
    /// with no attributes gets the user string as its text; otherwise DefaultVal and UserVal get
    /// the two strings. A missing setting adds nothing, and a missing template element throws.
    /// </summary>
    private void MergeToTextImperialAndMetricValue(
      XmlDocument xdoc,
      Config currentConfig,
      string asaCadUiData,
      string oldConfigAsaCadUiData,
      List<string> oldconfigForImperialAndMetric)
    {
      List<string> stringList = new List<string>();
      stringList.Add("UiSoftMetricHooks");
      stringList.Add("UiSizeUnit");
      stringList.Add("UiLengthUnit");
      stringList.Add("UiWeightUnit");
      string joinedDefaultValues = string.Empty;
      string joinedUserValues = string.Empty;
      foreach (string settingName in stringList)
      {
        string xmlTokenPath = currentConfig.GetXmlTokenPath($"{asaCadUiData}" + "/" + settingName);
        string attribName = "UserValue";
        string attribConfigValue = currentConfig.GetAttribConfigValue(xmlTokenPath, attribName);
        joinedUserValues += attribConfigValue;
        attribName = "DefaultValue";
        attribConfigValue = currentConfig.GetAttribConfigValue(xmlTokenPath, attribName);
        joinedDefaultValues += attribConfigValue;
      }
      foreach (string oldConfigName in oldconfigForImperialAndMetric)
      {
        XmlNode xmlNode = xdoc.SelectSingleNode($"{oldConfigAsaCadUiData}" + "/" + oldConfigName);
        if (xmlNode.Attributes.Count == 0)
        {
          xmlNode.InnerText = joinedUserValues;
        }
        else
        {
          xmlNode.Attributes.GetNamedItem("DefaultVal").InnerText = joinedDefaultValues;
          xmlNode.Attributes.GetNamedItem("UserVal").InnerText = joinedUserValues;
        }
      }
    }

    /// <summary>
    /// Converts another production-output subtree in the same way as the method above. The vendor
    /// node is looked up under one name and, if absent, under a second name. When neither exists,
    /// the file is left untouched.
    /// </summary>
    public void SaveCSFConfigToVersion9_12(string drawingXmlFileName)
    {
      XmlDocument xmlDocument = new XmlDocument();
      xmlDocument.LoadXml(Resource1.CsfProductionOutput9_12);
      if (!File.Exists(drawingXmlFileName))
        return;
      Config currentConfig = new Config()
      {
        CurrentLoadedConfigXMLFile = drawingXmlFileName
      };
      currentConfig.LoadXmlFile(drawingXmlFileName);
      string vendor = "RebarCAD";
      string vendorPath = "Configuration/ReleaseOrder/ProductionOutputConfig/" + vendor;
      string csfUiDataPath = vendorPath + "/CSFConfigData/CSFUiData";
      if (string.IsNullOrWhiteSpace(currentConfig.GetXmlTokenPath(vendorPath)))
      {
        vendor = "CADSRC";
        vendorPath = "Configuration/ReleaseOrder/ProductionOutputConfig/" + vendor;
        csfUiDataPath = vendorPath + "/CSFConfigData/CSFUiData";
      }
      if (string.IsNullOrWhiteSpace(currentConfig.GetXmlTokenPath(vendorPath)))
        return;
      this.CopyConfigFor9_12(xmlDocument, currentConfig, csfUiDataPath + "/UiUseDashForInches", vendor + "/CSF_UseDash");
      this.CopyConfigFor9_12(xmlDocument, currentConfig, csfUiDataPath + "/UiShowZeroFeet", vendor + "/CSF_UseZeroFeet");
      this.CopyConfigFor9_12(xmlDocument, currentConfig, csfUiDataPath + "/UiShowZeroInches", vendor + "/CSF_UseZeroInch");
      this.CopyConfigFor9_12(xmlDocument, currentConfig, csfUiDataPath + "/UiIncludeBarMarkForStraightBars", vendor + "/CSF_IncludeBarMarkForStraightBars");
      string innerXml = xmlDocument.SelectSingleNode(vendor)?.InnerXml;
      currentConfig.XmlDoc.SelectSingleNode("Configuration/ReleaseOrder/ProductionOutputConfig/" + vendor).RemoveAll();
      currentConfig.SetInnerXmlToXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/" + vendor, innerXml);
      currentConfig.SaveXmlFile(currentConfig.XMLFileName);
    }

    /// <summary>
    /// Runs both subtree conversions in order. Each one loads, edits and saves the target file, so
    /// the second sees the first's result. An exception from either is caught and reported in a
    /// message box, and a failure in the first skips the second.
    /// </summary>
    public void SaveProductionOutputConfigToVersion9_12(string drawingXmlFileName)
    {
      try
      {
        this.SaveASAConfigToVersion9_12(drawingXmlFileName);
        this.SaveCSFConfigToVersion9_12(drawingXmlFileName);
      }
      catch
      {
        MessageBox.Show(Resources.SaveProductionOutputConfigToVersion9_12_Method_ErrorMessage);
      }
    }

    /// <summary>
    /// Copies the newer layout's DefaultValue and UserValue into DefaultVal and UserVal of the
    /// template element. The template path is used without the descendant axis, so it must begin
    /// with the template's root name. A missing template element is skipped, and an unresolved
    /// newer path leaves the template's defaults in place.
    /// </summary>
    internal void CopyConfigFor9_12(
      XmlDocument xDocOlderVersion,
      Config currentConfig,
      string newConfigName,
      string oldConfigName)
    {
      string xmlTokenPath = currentConfig.GetXmlTokenPath(newConfigName);
      XmlNode xmlNode = xDocOlderVersion.SelectSingleNode(oldConfigName);
      if (xmlNode == null)
        return;
      if (!string.IsNullOrWhiteSpace(xmlTokenPath))
      {
        string str = currentConfig.GetAttribConfigValue(xmlTokenPath, "DefaultValue");
        xmlNode.Attributes.GetNamedItem("DefaultVal").InnerText = str;
        str = currentConfig.GetAttribConfigValue(xmlTokenPath, "UserValue");
        xmlNode.Attributes.GetNamedItem("UserVal").InnerText = str;
      }
    }
  }
}
