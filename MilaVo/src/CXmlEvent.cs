/*
 * Reads and writes application settings held in small XML files, one method per setting. Each
 * method loads the file named by its path argument into a fresh XmlDocument with no resolver. It
 * then walks a fixed chain of element names from the root and reads or replaces the InnerText of
 * the last element; the setters then save the whole document back to the same path. Language and
 * program details sit under a Settings root, while recent paths and unit settings sit under a
 * ConfigInfo root. No state is kept between calls, so every call rereads the file, and a missing
 * element at any level just skips that value.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Reflection.Emit;

namespace MilaVo
{
    public class CXmlEvent
    {
        //获取软件语言类型
        public  string GetLanguageType(string strXmlPath)
        {
            // Starts empty so that a file lacking Settings, Language or LanguageType yields an
            // empty string rather than null.
            string strLanguageType = "";
            XmlDocument xmldoc = new XmlDocument();
            // With no resolver, Load does not fetch external DTDs or entities that the file refers
            // to; every method here loads the same way.
            xmldoc.XmlResolver = null;
            xmldoc.Load(strXmlPath);
            
            // SelectSingleNode on the document matches only a root element named Settings, so any
            // other root leaves the result empty.
            XmlNode xnodeSetting =xmldoc.SelectSingleNode("Settings");
            if (xnodeSetting !=null)
            {
                XmlNode l_langNode = xnodeSetting.SelectSingleNode("Language");
                if (l_langNode != null)
                {
                    XmlNode Language = l_langNode.SelectSingleNode("LanguageType");
                    if (Language != null)
                    {
                        strLanguageType = Language.InnerText;

                    }
                }

            }
            // Whitespace-only text, such as a LanguageType of "   ", becomes an empty string;
            // other text is returned untrimmed, so " X " keeps its spaces.
            if (strLanguageType.Trim() == "")
            {
                strLanguageType = "";
            }

            return strLanguageType;
        }
        //设置语言类型
        public void SetLanguageType(string strXmlPath, string strLanguageType)
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.Load(strXmlPath);

            XmlNode xnodeSetting = xmldoc.SelectSingleNode("Settings");
            if (xnodeSetting != null)
            {
                XmlNode xnodeLang = xnodeSetting.SelectSingleNode("Language");
                if (xnodeLang != null)
                {
                    XmlNode Language = xnodeLang.SelectSingleNode("LanguageType");
                    if (Language != null)
                    {
                        // Only an existing LanguageType element is changed; a missing one is not
                        // created.
                        Language.InnerText = strLanguageType;
                    }
                }

            }
            // Save runs even when no element matched, so the file is then rewritten with the
            // content it was loaded with.
            xmldoc.Save(strXmlPath);

        }
        //获取最近打开的文件路径
        public  void GetPaths(string strXmlPath, ref List<string> lstPaths)
        {
            // Exceptions from loading or parsing reach the caller unchanged.
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.Load(strXmlPath);

                XmlNode commentSetting = xmldoc.SelectSingleNode("ConfigInfo");
                if (commentSetting != null)
                {
                    XmlNode newPath = commentSetting.SelectSingleNode("RecentPaths");
                    if (newPath != null)
                    {
                        // Every child of RecentPaths is read in document order, whatever its
                        // element name.
                        XmlNodeList xnodeList = newPath.ChildNodes;
                        foreach (XmlNode xn in xnodeList)
                        {
                            // Children with empty text are skipped, and found paths are appended
                            // after whatever lstPaths already holds, since the list is not cleared
                            // first.
                            if (xn.InnerText != "")
                            {
                                lstPaths.Add(xn.InnerText);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        //设置最近打开的文件路径
        public  void SetPaths(string strXmlPath, ref List<string> lstPaths)
        {
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.Load(strXmlPath);
                XmlNode commentSetting = xmldoc.SelectSingleNode("ConfigInfo");
                if (commentSetting != null)
                {
                    XmlNode newPath = commentSetting.SelectSingleNode("RecentPaths");
                    if (newPath != null)
                    {
                        // Entry i-1 of the list goes to the child named Path{i}: with three
                        // entries, Path1, Path2 and Path3 receive lstPaths[0], [1] and [2]. Path
                        // elements beyond the list count keep their old text, and list entries
                        // with no matching PathN element are not written.
                        int nCount = lstPaths.Count;
                        for (int i = 1; i <= nCount; i++)
                        {
                            string strPath = "Path";
                            strPath += i.ToString();
                            // All children are rescanned for each index, so if two children share
                            // a name, both get the same value.
                            XmlNodeList xnodeList = newPath.ChildNodes;
                            foreach (XmlNode xn in xnodeList)
                            {
                                if (xn.Name == strPath)
                                {
                                    xn.InnerText = lstPaths[i-1];
                                }
                            }
                        }
                    }
                }
                // Written back even when ConfigInfo or RecentPaths is missing.
                xmldoc.Save(strXmlPath);
            }
            catch (Exception)
            {
                throw;
            }
        }
        //获取单位设置信息
        public  void GetUnitSetings(string strXmlPath, string language)
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.Load(strXmlPath);
            XmlNode commentSetting = xmldoc.SelectSingleNode("ConfigInfo");
            if (commentSetting != null)
            {
                XmlNode unitSetting = commentSetting.SelectSingleNode("UnitSettings");
                if (unitSetting != null)
                {

                    // The language argument is used as an XPath step, so it must be a valid
                    // element name under UnitSettings.
                    XmlNode chineseNode = unitSetting.SelectSingleNode(language);
                    if (chineseNode != null)
                    {
                        XmlNode LengthNode = chineseNode.SelectSingleNode("LengUnit");
                        if (LengthNode != null)
                        {
                            // Results go to static fields on CGlobalVariables rather than to a
                            // return value; a missing element leaves the earlier value in place.
                            CGlobalVariables.strLengUnit = LengthNode.InnerText;
                        }
                        XmlNode AreaNode = chineseNode.SelectSingleNode("AreaUnit");
                        if (AreaNode != null)
                        {
                            CGlobalVariables.strAreaUnit = AreaNode.InnerText;
                        }
                        XmlNode AngleNode = chineseNode.SelectSingleNode("AngleUnit");

                        if (AngleNode != null)
                        {
                            CGlobalVariables.strAngleUnit = AngleNode.InnerText;
                        }
                    }

                }
            }
        }
        //保存单位设置信息
        public void SaveUnitSetting(string strXmlPath, string strLengUnit, string strAreaUnit, string strAngleUnit, string language)
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.Load(strXmlPath);
            XmlNode commentSetting = xmldoc.SelectSingleNode("ConfigInfo");
            if (commentSetting != null)
            {
                XmlNode unitSetting = commentSetting.SelectSingleNode("UnitSettings");
                if (unitSetting != null)
                {

                    // Same lookup path as GetUnitSetings, so the values saved here for a language
                    // are the ones that method reads back for it.
                    XmlNode chineseNode = unitSetting.SelectSingleNode(language);
                    if (chineseNode != null)
                    {
                        XmlNode LengthNode = chineseNode.SelectSingleNode("LengUnit");
                        if (LengthNode != null)
                        {
                            LengthNode.InnerText = strLengUnit;
                        }
                        XmlNode AreaNode = chineseNode.SelectSingleNode("AreaUnit");
                        if (AreaNode != null)
                        {
                            AreaNode.InnerText = strAreaUnit;
                        }
                        XmlNode AngleNode = chineseNode.SelectSingleNode("AngleUnit");
                        if (AngleNode != null)
                        {
                            AngleNode.InnerText = strAngleUnit;
                        }
                    }

                }
            }
            // Saved even if no unit element was found.
            xmldoc.Save(strXmlPath);
        }
        //获取软件信息
        public SoftInfo GetSoftInfo(string strXmlPath)
        {
            // Members with no matching element keep whatever the SoftInfo constructor gives them.
            SoftInfo softInfo = new SoftInfo();
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.Load(strXmlPath);

            // Program details come from the Settings root, the same one GetLanguageType reads, not
            // from ConfigInfo.
            XmlNode xnodeSetting = xmldoc.SelectSingleNode("Settings");
            if (xnodeSetting != null)
            {

                XmlNode xnodeSoftInfo = xnodeSetting.SelectSingleNode("SoftInfo");
                if (xnodeSoftInfo != null)
                {
                    XmlNode xnodeSoftName = xnodeSoftInfo.SelectSingleNode("SoftName");
                    if (xnodeSoftName != null)
                    {
                        softInfo.SoftName = xnodeSoftName.InnerText;
                    }
                    XmlNode xVersion = xnodeSoftInfo.SelectSingleNode("Version");
                    if (xVersion != null)
                    {
                        softInfo.SoftVersion = xVersion.InnerText;
                    }
                    XmlNode xnodeSoftComp = xnodeSoftInfo.SelectSingleNode("Company");
                    if (xnodeSoftComp != null)
                    {
                        softInfo.SoftCompany = xnodeSoftComp.InnerText;
                    }
                    XmlNode xnodeSoftState = xnodeSoftInfo.SelectSingleNode("State");
                    if (xnodeSoftState != null)
                    {
                        softInfo.SoftState = xnodeSoftState.InnerText;
                    }

                    XmlNode xnodeSoftInfos = xnodeSoftInfo.SelectSingleNode("About");
                    if (xnodeSoftInfos != null)
                    {
                        softInfo.SoftAbout = xnodeSoftInfos.InnerText;
                    }


                }

            }
            return softInfo;

        }
    }
}
