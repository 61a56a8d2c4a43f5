/*
 * Builds an electrode part coordinate system from measured points chosen by name.
 * SetUpElectordCoordinate resolves the names and fits a plane to the points whose I,J,K vectors
 * run along +Z; that plane gives the first axis. How many points remain decides how a second-axis
 * line and an origin element are built from the points facing ±X and ±Y. These three results go in
 * turn to Pcs_SetFirstAxis, Pcs_SetSecondAxis and Pcs_SetPoint, and Pcs_Align then returns the
 * matrix that is stored and saved. PlaneAlign reuses the line builder to align one axis inside a
 * temporary offset. All builders depend on cWorkSpace and the shared CPublicHolder algorithm
 * object.
 */
using ElectordAnalies;
using CoordSystem;
using CodeData;
using ElementCalculate;
using ElementCalculate.Elements;
using Inspect_Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ElectordAnalies
{
    public partial class CElectordCoordinate
    {
        /// <summary>
        /// Every auxiliary element (plane, lines, point, rect) is created through this workspace,
        /// and names are resolved against it. It must be set before any public method runs, either
        /// by the constructor or by SetWorkSpace.
        /// </summary>
        Inspect_BLL.CWorkSpace cWorkSpace = null;//当前工作空间

        /// <summary>
        /// Lowest count of resolved elements SetUpElectordCoordinate accepts, for example four top
        /// points plus two side points. Below this count it returns -7 before building anything.
        /// </summary>
        private const int MINPOINTNUM = 6;

        /// <summary>
        /// Cast to enumEleType to pick the element type built by CreateRect. The cast value is also
        /// passed to CalculateGeoNormalInformation and to the factory.
        /// </summary>
        private const int FOURPLANE = 11;

        public CElectordCoordinate(Inspect_BLL.CWorkSpace workSpace)
        {
            cWorkSpace = workSpace;
        }

        /// <summary>
        /// Replaces the workspace used by later calls. Elements that earlier calls created stay in
        /// the previous workspace.
        /// </summary>
        public void SetWorkSpace(Inspect_BLL.CWorkSpace workSpace)
        {
            this.cWorkSpace = workSpace;
        }

        /// <summary>
        /// 设置电极坐标系
        /// </summary>
        /// <param name="sPcsName"></param>
        /// <param name="sNames"></param>
        /// <param name="dF"></param>
        /// <returns></returns>
        public int SetUpElectordCoordinate( string sPcsName,string sNames,ref double dF)
        {
            // Return codes: -7 too few elements, -1 plane or face lines failed, -2 second axis
            // failed or the side count is not handled, -3 origin failed, -4/-5/-6 an axis setter
            // failed. Otherwise the Pcs_Align result is returned, where 0 means saved.
            CElementList cElementList = new CElementList();
            // Names that do not resolve are dropped, so iNum counts only elements found in the
            // workspace. It includes non-point elements, which the direction filters later ignore.
            AnalizeNames(sNames, ref cElementList);
            int iNum = cElementList.Count;
            if(MINPOINTNUM>iNum)//如果个数小于6，则返回错误
            {
                return -7;
            }
            CPlane cPlane = null;
            CLine cSecondAxisLine = null;
            CElement cThirdAxisPoint = null;

            int iPlanePntNum;

            // On success iPlanePntNum is the number of points that lie along +Z, which is the count
            // that fits the plane.
            iPlanePntNum = CreatePlane(cElementList, ref cPlane);//针对四个坐标点生成平面，如果小于3个点则返回

            // CreatePlane returns a negative code when fewer than three +Z points exist or the
            // build fails. Any such case maps to -1 here.
            if (0 > iPlanePntNum)
            {
                return -1;
            }

            // dF is written as soon as the plane exists, before the remaining steps. The caller
            // therefore receives the plane's F value even when a later step fails.
            dF = (cPlane.cData.NormGeo() as CSpecialGeometory).F.dActualValue;

            // Example: 12 resolved points with 4 on top leave 8 side points and take the four-face
            // route. 9 points with 4 on top leave 5 and take the line plus CreateRect route.
            int iSidePntNum = iNum - iPlanePntNum ;//四放体8个点中剩余的点

            // Passed to Pcs_SetPoint with the origin. Only the three-side-point route, whose
            // origin is a single measured point, clears it.
            bool bcircle = true;

            if (8 == iSidePntNum)
            {
                //检出点超过4个（其中四个点在一个平面），需要对四个平面进行投影后再取线求第二轴
                CElementList cLines = new CElementList();
                // With bfour true, each of the four faces +X,+Y,-X,-Y gets a line. A single
                // missing face is filled from its opposite face, so cLines comes back ordered by
                // face index.
                if (0 > CreateFourLines(cElementList, cPlane, ref cLines, true))
                    return -1;

                //创建垂直线
              

                CElementList MidLines = new CElementList();
                if (0 > CreateMiddleLine(cLines, ref cSecondAxisLine, ref MidLines))
                    return -2;

                // The two mid lines cross at the center of the four faces, and that crossing
                // becomes the origin.
                if (0 > CreateIntersectionPoint(MidLines, ref cThirdAxisPoint))
                    return -3;

            }
            else if (3 == iSidePntNum)
            {
                //检出点超过4个（其中四个点在一条线上，只有另外一个点），直接取过线的平面进行投影后求第二轴

                if (0 > CreateOneLine(cElementList, ref cSecondAxisLine))
                    return -2;

              

                // Projects both the actual and the nominal copy of the line onto the top plane.
                // Both data sets then lie in the first-axis plane before the second axis is set.
                ProjLineToPlane(cPlane, ref cSecondAxisLine, true);
                ProjLineToPlane(cPlane, ref cSecondAxisLine, false);

                // Needs a direction that exactly one side point faces. With three side points,
                // that is the point left over after two points on one face formed the line.
                if (0 > CreateOnePoint(cElementList, ref cThirdAxisPoint))
                    return -3;

                bcircle = false;
            }
            else if (4 == iSidePntNum)
            {
                CElementList cLines = new CElementList();
                // bfour false makes CreateFourLines return as soon as two or more faces have
                // lines. No missing face is filled in this mode.
                if (0 > CreateFourLines(cElementList, cPlane, ref cLines, false))
                    return -1;

                string sName = string.Format("PcsSLine{0}", 0);
                cSecondAxisLine = cWorkSpace.CreateNewGeo(enumEleType.LINE, enumEleType.LINE.ToString(), enumEleContructType.NORMAL.ToString()) as CLine;

                // The longer of the first two face lines, compared by actual length, is copied
                // into the second-axis line. On equal lengths the second line wins.
                if ((cLines[0].cData as CLineData).cLength.dActualValue > (cLines[1].cData as CLineData).cLength.dActualValue)
                    cLines[0].CopyTo(cSecondAxisLine);
                else
                   cLines[1].CopyTo(cSecondAxisLine);

                // Fails with -3 unless exactly two face lines were built, because
                // CreateIntersectionPoint accepts only a pair.
                if (0 > CreateIntersectionPoint(cLines, ref cThirdAxisPoint))
                    return -3;
            }
            else if (5 == iSidePntNum)
            {
                if (0 > CreateOneLine(cElementList, ref cSecondAxisLine))
                    return -2;

                ProjLineToPlane(cPlane, ref cSecondAxisLine, true);
                ProjLineToPlane(cPlane, ref cSecondAxisLine, false);

                // The rect element built from the five side points stands in as the origin element
                // here. bcircle stays true for this route.
                if (0 > CreateRect(cElementList, cPlane, ref cThirdAxisPoint))
                    return -3;
            }
            else if (6 == iSidePntNum)
            {
                CElementList cLines = new CElementList();
                // Six side points follow the same four-face route as eight. Faces with fewer than
                // two points are rebuilt from their opposite face.
                if (0 > CreateFourLines(cElementList, cPlane, ref cLines, true))
                    return -1;

                //创建垂直线
                
                CElementList MidLines = new CElementList();
                if (0 > CreateMiddleLine(cLines, ref cSecondAxisLine, ref MidLines))
                    return -2;

                if (0 > CreateIntersectionPoint(MidLines, ref cThirdAxisPoint))
                    return -3;
            }
            else
            {
                // No other count of side points gives a second axis.
                return -2;
            }

            //开始设置部件坐标系，第一轴为平面的矢量
            if (0 != SetPcsFirstAxisData(cPlane))
            {
                return -4;
            }

            //开始设置部件坐标系，第二轴为线的矢量
            if (0 != SetPcsSecondAxisData(cSecondAxisLine))
            {
                return -5;
            }

            //开始设置部件坐标系
            if (0 != SetPcsPointData(cThirdAxisPoint,bcircle))
            {
                return -6;
            }
            //设置完坐标系之后需要对元素重新计算，不然会导致坐标系会产生偏差
            cWorkSpace.ReGenerateElements();

            // Pcs_Align fills these twelve values, which are written as the active PCS matrix when
            // it returns 0.
            double[] dMatrix = new double[12];
            double dEoMea = 0;
            int iRet = CPublicHolder.cConsAlg.Pcs_Align(ref dMatrix, ref dEoMea);
            if (0 == iRet)
            {
                cWorkSpace.cPcsMange.cPcsManageData.cActPcs.cSysData.cMatrix.SetData(dMatrix);
                // The inverse is recomputed right after SetData, so it matches the matrix that was
                // just stored.
                cWorkSpace.cPcsMange.cPcsManageData.cActPcs.CoMatrixInv();
                cWorkSpace.cPcsMange.cPcsManageData.SavePcs(sPcsName, sPcsName, true, enumPcsType.PhysicalPCS);

                CProgNodeData tmpNodeData = new CProgNodeData();
                CCmdData cmdData = new CCmdData();
                cmdData.sKey = eMsKey.SWITCH_PCS;
                // Records the setup as a SWITCH_PCS command whose text holds the PCS name and the
                // original name list. The third quoted argument is left empty.
                cmdData.sCmd = string.Format("PCS-SETUP(\"{0}\",\"{1}\",\"\")", sPcsName, sNames);
                tmpNodeData.Cmds.Add(cmdData);
                cWorkSpace.SavePcs(sPcsName, sPcsName, tmpNodeData, enumPcsType.PhysicalPCS);
            }
            return iRet;
        }

        /// <summary>
        /// Aligns one axis of the physical PCS to a line fitted on side points. The PCS is shifted
        /// by (dox,doy,doz) first and shifted back by the negated values afterwards. Returns -7 for
        /// fewer than three resolved elements, -2 when no line can be built, otherwise the
        /// DefinePlaneAxis result.
        /// </summary>
        public int PlaneAlign(double dox,double doy,double doz,string sNames)
        {
            CElementList cElementList = new CElementList();
            AnalizeNames(sNames, ref cElementList);
            int iNum = cElementList.Count;
            if (3 > iNum)//如果个数小于3，则返回错误 平面对齐只选中
            {
                return -7;
            }

            CLine cSecondAxisLine =null;//第二轴
            // Only negative results are treated as failure. On success CreateOneLine returns the
            // index (0-3) of the direction whose points formed the line.
            int iRet = CreateOneLine(cElementList, ref cSecondAxisLine);
            if (0 > iRet)
            {
                return -2;
            }

            CPcs pcsm = cWorkSpace.cPcsMange ;

            CCmdData command = new CCmdData();
            string strReply = "";

            enumAxis eMain = enumAxis.eNull;
            // Works on a copy of the line's parametric cell taken against the current PCS manager,
            // not on the line itself.
            CGeoDataCell line2Para = (cSecondAxisLine.cData.NormGeo() as CSpecialGeometory).cDataCell.copy_pcs(pcsm);    //copy线的参数化信息

            // The larger of |I| and |J| picks the axis, and its sign picks the direction. Example:
            // I=0.3, J=-0.9 gives |I|<|J| and J<0, so Y_NEG. When |I| equals |J|, the Y branch is
            // taken.
            if (Math.Abs(line2Para.cActVec.I) > Math.Abs(line2Para.cActVec.J))    //根据向量的大小判断线在XY方向的分布
            {
                //偏上
                if (line2Para.cActVec.I > 0)
                {
                    eMain = enumAxis.X_POS;
                }
                else
                {
                    //偏下
                    eMain = enumAxis.X_NEG;
                }
            }
            else
            {
                //偏右
                if (line2Para.cActVec.J > 0)
                {
                    eMain = enumAxis.Y_POS;
                }
                else
                {
                    //偏左
                    eMain = enumAxis.Y_NEG;
                }
            }

            // The same command and reply objects are reused across the three calls. Only the
            // return code of DefinePlaneAxis is passed back to the caller.
            cWorkSpace.cPcsMange.cPcsManageData.Offset_ByValue(enumPcsType.PhysicalPCS, dox, doy, doz, ref command, ref strReply);
            iRet = cWorkSpace.cPcsMange.cPcsManageData.DefinePlaneAxis(enumPcsType.PhysicalPCS, line2Para, eMain, ref command, ref strReply, false);
            // Undoes the first offset, so the PCS origin ends where it started and only the axis
            // definition changes.
            cWorkSpace.cPcsMange.cPcsManageData.Offset_ByValue(enumPcsType.PhysicalPCS, -dox, -doy, -doz, ref command, ref strReply);
            return iRet;

        }


        /// <summary>
        /// 创建三轴交点
        /// </summary>
        /// <param name="cElementList"></param>
        /// <param name="cThirdAxisPoint"></param>
        /// <returns></returns>
        int CreateIntersectionPoint(CElementList cElementList,ref CElement cThirdAxisPoint)
        {
            // A LINE_INTERSECT point needs exactly two lines; any other count returns -1.
            if (2 != cElementList.Count)
            {
                return -1;
            }
            string sName = "PcsIntersectPoint1";//电极坐标系第三轴交点名字
            // Built as a temporary feature through the element factory rather than the workspace.
            // A nonzero Build code is returned unchanged.
            CElement cIntersect = CPubData.cEleFactory.CreateElement(enumEleType.POINT.ToString(), enumEleContructType.NORMAL.ToString());
            cIntersect.cPara.sName = sName;
            cIntersect.cCreateData.Cons().eConsMode = enumConsMode.LINE_INTERSECT;
            cIntersect.cCreateData.Cons().eUseMode = enumUseMode.FEATURE_TEMP;//临时要素
            cIntersect.cCreateData.Cons().SetRelElements(cElementList);

            int iRet = cIntersect.Build();//构建失败，则返回
            if (0 != iRet)
            {
                return iRet;
            }

            // The result is copied only when the caller passes null. A caller that passes an
            // existing element gets 0 back with that element left as it was.
            if (null == cThirdAxisPoint)
            {
                cThirdAxisPoint = CPubData.cEleFactory.CreateElement(enumEleType.POINT.ToString(), enumEleContructType.NORMAL.ToString()) as CPoint;
                cIntersect.cData.CopyTo(cThirdAxisPoint.cData);
            }
            return 0;
        }
        /// <summary>
        /// 根据轴线上点集生成两个垂直中线，其一为第二轴线
        /// </summary>
        /// <param name="cElementList"></param>
        /// <param name="cSecondAxisLine"></param>
        /// <param name="cMidLines"></param>
        /// <returns></returns>
        int CreateMiddleLine(CElementList cElementList, ref CLine cSecondAxisLine, ref CElementList cMidLines)
        {
            // Expects the four face lines in +X,+Y,-X,-Y order, as CreateFourLines returns them
            // with bfour true.
            if (4 != cElementList.Count)
                return -1;
            cMidLines.Clear();
            for (int i = 0; i < 2; i++)
            {
                string sName = string.Format("PcsActMidLine{0}", i);//电极坐标系第二轴线1名字
                CLine cActMidLine = CPubData.cEleFactory.CreateElement(enumEleType.LINE.ToString(), enumEleContructType.NORMAL.ToString()) as CLine;
                cActMidLine.cPara.sName = sName;

                cActMidLine.cCreateData.Cons().eConsMode = enumConsMode.LINE_MID;
                cActMidLine.cCreateData.Cons().eUseMode = enumUseMode.FEATURE_TEMP;//临时要素

                cActMidLine.cCreateData.Cons().ClearRelElements();
                cActMidLine.cCreateData.Cons().AddRelElements(cElementList[i]);
                cActMidLine.cCreateData.Cons().AddRelElements(cElementList[i + 2]);

                int iRet = cActMidLine.Build();
                if (0 != iRet)
                {
                    return iRet;
                }
                cMidLines.Add(cActMidLine);

                // Only the first mid line (the X-face pair) is copied into a null cSecondAxisLine.
                // Pass 1 then finds the reference already set and skips the copy.
                if (null == cSecondAxisLine)
                {
                    cSecondAxisLine = CPubData.cEleFactory.CreateElement(enumEleType.LINE.ToString(), enumEleContructType.NORMAL.ToString()) as CLine;
                    cActMidLine.CopyTo(cSecondAxisLine);
                }
            }

            return 0;
        }
     
        /// <summary>
        /// 根据提取的点生成一个平面
        /// </summary>
        /// <param name="cElementList"></param>
        /// <param name="cFirstAxisPlane"></param>
        /// <returns></returns>
        int CreatePlane(CElementList cElementList, ref CPlane cFirstAxisPlane)
        {
            // Fits the top plane to the points whose vectors run along +Z and returns how many
            // there were. The result is copied into cFirstAxisPlane, which is created when null.
            CElementList cPlanePoints = new CElementList();
            CVec cZAxisVec = new CVec(0, 0, 1);
            int iPntNum = GetPointsByPointVec(cElementList,cZAxisVec,ref cPlanePoints);
            // Three points are the minimum for an N_POINT_PLANE fit. Fewer return -1 before any
            // element is created in the workspace.
            if(3>iPntNum)//如果个数小于3，则返回错误
            {
                return -1;
            }

            string sActPlaneName = "PcsPlane0";//电极坐标系第一轴平面名字
            CElement cActPlane = cWorkSpace.CreateNewGeo(enumEleType.PLANE, enumEleType.PLANE.ToString(), enumEleContructType.NORMAL.ToString());
            cActPlane.cPara.sName = sActPlaneName;

            cActPlane.cCreateData.Cons().eConsMode = enumConsMode.N_POINT_PLANE;
            cActPlane.cCreateData.Cons().eUseMode = enumUseMode.FEATURE_AUXILIARY;//辅助要素
            cActPlane.cCreateData.Cons().SetRelElements(cPlanePoints);

            int iRet = cActPlane.Build();//构建失败，则returb
            if (0 != iRet)
            {
                return iRet;
            }

            List<CPnt> cTermPnts = new List<CPnt>();
            if (0 > CalculateGeoNormalInformation(cPlanePoints, enumEleType.PLANE, ref cActPlane, ref cTermPnts))
            {
                return -2;
            }

            //刷新平面参数化信息
            CPlaneData tmpPlaneData = cActPlane.cData as CPlaneData;
            // Rewrites the plane's parametric cell from the nominal X,Y,Z,I,J,K computed above, so
            // the cell agrees with the rebuilt element before it is copied out.
            tmpPlaneData.cDataCell.SetPlaneData(cActPlane.cPara.sName, tmpPlaneData.X.dNormalValue, tmpPlaneData.Y.dNormalValue, tmpPlaneData.Z.dNormalValue,
                            tmpPlaneData.I.dNormalValue, tmpPlaneData.J.dNormalValue, tmpPlaneData.K.dNormalValue, true, 10);

            if (null == cFirstAxisPlane)
            {
                cFirstAxisPlane = CPubData.cEleFactory.CreateElement(enumEleType.PLANE.ToString(), enumEleContructType.NORMAL.ToString()) as CPlane;
            }
            cActPlane.CopyTo(cFirstAxisPlane);

            // Returns the plane point count, not 0. SetUpElectordCoordinate subtracts this count
            // from the total to get the side count.
            return iPntNum;
        }

        /// <summary>
        /// 根据提取的点生成一条线
        /// </summary>
        /// <param name="cElementList"></param>
        /// <param name="cSecondAxisLine"></param>
        /// <returns></returns>
        int CreateOneLine( CElementList cElementList, ref CLine cSecondAxisLine)
        {
            CElementList cLinePoints = new CElementList();
            // Directions are tried in the order +X, +Y, -X, -Y. The first one with two or more
            // matching points wins, and its index is returned.
            CVec[] arrVecs = new CVec[4] {    new CVec(1,0,0),new CVec(0,1,0),
                                                   new CVec(-1,0,0),new CVec(0,-1,0)};

            int iVecIndex = -1;
            int iPntNum = 0;
            for (int nIndex = 0; nIndex < 4; nIndex++)
            {
                iPntNum = GetPointsByPointVec(cElementList, arrVecs[nIndex], ref cLinePoints);
                if (2 <= iPntNum)
                {//如果个数小于2，则继续
                    iVecIndex = nIndex;
                    break;
                }
                // Cleared only after a direction that did not qualify. Once a direction wins, the
                // list keeps exactly that direction's points.
                cLinePoints.Clear();
            }
            if (2 > iPntNum || iVecIndex < 0)
            {//如果个数小于2，则返回
                return -1;
            }

            string sActLineName = "PcsLine0";//电极坐标系第二轴线名字
            // The line is created in the workspace as an auxiliary element named PcsLine0.
            // CreateFourLines also uses that name for its +X line.
            CElement cActLine = cWorkSpace.CreateNewGeo(enumEleType.LINE, enumEleType.LINE.ToString(), enumEleContructType.NORMAL.ToString()) as CLine;
            cActLine.cPara.sName = sActLineName;
            cActLine.cCreateData.Cons().eConsMode = enumConsMode.N_POINT_LINE;
            cActLine.cCreateData.Cons().eUseMode = enumUseMode.FEATURE_AUXILIARY;//辅助要素
            cActLine.cCreateData.Cons().SetRelElements(cLinePoints);

            int iRet = cActLine.Build();//构建失败，则returb
            if (0 != iRet)
            {
                return iRet;
            }

            List<CPnt> cTermPnts = new List<CPnt>();
            if (0 > CalculateGeoNormalInformation(cLinePoints, enumEleType.LINE, ref cActLine, ref cTermPnts))
            {
                return -2;
            }
            if (null == cSecondAxisLine)
            {
                cSecondAxisLine = CPubData.cEleFactory.CreateElement(enumEleType.LINE.ToString(), enumEleContructType.NORMAL.ToString()) as CLine;
            }
            // Copies into cSecondAxisLine every time, creating it first when null, unlike
            // CreateIntersectionPoint which copies only into a null reference.
            cActLine.CopyTo(cSecondAxisLine);
            return iVecIndex;
        }

        /// <summary>
        /// 根据提取的点生成一个点
        /// </summary>
        /// <param name="cElementList"></param>
        /// <param name="cThreePnt"></param>
        /// <returns></returns>
        int CreateOnePoint(CElementList cElementList, ref CElement cThreePnt)
        {
            CElementList cLinePoints = new CElementList();
            // Same direction scan as CreateOneLine, except a direction qualifies only with exactly
            // one matching point. A face with two or more points is passed over.
            CVec[] arrVecs = new CVec[4] {    new CVec(1,0,0),new CVec(0,1,0),
                                                   new CVec(-1,0,0),new CVec(0,-1,0)};

            int iVecIndex = -1;
            int iPntNum = 0;
            for (int nIndex = 0; nIndex < 4; nIndex++)
            {
                iPntNum = GetPointsByPointVec(cElementList, arrVecs[nIndex], ref cLinePoints);
                if (1 == iPntNum)
                {
                    iVecIndex = nIndex;
                    break;
                }
                cLinePoints.Clear();
            }
            if (1 != iPntNum || iVecIndex < 0)
            {//如果个数不为1，则返回
                return -1;
            }           

            string sActPntName = "PcsPnt0";//电极坐标系第三轴点名字
            CElement cActPnt = cWorkSpace.CreateNewGeo(enumEleType.POINT, enumEleType.POINT.ToString(), enumEleContructType.NORMAL.ToString()) as CPoint;
            cActPnt.cPara.sName = sActPntName;
            // An N_POINT_POINT construct from the single matched point. The built point becomes
            // the origin for the three-side-point route.
            cActPnt.cCreateData.Cons().eConsMode = enumConsMode.N_POINT_POINT;
            cActPnt.cCreateData.Cons().eUseMode = enumUseMode.FEATURE_AUXILIARY;//辅助要素
            cActPnt.cCreateData.Cons().SetRelElements(cLinePoints);

            int iRet = cActPnt.Build();//构建失败，则returb
            if (0 != iRet)
            {
                return iRet;
            }

            List<CPnt> cTermPnts = new List<CPnt>();
            if (0 > CalculateGeoNormalInformation(cLinePoints, enumEleType.POINT, ref cActPnt, ref cTermPnts))
            {
                return -2;
            }
            if (null == cThreePnt)
            {
                cThreePnt = CPubData.cEleFactory.CreateElement(enumEleType.POINT.ToString(), enumEleContructType.NORMAL.ToString()) as CPoint;
            }
            cActPnt.CopyTo(cThreePnt);
            // Returns the index 0-3 of the direction whose single point was used. Callers test
            // only for a negative result.
            return iVecIndex;
        }

        /// <summary>
        /// 根据提取的点生成四个轴线
        /// </summary>
        /// <param name="cElementList"></param>
        /// <param name="cPlane"></param>
        /// <param name="cLines"></param>
        /// <param name="bfour"></param>
        /// <returns></returns>
        int CreateFourLines(CElementList cElementList, CPlane cPlane, ref CElementList cLines, bool bfour = true)
        {
            // The plane's data is attached to each face line with ACT mode, so the line fit is
            // tied to the top plane.
            CPlaneData plndataTmp = (cPlane.cData as CPlaneData);
            CElementList cLinePoints = new CElementList();
            CVec[] arrVecs = new CVec[4] {    new CVec(1,0,0),new CVec(0,1,0),
                                                   new CVec(-1,0,0),new CVec(0,-1,0)};

            // Ordering reference per face: points on the ±X faces are ordered along Y, points on
            // the ±Y faces along X. GetPointsByPointVec reverses a face's list when its points do
            // not line up along this vector.
            CVec[] ptRefVecs = new CVec[4] {    new CVec(0,1,0),new CVec(1,0,0),
                                                   new CVec(0,1,0),new CVec(1,0,0)};


            // Holds the last face that had fewer than two points. If more than one face is short,
            // only the last one is remembered, and the count check below decides the result.
            int iMissingIndex = -1;
            for (int nIndex = 0; nIndex < 4; nIndex++)
            {
                cLinePoints.Clear();
                int iFeaNum = GetPointsByPointVec(cElementList, arrVecs[nIndex],ref cLinePoints, ptRefVecs[nIndex]);
                if (2 > iFeaNum)
                {
                    iMissingIndex = nIndex;
                    continue;
                }
                string sActLineName = string.Format("PcsLine{0}", nIndex);//电极坐标系第二轴线1名字
                CElement cActLineTem = cWorkSpace.CreateNewGeo(enumEleType.LINE, enumEleType.LINE.ToString(), enumEleContructType.NORMAL.ToString()) as CLine;
                cActLineTem.cPara.sName = sActLineName;

                cActLineTem.cCreateData.Cons().eConsMode = enumConsMode.N_POINT_LINE;
                cActLineTem.cCreateData.Cons().eUseMode = enumUseMode.FEATURE_AUXILIARY;//辅助要素

                cActLineTem.cCreateData.Cons().cAttPlaneData.eMode = enumAttachVectorMode.ACT;
                cActLineTem.cCreateData.Cons().cAttPlaneData.SetDataByGeo(CPublicHolder.cPcsManage, plndataTmp);

                cActLineTem.cCreateData.Cons().SetRelElements(cLinePoints);
                // Called after the relations and attach plane are set and before Build, with the
                // element being built.
                cWorkSpace.GetCurAttachData(cActLineTem, true);

                if (0 != cActLineTem.Build())//构建失败，则returb
                {
                    return -2;
                }


                List<CPnt> cTermPnts = new List<CPnt>();
                if (0 > CalculateGeoNormalInformation(cLinePoints, enumEleType.LINE, ref cActLineTem, ref cTermPnts))
                {
                    return -2;
                }

                //刷新直线参数化信息
                CLineData tmpLineData = cActLineTem.cData as CLineData;
                tmpLineData.cDataCell.SetLineData(cActLineTem.cPara.sName, tmpLineData.X.dNormalValue, tmpLineData.Y.dNormalValue, tmpLineData.Z.dNormalValue,
                                tmpLineData.I.dNormalValue, tmpLineData.J.dNormalValue, tmpLineData.K.dNormalValue, true);
                // The line's end data is set from cTermPnts[0] and [1], which
                // CalculateGeoNormalInformation is expected to fill; an index exception is thrown
                // if it returns fewer than two points.
                tmpLineData.cDataCell.SetTermData(0, cTermPnts[0].X, cTermPnts[0].Y, cTermPnts[0].Z, true);
                tmpLineData.cDataCell.SetTermData(1, cTermPnts[1].X, cTermPnts[1].Y, cTermPnts[1].Z, true);

                //添加元素到list中
                cLines.Add(cActLineTem);
            }

            // Partial mode: any two or more face lines are enough, and the count is returned
            // instead of 0. Callers should not rely on the lines lining up with face indexes in
            // this mode.
            if (!bfour && cLines.Count > 1)
                return cLines.Count;

            

            // Four-face mode needs at least three face lines. Two or fewer return -2, and so does
            // partial mode with at most one line.
            if (3 > cLines.Count)
                return -2;

            //让选取的点计算生成的线，X，Y，Z，I，J，K与拗试棒的线J，K部分一致，X，Z对应
            if (0 <= iMissingIndex)
            {
                string sActLineName = string.Format("PcsLine{0}", iMissingIndex);//电极坐标系第二轴线1名字
                CElement cActLine = cWorkSpace.CreateNewGeo(enumEleType.LINE, enumEleType.LINE.ToString(), enumEleContructType.NORMAL.ToString()) as CLine;
                // The missing face is filled with a copy of its opposite face's line. Example:
                // with +X missing, cLines holds +Y,-X,-Y, so cLines[1] is -X. With -X missing,
                // cLines holds +X,+Y,-Y, so cLines[0] is +X.
                if (0 == iMissingIndex)
                {
                    cLines[1].CopyTo(cActLine);
                }
                else if (1 == iMissingIndex)
                {
                    cLines[2].CopyTo(cActLine);
                }
                else if (2 == iMissingIndex)
                {
                    cLines[0].CopyTo(cActLine);
                }
                else if (3 == iMissingIndex)
                {
                    // A missing -Y face is filled from +Y, which is cLines[1] when +X,+Y,-X are
                    // present. It is appended because index 3 is already the end of the list.
                    cLines[1].CopyTo(cActLine);
                    cActLine.cPara.sName = sActLineName;
                    cLines.Add(cActLine);
                    return 0;
                }
                else
                {
                    return -3;
                }
                cActLine.cPara.sName = sActLineName;
                // Inserting at the missing index restores the +X,+Y,-X,-Y order that
                // CreateMiddleLine's i / i+2 pairing relies on.
                cLines.Insert(iMissingIndex, cActLine);
            }

            return 0;
        }
        /// <summary>
        /// 找到形成封闭矩的线
        /// </summary>
        /// <param name="cElementList"></param>
        /// <param name="cPlane"></param>
        /// <param name="cThirdAxisRect"></param>
        /// <returns></returns>
        int CreateRect(CElementList cElementList, CPlane cPlane, ref CElement cThirdAxisRect)
        {
            CElementList cLinePoints = new CElementList();
            // Directions run -Y, +X, +Y, -X. Passes 4-6 wrap back to the first three, so
            // collecting can start at any face and still visit four faces.
            CVec[] arrVecs = new CVec[4] {    new CVec(0,-1,0),new CVec(1,0,0),
                                                   new CVec(0,1,0),new CVec(-1,0,0)};
            int iPntNum = 0;
            CElementList cPointsTem = new CElementList();
            bool bFirst = false;
            int iVecIndex = 0;
            int iGroupNum = 0;
            // Collection starts at the first face with exactly two points, and from then on each
            // face's group is added, whatever its count. Example: -Y has 1 and +X has 2, so passes
            // 1 to 4 add +X, +Y, -X, then -Y again.
            for (int nPass = 0; nPass < 7; nPass++)
            {
                if (nPass < 4)
                {
                    iVecIndex = nPass;
                }
                else
                {
                    iVecIndex = nPass - 4;
                }

                iPntNum = GetPointsByPointVec(cElementList, arrVecs[iVecIndex], ref cPointsTem);
                if (2 == iPntNum&&!bFirst)
                {
                    bFirst = true;
                }
                if (bFirst)
                {
                    cLinePoints.Add(cPointsTem);
                    iGroupNum++;
                }
                cPointsTem.Clear();
                // Stops once four groups are taken, one per face. If no face ever has exactly two
                // points, nothing is collected and the count check fails.
                if (iGroupNum > 3)
                {
                    break;
                }
            }
            // After the groups are added, cLinePoints must count exactly five entries, or -1 is
            // returned before anything is created.
            if (5 != cLinePoints.Count)
            {
                return -1;
            }

            CPlaneData plndataTmp = (cPlane.cData as CPlaneData);

            string sActRectName = "PcsRect0";//电极坐标系矩形名字
            CElement cActRect = cWorkSpace.CreateNewGeo((enumEleType)FOURPLANE, ((enumEleType)FOURPLANE).ToString(), enumEleContructType.NORMAL.ToString());
            cActRect.cPara.sName = sActRectName;
            cActRect.cCreateData.Cons().eConsMode = enumConsMode.N_POINT_LINE;
            cActRect.cCreateData.Cons().eUseMode = enumUseMode.FEATURE_AUXILIARY;//辅助要素
            cActRect.cCreateData.Cons().SetRelElements(cLinePoints);

            // JUDGE mode is used here, where the face lines in CreateFourLines use ACT. The top
            // plane is the attach geometry in both cases.
            cActRect.cCreateData.Cons().cAttPlaneData.eMode = enumAttachVectorMode.JUDGE;
            cActRect.cCreateData.Cons().cAttPlaneData.SetDataByGeo(CPublicHolder.cPcsManage, plndataTmp);

            int iRet = cActRect.Build();//构建失败，则returb
            if (0 != iRet)
            {
                return iRet;
            }

            List<CPnt> cTermPnts = new List<CPnt>();
            if (0 > CalculateGeoNormalInformation(cLinePoints, (enumEleType)FOURPLANE, ref cActRect, ref cTermPnts))
            {
                return -2;
            }

            if (null == cThirdAxisRect)
            {
                cThirdAxisRect = CPubData.cEleFactory.CreateElement(((enumEleType)FOURPLANE).ToString(), enumEleContructType.NORMAL.ToString());
            }
            // Always copies into cThirdAxisRect, creating a FOURPLANE-type element first when it
            // is null.
            cActRect.CopyTo(cThirdAxisRect);
            return 0;
        }

        /// <summary>
        /// 根据矢量筛选点
        /// </summary>
        /// <param name="cElements"></param>
        /// <param name="cMainAxisVec"></param>
        /// <param name="cPointNameList"></param>
        /// <param name="cLineVec"></param>
        /// <param name="bClear"></param>
        /// <returns></returns>
        int GetPointsByPointVec(CElementList cElements, CVec cMainAxisVec,ref CElementList cPointList,CVec cLineVec = null, bool bClear = true)
        {
            // bClear resets a shared measurement list in CPublicHolder, not the output list.
            // Matches are appended to cPointList, and callers clear it between directions.
            if (bClear)
            {
                // Only the shared measurement list is cleared here; cPointList is appended to and
                // never cleared.
                CPublicHolder.cMeaPointList.Clear();
            }
            double dX = 0, dY = 0, dZ = 0;

            CPoint tmpPoint = null;
            int iNumNew = 0;

            //第一个点
            CPoint FirstPoint =null ;
            // Stays true unless a later matching point lines up with the first one along cLineVec.
            // When it stays true and cLineVec is given, the whole cPointList is reversed at the
            // end. With a single match nothing can clear it.
            bool bReverse = true;
            foreach (CElement cEle in cElements)
            {
                CNormalGeometory normGeo = null;
                // Elements that are not points are skipped, so they never count toward a face.
                if (cEle.cPara.eType == enumEleType.POINT)
                {
                    tmpPoint = cEle as CPoint;
                    normGeo= tmpPoint.cData.NormGeo();
                    dX = normGeo.I.dNormalValue;
                    dY = normGeo.J.dNormalValue;
                    dZ = normGeo.K.dNormalValue;

                    CVec cVec = new CVec(dX, dY, dZ);
                    // The point's I,J,K vector is rounded to one decimal and compared with the
                    // wanted direction, passing 0.2 as the tolerance argument. Example:
                    // (0.98,0.03,0.02) rounds to (1.0,0.0,0.0) and is compared with (1,0,0).
                    bool bParallel = CPublicHolder.cConsAlg.Construct_IsParallel(
                       Math.Round(cVec.I,1), Math.Round(cVec.J,1), Math.Round(cVec.K,1),
                       cMainAxisVec.I, cMainAxisVec.J, cMainAxisVec.K, 0.2);
                    if (bParallel)
                    {
                        iNumNew++;
                        cPointList.Add(tmpPoint);
                    }
                    if (bParallel&&cLineVec!=null)
                        {
                        
                            // The first matching point is the anchor. A later point whose offset
                            // from it runs along cLineVec clears bReverse.
                            if (FirstPoint==null)
                            {
                                FirstPoint = CPubData.cEleFactory.CreateElement(enumEleType.POINT.ToString(), enumEleContructType.TEMP.ToString()) as CPoint;
                                tmpPoint.CopyTo(FirstPoint);
                            } else if (FirstPoint != null)
                            {
                                CNormalGeometory normGeo1 = FirstPoint.cData.NormGeo();
                                double X1 = normGeo1.X.dActualValue;
                                double Y1 = normGeo1.Y.dActualValue;
                                double Z1 = normGeo1.Z.dActualValue;
                                double X0 = normGeo.X.dActualValue;
                                double Y0 = normGeo.Y.dActualValue;
                                double Z0 = normGeo.Z.dActualValue;

                                // Offset from the anchor to the current point, using actual
                                // coordinates, rounded to one decimal before the parallel check
                                // against cLineVec.
                                CVec cVec1 = new CVec(X0-X1,Y0-Y1,Z0-Z1);
                                bool bAlongLine = CPublicHolder.cConsAlg.Construct_IsParallel(
                                   Math.Round(cVec1.I, 1), Math.Round(cVec1.J, 1), Math.Round(cVec1.K, 1),
                                   cLineVec.I, cLineVec.J, cLineVec.K, 0.2);

                                if(bAlongLine)
                                bReverse = false;
                            }
                        }
                    }
                }
            if (cLineVec != null&&bReverse)
            {
                cPointList.Reverse();
            }
            // Counts only matches made in this call, even when cPointList already held entries.
            return iNumNew;
        }
        /// <summary>
        /// 设置拗棒坐标系第一轴
        /// </summary>
        /// <param name="cPlane"></param>
        /// <returns></returns>
        int SetPcsFirstAxisData(CPlane cPlane)
        {
            CNormalGeometory cNorm = cPlane.cData.NormGeo();
            double X = cNorm.X.dActualValue, Y = cNorm.Y.dActualValue, Z = cNorm.Z.dActualValue, I = cNorm.I.dActualValue, J = cNorm.J.dActualValue, K = cNorm.K.dActualValue;
            double XN = cNorm.X.dNormalValue, YN = cNorm.Y.dNormalValue, ZN = cNorm.Z.dNormalValue, IN = cNorm.I.dNormalValue, JN = cNorm.J.dNormalValue, KN = cNorm.K.dNormalValue;
            // Passed to both first-axis calls, so neither one is set in measurement mode.
            bool bMeasureMode = false;//设置测量坐标系，这里直接设置为false
            // X,Y,Z and I,J,K are read from actual values and then overwritten by the
            // original-frame values, which are what the actual (false) call receives.
            cNorm.GetOrgXYZ(ref X, ref Y, ref Z);
            cNorm.GetOrgIJK(ref I, ref J, ref K);
            //开始设置部件坐标系
            int iRetN = CPublicHolder.cConsAlg.Pcs_SetFirstAxis(XN, YN, ZN, IN, JN, KN, bMeasureMode, true);
            int iRet = CPublicHolder.cConsAlg.Pcs_SetFirstAxis(X, Y, Z, I, J, K, bMeasureMode, false);
            if (0 != iRetN)
            {
                return iRetN;
            }
            if (0 != iRet)
            {
                return iRet;
            }
            return 0;
        }

        /// <summary>
        /// 设置拗棒坐标系第二轴
        /// </summary>
        /// <param name="cLine"></param>
        /// <returns></returns>
        int SetPcsSecondAxisData(CLine cLine)
        {
            CNormalGeometory cNorm = cLine.cData.NormGeo();
            double X = cNorm.X.dActualValue, Y = cNorm.Y.dActualValue, Z = cNorm.Z.dActualValue, I = cNorm.I.dActualValue, J = cNorm.J.dActualValue, K = cNorm.K.dActualValue;
            double XN = cNorm.X.dNormalValue, YN = cNorm.Y.dNormalValue, ZN = cNorm.Z.dNormalValue, IN = cNorm.I.dNormalValue, JN = cNorm.J.dNormalValue, KN = cNorm.K.dNormalValue;
            cNorm.GetOrgXYZ(ref X, ref Y, ref Z);
            cNorm.GetOrgIJK(ref I, ref J, ref K);
            //开始设置部件坐标系
            int iRet = CPublicHolder.cConsAlg.Pcs_SetSecondAxis(X, Y, Z, I, J, K, false);
            int iRetN = CPublicHolder.cConsAlg.Pcs_SetSecondAxis(XN, YN, ZN, IN, JN, KN,  true);
            if (0 != iRetN)
            {
                return iRetN;
            }
            if (0 != iRet)
            {
                return iRet;
            }
            return 0;
        }

        /// <summary>
        /// 设置拗棒坐标系原点
        /// </summary>
        /// <param name="cElement"></param>
        /// <param name="bCircle"></param>
        /// <returns></returns>
        int SetPcsPointData(CElement cElement,bool bCircle)
        {
            // Only the position is used, so whatever element type arrives (point, intersection or
            // rect) provides its normalized X,Y,Z. bCircle goes unchanged to both calls.
            CNormalGeometory cNorm = cElement.cData.NormGeo();
            double X = cNorm.X.dActualValue, Y = cNorm.Y.dActualValue, Z = cNorm.Z.dActualValue;
            double XN = cNorm.X.dNormalValue, YN = cNorm.Y.dNormalValue, ZN = cNorm.Z.dNormalValue;
            cNorm.GetOrgXYZ(ref X, ref Y, ref Z);
            //开始设置部件坐标系

            int iRet = CPublicHolder.cConsAlg.Pcs_SetPoint(X, Y, Z, bCircle, false);
            int iRetN = CPublicHolder.cConsAlg.Pcs_SetPoint(XN, YN, ZN, bCircle, true);
            if (0 != iRetN)
            {
                return iRetN;
            }

            if(0!=iRet)
            {
                return iRet;
            }
            return 0;
        }

        /// <summary>
        /// 解析名称，并将可以解析的点加入电极坐标系中
        /// </summary>
        /// <param name="sNames"></param>
        /// <param name="cPoints"></param>
        /// <returns></returns>
        int AnalizeNames(string sNames, ref CElementList cPoints)
        {//首先分割字符串，然后去缓存中遍历，将符合条件的要素依次加进去，循环直到遍历完成
            List<string> sList = new List<string>();
            // The string is split on CPubData.sSplitFlag, and each piece is looked up in the
            // workspace. Unknown names are skipped without error, and no name is removed when
            // listed twice.
            CPubData.SplintStr(sNames, CPubData.sSplitFlag, ref sList);
            for (int i = 0; i < sList.Count; i++)
            {
                CElement tmpPoint = cWorkSpace.FindEleBase(sList[i]);
                if (null != tmpPoint)
                {
                    cPoints.Add(tmpPoint);
                }
            }
            // Always returns 0; callers find lookup failures only through the count of cPoints.
            return 0;
        }


        /// <summary>
        /// 线投影到平面
        /// </summary>
        /// <param name="cPlane"></param>
        /// <param name="cLine"></param>
        /// <param name="bAct"></param>
        /// <returns></returns>
        int ProjLineToPlane(CPlane cPlane, ref CLine cLine, bool bAct)
        {
            // Both null checks come first, and they are the only failure; every other path returns
            // 0.
            if (null == cPlane || null == cLine)
            {
                return -1;
            }
            //线投影到平面
            CLineData curLineData = cLine.cData as CLineData;

            CPlaneData curPlaneData = cPlane.cData as CPlaneData;

            //获取计算前平面的原点和法矢
            if (bAct)
            {
                CPnt planeOrg = new CPnt(curPlaneData.X.dActualValue, curPlaneData.Y.dActualValue, curPlaneData.Z.dActualValue);
                CVec planeVec = new CVec(curPlaneData.I.dActualValue, curPlaneData.J.dActualValue, curPlaneData.K.dActualValue, true);
                //获取计算前线的原点和方向
                CPnt beginPt = new CPnt(curLineData.X.dActualValue, curLineData.Y.dActualValue, curLineData.Z.dActualValue);
                CVec lineVec = new CVec(curLineData.I.dActualValue, curLineData.J.dActualValue, curLineData.K.dActualValue, true);

                //根据新的计算平面的点和法矢，算出线和平面的交点
                double dX_Proj = beginPt.X, dY_Proj = beginPt.Y, dZ_Proj = beginPt.Z;
                // A second point 10 units along the unit direction makes the projected direction
                // available. Example: base (0,0,5), direction (1,0,0) onto plane z=0 gives (0,0,0)
                // and (10,0,0), so the new direction is (1,0,0).
                double dX_Proj2 = beginPt.X + 10 * lineVec.I, dY_Proj2 = beginPt.Y + 10 * lineVec.J, dZ_Proj2 = beginPt.Z + 10 * lineVec.K;

                CPublicHolder.cConsAlg.Construct_PointToPlane(ref dX_Proj, ref dY_Proj, ref dZ_Proj, planeOrg.X, planeOrg.Y, planeOrg.Z, planeVec.I, planeVec.J, planeVec.K); //创建矫正平面的投影点
                CPublicHolder.cConsAlg.Construct_PointToPlane(ref dX_Proj2, ref dY_Proj2, ref dZ_Proj2, planeOrg.X, planeOrg.Y, planeOrg.Z, planeVec.I, planeVec.J, planeVec.K); //创建矫正平面的投影点

                curLineData.X.dActualValue = dX_Proj;
                curLineData.Y.dActualValue = dY_Proj;
                curLineData.Z.dActualValue = dZ_Proj;

                // The projected direction is normalized again, so the 10-unit spacing does not
                // carry into the stored I,J,K.
                CVec tVec = new CVec(dX_Proj2 - dX_Proj, dY_Proj2 - dY_Proj, dZ_Proj2 - dZ_Proj, true);
                curLineData.I.dActualValue = tVec.I;
                curLineData.J.dActualValue = tVec.J;
                curLineData.K.dActualValue = tVec.K;
            }
            else
            {
                CPnt planeOrg = new CPnt(curPlaneData.X.dNormalValue, curPlaneData.Y.dNormalValue, curPlaneData.Z.dNormalValue);
                CVec planeVec = new CVec(curPlaneData.I.dNormalValue, curPlaneData.J.dNormalValue, curPlaneData.K.dNormalValue, true);
                //获取计算前线的原点和方向
                CPnt beginPt = new CPnt(curLineData.X.dNormalValue, curLineData.Y.dNormalValue, curLineData.Z.dNormalValue);
                CVec lineVec = new CVec(curLineData.I.dNormalValue, curLineData.J.dNormalValue, curLineData.K.dNormalValue, true);

                //根据新的计算平面的点和法矢，算出线和平面的交点
                double dX_Proj = beginPt.X, dY_Proj = beginPt.Y, dZ_Proj = beginPt.Z;
                double dX_Proj2 = beginPt.X + 10 * lineVec.I, dY_Proj2 = beginPt.Y + 10 * lineVec.J, dZ_Proj2 = beginPt.Z + 10 * lineVec.K;

                CPublicHolder.cConsAlg.Construct_PointToPlane(ref dX_Proj, ref dY_Proj, ref dZ_Proj, planeOrg.X, planeOrg.Y, planeOrg.Z, planeVec.I, planeVec.J, planeVec.K); //创建矫正平面的投影点
                CPublicHolder.cConsAlg.Construct_PointToPlane(ref dX_Proj2, ref dY_Proj2, ref dZ_Proj2, planeOrg.X, planeOrg.Y, planeOrg.Z, planeVec.I, planeVec.J, planeVec.K); //创建矫正平面的投影点

                curLineData.X.dNormalValue = dX_Proj;
                curLineData.Y.dNormalValue = dY_Proj;
                curLineData.Z.dNormalValue = dZ_Proj;

                CVec tVec = new CVec(dX_Proj2 - dX_Proj, dY_Proj2 - dY_Proj, dZ_Proj2 - dZ_Proj, true);
                curLineData.I.dNormalValue = tVec.I;
                curLineData.J.dNormalValue = tVec.J;
                curLineData.K.dNormalValue = tVec.K;
            }
            return 0;
        }

        /// <summary>
        /// 点投影到平面
        /// </summary>
        /// <param name="cPlane"></param>
        /// <param name="cPoint"></param>
        /// <param name="bAct"></param>
        /// <returns></returns>
        int ProjPointToPlane(CPlane cPlane, ref CElement cPoint, bool bAct)
        {
            if (null == cPlane || null == cPoint)
            {
                return -1;
            }
            CPlaneData curPlaneData = cPlane.cData as CPlaneData;
            // Same bAct split as ProjLineToPlane: only the chosen data set's X,Y,Z are replaced by
            // the projection. The point's I,J,K are left unchanged.
            if (bAct)
            {
                CPnt planeOrg = new CPnt(curPlaneData.X.dActualValue, curPlaneData.Y.dActualValue, curPlaneData.Z.dActualValue);
                CVec planeVec = new CVec(curPlaneData.I.dActualValue, curPlaneData.J.dActualValue, curPlaneData.K.dActualValue, true);

                CPnt beginPt = new CPnt(cPoint.cData.NormGeo().X.dActualValue, cPoint.cData.NormGeo().Y.dActualValue, cPoint.cData.NormGeo().Z.dActualValue);

                //根据新的计算平面的点和法矢，算出点在平面上的投影
                double dX_Proj = beginPt.X, dY_Proj = beginPt.Y, dZ_Proj = beginPt.Z;

                CPublicHolder.cConsAlg.Construct_PointToPlane(ref dX_Proj, ref dY_Proj, ref dZ_Proj, planeOrg.X, planeOrg.Y, planeOrg.Z, planeVec.I, planeVec.J, planeVec.K); //创建矫正平面的投影点
                cPoint.cData.NormGeo().X.dActualValue = dX_Proj;
                cPoint.cData.NormGeo().Y.dActualValue = dY_Proj;
                cPoint.cData.NormGeo().Z.dActualValue = dZ_Proj;
            }
            else
            {
                CPnt planeOrg = new CPnt(curPlaneData.X.dNormalValue, curPlaneData.Y.dNormalValue, curPlaneData.Z.dNormalValue);
                CVec planeVec = new CVec(curPlaneData.I.dNormalValue, curPlaneData.J.dNormalValue, curPlaneData.K.dNormalValue, true);

                CPnt beginPt = new CPnt(cPoint.cData.NormGeo().X.dNormalValue, cPoint.cData.NormGeo().Y.dNormalValue, cPoint.cData.NormGeo().Z.dNormalValue);

                //根据新的计算平面的点和法矢，算出点在平面上的投影
                double dX_Proj = beginPt.X, dY_Proj = beginPt.Y, dZ_Proj = beginPt.Z;

                CPublicHolder.cConsAlg.Construct_PointToPlane(ref dX_Proj, ref dY_Proj, ref dZ_Proj, planeOrg.X, planeOrg.Y, planeOrg.Z, planeVec.I, planeVec.J, planeVec.K); //创建矫正平面的投影点
                cPoint.cData.NormGeo().X.dNormalValue = dX_Proj;
                cPoint.cData.NormGeo().Y.dNormalValue = dY_Proj;
                cPoint.cData.NormGeo().Z.dNormalValue = dZ_Proj;
            }
            return 0;
        }
    }
}
