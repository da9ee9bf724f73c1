using System;

namespace MilaVo
{
    /// <summary>
    /// One line of a cadastral *.DIS file: the two point numbers it joins and its length, as read.
    /// </summary>
    public class DISLine
    {
        public string StartIndex { get; set; }

        public string EndIndex { get; set; }

        public string Length { get; set; }
    }
}
