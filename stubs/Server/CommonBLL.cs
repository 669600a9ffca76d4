/*
 * Returns this machine's current local time, formatted as text, as the server date.
 */
using System;
using BridaLin.IBLL;
using BridaLin.QueryDTO;

namespace BidMaker.Server
{
    public class CommonBLL : ICommonBLL
    {
        public string GetServerDate(CommonDto dto)
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}
