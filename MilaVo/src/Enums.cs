/*
 * Enumerations with explicit values for geometry operations, user map actions, GPS collection
 * modes and message kinds; explicit numbers keep each member's int stable if members are
 * reordered.
 */
namespace MilaVo
{
    public enum CGeoOperator
    {
        OPERATOR_NULL = 0,
        OPERATOR_CLIP_GEO = 1,
        OPERATOR_CLIP_RECT = 2,
        OPERATOR_UNION = 3,
        OPERATOR_INTERSECT = 4,
        OPERATOR_UPDATA = 5,
        OPERATOR_XOR = 6,
        OPERATOR_DISTANCE = 7,
        OPERATOR_DISTANCE_MIN = 8,
        OPERATOR_SPLIT = 9,
    }

    /// <summary>
    /// Values run without gaps from 0 to 24, and the add actions come as plain, 3D and 6D triples.
    /// </summary>
    public enum CUserAction
    {
        USERACTION_NULL = 0,
        USERACTION_SELECT = 1,
        USERACTION_SELECTBYREGION = 2,
        USERACTION_PAN = 3,
        USERACTION_ZOOMIN = 4,
        USERACTION_ZOOMOUT = 5,
        USERACTION_ZOOMFREE = 6,
        USERACTION_ADD_POINT = 7,
        USERACTION_ADD_LINE = 8,
        USERACTION_ADD_REGION = 9,
        USERACTION_ADD_POINT3D = 10,
        USERACTION_ADD_LINE3D = 11,
        USERACTION_ADD_REGION3D = 12,
        USERACTION_ADD_POINT6D = 13,
        USERACTION_ADD_LINE6D = 14,
        USERACTION_ADD_REGION6D = 15,
        USERACTION_ADD_VECTOR = 16,
        USERACTION_EDIT_VECTOR = 17,
        USERACTION_DELECT_VECTOR = 18,
        USERACTION_MOVE_FEATURE = 19,
        USERACTION_MEASUER_LENGTH = 20,
        USERACTION_MEASUER_AREA = 21,
        USERACTION_MEASUER_ANGLE = 22,
        USERACTION_RECTIFY = 23,
        USERACTION_GEOOPERATOR = 24,
    }

    public enum GpsCollectType
    {
        GPS_SAMPLEPOINT = 0,
        GPS_CONTINATE = 1,
        GPS_NODE = 2,
    }

    /// <summary>
    /// NULL is 0, so default(MsgType) is NULL; the other members have Chinese identifiers that code
    /// must use as written.
    /// </summary>
    public enum MsgType
    {
        NULL = 0,
        用户列表 = 1,
        消息 = 2,
        点坐标 = 3,
    }
}
