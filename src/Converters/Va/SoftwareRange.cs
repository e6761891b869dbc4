/*
 * Defines seven fixed measurement ranges and turns a range, a unit and an RMS/equivalent-peak
 * selector into a full-scale limit value or a display label. Each instance's Value, 0 to 6, is the
 * index into every seven-entry limit table, so the limit getters pick a table by unit.Value and
 * rmsEq.Value and then read the entry at this.Value. The Get...RangeString methods call the
 * matching getter, multiply by a sensitivity coefficient and format the result.
 * GetSecitivityCoefficient derives that coefficient from a sensor's value per volt.
 */
using System;

namespace SA_A1_FileConverter.Converters.Va
{
    #region SoftwareRange

    /// <summary>
    /// 測定帯域
    /// </summary>
    /// <remarks>
    /// 使用可能な値は次のとおりです。
    /// Range1 測定帯域1コード定義時の文字列
    /// Range2 測定帯域2コード定義時の文字列
    /// Range3 測定帯域3コード定義時の文字列
    /// Range4 測定帯域4コード定義時の文字列
    /// Range5 測定帯域5コード定義時の文字列
    /// Range6 測定帯域6コード定義時の文字列
    /// Range7 測定帯域7コード定義時の文字列
    /// </remarks>
    public class SoftwareRange
    {
        /// <summary>
        /// 値
        /// </summary>
        public int Value { get; private set; }

        /// <summary>
        /// テキスト
        /// </summary>
        public string Text { get; private set; }

        /// <summary>
        /// 入力レンジ
        /// </summary>
        public InputRange InputRange { get; private set; }

        /// <summary>
        /// Value doubles as the column index into every limit table below, so Range1 reads entry 0
        /// and Range7 reads entry 6. Range1 to Range5 share InputRange.Range10V, and Range6 and
        /// Range7 use Range1V.
        /// </summary>
        public static readonly SoftwareRange Range1 = new SoftwareRange(0, "Range 1", InputRange.Range10V);
        public static readonly SoftwareRange Range2 = new SoftwareRange(1, "Range 2", InputRange.Range10V);
        public static readonly SoftwareRange Range3 = new SoftwareRange(2, "Range 3", InputRange.Range10V);
        public static readonly SoftwareRange Range4 = new SoftwareRange(3, "Range 4", InputRange.Range10V);
        public static readonly SoftwareRange Range5 = new SoftwareRange(4, "Range 5", InputRange.Range10V);
        public static readonly SoftwareRange Range6 = new SoftwareRange(5, "Range 6", InputRange.Range1V);
        public static readonly SoftwareRange Range7 = new SoftwareRange(6, "Range 7", InputRange.Range1V);

        /// <summary>
        /// Protected, so outside subclasses the seven static fields are the only instances that
        /// Array and ValueOf can return.
        /// </summary>
        protected SoftwareRange(int value, string text, InputRange inputRange)
        {
            this.Value = value;
            this.Text = text;
            this.InputRange = inputRange;
        }

        /// <summary>
        /// Builds a fresh array on every read, in ascending Value order, so a caller that changes
        /// its copy leaves the statics untouched.
        /// </summary>
        public static SoftwareRange[] Array
        {
            get
            {
                return new SoftwareRange[] {
						Range1,
						Range2,
						Range3,
						Range4,
						Range5,
						Range6,
						Range7,
					};
            }
        }

