/*
 * Static fields shared program-wide: a language setting, a SoftInfo object and three unit strings.
 */
namespace MilaVo
{
    public static class CGlobalVariables
    {
        public static string strLanguageType;
        public static SoftInfo softInfo;
        public static string strLengUnit;
        public static string strAreaUnit;
        public static string strAngleUnit;
    }
}
