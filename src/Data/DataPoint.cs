/*
 * Holds one chart sample: a timestamp and its numeric value.
 */
using System;

namespace WpfApplication1.Data {
    public class DataPoint {
        public DateTime Time { get; set; }
        public double Value { get; set; }
    }
}
