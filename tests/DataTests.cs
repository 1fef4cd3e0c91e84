/*
 * Checks that a new DataPointCollection holds ten points on consecutive days from a fixed start
 * date, each with a whole value from 0 to 9, and that GetDummyRecord fills every field it is
 * checked for with a placeholder string.
 */
using System;
using WpfApplication1.Data;
using Xunit;

namespace WpfApplication1.Tests {
    public class DataTests {
        [Fact]
        public void DataPointCollectionHoldsTenDaysOfWholeValues() {
            DataPointCollection data = new DataPointCollection();
            Assert.Equal(10, data.Count);
            for (int i = 0; i < data.Count; i++) {
                Assert.Equal(new DateTime(2012, 11, 12).AddDays(i), data[i].Time);
                Assert.InRange(data[i].Value, 0, 9);
                // A value equal to its own floor is whole, so together with the range check only 0
                // through 9 pass.
                Assert.Equal(Math.Floor(data[i].Value), data[i].Value);
            }
        }

        [Fact]
        public void GetDummyRecordReturnsFilledRecord() {
            DummyRecord record = DummyRecord.GetDummyRecord();
            Assert.Equal("dummy", record.name);
            Assert.Equal("dummy", record.department);
            Assert.Equal("dummy", record.salary);
            Assert.Equal("dummy@dummy.de", record.email);
        }
    }
}
