/*
 * Holds one alarm comparison: a reference series in CompareData, a recorded series in HisData, and
 * limits that GetAlarmResult checks to decide whether the recorded series follows the reference.
 * CheckMethod picks one of three rules: correlation with an optional band, a band alone, or step
 * direction with a band. TopValue and BottomValue form the band only when both are set and
 * TopValue is greater. Both series must have equal length before the result is read, because index
 * i of one is compared with index i of the other. CheckMethod, LinkNextState and IsCheck carry no
 * DataMember, so a data-contract round trip does not keep them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Valvario.Common;

namespace Valvario.DataContract.FileData
{
    [Serializable, DataContract()]
    public class AlarmElement
    {

        [DataMember()]
        public int Space { get; set; }

        [DataMember()]
        public double MaxValue { get; set; }

        [DataMember()]
        public double MinValue { get; set; }

        [DataMember()]
        public double? TopValue { get; set; }

        [DataMember()]
        public double? BottomValue { get; set; }

        [DataMember()]
        public string WatchPointName { get; set; }


        [DataMember()]
        public int Step { get; set; }

        [DataMember()]
        public double[] CompareData { get; set; }

        [DataMember()]
        public int LastHisValueTime { get; set; }

        /// <summary>
        /// Returns the backing list itself and has no setter, so callers fill it with Add rather
        /// than replacing it.
        /// </summary>
        [DataMember()]
        public List<double> HisData { get { return _HisData; } }

        /// <summary>
        /// Read as a percentage: GetAlarmResult compares against CorrelValue / 100, so 80 means
        /// 0.8.
        /// </summary>
        [DataMember()]
        public float CorrelValue { get; set; }

        public bool LinkNextState { get; set; }

        [DataMember()]
        public string PointName { get; set; }

        public ArarmCheckMethod CheckMethod { get; set; }

        private List<double> _HisData = new List<double>();

        public bool GetAlarmResult
        {
            get
            {
                try
                {
                    // A null series or a length mismatch returns false before any rule runs; for
                    // example, 10 reference values against 9 recorded values return false.
                    if (this.HisData == null || CompareData == null || CompareData.Length != this.HisData.Count)
                        return false;

                    switch (CheckMethod)
                    {
                        case ArarmCheckMethod.contrast:
                            double a = 0, R = 0;
                            Statistics.GetCorrelation(CompareData, this.HisData.ToArray(), ref a, ref R);
                            // Passes when the second output of Statistics.GetCorrelation reaches
                            // the threshold, or when the first output is exactly 0 and the second
                            // is NaN; with CorrelValue 80, a second output of 0.75 returns false.
                            if (!((a == 0 && double.IsNaN(R)) || R >= CorrelValue / 100f)) return false;
                            // The band is optional here; without a valid band the correlation test
                            // alone decides.
                            if (TopValue != null && BottomValue != null && TopValue > BottomValue)
                            {
                                for (int i = 0; i < CompareData.Length; i++)
                                {
                                    // Wherever the reference reaches the top limit, the recorded
                                    // value must reach it too; with Top 10, reference 12 and
                                    // recorded 9 the result is false.
                                    if (CompareData[i] >= TopValue.Value && this.HisData[i] < TopValue.Value)
                                    {
                                        return false;
                                    }

                                    // Mirrors the top check: a reference value at or below the
                                    // bottom limit needs the recorded value at or below it as
                                    // well.
                                    if (CompareData[i] <= BottomValue.Value && this.HisData[i] > BottomValue.Value)
                                    {
                                        return false;
                                    }
                                }
                            }
                            return true;

                        // Unlike contrast, this rule needs a valid band; a missing limit, or
                        // TopValue not above BottomValue, returns false.
                        case ArarmCheckMethod.area:
                            if (TopValue != null && BottomValue != null && TopValue > BottomValue)
                            {
                                for (int i = 0; i < CompareData.Length; i++)
                                {
                                    if (CompareData[i] >= TopValue.Value && this.HisData[i] < TopValue.Value)
                                    {
                                        return false;
                                    }

                                    if (CompareData[i] <= BottomValue.Value && this.HisData[i] > BottomValue.Value)
                                    {
                                        return false;
                                    }
                                }

                            }
                            else
                                return false;

                            return true;

                        case ArarmCheckMethod.popple:
                            // Starts at 1 so each step is compared with the one before it. When
                            // the reference rises from 5 to 7, a recorded value of 5 or lower at
                            // that index fails. When the reference falls, the recorded value must
                            // be strictly below the previous reference value.
                            for (int i = 1; i < CompareData.Length; i++)
                            {
                                if (CompareData[i] > CompareData[i - 1] && this.HisData[i] <= CompareData[i - 1])
                                {
                                    return false;
                                }

                                if (CompareData[i] < CompareData[i - 1] && this.HisData[i] >= CompareData[i - 1])
                                {
                                    return false;
                                }

                            }

                            // After the direction test a valid band is still required and is
                            // checked as in the other rules; without one the result is false.
                            if (TopValue != null && BottomValue != null && TopValue > BottomValue)
                            {
                                for (int i = 0; i < CompareData.Length; i++)
                                {
                                    if (CompareData[i] >= TopValue.Value && this.HisData[i] < TopValue.Value)
                                    {
                                        return false;
                                    }

                                    if (CompareData[i] <= BottomValue.Value && this.HisData[i] > BottomValue.Value)
                                    {
                                        return false;
                                    }
                                }
                                return true;
                            }
                            return false;

                        default:
                            return false;
                    }
                }
                catch
                {
                    // Any exception from the statistics call or the loops becomes false instead of
                    // being thrown.
                    return false;
                }
            }
        }

        /// <summary>
        /// Defaults to true through its backing field; GetAlarmResult does not read it.
        /// </summary>
        public bool IsCheck
        {
            get { return _IsCheck; }
            set { _IsCheck = value; }
        }
        private bool _IsCheck = true;
    }
}
