/*
 * Copies template files from the application's Config folder, and reads and writes project data in
 * SQLite databases through CSqlite. CreateDB copies the template database to the path it is given,
 * and the other methods take such a path as strPath. Each layer is stored as one LAYERTABLE row
 * keyed by a generated LID, and its fields as FIELDTABLE rows carrying the same LID.
 * GetLayerInfoFromDB follows that key to rebuild CLayerConfigInfo objects. Every method opens its
 * own CSqlite on the path, so no connection state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using JalvoVik.Objects;
using System.Windows.Forms;
using System.IO;
namespace MilaVo
{
    public class CSqliteData
    {
        public bool CreateConfigFile(string strSrcName, string strAimPath)
        {
            try
            {
                string strDir = strAimPath;
                //判断是否存在文件
                string path = Application.StartupPath;
                // The Config folder sits beside the startup folder, not inside it. For
                // ...\Tool\bin, Remove(indx + 1) keeps the last separator and leaves ...\Tool\,
                // and the result is ...\Tool\Config\<strSrcName>. If no separator is found, indx
                // is -1, Remove(0) leaves an empty string, and the path becomes relative.
                int indx = path.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                path = path.Remove(indx + 1);
                path = path + "Config\\" + strSrcName;
                // A missing template returns false without touching strAimPath.
                if (!File.Exists(path))
                {
                    return false;
                }
                // Overwrites any existing file at strAimPath. Exceptions from the copy reach the
                // caller, because the catch only rethrows.
                File.Copy(path, strAimPath, true);
                if (!File.Exists(strAimPath))
                {
                    return false;
                }
            }
            catch (System.Exception)
            {
                throw;
            }
            return true;
        }

        public bool CreateDB(string strPath)
        {
            try
            {
                string strDir = strPath;
                //判断是否存在文件
                string path = Application.StartupPath;
                // Uses the same parent-folder lookup as CreateConfigFile, but always for the fixed
                // template ProjectTemple.db.
                int indx = path.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                path = path.Remove(indx + 1);
                path = path + "Config\\" + "ProjectTemple.db";
                if (!File.Exists(path))
                {
                    return false;
                }
                // An existing database at strPath is replaced by a fresh copy of the template, and
                // its previous contents are lost.
                File.Copy(path,strPath,true);
                if (!File.Exists(strPath))
                {
                    return false;
                }
            }
            catch (System.Exception)
            {
                throw;
            }
            return true;
        }
        public void GetLayerInfoFromDB(ref List<CLayerConfigInfo> layerInfos, string strPath)
        {
            // The caller's list is cleared and refilled in place; if the layer query fails, it
            // stays empty.
            layerInfos.Clear();
            CSqlite sql = new CSqlite(strPath);
            ArrayList layerLst = new ArrayList();
            string strLayerTable = "Select * from LAYERTABLE";
            if (sql.GetQuerryInfo(strLayerTable, ref layerLst))
            {
                int i = layerLst.Count;
                for (int nRow = 0; nRow < i; nRow++)
                {
                    System.Collections.ArrayList rowLayerInfo = (ArrayList)layerLst[nRow];
                    int J = rowLayerInfo.Count;
                    // Only rows with exactly three columns are used. They are read as LID, name
                    // and geometry type name, the order WriteLayerInfoToDB writes them in, and any
                    // other row is skipped without notice.
                    if (J == 3)
                    {
                        CLayerConfigInfo layerInfo = new CLayerConfigInfo();
                        layerInfo.LayerName = rowLayerInfo[1].ToString();
                        // Enum.Parse throws for a name that is not a GeometryType member. Nothing
                        // here catches it, so one such row ends the whole read.
                        layerInfo.LayerType = (GeometryType)Enum.Parse(typeof(GeometryType), rowLayerInfo[2].ToString());
                        string strLID = rowLayerInfo[0].ToString();
                        System.Collections.ArrayList fieldLst = new ArrayList();
                        CSqlite sqlField = new CSqlite(strPath);
                        // A separate query for each layer fetches that layer's fields by its LID.
                        string strField = "Select * from FIELDTABLE where LID = " + "'" + strLID + "'";
                        if (sqlField.GetQuerryInfo(strField, ref fieldLst))
                        {
                            for (int nField = 0; nField < fieldLst.Count; nField++)
                            {
                                System.Collections.ArrayList rowFieldInfo = (ArrayList)fieldLst[nField];
                                int rows = rowFieldInfo.Count;
                                // Field rows need six columns: LID, name, type string, default
                                // value, description and selections, matching the write order.
                                // Column 0 is not read back.
                                if (rows == 6)
                                {
                                    FieldInfo info = new FieldInfo();
                                    info.strName = rowFieldInfo[1].ToString();
                                    info.nType = CTypeConver.StringToFieldType(rowFieldInfo[2].ToString());
                                    info.strDefaultValue = rowFieldInfo[3].ToString();
                                    info.strDescription = rowFieldInfo[4].ToString();
                                    info.strSelections = rowFieldInfo[5].ToString();
                                    layerInfo.FieldInfos.Add(info);
                                }
                            }
                        }
                        // A layer is added even when its field query fails; in that case no fields
                        // are added to it here.
                        layerInfos.Add(layerInfo);

                    }
                }

            }
        }

        public void WriteLayerInfoToDB(CLayerConfigInfo layerInfo, string strPath)
        {
            try
            {
                CSqlite sql = new CSqlite(strPath);
                ArrayList layeValues = new ArrayList();
                layeValues.Clear();
                // A new GUID is made on every call, so writing the same layer twice creates two
                // independent layer rows, each with its own field rows.
                string strLID = Guid.NewGuid().ToString();
                layeValues.Add(strLID);
                layeValues.Add(layerInfo.LayerName);
                layeValues.Add(layerInfo.LayerType.ToString());
                // The layer row is written before its fields, and rows already written stay in
                // place if a later write throws.
                sql.WriteDataTable(layeValues, "LAYERTABLE");
                int fieldCount = layerInfo.FieldInfos.Count;
                if (fieldCount > 0)
                {
                    ArrayList fieldValues = new ArrayList();
                    for (int i = 0; i < fieldCount; i++)
                    {
                        // A single ArrayList is cleared and refilled for each field, in the column
                        // order GetLayerInfoFromDB expects.
                        fieldValues.Clear();
                        FieldInfo info = layerInfo.FieldInfos[i];
                        fieldValues.Add(strLID);
                        fieldValues.Add(info.strName);
                        fieldValues.Add(CTypeConver.FieldTypeToString(info.nType));
                        fieldValues.Add(info.strDefaultValue);
                        fieldValues.Add(info.strDescription);
                        fieldValues.Add(info.strSelections);
                        sql.WriteDataTable(fieldValues, "FIELDTABLE");
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Failures are shown to the user and not rethrown, so the caller cannot tell
                // whether the write succeeded.
                MessageBox.Show(ex.ToString());
            }
        }

        public void WriteTransParamsToDB(CTransParamsInfo tranParamInfo,string strPath)
        {
            // Nine values go to TRANSPARAMS in this order: name, parameter type, X/Y/Z
            // translation, scale difference, then X/Y/Z rotation. There is no exception handling
            // here, so failures reach the caller.
            ArrayList paramValues = new ArrayList();
            paramValues.Add(tranParamInfo.Name);
            paramValues.Add(tranParamInfo.ParamerType);
            paramValues.Add(tranParamInfo.GeoTransParams.dTranslateX);
            paramValues.Add(tranParamInfo.GeoTransParams.dTranslateY);
            paramValues.Add(tranParamInfo.GeoTransParams.dTranslateZ);
            paramValues.Add(tranParamInfo.GeoTransParams.dScaleDifference);
            paramValues.Add(tranParamInfo.GeoTransParams.dRotateX);
            paramValues.Add(tranParamInfo.GeoTransParams.dRotateY);
            paramValues.Add(tranParamInfo.GeoTransParams.dRotateZ);
            CSqlite sql = new CSqlite(strPath);
            sql.WriteDataTable(paramValues, "TRANSPARAMS");
        }

        public bool IsHaveTable(string strName,string strPath)
        {
            CSqlite sql = new CSqlite(strPath);
            // Just passes the table name to CSqlite.IsExist on a fresh instance for the given
            // path.
            return sql.IsExist(strName);
        }

        public ArrayList GetLineCoords(int id,string strTableName,string strPath)
        {
            try
            {
                CSqlite sql = new CSqlite(strPath);
                // Rows are matched on the featuer_id column, with the id compared as a quoted
                // string; for example, id 7 gives featuer_id='7'.
                string str = "Select * from "+strTableName +" where featuer_id="+"'"+id.ToString() +"'";
                ArrayList arr = new ArrayList();
                // The bool result is ignored, so a failed query returns whatever arr holds; only
                // an exception makes the method return null.
                sql.GetQuerryInfo(str, ref arr);
                return arr;
            }
            catch (System.Exception)
            {
                return null;
            }
        }
    }
}
