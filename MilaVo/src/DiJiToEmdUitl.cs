/*
 * Converts a folder of cadastral text files into a project with four vector layers. ConvertToEmd
 * first clears the shared collections, then ReadData parses the folder's COA, CTL, BNP, PAR and
 * DIS files into them. InitProject then creates a subfolder and a project named after the folder,
 * with point, line and region layers, and the Write*ToEmd methods fill each layer from the parsed
 * data. COA coordinates are the shared base: DIS lines and BNP regions refer to them by key, and
 * BNP regions take their attributes from PAR through the same section-parcel key. Two progress
 * bars report overall and per-layer progress.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using JalvoVik.Objects;

namespace MilaVo
{
    public class DiJiToEmdUitl
    {
        /// <summary>
        /// 數據轉換的方法，根據參數中的地籍檔資料夾路徑，建立emd專案並寫入資料
        /// </summary>
        /// <param name="path">專案文件路徑</param>
        /// <param name="sum">進度條</param>
        /// <param name="sub">子進度條</param>
        public bool ConvertToEmd(string path, ProgressBar sum,ProgressBar sub)
        {
            // The collections are instance fields kept between calls. They must be cleared first,
            // or keys from an earlier folder would make the Add calls in the readers throw.
            InitList();
            //開啟檔案，如果讀檔失敗，就提示錯誤
            if (!ReadData(path,sum))
                return false;
            // For a folder path ending in "\A01" the name is "A01". A path with a trailing
            // separator yields "", which is replaced by Temp.
            string name = GetNmae(path);
            if (name == "")
                name = "Temp";
            //初始化Project.如果專案不存在則創建專案，並且創建圖層。如果存在專案則載入專案的圖層
            //獲得圖層。先顯示進度條。
            
            string newPath = path+"\\"+name;
            // All output goes into a subfolder path\name, which is created if absent.
            if(!System.IO.Directory.Exists(newPath))
                System.IO.Directory.CreateDirectory(newPath);
            // Null when the project file cannot be created, which makes the whole conversion
            // return false.
            Project proj = InitProject(newPath,name);
            sum.Value += 5;
            // The remaining progress is split into four equal steps, one per layer. If all five
            // files were read, sum is 25 + 5 = 30, so each step is 70 / 4 = 17 and the bar reaches
            // 98 before the final fill.
            int value = (100 - sum.Value)/4;
            if (proj != null)
            {
                //遍歷該專案底下的所有圖層，根據名稱寫入資料
                for (int i = 0; i < proj.Map.LayerCount; i++)
                {
                    Layer layer = proj.Map.GetLayer(i);
                    // Layers are matched by the same name suffixes InitProject used when creating
                    // them; any other layer is skipped.
                    if (layer.Name == name + "_CTL")
                    {
                        WriteCTLToEmd(layer,sub);
                        sum.Value = (sum.Value + value) > 100 ? 100 : (sum.Value + value);
                    }
                    else if (layer.Name == name + "_COA")
                    {
                        WriteCOAToEmd(layer, sub);                        
                        sum.Value += value;
                    }
                    else if (layer.Name == name + "_DIS")
                    {
                        WriteDISToEmd(layer, sub);
                        sum.Value = (sum.Value + value) > 100 ? 100 : (sum.Value + value);
                    }
                    else if (layer.Name == name + "_BNP")
                    {
                        WriteBNPToEmd(layer, sub);
                        sum.Value = (sum.Value + value) > 100 ? 100 : (sum.Value + value);
                    }
                }
                // Fills the bar to 100 regardless of the remainder lost to integer division.
                sum.Value = 100;
                // The project is closed once the layers are written; the caller gets only the
                // success flag.
                proj.Close();
                return true;
            }
            else
                return false;
        }
        #region 轉換成矢量數據的函數
        //取得該路徑的最後一個文件夾名稱（不含路徑）
        private string GetNmae(string path)
        {
            string name = "";
            // Both separators are accepted. When neither is found, index is -1 and the name stays
            // "".
            int index = path.LastIndexOfAny(new char[] { '\\', '/' });
            if(index!=-1&&index<path.Length)
                name = path.Substring(index+1);
            return name;
        }
        //判斷文檔是否存在，並讀取文檔中的內容，顯示進度條
        private bool ReadData(string path,ProgressBar pgb)
        {
            // COA is the only required file, because lines and regions are built from its points.
            // Without it the method returns false and nothing is created.
            string fileName = GetFile(path, "COA");
            if (fileName == "")
                return false;
            ReadCOA(fileName);
            // Each file found adds 5 to the bar, so reading ends between 5 and 25. A 200 ms pause
            // follows each file.
            pgb.Value += 5;
            System.Threading.Thread.Sleep(200);
            // The other four files are optional; a missing one leaves its collection empty and its
            // layer without features.
            fileName = GetFile(path, "CTL");
            if (fileName != "")
            {
                ReadCTL(fileName);
                pgb.Value += 5;
                System.Threading.Thread.Sleep(200);
            }
            fileName = GetFile(path, "BNP");
            if (fileName != "")
            {
                ReadBNP(fileName);
                pgb.Value += 5;
                System.Threading.Thread.Sleep(200);
            }
            fileName = GetFile(path, "PAR");
            if (fileName != "")
            {
                ReadPAR(fileName);
                pgb.Value += 5;
                System.Threading.Thread.Sleep(200);
            }
            fileName = GetFile(path, "DIS");
            if (fileName != "")
            {
                ReadDIS(fileName);
                pgb.Value += 5;
                System.Threading.Thread.Sleep(200);
            }
            return true;
        }
        //控制測點寫入emd
        private void WriteCTLToEmd(Layer layer,ProgressBar pgb)
        {
            if (layer != null)
            {
                VectorLayer vl = layer as VectorLayer;
                // An unfiltered query supplies the cursor that features are added through and
                // prepared against.
                DataCursor dc = vl.Query(new QueryDef());
                // All features for the layer are added in one transaction, committed after the
                // loop.
                vl.BeginTrans();
                // The sub bar is reset to this layer's count and runs from 0 to Count-1.
                pgb.Maximum = _ctlPoints.Count;
                for (int i = 0; i < _ctlPoints.Count; i++)
                {
                    pgb.Value = i;
                    GeoPoint3D point = new GeoPoint3D();
                    // ElementAt on a Dictionary enumerates from the start on every call, so this
                    // loop is quadratic in the number of points. Features follow the dictionary's
                    // enumeration order.
                    point.Point = _ctlPoints.ElementAt(i).Value;

                    //創建属性
                    Feature feature = new Feature();
                    feature.PrepareField(dc);
                    feature.SetGeometry(point);
                    feature.SetFieldValue("Name", _ctlPoints.ElementAt(i).Key);

                    dc.AddFeature(feature);
                }
                vl.Commit();
                dc.Close();
            }
        }
        //座標寫入emd
        private void WriteCOAToEmd(Layer layer,ProgressBar pgb)
        {
            if (layer != null)
            {
                VectorLayer vl = layer as VectorLayer;
                DataCursor dc = vl.Query(new QueryDef());
                vl.BeginTrans();
                pgb.Maximum = _coaPoints.Count;
                for (int i = 0; i < _coaPoints.Count; i++)
                {
                    pgb.Value = i;
                    GeoPoint3D point = new GeoPoint3D();
                    point.Point = _coaPoints.ElementAt(i).Value;
                    //創建属性
                    Feature feature = new Feature();
                    feature.PrepareField(dc);
                    feature.SetGeometry(point);
                    feature.SetFieldValue("ID", _coaPoints.ElementAt(i).Key);

                    dc.AddFeature(feature);
                }
                vl.Commit();
                dc.Close();
            }
        }
        //實線寫入emd
        private void WriteDISToEmd(Layer layer,ProgressBar pgb)
        {
            if (layer != null)
            {
                VectorLayer vl = layer as VectorLayer;
                DataCursor dc = vl.Query(new QueryDef());
                vl.BeginTrans();
                pgb.Maximum = _disList.Count;
                for (int i = 0; i < _disList.Count; i++)
                {
                    pgb.Value = i;
                    GeoLine3D geoline = new GeoLine3D();
                    Point3D[] point3Ds=new Point3D[2];
                    // A line whose start or end key has no COA point is skipped, so fewer lines
                    // than _disList.Count may be written.
                    if (!_coaPoints.ContainsKey(_disList[i].StartIndex) || !_coaPoints.ContainsKey(_disList[i].EndIndex))
                        continue;
                    point3Ds[0] = _coaPoints[_disList[i].StartIndex];
                    point3Ds[1] = _coaPoints[_disList[i].EndIndex];
                    geoline.Create(point3Ds);
                    Feature feature = new Feature();
                    feature.PrepareField(dc);
                    feature.SetGeometry(geoline);
                    // The keys and length are passed as the strings read from the DIS file.
                    feature.SetFieldValue("SID",_disList[i].StartIndex);
                    feature.SetFieldValue("EID",_disList[i].EndIndex);
                    feature.SetFieldValue("Length",_disList[i].Length);
                    dc.AddFeature(feature);
                }
                vl.Commit();
                dc.Close();
            }
        }
        //地面寫入emd
        private void WriteBNPToEmd(Layer layer,ProgressBar pgb)
        {
            if (layer != null)
            {
                VectorLayer vl = layer as VectorLayer;
                DataCursor dc = vl.Query(new QueryDef());
                vl.BeginTrans();
                pgb.Maximum = _bnpRegion.Count;
                for (int i = 0; i < _bnpRegion.Count; i++)
                {
                    pgb.Value = i;
                    GeoRegion3D geoRegion = new GeoRegion3D();
                    // Corner keys are used in file order. Keys with no COA point are dropped, so a
                    // region may have fewer vertices than its BNP line listed.
                    int count = _bnpRegion.ElementAt(i).Value.Count;
                    List<Point3D> point3Ds = new List<Point3D>();
                    for (int index = 0; index < count; index++)
                        if (_coaPoints.ContainsKey(_bnpRegion.ElementAt(i).Value[index]))
                        {
                            point3Ds.Add(_coaPoints[_bnpRegion.ElementAt(i).Value[index]]);
                        }
                    geoRegion.Create(point3Ds.ToArray());
                    Feature feature = new Feature();

                    feature.SetGeometry(geoRegion);
                    feature.PrepareField(dc);
                    // A region with no PAR entry under the same section-parcel key is written with
                    // its attribute fields unset.
                    if (_parAttribute.ContainsKey(_bnpRegion.ElementAt(i).Key))
                    {
                        feature.SetFieldValue("ID", _parAttribute[_bnpRegion.ElementAt(i).Key].ID);
                        feature.SetFieldValue("SubID", _parAttribute[_bnpRegion.ElementAt(i).Key].SubID);
                        feature.SetFieldValue("Recorded Area", _parAttribute[_bnpRegion.ElementAt(i).Key].Area);
                        feature.SetFieldValue("Measured Area", _parAttribute[_bnpRegion.ElementAt(i).Key].RealArea);
                        feature.SetFieldValue("CenterX", _parAttribute[_bnpRegion.ElementAt(i).Key].CenterX);
                        feature.SetFieldValue("CenterY", _parAttribute[_bnpRegion.ElementAt(i).Key].CenterY);
                    }

                    dc.AddFeature(feature);
                }
                vl.Commit();
                dc.Close();
            }
        }
        #endregion
        #region 演算函數
        //清空，用來組裝地籍數據的list的清空
        private void InitList()
        {
            _coaPoints.Clear();
            _ctlPoints.Clear();
            _disList.Clear();
            _bnpRegion.Clear();
            _parAttribute.Clear();
        }
        //創建Emd專案文件,並且項目中增加圖層
        private Project InitProject(string path, string name)
        {
            // The project file is created inside the new subfolder as name.emp.
            Project proj = new Project();
            //創建專案
            if (proj.Create(path + "\\" + name + ".emp"))
            {
                //創建圖層（先判斷該專案下原本是否有圖層，如果有則刪除。然後創建四個圖層）
                proj.Map.RemoveAllLayer();
                // Layers are created in the order BNP, DIS, COA, CTL, each as a name_XXX.emd file
                // next to the project.
                Layer layer = proj.Map.CreateLayer(GeometryType.GeoRegion3D, path + "\\" + name + "_BNP.emd");
                // Each block runs only if its layer was created. A layer that fails here is simply
                // absent, and ConvertToEmd then writes nothing for it.
                if (layer != null)
                {
                    VectorLayer vl = layer as VectorLayer;
                    
                    //為該圖層增加欄位
                    FieldInfo fld = new FieldInfo();
                    fld.nType = FieldType.Float;
                    // One FieldInfo is reused for each field; ID, the section and parcel number
                    // joined by "-", is Text and every other field is Float.
                    string[] fieldName = { "ID", "SubID", "Recorded Area", "Measured Area", "CenterX", "CenterY" };
                    for (int i = 0; i < fieldName.Length; i++)
                    {
                        fld.strName = fieldName[i];                        
                        fld.nType = i == 0 ? FieldType.Text : FieldType.Float;
                        vl.AddField(fld);
                    }
                    // Every layer is given the same projected coordinate system, built once in the
                    // _coordSys field.
                    layer.CoordSys = _coordSys;
                }
                layer = proj.Map.CreateLayer(GeometryType.GeoLine3D, path + "\\" + name + "_DIS.emd");
                if (layer != null)
                {
                    VectorLayer vl = layer as VectorLayer;
                    
                    FieldInfo fld = new FieldInfo();
                    fld.strName = "SID";
                    fld.nType = FieldType.Float;
                    vl.AddField(fld);
                    fld.strName = "EID";
                    fld.nType = FieldType.Float;
                    vl.AddField(fld);
                    fld.strName = "Length";
                    fld.nType = FieldType.Float;
                    vl.AddField(fld);

                    //設置線的標籤和樣式
                    Style style = new Style();
                    style.nLineWidth = 2;
                    style.clrLine = Color.FromArgb(223,94,194);
                    vl.Style = style;
                    // Labels each line with its Length value as a flow label, drawn 32 high in
                    // Arial.
                    TextStyle tftheme = new TextStyle();
                    tftheme.clrFore = Color.FromArgb(221, 49, 187);
                    tftheme.dHeight = 32;
                    tftheme.strFaceName = "Arial";

                    ThemeLabel thmLab = new ThemeLabel();
                    
                    thmLab.FieldName = "Length";
                    thmLab.IsFlowLabel = true;
                    thmLab.Style = tftheme;
                    vl.AddTheme(thmLab);

                    layer.CoordSys = _coordSys;
                }

                //座標
                layer = proj.Map.CreateLayer(GeometryType.GeoPoint3D, path + "\\" + name + "_COA.emd");
                if (layer != null)
                {
                    VectorLayer vl = layer as VectorLayer;
                    FieldInfo fld = new FieldInfo();
                    fld.strName = "ID";
                    fld.nType = FieldType.Float;
                    vl.AddField(fld);

                    //設置樣式和標簽
                    Style style = new Style();
                    // Coordinate points use marker size 12 and navy labels of height 32 showing
                    // their ID.
                    style.nMarkerSize = 12;
                    vl.Style = style;
                    TextStyle tftheme = new TextStyle();
                    tftheme.clrFore = Color.FromArgb(0, 0, 110);
                    tftheme.dHeight = 32;
                    tftheme.strFaceName = "Arial";
                    ThemeLabel thmLab = new ThemeLabel();
                    thmLab.FieldName = "ID";
                    thmLab.Style = tftheme;
                    thmLab.IsFlowLabel = true;
                    vl.AddTheme(thmLab);

                    layer.CoordSys = _coordSys;
                }
                //PIN
                layer = proj.Map.CreateLayer(GeometryType.GeoPoint3D, path + "\\" + name + "_CTL.emd");
                if (layer != null)
                {
                      
                    VectorLayer vl = layer as VectorLayer;
                    
                    FieldInfo fld = new FieldInfo();
                    fld.strName = "Name";
                    fld.nType = FieldType.Text;
                    vl.AddField(fld);

                    Style style = new Style();
                    // Control points are drawn larger than coordinate points, with marker size 16
                    // and red labels of height 48.
                    style.clrLine = Color.Red;
                    style.nMarkerSize = 16;
                    vl.Style = style;
                    TextStyle tftheme = new TextStyle();
                    tftheme.clrFore = Color.Red;
                    tftheme.dHeight = 48;
                    tftheme.strFaceName = "Arial";
                    ThemeLabel thmLab = new ThemeLabel();
                    thmLab.FieldName = "Name";
                    thmLab.IsFlowLabel = true;
                    thmLab.Style = tftheme;
                    vl.AddTheme(thmLab);

                    layer.CoordSys = _coordSys;
                }
                // Saved with layers, fields and styles defined but still empty; the data is added
                // later by the Write methods.
                proj.Save();
                return proj;
            }
            else
                return null;
        }
        //獲得該資料夾下第一個後綴名為參數ext的檔路徑
        private string GetFile(string path, string ext)
        {
            DirectoryInfo dInfo = new DirectoryInfo(path);
            if (dInfo != null)
            {
                // GetFiles throws if the folder does not exist. The first match depends on the
                // order GetFiles returns files in.
                FileInfo[] fiArr = dInfo.GetFiles();
                for (int i = 0; i < fiArr.Length; i++)
                {
                    string full = fiArr[i].FullName;
                    if (full.Length > 3)
                    {
                        // Compares the last three characters upper-cased, so "a.coa" and "A.COA"
                        // both match "COA". The ext argument must therefore be upper case.
                        string curExt = full.Substring(full.Length - 3, 3).ToUpper();
                        //後綴名與傳參中的後綴名一致
                        if (ext == curExt)
                            return full;
                    }
                }
            }
            return "";
        }
        private void ReadCOA(string path)
        {
            // Errors while opening the file are not caught and propagate out of ConvertToEmd; only
            // per-line parse errors below are swallowed.
            FileStream fs = File.Open(path, FileMode.Open);
            StreamReader sr = new StreamReader(fs);
            if (sr != null)
            {
                // The first line is read and discarded as a header.
                string str = sr.ReadLine();
                // Peek returns -1 at end of stream, which ends the loop.
                while (sr.Peek() > 0)
                {
                    try
                    {
                        str = sr.ReadLine();
                        if (str != "")
                        {
                            string tempStr = str.Trim();

                            string[] s = new string[2];
                            if (tempStr != null)
                                s[0] = GetSubString(ref tempStr);
                            if (tempStr != null)
                                s[1] = GetSubString(ref tempStr);
                            // The second token must hold X and Y packed with no space between
                            // them: characters 0 to 15 are X and 16 to 30 are Y. A shorter token
                            // throws, and the line is skipped by the empty catch.
                            string sX = s[1].Substring(0, 16);
                            string sY = s[1].Substring(16, 15);
                            double X = Convert.ToDouble(sX);
                            double Y = Convert.ToDouble(sY);

                            JalvoVik.Objects.Point3D p = new JalvoVik.Objects.Point3D(X, Y, 0);
                            // Z is always 0. A duplicate key throws in Add and that line is
                            // skipped, so the first occurrence of a point key wins.
                            _coaPoints.Add(s[0].Trim(), p);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                sr.Close();
            }
            fs.Close();
        }
        private void ReadCTL(string path)
        {
            FileStream fs = File.Open(path, FileMode.Open);

            StreamReader sr = new StreamReader(fs);

            if (sr != null)
            {
                String str = sr.ReadLine();
                while (sr.Peek() > 0)
                {
                    try
                    {
                        str = sr.ReadLine();
                        if (str != "")
                        {
                            string tempStr = str.Trim();

                            string[] s = new string[2];
                            if (tempStr != "")
                                s[0] = GetSubString(ref tempStr);
                            if (tempStr != "")
                                s[1] = GetSubString(ref tempStr);
                            // CTL uses narrower fixed widths than COA: 11 characters for X and the
                            // next 10 for Y.
                            string sX = s[1].Substring(0, 11);
                            string sY = s[1].Substring(11, 10);
                            double X = Convert.ToDouble(sX);
                            double Y = Convert.ToDouble(sY);

                            JalvoVik.Objects.Point3D p = new JalvoVik.Objects.Point3D(X, Y, 0);
                            // Unlike COA, the pin key is stored without trimming; duplicate pin
                            // names throw and are skipped.
                            _ctlPoints.Add(s[0], p);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                sr.Close();
            }
            fs.Close();
        }
        private void ReadDIS(string path)
        {
            FileStream fs = File.Open(path, FileMode.Open);

            StreamReader sr = new StreamReader(fs);

            if (sr != null)
            {
                String str = sr.ReadLine();

                // This reader has no try/catch, so a bad line throws out of ReadData and ends the
                // whole conversion.
                while (sr.Peek() > 0)
                {
                   
                    str = sr.ReadLine();
                    if (str != "")
                    {
                        string tempStr = str.Trim();

                        string[] s = new string[4];
                        // Up to four tokens are read: start key, end key, an unused third, and the
                        // length fourth. With fewer tokens the later entries stay null.
                        for (int i = 0; i < 4 && tempStr != ""; i++)
                        {
                            s[i] = GetSubString(ref tempStr);
                        }
                        DISLine dislie = new DISLine();
                        dislie.StartIndex = s[0];
                        dislie.EndIndex = s[1];
                        dislie.Length = s[3];
                        _disList.Add(dislie);
                    }
                }
                sr.Close();
            }
            fs.Close();
        }
        private string GetSubString(ref string strinfo)
        {
            string headerStr = "";
            strinfo = strinfo.Trim();
            // Splits at the first space. The remainder is trimmed, so runs of spaces between
            // tokens collapse: "A   12 B" returns "A" and leaves "12 B".
            int newLine = strinfo.IndexOf(" ");
            if (newLine != -1)
            {
                headerStr = strinfo.Substring(0, newLine);
                strinfo = strinfo.Substring(newLine).Trim();
            }
            else
            {
                headerStr = strinfo;
                strinfo = "";
            }
            return headerStr;
        }
        /// <summary>
        /// Public, unlike the other readers, and it too has no try/catch.
        /// </summary>
        public void ReadBNP(string path)
        {
            FileStream fs = File.Open(path, FileMode.Open);

            StreamReader sr = new StreamReader(fs);

            if (sr != null)
            {
                string str = sr.ReadLine();

                while (sr.Peek() > 0)
                {
                   
                    str = sr.ReadLine();
                    // The first two tokens form the region key. The next two are read but never
                    // used, and every token after them is a COA point key.
                    string tempStr = str;
                    tempStr = tempStr.Trim();

                    string[] s = new string[5];
                    //ID
                    if (tempStr != "")
                        s[0] = GetSubString(ref tempStr);
                    //CurArea
                    if (tempStr != "")
                        s[1] = GetSubString(ref tempStr);
                    //AreaTolerance
                    if (tempStr != "")
                        s[2] = GetSubString(ref tempStr);
                    //MesPointCount
                    if (tempStr != "")
                        s[3] = GetSubString(ref tempStr);

                    // Lines repeating a key append their corners to the same list rather than
                    // starting a new region.
                    if (!_bnpRegion.ContainsKey(s[0] + "-" + s[1]))
                    {
                        List<string> frontCoaList = new List<string>();
                        _bnpRegion.Add(s[0] + "-" + s[1],frontCoaList);
                    }
                    while (tempStr != "")
                    {
                        string key = s[0] + "-" + s[1];
                        string headerStr = GetSubString(ref tempStr);
                        _bnpRegion[key].Add(headerStr);
                    }
                }
                sr.Close();
            }
            fs.Dispose();
        }
        private void ReadPAR(string path)
        {
            FileStream fs = File.Open(path, FileMode.Open);

            StreamReader sr = new StreamReader(fs);

            if (sr != null)
            {
                String str = sr.ReadLine();

                while (sr.Peek() > 0)
                {
                    try
                    {
                        str = sr.ReadLine();
                        string tempStr = str;
                        tempStr = tempStr.Trim();

                        // Up to nine tokens are read; missing ones stay "".
                        string[] s = new string[9];
                        for (int i = 0; i < 9; i++)
                        {
                            s[i] = "";
                            if (tempStr != "")
                                s[i] = GetSubString(ref tempStr);
                            else
                                break;
                        }
                        // Uses the same section-parcel key as BNP, which lets WriteBNPToEmd join
                        // the two.
                        string key = s[0] + "-" + s[1];
                        PARAttribute parAttr = new PARAttribute();
                        //地號
                        parAttr.ID = key;
                        parAttr.SubID = s[2];
                        parAttr.Area = s[3]; //登錄面積
                        parAttr.RealArea = s[6];
                        // The eighth token has its first character dropped, then its next 9
                        // characters become CenterX and the rest CenterY. A short or missing token
                        // throws, and the line is skipped.
                        s[7] = s[7].Substring(1);
                        parAttr.CenterX = s[7].Substring(0, 9);
                        parAttr.CenterY = s[7].Substring(9);

                        // A duplicate key throws and is skipped, so the first PAR line for a
                        // parcel wins.
                        _parAttribute.Add(key, parAttr);
                    }
                    catch (Exception)
                    {
                    }
                }
                sr.Close();
            }
            fs.Close();
        }
        #endregion

        #region 私有成員
        //地籍軟體中的座標,鍵值為座標編號
        Dictionary<String,Point3D> _coaPoints = new Dictionary<string,Point3D>();
        //控制測點,鍵值為Pin的編號
        Dictionary<String,Point3D> _ctlPoints = new Dictionary<string,Point3D>();
        //實線
        List<DISLine> _disList = new List<DISLine>();
        //地面,鍵值由段和地號的組合,值為圍成面的座標鍵值的(段座標鍵值-座標鍵值)
        Dictionary<string, List<string>> _bnpRegion = new Dictionary<string, List<string>>();
        //每個面的屬性	key由段和地號組合
        Dictionary<string, PARAttribute> _parAttribute = new Dictionary<string, PARAttribute>();

        //TWD_97_Zone_121
        CoordSys _coordSys = CoordSysFactory.CreatePrjCoordSys("TWD_97_Zone_121");

        #endregion
    }
}
