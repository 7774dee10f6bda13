/*
 * Gives coarse millisecond and second counts from the local clock, and the elapsed milliseconds
 * since a stored count.
 */
using System;


namespace MyHelper
{
    internal class TimeHelper
    {
        //获取毫秒级计数
        public static long get_ms_tick()
        {
            // Ticks are 100 ns units, so there are 10000 per millisecond.
            return DateTime.Now.Ticks / 10000;
        }


        public static long get_second_tick()
        {
            return DateTime.Now.Ticks / 10000000;
        }


        //获取从上次开始到现在的时间差
        public static int get_ms_diff(long old_tick)
        {
            int diff = 0;
            long tick_now = get_ms_tick();
            if (tick_now >= old_tick)
                diff = (int)(tick_now - old_tick);
            else
                diff = (int)(tick_now + (uint.MaxValue - old_tick));

            return diff;
        }
    }
}
