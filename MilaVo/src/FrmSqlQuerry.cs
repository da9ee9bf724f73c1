/*
 * Lets the user query one vector layer of the current map in one of four modes (a field filter, a
 * list of feature IDs, a distance from the selected feature, or a rectangle), then puts the hits
 * into the map selection and moves the map center through them. The four radio buttons set
 * m_sql.Type and enable only their own group box. btnQuerry_Click reads that type and calls one
 * Execute...Querry method, which fills its part of the shared m_sql and runs vLayer.Query. The
 * cursor that comes back replaces the map selection and fills m_pPointList, which the four
 * navigation buttons step through using m_nIndex.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using JalvoVik.Objects;


namespace MilaVo
{
    public partial class FrmSqlQuerry : MilaVo.FrmTemplete
    {
        /// <summary>
        /// Holds the chosen field name and operator with their trailing spaces. They are both the
        /// prefix written into rtxtSql and the exact substrings ExecuteSQLQuerry strips back out of
        /// it, so they must match what the combo handlers wrote.
        /// </summary>
        private string m_strFName = "";
        private string m_strFiter = "";

        /// <summary>
        /// 坐标链表,保存点集
        /// </summary>
        private List<Point2D> m_pPointList = new List<Point2D>();
        /// <summary>
        /// -1 means no point is current. btnQuerry_Click resets it to -1, BOF and EOF set it inside
        /// the list, and Up and Next move it only within 0..Count-1.
        /// </summary>
        private int m_nIndex = -1;  //用于遍历链表

        /// <summary>
        /// SQL查询结构体
        /// </summary>
        private QueryDef m_sql = new QueryDef();

        public FrmSqlQuerry()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Checking rdbSQL raises rdbSQL_CheckedChanged, which makes General the starting mode.
        /// Setting cmbLayer.SelectedIndex inside InitializeCmbLayer already raises
        /// cmbLayer_SelectedIndexChanged and fills the field list. The call below fills it again,
        /// and each fill clears the list first.
        /// </summary>
        void FrmSqlQuerry_Load(object sender, EventArgs e)
        {
            rdbSQL.Checked = true;
            InitializeCmbLayer();
            InitializeCmbFields();
            labUnit.Text = _resource.GetLangString("1119");
        }

        private void rdbSQL_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbSQL.Checked)
            {
                grbSQL.Enabled = true;
                grbBounds.Enabled = false;
                grbDistance.Enabled = false;
                grbIDs.Enabled = false;

                m_sql.Type = QueryType.General;
            }
            else
            {
                // Setting SelectedIndex to -1 raises both combo handlers, but they ignore -1.
                // m_strFName and m_strFiter therefore keep their old text until a new item is
                // picked.
                cmbFilter.SelectedIndex = -1;
                cmbFields.SelectedIndex = -1;
                rtxtSql.Text = "";
            }
        }

        /// <summary>
        /// WinForms raises CheckedChanged on both the newly checked and the previously checked
        /// button, so each mode switch runs two of these handlers: one enables its group and the
        /// other resets its inputs.
        /// </summary>
        private void rdbDistance_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbDistance.Checked)
            {
                grbDistance.Enabled = true;
                grbBounds.Enabled = false;
                grbIDs.Enabled = false;
                grbSQL.Enabled = false;

                m_sql.Type = QueryType.Distance;
            }
            else
            {
                txtDistance.Text = "";
            }
        }

        private void rdbIDs_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbIDs.Checked)
            {
                grbIDs.Enabled = true;
                grbBounds.Enabled = false;
                grbDistance.Enabled = false;
                grbSQL.Enabled = false;

                m_sql.Type = QueryType.IDs;
            }
            else
            {
                rtxtIDs.Text = "";
            }
        }


        private void rdbBound_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbBound.Checked)
            {
                grbBounds.Enabled = true;
                grbDistance.Enabled = false;
                grbIDs.Enabled = false;
                grbSQL.Enabled = false;

                m_sql.Type = QueryType.Bounds;
            }
            else
            {
                // The bound boxes are reset to "0" rather than emptied, so an untouched rectangle
                // still parses in ExecuteBoundQuerry and queries a zero-sized box.
                txtLeft.Text = "0";
                txtRight.Text = "0";
                txtTop.Text = "0";
                txtBottom.Text = "0";
            }
        }

        /// <summary>
        /// 获取包含字段的图层
        /// </summary>
        private void InitializeCmbLayer()
        {
            try
            {
                // Only non-null layers of Vector type are listed, and by name. btnQuerry_Click and
                // InitializeCmbFields look the layer up again by this text. If there are none, the
                // combo stays empty and nothing is selected.
                cmbLayer.Items.Clear();

                int count = SysMana.ProjectManager.Map.LayerCount;
                for (int i = 0; i < count; i++)
                {
                    Layer pTempLayer = SysMana.ProjectManager.Map.GetLayer(i);
                    if (pTempLayer == null) continue;
                    if (pTempLayer.Type != LayerType.Vector) continue;

                    string strName = pTempLayer.Name;
                    cmbLayer.Items.Add(strName);
                }

                if (cmbLayer.Items.Count > 0)
                {
                    cmbLayer.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// 初始化查询字段以及条件匹配关系选择
        /// </summary>
        private void InitializeCmbFields()
        {
            try
            {
                cmbFields.Items.Clear();


                string strName = cmbLayer.Text;
                strName.Trim();

                // The cast gives null when the name does not resolve to a VectorLayer. The field
                // list is then left empty and the radio states stay as they were.
                VectorLayer pVectorLayer = SysMana.ProjectManager.Map.GetLayer(strName) as VectorLayer;
                if (pVectorLayer != null)
                {
                    string[] strFields = pVectorLayer.FieldNames;
                    int count = pVectorLayer.FieldCount;

                    // A layer with no fields cannot build a field filter, so ID mode is forced and
                    // the SQL mode is disabled. Checking rdbIDs also runs rdbSQL's unchecked
                    // branch, which clears the filter inputs.
                    if (count <= 0)
                    {
                        rdbIDs.Checked = true;
                        rdbSQL.Enabled = false;
                    }
                    else
                    {
                        rdbSQL.Enabled = true;
                    }

                    // Relies on FieldNames holding at least FieldCount entries.
                    for (int i = 0; i < count; i++)
                    {
                        cmbFields.Items.Add(strFields[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// 获取下拉列表中内容
        /// </summary>
        private void cmbFields_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int iIndex = cmbFields.SelectedIndex;

                if (iIndex > -1)
                {
                    // Rebuilding the box overwrites anything typed after the prefix. For example,
                    // field NAME and operator text = give "NAME   " and "=  ", so the box shows
                    // "NAME   =  " and the user types the value after it.
                    m_strFName = cmbFields.Items[iIndex].ToString() + "   ";
                    rtxtSql.Text = m_strFName + m_strFiter;
                }

                
                
            }
            catch (Exception ex)
            {

                throw;
            }
        }

        private void cmbFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int iIndex = cmbFilter.SelectedIndex;

                if (iIndex > -1)
                {
                    m_strFiter = cmbFilter.Items[iIndex].ToString() + "  ";
                    rtxtSql.Text = m_strFName + m_strFiter;
                }
            }
            catch (Exception ex)
            {

                throw;
            }
        }

        /// <summary>
        /// 执行SQL查询
        /// </summary>
        /// <param name="vLayer"></param>
        /// <returns></returns>
        private DataCursor ExecuteSQLQuerry(VectorLayer vLayer)
        {
            try
            {
                // Every occurrence of the two prefix strings is removed, leaving the typed value.
                // If the value itself contains the field text with its three spaces, that part is
                // removed as well.
                string strTemp = rtxtSql.Text;
                strTemp = strTemp.Replace(m_strFName, "");
                strTemp = strTemp.Replace(m_strFiter, "");

                // The value is trimmed, each single quote is doubled, and the result is wrapped in
                // quotes, so it is always sent as a string literal. For example, "NAME   =
                // O'Hara" becomes the filter "NAME   =  'O''Hara'". An empty value becomes ''.
                string strFilter = m_strFName + m_strFiter + "'" + strTemp.Trim().Replace("'", "''") + "'";
                m_sql.Filter = strFilter;

                return vLayer.Query(m_sql);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// 执行FID查询
        /// </summary>
        /// <param name="vLayer"></param>
        /// <returns></returns>
        private DataCursor ExecuteIDsQuerry(VectorLayer vLayer)
        {
            try
            {
                // Expects comma-separated integers, so "3, 7,12" gives [3, 7, 12], because
                // int.Parse accepts surrounding spaces. An empty piece, as in "1,,2" or a trailing
                // comma, fails to parse.
                string strIDs = rtxtIDs.Text;
                string[] Ids = strIDs.Split(',');
                int count = Ids.Length;

                int[] arrayTemp = new int[count];
                for (int i = 0; i < count; i++)
                {
                    arrayTemp[i] = int.Parse(Ids[i]);
                }

                m_sql.IDs = arrayTemp;
                return vLayer.Query(m_sql);
            }
            catch (Exception ex)
            {
                // Returning null here makes btnQuerry_Click also show its no-result message, so
                // the user sees two boxes.
                MessageBox.Show(_resource.GetLangString("1111"));
                return null;
            }

            
        }

        /// <summary>
        /// 执行距离查询
        /// </summary>
        /// <param name="vLayer"></param>
        /// <returns></returns>
        private DataCursor ExecuteDistanceQuerry(VectorLayer vLayer)
        {
            try
            {
                string strTemp = txtDistance.Text.Trim();

                // The reference geometry was already set on m_sql by btnQuerry_Click. double.Parse
                // uses the current culture. Its format errors are rethrown and shown by
                // btnQuerry_Click's catch.
                m_sql.Distance = double.Parse(strTemp);

                return vLayer.Query(m_sql);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// 执行框选查询
        /// </summary>
        /// <param name="vLayer"></param>
        /// <returns></returns>
        private DataCursor ExecuteBoundQuerry(VectorLayer vLayer)
        {
            try
            {
                Rectangle2D pRect = new Rectangle2D();

                // All four edges are parsed before any query runs, and their order is not checked.
                // A parse failure shows message 1112 and then rethrows, so btnQuerry_Click shows
                // the exception text as a second box.
                pRect.Top = double.Parse(txtTop.Text.Trim());
                pRect.Bottom = double.Parse(txtBottom.Text.Trim());
                pRect.Left = double.Parse(txtLeft.Text.Trim());
                pRect.Right = double.Parse(txtRight.Text.Trim());

                m_sql.Bounds = pRect;
                return vLayer.Query(m_sql);
            }
            catch (Exception ex)
            {
                MessageBox.Show(_resource.GetLangString("1112"));
                throw;
            }
        }
       

        private void btnQuerry_Click(object sender, EventArgs e)
        {
            try
            {
                
                //先清空链表
                m_pPointList.Clear();
                // The list and index are reset before any checks. After a failed or empty query
                // the navigation buttons therefore have nothing to move to.
                m_nIndex = -1;
                //清空结果显示
                txtResult.Text = "0";
                // If the combo text does not resolve to a VectorLayer, the click does nothing
                // beyond the reset above.
                VectorLayer pVectorLayer = SysMana.ProjectManager.Map.GetLayer(cmbLayer.Text) as VectorLayer;
                if (pVectorLayer != null)
                {
                    DataCursor p_pCursor = null;

                    switch (m_sql.Type)
                    {
                        case QueryType.General:
                            {
                                int iField = cmbFields.SelectedIndex;
                                int iFilter = cmbFilter.SelectedIndex;
                                // A field and an operator must both be chosen. The typed value is
                                // not checked.
                                if (iField < 0)
                                {
                                    MessageBox.Show(_resource.GetLangString("1113"));
                                    return;
                                }

                                if (iFilter < 0)
                                {
                                    MessageBox.Show(_resource.GetLangString("1114"));
                                    return;
                                }

                                p_pCursor = ExecuteSQLQuerry(pVectorLayer);
                            }
                            break;
                        case QueryType.IDs:
                            {
                                // Only an all-blank ID box is caught here. Malformed IDs are
                                // handled inside ExecuteIDsQuerry.
                                if (rtxtIDs.Text.Trim() == "")
                                {
                                    MessageBox.Show(_resource.GetLangString("1115"));
                                    return;
                                }

                                p_pCursor = ExecuteIDsQuerry(pVectorLayer);
                            }
                            break;
                        case QueryType.Distance:
                            {
                                // Only the first feature of the current map selection becomes the
                                // reference geometry. A successful query replaces the selection,
                                // so a repeated distance query measures from the first result of
                                // the previous one.
                                int count = SysMana.ProjectManager.Map.Selection.Count;
                                if (count <= 0)
                                {
                                    MessageBox.Show(_resource.GetLangString("1116"));
                                    return;
                                }
                                else
                                {
                                    DataCursor pCursor = SysMana.ProjectManager.Map.Selection.ToCursor();
                                    if (pCursor != null)
                                    {
                                        Feature pFeature = pCursor.GetFeature();
                                        if (pFeature != null)
                                        {
                                            Geometry pGeometry = pFeature.GetGeometry();
                                            m_sql.SetGeometry(pGeometry);
                                        }
                                    }
                                }

                                if (txtDistance.Text.Trim() == "")
                                {
                                    MessageBox.Show(_resource.GetLangString("1117"));
                                    return;
                                }

                                p_pCursor = ExecuteDistanceQuerry(pVectorLayer);
                            }
                            break;
                        case QueryType.Bounds:
                            {
                                // There is no pre-check for rectangles; parse errors are reported
                                // by ExecuteBoundQuerry.
                                p_pCursor = ExecuteBoundQuerry(pVectorLayer);

                            }
                            break;
                        default:
                            break;
                    } // end switch

                    // The selection is replaced only when records come back. Otherwise message
                    // 1118 is shown and the previous selection stays.
                    if (p_pCursor != null && p_pCursor.RecordCount > 0)
                    {
                        //清除选择集
                        SysMana.ProjectManager.Map.Selection.RemoveAll();
                        p_pCursor.MoveFirst();
                        SysMana.ProjectManager.Map.Selection.FromCursor(p_pCursor);

                        // Collects each feature's InnerPoint for navigation. Features without
                        // geometry are skipped, so the list can be shorter than the selection and
                        // its indices need not match selection order.
                        while (!p_pCursor.IsEOF)
                        {
                            Feature pFeature = p_pCursor.GetFeature();
                            if (pFeature != null)
                            {
                                Geometry pGeometry = pFeature.GetGeometry();
                                if (pGeometry != null)
                                {

                                    m_pPointList.Add(pGeometry.InnerPoint);
                        
                                }
                            }

                          
                            
                            p_pCursor.MoveNext();
                        }

                        // The count shown is the map selection's count after FromCursor, not the
                        // number of points collected.
                        int count = SysMana.ProjectManager.Map.Selection.Count;
                        txtResult.Text = count.ToString();
                        p_pCursor.Close();
                        
                        //失效
                        SysMana.MapViewManager.Refresh();
                    }
                    else
                    {
                        MessageBox.Show(_resource.GetLangString("1118"));
                        return;
                    }
                }

            }
            catch (Exception ex)
            {
                // Catches the errors rethrown by the Execute methods and the navigation-free
                // paths, and shows their message instead of letting them leave the click handler.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 指向第一个
        /// </summary>
        private void btnBOF_Click(object sender, EventArgs e)
        {
            try
            {
                int iCount = m_pPointList.Count;
                if (iCount > 0)
                {
                    // Jumps to the first result point and recenters the view. With an empty list
                    // the click does nothing.
                    m_nIndex = 0;
                 
                    //设置视图显示范围
                    SysMana.ProjectManager.Map.Center = m_pPointList[m_nIndex];
                    SysMana.MapViewManager.Refresh();
                }
            }
            catch (Exception ex)
            {

                throw;
            }
        }

        /// <summary>
        /// 指向最后一个
        /// </summary>
        private void btnEOF_Click(object sender, EventArgs e)
        {
            try
            {
                int iCount = m_pPointList.Count;
                if (iCount > 0)
                {
                    // Jumps to the last collected point. For example, with 3 points the index
                    // becomes 2.
                    m_nIndex = iCount - 1;

                    SysMana.ProjectManager.Map.Center = m_pPointList[m_nIndex];
                    SysMana.MapViewManager.Refresh();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// 前一个
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            try
            {
                int iCount = m_pPointList.Count;
                // Right after a query the index is -1, so Up does nothing until another button has
                // moved it.
                if ((iCount > 0)&&(m_nIndex > 0))
                {
                    m_nIndex--;
                    SysMana.ProjectManager.Map.Center = m_pPointList[m_nIndex];
                    SysMana.MapViewManager.Refresh();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// 下一个
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                int iCount = m_pPointList.Count;
                // From -1, Next moves to 0. For example, with 3 points it visits 0, 1 and 2 and
                // then stops at 2.
                if ((iCount > 0)&& (m_nIndex < iCount - 1))
                {
                    m_nIndex++;
                    SysMana.ProjectManager.Map.Center = m_pPointList[m_nIndex];
                    SysMana.MapViewManager.Refresh();
                }
            }
            catch (Exception ex)
            {

                throw;
            }
        }

        private void cmbLayer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the field list is refilled. rtxtSql, m_strFName and m_strFiter keep the
            // previous layer's text until new items are chosen.
            InitializeCmbFields();
        }     

        private void btnClear_Click(object sender, EventArgs e)
        {
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
