/*
 * Holds the allowed range for each adjustable setting as one MinMax pair per field, fourteen of
 * Int32 and Gamma of Double. ValueLimtHelper fills every field from XML and writes them back.
 */
using System;

namespace FullScrOper_54_V3
{
    public class ValueLimit
    {
        public MinMax<Int32> PlayerRow;
        public MinMax<Int32> PlayerColumn;
        public MinMax<Int32> MultiPackage;
        public MinMax<Int32> SendWait;
        public MinMax<Int32> Light;
        public MinMax<Int32> CT;
        public MinMax<Int32> Red;
        public MinMax<Int32> Green;
        public MinMax<Int32> Blue;
        public MinMax<Double> Gamma;
        public MinMax<Int32> BlackScence;
        public MinMax<Int32> LineErase;
        public MinMax<Int32> EarlyWarnTemperature;
        public MinMax<Int32> WarnTemperature;
        public MinMax<Int32> TimeStep;
    }
}
