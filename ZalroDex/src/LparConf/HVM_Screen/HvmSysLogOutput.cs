/*
 * Plain data holder with five public string fields, each null until assigned.
 */
using System;

namespace ZalroDex.LparConf.HVM_Screen
{
    public class HvmSysLogOutput
    {
        public String Level;
        public String Date;
        public String Time;
        public String Event;
        public String Detail;

    }
}
