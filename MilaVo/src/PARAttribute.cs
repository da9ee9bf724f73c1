using System;

namespace MilaVo
{
    /// <summary>
    /// One parcel of a cadastral *.PAR file: its numbers, areas and centre, as read.
    /// </summary>
    public class PARAttribute
    {
        public string ID { get; set; }

        public string SubID { get; set; }

        public string Area { get; set; }

        public string RealArea { get; set; }

        public string CenterX { get; set; }

        public string CenterY { get; set; }
    }
}
