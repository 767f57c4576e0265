/*
 * Static helpers that edit one XML file per call. Each method loads the whole file into a fresh
 * XmlDocument, takes the first node matching an XPath expression, and reads or changes it; the
 * writing methods then save the whole document back to the same path. No state is shared between
 * calls, so each call sees what the previous call saved. Read and Delete swallow every exception:
 * Read then returns an empty string and Delete skips the save; Insert and Update skip the save and
 * pass the exception on to the caller.
 */
using System;
using System.Security;
using System.Xml;
using System.Xml.XPath;
using System.Runtime.InteropServices;
namespace PublicUntility
{
    public class XmlHelper
    {
        [DllImport("ttsProfileDll.dll", CharSet = CharSet.Ansi, EntryPoint = "_praseXmlFile@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int praseXMLFile(string xml , IntPtr profile);
        [DllImport("ttsProfileDll.dll", CharSet = CharSet.Ansi, EntryPoint = "_praseXMLFolder@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int praseXMLFolder(string xmlFolder , IntPtr gprofile);
        [DllImport("ttsProfileDll.dll", CharSet = CharSet.Ansi, EntryPoint = "_praseDVDXMLFolder@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int praseDVDXMLFolder(string xmlFolder , IntPtr groupDVDInfo);

        /// <summary>    
        /// 读取XML文件    
        /// </summary>    
        /// <param name="path">XML文件的绝对路径</param>    
        /// <param name="node">节点层次结构(如:node1/node2/node3)</param>    
        /// <param name="attribute">节点属性名称</param>    
        /// <returns>属性值</returns>    
        public static string Read(string path, string node, string attribute)
        {
            // Stays empty unless every step succeeds, so "" stands both for a missing node or
            // attribute and for an empty value.
            string _result = "";
            try
            {
                XmlDocument _doc = new XmlDocument();
                // A null resolver keeps Load from fetching external DTDs or entities that the file
                // refers to.
                _doc.XmlResolver = null;
                _doc.Load(path);
                // Only the first match is used; no match gives null, which throws on the next
                // line, so Read returns "".
                XmlNode _xmlNode = _doc.SelectSingleNode(node);
                // For <a><b w="5">x</b></a>, Read(p, "a/b", "w") gives "5" and Read(p, "a/b", "")
                // gives "x", the joined text of the node and its descendants. A missing attribute
                // makes the indexer give null, and .Value then throws.
                _result = attribute.Equals("") ? _xmlNode.InnerText : _xmlNode.Attributes[attribute].Value;

            }
            catch (Exception)
            {
            }

            return _result;
        }
        /// <summary>    
        /// 插入XML文件节点    
        /// </summary>    
        /// <param name="path">XML文件的绝对路径</param>    
        /// <param name="node">上层节点或本身(要插入属性的节点层次结构如:/node1/node2/node3</=表示本身)</param>    
        /// <param name="element">新增元素名称</param>    
        /// <param name="attribute">新增元素属性名称(为空表示这个元素没有属性)</param>    
        /// <param name="value">插入值</param>    
        public static void Insert(string path, string node, string element, string attribute, string value)
        {
            try
            {
                XmlDocument _doc = new XmlDocument();
                _doc.XmlResolver = null;
                _doc.Load(path);
                XmlNode _xmlNode = _doc.SelectSingleNode(node);
                // With no element name, the call only sets an attribute on the selected node
                // itself; with neither an element nor an attribute name, it changes nothing but
                // still rewrites the file.
                if (element.Equals(""))
                {
                    if (!attribute.Equals(""))
                    {
                        // The cast throws, skipping Save, if the XPath picked a non-element node
                        // such as a text node.
                        XmlElement _xmlElement = (XmlElement)_xmlNode;
                        // Replaces the value if the attribute already exists.
                        _xmlElement.SetAttribute(attribute, value);
                    }
                }
                else
                {
                    XmlElement _xmlElement = _doc.CreateElement(element);
                    if (attribute.Equals(""))
                    {
                        _xmlElement.InnerText = value;
                    }
                    else
                    {
                        _xmlElement.SetAttribute(attribute, value);
                    }
                    // Always appends as the last child, even beside a same-named sibling, so
                    // repeated calls create duplicates.
                    _xmlNode.AppendChild(_xmlElement);
                }
                // Reached only if nothing above threw, so a failed lookup leaves the file as it
                // was.
                _doc.Save(path); 
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>    
        /// 更新XML节点    
        /// </summary>    
        /// <param name="path">XML文件的绝对路径</param>    
        /// <param name="node">要更新节点的层次结构(如:/node1/node2/node3(=表示本身))</param>    
        /// <param name="attribute">要更新的属性名称(为空表示要更新元素的InnerText)</param>    
        /// <param name="value">要更新的属性值</param>    
        public static void Update(string path, string node, string attribute, string value)
        {
            try
            {
                XmlDocument _doc = new XmlDocument();
                _doc.XmlResolver = null;
                _doc.Load(path);
                XmlNode _xmlNode = _doc.SelectSingleNode(node);
                // A null lookup result casts to null and fails at the member access below, while a
                // non-element node makes the cast itself throw.
                XmlElement _xmlElement = (XmlElement)_xmlNode;
                if (attribute.Equals(""))
                {
                    // Setting InnerText replaces all child nodes, child elements included, with
                    // one text node.
                    _xmlElement.InnerText = value;
                }
                else
                {
                    _xmlElement.SetAttribute(attribute, value);
                }
                _doc.Save(path);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>    
        /// 移除XML节点    
        /// </summary>    
        /// <param name="path">XML文件的绝对路径</param>    
        /// <param name="node">要移除的节点层次结构(如:/node1/node2/node3)</param>    
        /// <param name="attribute">要移除的属性名称(为空表示移除节点本身)</param>    
        public static void Delete(string path, string node, string attribute)
        {
            try
            {
                XmlDocument _doc = new XmlDocument();
                _doc.XmlResolver = null;
                _doc.Load(path);
                XmlNode _xmlNode = _doc.SelectSingleNode(node);
                // The cast runs before the branch, so even removing a whole node needs the XPath
                // to select an element.
                XmlElement _xmlElement = (XmlElement)_xmlNode;
                if (attribute.Equals(""))
                {
                    // Removes the node together with its whole subtree.
                    _xmlNode.ParentNode.RemoveChild(_xmlNode);
                }
                else
                {
                    // RemoveAttribute does nothing when the attribute is absent, and the file is
                    // still saved.
                    _xmlElement.RemoveAttribute(attribute);
                }
                _doc.Save(path);
            }
            catch (Exception)
            {
            }
        }
    }   
}
