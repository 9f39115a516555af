/*
 * Declares plain enumerations with no explicit values, so each member's underlying int is its
 * zero-based position in the declaration.
 */
namespace talmeNix.priveNex.Motor
{
    /// <summary>
    /// Values run 0 through 7 in declaration order (BaseCCD is 0, MaxBasePlace is 7), so inserting
    /// or reordering members changes any stored or cast integer.
    /// </summary>
    public enum QuitMoveAllZPosTypeEnum
    {
        BaseCCD,
        Place,
        Pick,
        Min,
        Max,
        BasePlace,
        BasePick,
        MaxBasePlace
    }

    public enum RequestEnableEnum
    {
        Continuation,
        ReMarkPoint
    }

    public enum ResultDataEnum
    {
        PAPCmp,
        MarkPointResult,
        AOIResult,
        NozzleCenterCal,
        AOIMarkPointCmp,
        MvMarkCmp,
        MPMarkCmp,
    }

    public enum RoiColorEnum
    {
        Green,
        Red,
        Yellow,
        Blue
    }

    public enum RoiOperationTypeEnum
    {
        Difference,
        Union2,
        Intersection
    }

    public enum RoiShapeEnum
    {
        Rect,
        Circular,
        Ellipse
    }

    /// <summary>
    /// Eleven members valued 0 to 10; MPMarkHandle is 10.
    /// </summary>
    public enum SoftTrigFunctionEnum
    {
        MarkPoint,
        AOI,
        FlyingMvHandle,
        FixCCDx4,
        FixCCDx1,
        GenMutiLEDPos,
        GenLEDPosFromCenter,
        GenMutiDispenserPos,
        GenDispenserPosFromCenter,
        MvMarkHandle,
        MPMarkHandle
    }

    public enum SoftWinFormTypeEnum
    {
        SoftWinFormTypeEnum_Common,
        SoftWinFormTypeEnum_Lens,
        SoftWinFormTypeEnum_MutiFunction
    }

    public enum StandarPartLibTypedEnum
    {
        CHIP_Rect_0,
        CHIP_Diode_0,
        CHIP_Circle_0,
        SOP_0,
        TSOP_0,
        QFP_0,
        PLCC_0,
        TR_0,
        TR_1,
        Trimmer_0,
        BGA_0,
        Lens_0
    }

    /// <summary>
    /// An unassigned field of this type defaults to 0, which is PluseFailing, not Disable (2).
    /// </summary>
    public enum TrigModeEnum
    {
        PluseFailing,
        PluseRising,
        Disable
    }
}
