using System;

namespace MilaVo
{
    /// <summary>
    /// A field user who is logged in to the data service, with the last position received.
    /// </summary>
    public class UserOnline
    {
        private string _userId;

        public UserOnline(string userId)
        {
            _userId = userId;
        }

        public string UserId
        {
            get { return _userId; }
        }

        public double Lat { get; set; }

        public double Lon { get; set; }
    }
}
