/*
 * Pairs an eShowPerfType value with an untyped Object payload, both publicly readable and
 * writable.
 */
using System;

namespace DrataVel.Reader.Demo.Frms
{
    public class InvokePerfData
    {
        public eShowPerfType Type
        {
            get;
            set;
        }

        public Object Data
        {
            get;
            set;
        }

        /// <summary>
        /// Stores both arguments as given; data is not checked for null.
        /// </summary>
        public InvokePerfData(eShowPerfType type, Object data)
        {
            Type = type;
            Data = data;
        }
    }
}
