// Stand-in for the host program's Inspect_Model enums: only the members the add-in names.
namespace Inspect_Model
{
    public enum enumApplyType
    {
        ElectordMode
    }
    public enum enumAttachVectorMode
    {
        ACT,
        JUDGE
    }
    public enum enumAxis
    {
        eNull,
        X_NEG,
        X_POS,
        Y_NEG,
        Y_POS
    }
    public enum enumCADType
    {
        Iges,
        ProE,
        Setp
    }
    public enum enumCmd
    {
        G00,
        MCall,
        MSAFTY2,
        POINT,
        RAPID
    }
    public enum enumConsMode
    {
        LINE_INTERSECT,
        LINE_MID,
        N_POINT_LINE,
        N_POINT_PLANE,
        N_POINT_POINT
    }
    public enum enumCreateMode
    {
        Manual,
        NormalMode,
        Touch
    }
    public enum enumEleContructType
    {
        AutoContruct,
        ContructByManual,
        Create,
        NORMAL,
        Normal,
        TEMP
    }
    public enum enumEleType
    {
        POINT = 0,
        Point = POINT,
        LINE = 1,
        PLANE = 2
    }
    public enum enumElectordParameter
    {
        BeEnableFilterColor1,
        BeEnableFilterColor2,
        BeEnableFilterColor3,
        BeEnableFilterColor4,
        BeEnableFilterColor5,
        MeasureType,
        Out_CoordinatePointBackDis,
        Out_MeasurePointBackDis,
        PlanePointArea,
        PlanePointDistance,
        PlanePointInRadius,
        PlanePointOutRadius,
        PointAreaColor1,
        PointAreaColor2,
        PointAreaColor3,
        PointAreaColor4,
        PointAreaColor5
    }
    public enum enumElectordPointType
    {
        All,
        Base,
        BasePoint,
        CoordinatePoint,
        FeaturePoint,
        MeaPnt,
        Measure,
        MeasurePoint,
        PCSPnt,
        ePickPoint,
        enumPcsPnt
    }
    public enum enumExcType
    {
        Common,
        CreateGeoFailed,
        GeneralErr,
        HighTipException,
        INDEX,
        No,
        Normal,
        NotFound_File_Error,
        SPerfixName,
        Specifical,
        UnKnowException,
        Undefine,
        Unknown,
        Warning
    }
    public enum enumModuleName
    {
        Common,
        CommonForm,
        EM,
        EM_ElectordMeasure,
        ElectordAnalies,
        FormElectordMeasure,
        Form_EM_ElectordMeasure,
        Form_EM_MeasureConfig,
        Inspect,
        PcsModule,
        inspect_electord_measureform
    }
    public enum enumMoveMode
    {
        Automatic,
        Manual,
        cleMoveAuto,
        cleMoveUI,
        nomal
    }
    public enum enumNCEdit
    {
        EditPlane1,
        EditPlane2,
        EditPlane3,
        EditPlane4,
        EditPlane5,
        MillingAllowance,
        PointsName,
        PointsNum,
        RadiusInner,
        RadiusOuter,
        Range,
        TakeMatchPoint,
        ThickValue,
        TransformationPattern,
        UsingPlane1,
        UsingPlane2,
        UsingPlane3,
        UsingPlane4,
        UsingPlane5,
        UsingPlaneColor
    }
    public enum enumNoteOutMode
    {
        Default,
        ProbPNTAndClear
    }
    public enum enumOpenType
    {
        DefaultTgt1,
        ProFlow,
        ProgSelected,
        单次量测,
        测量后分析
    }
    public enum enumPartStatus
    {
        Free = 0,
        Idle = Free,
        Doing
    }
    public enum enumPathType
    {
        Plan
    }
    public enum enumPcsType
    {
        Csy,
        Int,
        Machine,
        MeasurePCS,
        Measured,
        PhysicalPCS
    }
    public enum enumPointState
    {
        Idle,
        Direct,
        End,
        First,
        Jump,
        JumpPoint,
        Last,
        Neighbour,
        RunValid,
        Safty,
        SnakeMeasureUnValid,
        Start
    }
    public enum enumProListState
    {
        close
    }
    public enum enumProbe
    {
        Stylus
    }
    public enum enumProbeShowMode
    {
        Calibrationneedle,
        P_DEFAULT,
        P_GREEN_X
    }
    public enum enumProgNodeType
    {
        ChangeTouch,
        PcsChoose,
        PcsIJKList,
        SetMoveMode,
        blank
    }
    public enum enumReportType
    {
        ReportPDFJpg = 0,
        ReportExcelJpg = 1,
        ReportSaveJpg = 2,
        ReportCopyJpg = 3,
        保存PDF = ReportPDFJpg,
        保存Excel = ReportExcelJpg,
        保存图片 = ReportSaveJpg,
        拷贝图片 = ReportCopyJpg
    }
    public enum enumRuningMode
    {
        AllRun,
        RunAll,
        SingleRun
    }
    public enum enumSaftPlaneUsingMode
    {
        CustomPointsVector
    }
    public enum enumSelectType
    {
        Element,
        Plane,
        SelectFlahPoint,
        picPoint
    }
    public enum enumToopTipKey
    {
        Act_Finished,
        Act_Go,
        Act_start,
        COMMON_TIPS_CopyToClipboardSuccess,
        CheckPara,
        CoordinatePointListEmpty,
        CreateFail,
        DATANOTCORRECT,
        E_MODIFYING_ERROR,
        ElectordFirstPointMeasureFail,
        ElectordMeasurePointFail,
        ElectordPointMeasureFail,
        ExportSuccessfull,
        FirstPntNotInPlane,
        FixedPcsNotExist,
        FixtureName,
        FormElectordMeasure_CalculateDataFail,
        FormElectordMeasure_LoadCoordinateFail,
        FormElectordMeasure_SelectedSaftyplaneNoExist,
        HIGHSTANDARDVALUEDEFECT,
        LoadPCSFail,
        MeasureMeaPntEnd,
        MeasurePcsCoordErr,
        MeasurePointListEmpty,
        NoSelectedMeasurePoint,
        PleaseMeasureOnePointByHand,
        SaveSuccessful,
        SetUpElectordCoordinateFail,
        SupplementaryPcs,
        THESELECTIONLESSFIVEENTITY,
        V_114,
        V_115,
        V_96,
        夹具坐标系为空,
        应用成功
    }
    public enum enumUseMode
    {
        FEATURE_AUXILIARY,
        FEATURE_TEMP
    }
    public enum enumUsedModule
    {
        Electord
    }
}
