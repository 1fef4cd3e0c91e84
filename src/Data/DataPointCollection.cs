/*
 * Fills itself when constructed with ten points on consecutive days from a fixed start date, each
 * with a random whole value.
 */
using System;
using System.Collections.ObjectModel;

namespace WpfApplication1.Data {
    public class DataPointCollection : ObservableCollection<DataPoint> {
        public DataPointCollection() {
            Random r = new Random();
            DateTime t = new DateTime(2012, 11, 12);
            for (int i = 0; i < 10; i++) {
                DataPoint pt = new DataPoint();
                pt.Time = t.AddDays(i);
                // The upper bound of Next is exclusive, so values run from 0 to 9.
                pt.Value = r.Next(0, 10);
                this.Add(pt);
            }
        }
    }
}
