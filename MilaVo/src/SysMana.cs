/*
 * Static slots for shared instances: locus and user managers, the web service client, project, map
 * view and transform parameters, all starting null or default until assigned.
 */
namespace MilaVo
{
    public class SysMana
    {
        public static LocusMana LocusManager = null;
        public static UserInfoMana UserMana = null;
        public static MilaVo.DataTransService.DataTransService DataTrans = null;
        public static JalvoVik.Objects.Project ProjectManager = null;
        public static JalvoVik.Objects.MapView MapViewManager = null;
        public static JalvoVik.Objects.GeoTransParams TransParamsManager = default(JalvoVik.Objects.GeoTransParams);

        public SysMana()
        {
        }
    }
}