        /// <summary>
        /// Linear search by Value. Any value other than 0 to 6 yields null rather than an
        /// exception, so callers must check the result.
        /// </summary>
        public static SoftwareRange ValueOf(int value)
        {
            for (int i = 0; i < Array.Length; i++)
            {
                if (Array[i].Value == value)
                {
                    return Array[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Custom numeric format with at least one integer digit and at most six decimals, trailing
        /// zeros dropped, so 1000.0 prints as "1000" and 0.316 as "0.316". It uses the current
        /// culture's decimal separator.
        /// </summary>
        private static readonly string SOFTWARE_RANGE_FORMAT = "0.######";

        /// <summary>
        /// Each table has seven entries indexed by SoftwareRange.Value, largest limit first. In the
        /// metric and G tables each step divides by about 3.16, so two steps make a factor of ten.
        /// In each RMS/EQ_0_P pair the two tables hold the same numbers.
        /// </summary>
        private static readonly double[] ACC_RMS_METRE_PER_SECOND_SQUARED = new double[] {
				1000.0, 316.0, 100.0, 31.6, 10.0, 3.16, 1.0
		};
        private static readonly double[] ACC_EQ_0_P_METRE_PER_SECOND_SQUARED = new double[] {
				1000.0, 316.0, 100.0, 31.6, 10.0, 3.16, 1.0
		};
        private static readonly double[] ACC_RMS_G = new double[] {
				100.0, 31.6, 10.0, 3.16, 1.0, 0.316, 0.1
		};
        private static readonly double[] ACC_EQ_0_P_G = new double[] {
				100.0, 31.6, 10.0, 3.16, 1.0, 0.316, 0.1
		};
        private static readonly double[] ACC_RMS_INCH_PER_SECOND_SQUARED = new double[] {
				(double)50000.0, (double)15000.0, (double)5000.0,
				(double)1500.0, (double)500.0, (double)150.0, (double)50.0
		};
        private static readonly double[] ACC_EQ_0_P_INCH_PER_SECOND_SQUARED = new double[] {
				(double)50000.0, (double)15000.0, (double)5000.0,
				(double)1500.0, (double)500.0, (double)150.0, (double)50.0
		};

        private static readonly double[] VEL_RMS_MILLI_METRE_PER_SECOND = new double[] {
				3160.0, 1000.0, 316.0, 100.0, 31.6, 10.0, 3.16
		};
        private static readonly double[] VEL_EQ_0_P_MILLI_METRE_PER_SECOND = new double[] {
				3160.0, 1000.0, 316.0, 100.0, 31.6, 10.0, 3.16
		};
        private static readonly double[] VEL_RMS_INCH_PER_SECOND = new double[] {
				150.0, 50.0, 15.0, 5.0, 1.5, 0.5, 0.15
		};
        private static readonly double[] VEL_EQ_0_P_INCH_PER_SECOND = new double[] {
				150.0, 50.0, 15.0, 5.0, 1.5, 0.5, 0.15
		};

        private static readonly double[] DISP_RMS_MILLI_METRE = new double[] {
				31.6, 10.0, 3.16, 1.0, 0.316, 0.1, 0.0316
		};
        private static readonly double[] DISP_EQ_0_P_MILLI_METRE = new double[] {
				31.6, 10.0, 3.16, 1.0, 0.316, 0.1, 0.0316
		};
        /// <summary>
        /// The peak-to-peak tables are the only ones that differ from their RMS partner. For
        /// millimetres and micrometres each entry is about 3.16 times the RMS entry, for example
        /// 100.0 against 31.6 for Range1.
        /// </summary>
        private static readonly double[] DISP_EQ_P_P_MILLI_METRE = new double[] {
				100.0, 31.6, 10.0, 3.16, 1.0, 0.316, 0.1
		};

        private static readonly double[] DISP_RMS_MICRO_METRE = new double[] {
				(double)31600.0, (double)10000.0, (double)3160.0, (double)1000.0,
				(double)316.0, (double)100.0, (double)31.6
		};
        private static readonly double[] DISP_EQ_0_P_MICRO_METRE = new double[] {
				(double)31600.0, (double)10000.0, (double)3160.0, (double)1000.0,
				(double)316.0, (double)100.0, (double)31.6
		};
        private static readonly double[] DISP_EQ_P_P_MICRO_METRE = new double[] {
				(double)100000.0, (double)31600.0, (double)10000.0, (double)3160.0,
				(double)1000.0, (double)316.0, (double)100.0
		};

        private static readonly double[] DISP_RMS_MIL = new double[] {
				(double)1500.0, (double)500.0, (double)150.0, (double)50.0,
				(double)15.0, (double)5.0, (double)1.5
		};
        private static readonly double[] DISP_EQ_0_P_MIL = new double[] {
				(double)1500.0, (double)500.0, (double)150.0, (double)50.0,
				(double)15.0, (double)5.0, (double)1.5
		};
        /// <summary>
        /// For mil the peak-to-peak entries are twice the RMS entries, for example 3000.0 against
        /// 1500.0.
        /// </summary>
        private static readonly double[] DISP_EQ_P_P_MIL = new double[] {
				(double)3000.0, (double)1000.0, (double)300.0, (double)100.0,
				(double)30.0, (double)10.0, (double)3.0
		};

        private static readonly double[] ACC_ENV_RMS_METRE_PER_SECOND_SQUARED = new double[] {
				1000.0, 316.0, 100.0, 31.6, 10.0, 3.16, 1.0
		};
        private static readonly double[] ACC_ENV_EQ_0_P_METRE_PER_SECOND_SQUARED = new double[] {
				1000.0, 316.0, 100.0, 31.6, 10.0, 3.16, 1.0
		};
        private static readonly double[] ACC_ENV_RMS_G = new double[] {
				100.0, 31.6, 10.0, 3.16, 1.0, 0.316, 0.1
		};
        private static readonly double[] ACC_ENV_EQ_0_P_G = new double[] {
				100.0, 31.6, 10.0, 3.16, 1.0, 0.316, 0.1
		};
        private static readonly double[] ACC_ENV_RMS_INCH_PER_SECOND_SQUARED = new double[] {
				(double)50000.0, (double)15000.0, (double)5000.0,
				(double)1500.0, (double)500.0, (double)150.0, (double)50.0
		};
        private static readonly double[] ACC_ENV_EQ_0_P_INCH_PER_SECOND_SQUARED = new double[] {
				(double)50000.0, (double)15000.0, (double)5000.0,
				(double)1500.0, (double)500.0, (double)150.0, (double)50.0
		};

        /// <summary>
        /// Unit 0 reads the METRE_PER_SECOND_SQUARED tables, 1 the G tables and 2 the
        /// INCH_PER_SECOND_SQUARED tables. Then rmsEq 0 picks RMS and 1 picks EQ_0_P. Example:
        /// Range3 (Value 2) with unit 1 and rmsEq 0 returns ACC_RMS_G[2] = 10.0.
        /// </summary>
        public double GetAccRangeLimitValue(AccUnit unit, RmsEq rmsEq)
        {
            switch (unit.Value)
            {
                case 0:
                    switch (rmsEq.Value)
                    {
                        case 0: return ACC_RMS_METRE_PER_SECOND_SQUARED[this.Value];
                        case 1: return ACC_EQ_0_P_METRE_PER_SECOND_SQUARED[this.Value];
                    }
                    break;
                case 1:
                    switch (rmsEq.Value)
                    {
                        case 0: return ACC_RMS_G[this.Value];
                        case 1: return ACC_EQ_0_P_G[this.Value];
                    }
                    break;
                case 2:
                    switch (rmsEq.Value)
                    {
                        case 0: return ACC_RMS_INCH_PER_SECOND_SQUARED[this.Value];
                        case 1: return ACC_EQ_0_P_INCH_PER_SECOND_SQUARED[this.Value];
                    }
                    break;
            }
            // Reached for any unit or rmsEq value not listed, including an rmsEq that leaves an
            // inner switch through break. The message uses the ToString of both objects.
            throw new Exception("Invalid unit=" + unit + " rmsEq=" + rmsEq);
        }

        /// <summary>
        /// Unit 0 reads the MILLI_METRE_PER_SECOND tables and unit 1 the INCH_PER_SECOND tables,
        /// and any other unit throws. Example: Range1 with unit 0 and rmsEq 1 returns 3160.0.
        /// </summary>
        public double GetVelRangeLimitValue(VelUnit unit, RmsEq rmsEq)
        {
            switch (unit.Value)
            {
                case 0:
                    switch (rmsEq.Value)
                    {
                        case 0: return VEL_RMS_MILLI_METRE_PER_SECOND[this.Value];
                        case 1: return VEL_EQ_0_P_MILLI_METRE_PER_SECOND[this.Value];
                    }
                    break;
                case 1:
                    switch (rmsEq.Value)
                    {
                        case 0: return VEL_RMS_INCH_PER_SECOND[this.Value];
                        case 1: return VEL_EQ_0_P_INCH_PER_SECOND[this.Value];
                    }
                    break;
            }
            throw new Exception("Invalid unit=" + unit + " rmsEq=" + rmsEq);
        }

        /// <summary>
        /// Displacement also accepts rmsEq 2 for peak-to-peak. Unit 0 reads the MICRO_METRE tables,
        /// 1 the MIL tables and 2 the MILLI_METRE tables. Example: Range4 (Value 3) with unit 1 and
        /// rmsEq 2 returns DISP_EQ_P_P_MIL[3] = 100.0.
        /// </summary>
        public double GetDispRangeLimitValue(DispUnit unit, RmsEq rmsEq)
        {
            switch (unit.Value)
            {
                case 0:
                    switch (rmsEq.Value)
                    {
                        case 0: return DISP_RMS_MICRO_METRE[this.Value];
                        case 1: return DISP_EQ_0_P_MICRO_METRE[this.Value];
                        case 2: return DISP_EQ_P_P_MICRO_METRE[this.Value];
                    }
                    break;
                case 1:
                    switch (rmsEq.Value)
                    {
                        case 0: return DISP_RMS_MIL[this.Value];
                        case 1: return DISP_EQ_0_P_MIL[this.Value];
                        case 2: return DISP_EQ_P_P_MIL[this.Value];
                    }
                    break;
                case 2:
                    switch (rmsEq.Value)
                    {
                        case 0: return DISP_RMS_MILLI_METRE[this.Value];
                        case 1: return DISP_EQ_0_P_MILLI_METRE[this.Value];
                        case 2: return DISP_EQ_P_P_MILLI_METRE[this.Value];
                    }
                    break;
            }
            throw new Exception("Invalid unit=" + unit + " rmsEq=" + rmsEq);
        }

        /// <summary>
        /// Uses the separate ACC_ENV tables with the same unit and rmsEq mapping as
        /// GetAccRangeLimitValue. They hold the same numbers as the ACC tables, so a change to one
        /// set does not carry over to the other.
        /// </summary>
        public double GetAccEnvRangeLimitValue(AccUnit unit, RmsEq rmsEq)
        {
            switch (unit.Value)
            {
                case 0:
                    switch (rmsEq.Value)
                    {
                        case 0: return ACC_ENV_RMS_METRE_PER_SECOND_SQUARED[this.Value];
                        case 1: return ACC_ENV_EQ_0_P_METRE_PER_SECOND_SQUARED[this.Value];
                    }
                    break;
                case 1:
                    switch (rmsEq.Value)
                    {
                        case 0: return ACC_ENV_RMS_G[this.Value];
                        case 1: return ACC_ENV_EQ_0_P_G[this.Value];
                    }
                    break;
                case 2:
                    switch (rmsEq.Value)
                    {
                        case 0: return ACC_ENV_RMS_INCH_PER_SECOND_SQUARED[this.Value];
                        case 1: return ACC_ENV_EQ_0_P_INCH_PER_SECOND_SQUARED[this.Value];
                    }
                    break;
            }
            throw new Exception("Invalid unit=" + unit + " rmsEq=" + rmsEq);
        }

        /// <summary>
        /// Example: Range6 with unit 1 and rmsEq 0 gives 0.316, and with coefficient 10.0 that
        /// becomes 3.16, shown as "Range 6 (3.16 " plus unit.Text plus ")". The six-decimal format
        /// also hides floating-point noise in the product.
        /// </summary>
        public string GetAccRangeString(AccUnit unit, RmsEq rmsEq, double sensitivityCoefficient)
        {
            return this.Text + " (" + (GetAccRangeLimitValue(unit, rmsEq) * sensitivityCoefficient).ToString(SOFTWARE_RANGE_FORMAT) + " " + unit.Text + ")";
        }

        public string GetVelRangeString(VelUnit unit, RmsEq rmsEq, double sensitivityCoefficient)
        {
            return this.Text + " (" + (GetVelRangeLimitValue(unit, rmsEq) * sensitivityCoefficient).ToString(SOFTWARE_RANGE_FORMAT) + " " + unit.Text + ")";
        }

        public string GetDispRangeString(DispUnit unit, RmsEq rmsEq, double sensitivityCoefficient)
        {
            return this.Text + " (" + (GetDispRangeLimitValue(unit, rmsEq) * sensitivityCoefficient).ToString(SOFTWARE_RANGE_FORMAT) + " " + unit.Text + ")";
        }

        /// <summary>
        /// Unlike the other three label builders this one writes no unit text, so Range1 with unit
        /// 0, rmsEq 0 and coefficient 1.0 gives "Range 1 (1000)".
        /// </summary>
        public string GetAccEnvRangeString(AccUnit unit, RmsEq rmsEq, double sensitivityCoefficient)
        {
            return this.Text + " (" + (GetAccEnvRangeLimitValue(unit, rmsEq) * sensitivityCoefficient).ToString(SOFTWARE_RANGE_FORMAT) + ")";
        }

        /// <summary>
        /// Takes 1000 / accValuePerVolt and rounds it to four decimals. Below 1 maps to 10.0, 1 up
        /// to but not including 10 maps to 1.0, and 10 or more maps to 0.1. Examples: 2000 gives
        /// 0.5 and returns 10.0, 250 gives 4 and returns 1.0, and 100 gives 10 and returns 0.1.
        /// </summary>
        public static double GetSecitivityCoefficient(double accValuePerVolt)
        {
            double value = (1.0 / accValuePerVolt) * 1000.0; // mV/g
            value *= 10000.0;
            // Rounding before the comparisons settles near-boundary inputs. For example 100.00001
            // gives 9.999999, which becomes 99999.99 and rounds to 100000, so the method returns
            // 0.1 rather than 1.0. Math.Round here rounds halves to even.
            value = Math.Round(value);
            value /= 10000.0;

            if (value.CompareTo(1.0) < 0)
            {
                return 10.0;
            }
            else if (value.CompareTo(1.0) >= 0 && value.CompareTo(10.0) < 0)
            {
                return 1.0;
            }
            else if (value.CompareTo(10.0) >= 0)
            {
                return 0.1;
            }
            else
            {
                throw new Exception("Non support milliVoltPerValue : " + value);
            }
        }
    }

    #endregion
}
