/*
 * Converts raw per-channel vibration readings into scaled values and decibel levels for
 * acceleration, velocity and displacement. The constructor picks one of two sets of per-bit
 * divisors from the analysis mode. SetValuePerVolts, SetDbReferences and SetSoftwareRange then
 * precompute per-channel tables, while SetRmsEq and SetUnit store the RMS coefficients and display
 * units. The Get methods only read those tables, choosing a table by the unit's Value, so every
 * setter they depend on must run before them. Each table holds four channels, indexed 0 to 3.
 */
using System;
namespace SA_A1_FileConverter.Converters.Va
{
	internal class VaValueUtil
	{
		/// <summary>
		/// These are shared constants. The per-bit divisors come in a 32-bit set and a 24-bit set,
		/// and only one set is copied into the instance. COEF_POW_2_31 is the final multiplier in
		/// every GetVm method.
		/// </summary>
		private static readonly double SQRT2 = Math.Sqrt(2.0);
		private static readonly double COEF_POW_2_31 = Math.Pow(2.0, 31.0);
		private static readonly double COEF_POW_10_1 = 10.0;
		private static readonly double COEF_POW_10_2 = Math.Pow(10.0, 2.0);
		private static readonly double COEF_POW_10_3 = Math.Pow(10.0, 3.0);
		private static readonly double COEF_POW_10_4 = Math.Pow(10.0, 4.0);
		private static readonly double COEF_G = 9.80665;
		private static readonly double COEF_IN = 25.4;
		private static readonly double COEF_IN_PER_S2 = 25.4 * Math.Pow(10.0, -3.0);
		private static readonly double COEF_ACC_TO_VEL = 0.047746482927568605;
		private static readonly double COEF_VEL_TO_DISP = 0.05305164769729845;
		private static readonly double COEF_ACC_TO_VPB_32BIT = 1474560000.0;
		private static readonly double COEF_VEL_TO_VPB_32BIT = 1404765440.0;
		private static readonly double COEF_DISP_TO_VPB_32BIT = 1403791872.0;
		private static readonly double COEF_ACC_TO_VPB_24BIT = 5760000.0;
		private static readonly double COEF_VEL_TO_VPB_24BIT = 5487365.0;
		private static readonly double COEF_DISP_TO_VPB_24BIT = 5483562.0;
		private RmsEq accRmsEq;
		private RmsEq velRmsEq;
		private RmsEq dispRmsEq;
		private AccUnit accUnit;
		private VelUnit velUnit;
		private DispUnit dispUnit;
		/// <summary>
		/// Per-channel tables of four entries each. The numbered variants hold the same quantity in
		/// different units, and any entry a setter never writes stays 0.0.
		/// </summary>
		private double[] accValuePerBit1 = new double[4];
		private double[] accValuePerBit2 = new double[4];
		private double[] accValuePerBit3 = new double[4];
		private double[] accVoltPerBit = new double[4];
		private double[] accDbReference1 = new double[4];
		private double[] accDbReference2 = new double[4];
		private double[] accDbReference3 = new double[4];
		private double[] velValuePerBit1 = new double[4];
		private double[] velValuePerBit2 = new double[4];
		private double[] velValuePerBit3 = new double[4];
		private double[] velVoltPerBit = new double[4];
		private double[] velDbReference1 = new double[4];
		private double[] velDbReference2 = new double[4];
		private double[] velDbReference3 = new double[4];
		private double[] dispValuePerBit1 = new double[4];
		private double[] dispValuePerBit2 = new double[4];
		private double[] dispValuePerBit3 = new double[4];
		private double[] dispValuePerBit4 = new double[4];
		private double[] dispVoltPerBit = new double[4];
		private double[] dispDbReference1 = new double[4];
		private double[] dispDbReference2 = new double[4];
		private double[] dispDbReference3 = new double[4];
		private double[] dispDbReference4 = new double[4];
		/// <summary>
		/// Per-channel factor from SetSoftwareRange. Every GetVm result and every GetFt
		/// value-per-bit and volt-per-bit result is multiplied by it.
		/// </summary>
		private double[] softwareRangeCoef = new double[4];
		/// <summary>
		/// Divisors chosen by the constructor and read only in SetValuePerVolts.
		/// </summary>
		private double coefAccToValuePerBit;
		private double coefVelToValuePerBit;
		private double coefDispToValuePerBit;
		/// <summary>
		/// A mode Value of 0 selects the 32-bit divisors and 1 selects the 24-bit ones; any other
		/// value leaves all three divisors at 0.0.
		/// </summary>
		public VaValueUtil(AnalysisMode analysisMode)
		{
			switch (analysisMode.Value)
			{
			case 0:
				this.coefAccToValuePerBit = VaValueUtil.COEF_ACC_TO_VPB_32BIT;
				this.coefVelToValuePerBit = VaValueUtil.COEF_VEL_TO_VPB_32BIT;
				this.coefDispToValuePerBit = VaValueUtil.COEF_DISP_TO_VPB_32BIT;
				break;
			case 1:
				this.coefAccToValuePerBit = VaValueUtil.COEF_ACC_TO_VPB_24BIT;
				this.coefVelToValuePerBit = VaValueUtil.COEF_VEL_TO_VPB_24BIT;
				this.coefDispToValuePerBit = VaValueUtil.COEF_DISP_TO_VPB_24BIT;
				break;
			}
		}
		/// <summary>
		/// The stored coefficients multiply the GetVm and GetVmDb results, and the
		/// GetFt...RmsEqCoefficient methods return them unchanged.
		/// </summary>
		public void SetRmsEq(RmsEq accRmsEq, RmsEq velRmsEq, RmsEq dispRmsEq)
		{
			this.accRmsEq = accRmsEq;
			this.velRmsEq = velRmsEq;
			this.dispRmsEq = dispRmsEq;
		}
		/// <summary>
		/// Each unit's Value selects which numbered table the Get methods read. A value outside the
		/// cases a method handles makes that method throw.
		/// </summary>
		public void SetUnit(AccUnit accUnit, VelUnit velUnit, DispUnit dispUnit)
		{
			this.accUnit = accUnit;
			this.velUnit = velUnit;
			this.dispUnit = dispUnit;
		}
		/// <summary>
		/// Builds the value-per-bit tables for each channel in valuePerVolts. Entries past the
		/// array's length keep their previous values, and more than four entries throw
		/// IndexOutOfRangeException. Velocity is derived from acceleration and displacement from
		/// velocity, each by a fixed factor, and then every unit variant is divided by the divisor
		/// for its mode.
		/// </summary>
		public void SetValuePerVolts(double[] valuePerVolts)
		{
			for (int i = 0; i < valuePerVolts.Length; i++)
			{
				// Peak scaling: a value-per-volt of 1.0 gives acc1 = 1.41421; in 32-bit mode
				// accValuePerBit1 = 1.41421 / 1474560000.
				double acc1 = VaValueUtil.SQRT2 * valuePerVolts[i];
				// acc2 and acc3 are the same acceleration expressed in the other two acceleration
				// units, divided by 9.80665 and by 0.0254.
				double acc2 = acc1 / VaValueUtil.COEF_G;
				double acc3 = acc1 / VaValueUtil.COEF_IN_PER_S2;
				this.accValuePerBit1[i] = acc1 / this.coefAccToValuePerBit;
				this.accValuePerBit2[i] = acc2 / this.coefAccToValuePerBit;
				this.accValuePerBit3[i] = acc3 / this.coefAccToValuePerBit;
				double vel1 = acc1 * VaValueUtil.COEF_ACC_TO_VEL;
				// vel2 is vel1 scaled by 1000, and vel3 converts that by 25.4.
				double vel2 = vel1 * VaValueUtil.COEF_POW_10_3;
				double vel3 = vel2 / VaValueUtil.COEF_IN;
				this.velValuePerBit1[i] = vel1 / this.coefVelToValuePerBit;
				this.velValuePerBit2[i] = vel2 / this.coefVelToValuePerBit;
				this.velValuePerBit3[i] = vel3 / this.coefVelToValuePerBit;
				double disp1 = vel1 * VaValueUtil.COEF_VEL_TO_DISP;
				// disp2 and disp3 step the displacement by a factor of 1000 each; disp4 divides disp3
				// by 25.4.
				double disp2 = disp1 * VaValueUtil.COEF_POW_10_3;
				double disp3 = disp2 * VaValueUtil.COEF_POW_10_3;
				double disp4 = disp3 / VaValueUtil.COEF_IN;
				this.dispValuePerBit1[i] = disp1 / this.coefDispToValuePerBit;
				this.dispValuePerBit2[i] = disp2 / this.coefDispToValuePerBit;
				this.dispValuePerBit3[i] = disp3 / this.coefDispToValuePerBit;
				this.dispValuePerBit4[i] = disp4 / this.coefDispToValuePerBit;
				// The volt-per-bit entries start from SQRT2 alone and do not use valuePerVolts, so
				// they are the same for every channel in a given mode.
				double accVolt = VaValueUtil.SQRT2;
				double velVolt = accVolt * VaValueUtil.COEF_ACC_TO_VEL;
				double dispVolt = velVolt * VaValueUtil.COEF_VEL_TO_DISP;
				this.accVoltPerBit[i] = accVolt / this.coefAccToValuePerBit;
				this.velVoltPerBit[i] = velVolt / this.coefVelToValuePerBit;
				this.dispVoltPerBit[i] = dispVolt / this.coefDispToValuePerBit;
			}
		}
		/// <summary>
		/// Derives dB reference levels for every unit variant from one reference per channel. With
		/// a reference of 1.0: accDbReference2 = 0.10197, accDbReference3 = 39.37, velDbReference1
		/// = 0.001, velDbReference2 = 1.0, velDbReference3 = 0.03937, dispDbReference1 = 0.0001,
		/// dispDbReference2 = 0.1, dispDbReference3 = 100 and dispDbReference4 = 3.937.
		/// </summary>
		public void SetDbReferences(double[] dbReferences)
		{
			for (int i = 0; i < dbReferences.Length; i++)
			{
				this.accDbReference1[i] = dbReferences[i];
				this.accDbReference2[i] = dbReferences[i] / VaValueUtil.COEF_G;
				this.accDbReference3[i] = dbReferences[i] / VaValueUtil.COEF_IN_PER_S2;
				this.velDbReference1[i] = this.accDbReference1[i] / VaValueUtil.COEF_POW_10_3;
				this.velDbReference2[i] = this.accDbReference1[i];
				this.velDbReference3[i] = this.accDbReference3[i] / VaValueUtil.COEF_POW_10_3;
				this.dispDbReference1[i] = this.accDbReference1[i] / VaValueUtil.COEF_POW_10_4;
				this.dispDbReference2[i] = this.accDbReference1[i] / VaValueUtil.COEF_POW_10_1;
				this.dispDbReference3[i] = this.accDbReference1[i] * VaValueUtil.COEF_POW_10_2;
				// dispDbReference4 is built from dispDbReference2, so that entry must be assigned
				// earlier in the same pass.
				this.dispDbReference4[i] = this.dispDbReference2[i] / VaValueUtil.COEF_IN_PER_S2;
			}
		}
		/// <summary>
		/// A null range stores the InvalidValue.DOUBLE sentinel for that channel instead of
		/// throwing, and that sentinel then enters every product for the channel.
		/// </summary>
		public void SetSoftwareRange(SoftwareRange[] softwareRanges)
		{
			for (int i = 0; i < softwareRanges.Length; i++)
			{
				if (softwareRanges[i] != null)
				{
					this.softwareRangeCoef[i] = softwareRanges[i].InputRange.Vrms;
				}
				else
				{
					this.softwareRangeCoef[i] = InvalidValue.DOUBLE;
				}
			}
		}
		/// <summary>
		/// Computes scaled RMS acceleration as accRms × value-per-bit for the unit × software range
		/// × RMS coefficient × 2^31. In 32-bit mode, with a value-per-volt of 1.0, a range factor
		/// of 1.0 and a coefficient of 1.0, unit 0 gives 1.41421 / 1474560000 × 2147483648 ≈ 2.06
		/// per unit of accRms. Units 0, 1 and 2 read accValuePerBit1, 2 and 3; any other Value
		/// throws.
		/// </summary>
		public double GetVmAcc(int channel, double accRms)
		{
			int value = this.accUnit.Value;
			if (value == 0)
			{
				return accRms * this.accValuePerBit1[channel] * this.softwareRangeCoef[channel] * this.accRmsEq.Coefficient * VaValueUtil.COEF_POW_2_31;
			}
			if (value == 1)
			{
				return accRms * this.accValuePerBit2[channel] * this.softwareRangeCoef[channel] * this.accRmsEq.Coefficient * VaValueUtil.COEF_POW_2_31;
			}
			if (value != 2)
			{
				throw new Exception("Invalod accUnit " + this.accUnit.Text);
			}
			return accRms * this.accValuePerBit3[channel] * this.softwareRangeCoef[channel] * this.accRmsEq.Coefficient * VaValueUtil.COEF_POW_2_31;
		}
		/// <summary>
		/// Same product as GetVmAcc but without the RMS coefficient, since the input is a peak
		/// value.
		/// </summary>
		public double GetVmAccPeak(int channel, double accPeak)
		{
			int value = this.accUnit.Value;
			if (value == 0)
			{
				return accPeak * this.accValuePerBit1[channel] * this.softwareRangeCoef[channel] * VaValueUtil.COEF_POW_2_31;
			}
			if (value == 1)
			{
				return accPeak * this.accValuePerBit2[channel] * this.softwareRangeCoef[channel] * VaValueUtil.COEF_POW_2_31;
			}
			if (value != 2)
			{
				throw new Exception("Invalid accUnit = " + this.accUnit.Text);
			}
			return accPeak * this.accValuePerBit3[channel] * this.softwareRangeCoef[channel] * VaValueUtil.COEF_POW_2_31;
		}
		/// <summary>
		/// Velocity unit 0 reads velValuePerBit2 and unit 1 reads velValuePerBit3; any other Value
		/// throws.
		/// </summary>
		public double GetVmVel(int channel, double velRms)
		{
			int value = this.velUnit.Value;
			if (value == 0)
			{
				return velRms * this.velValuePerBit2[channel] * this.softwareRangeCoef[channel] * this.velRmsEq.Coefficient * VaValueUtil.COEF_POW_2_31;
			}
			if (value != 1)
			{
				throw new Exception("Invalid velUnit = " + this.velUnit.Text);
			}
			return velRms * this.velValuePerBit3[channel] * this.softwareRangeCoef[channel] * this.velRmsEq.Coefficient * VaValueUtil.COEF_POW_2_31;
		}
		/// <summary>
		/// Displacement unit 0 reads dispValuePerBit3, unit 1 reads dispValuePerBit4 and unit 2
		/// reads dispValuePerBit2. The branches below test the units in the order 0, 2, 1.
		/// </summary>
		public double GetVmDisp(int channel, double dispRms)
		{
			int value = this.dispUnit.Value;
			if (value == 0)
			{
				return dispRms * this.dispValuePerBit3[channel] * this.softwareRangeCoef[channel] * this.dispRmsEq.Coefficient * VaValueUtil.COEF_POW_2_31;
			}
			if (value != 1)
			{
				if (value != 2)
				{
					throw new Exception("Invalid dispUnit = " + this.dispUnit.Text);
				}
				return dispRms * this.dispValuePerBit2[channel] * this.softwareRangeCoef[channel] * this.dispRmsEq.Coefficient * VaValueUtil.COEF_POW_2_31;
			}
			else
			{
				return dispRms * this.dispValuePerBit4[channel] * this.softwareRangeCoef[channel] * this.dispRmsEq.Coefficient * VaValueUtil.COEF_POW_2_31;
			}
		}
		/// <summary>
		/// Computes the same product as GetVmAcc, then converts it to decibels as 20 × log10(d /
		/// reference) against the matching accDbReference table, so a value ten times the reference
		/// gives 20 dB. A d that InvalidValue.IsInvalid flags is returned unchanged. A d of zero
		/// gives negative infinity from Math.Log10, and a negative d gives NaN.
		/// </summary>
		public double GetVmAccDb(int channel, double accRms)
		{
			int value = this.accUnit.Value;
			double d;
			if (value == 0)
			{
				d = accRms * this.accValuePerBit1[channel] * this.softwareRangeCoef[channel] * this.accRmsEq.Coefficient * VaValueUtil.COEF_POW_2_31;
				if (!InvalidValue.IsInvalid(d))
				{
					d = 20.0 * Math.Log10(d / this.accDbReference1[channel]);
				}
				return d;
			}
			if (value == 1)
			{
				d = accRms * this.accValuePerBit2[channel] * this.softwareRangeCoef[channel] * this.accRmsEq.Coefficient * VaValueUtil.COEF_POW_2_31;
				if (!InvalidValue.IsInvalid(d))
				{
					d = 20.0 * Math.Log10(d / this.accDbReference2[channel]);
				}
				return d;
			}
			if (value != 2)
			{
				throw new Exception("Invalid accUnit = " + this.accUnit.Text);
			}
			d = accRms * this.accValuePerBit3[channel] * this.softwareRangeCoef[channel] * this.accRmsEq.Coefficient * VaValueUtil.COEF_POW_2_31;
			if (!InvalidValue.IsInvalid(d))
			{
				d = 20.0 * Math.Log10(d / this.accDbReference3[channel]);
			}
			return d;
		}
		/// <summary>
		/// Velocity dB pairs velValuePerBit2 with velDbReference2 for unit 0, and velValuePerBit3
		/// with velDbReference3 for unit 1.
		/// </summary>
		public double GetVmVelDb(int channel, double velRms)
		{
			int value = this.velUnit.Value;
			double d;
			if (value == 0)
			{
				d = velRms * this.velValuePerBit2[channel] * this.softwareRangeCoef[channel] * this.velRmsEq.Coefficient * VaValueUtil.COEF_POW_2_31;
				if (!InvalidValue.IsInvalid(d))
				{
					d = 20.0 * Math.Log10(d / this.velDbReference2[channel]);
				}
				return d;
			}
			if (value != 1)
			{
				throw new Exception("Invalid velUnit = " + this.velUnit.Text);
			}
			d = velRms * this.velValuePerBit3[channel] * this.softwareRangeCoef[channel] * this.velRmsEq.Coefficient * VaValueUtil.COEF_POW_2_31;
			if (!InvalidValue.IsInvalid(d))
			{
				d = 20.0 * Math.Log10(d / this.velDbReference3[channel]);
			}
			return d;
		}
		/// <summary>
		/// Displacement dB reads table 2 for unit 0, table 3 for unit 1 and table 4 for unit 2, for
		/// both the value-per-bit and the reference. This mapping is not the one used by GetVmDisp
		/// and GetFtDispValuePerBit.
		/// </summary>
		public double GetVmDispDb(int channel, double dispRms)
		{
			int value = this.dispUnit.Value;
			double d;
			if (value == 0)
			{
				d = dispRms * this.dispValuePerBit2[channel] * this.softwareRangeCoef[channel] * this.dispRmsEq.Coefficient * VaValueUtil.COEF_POW_2_31;
				if (!InvalidValue.IsInvalid(d))
				{
					d = 20.0 * Math.Log10(d / this.dispDbReference2[channel]);
				}
				return d;
			}
			if (value == 1)
			{
				d = dispRms * this.dispValuePerBit3[channel] * this.softwareRangeCoef[channel] * this.dispRmsEq.Coefficient * VaValueUtil.COEF_POW_2_31;
				if (!InvalidValue.IsInvalid(d))
				{
					d = 20.0 * Math.Log10(d / this.dispDbReference3[channel]);
				}
				return d;
			}
			if (value != 2)
			{
				throw new Exception("Invalid dispUnit = " + this.dispUnit.Text);
			}
			d = dispRms * this.dispValuePerBit4[channel] * this.softwareRangeCoef[channel] * this.dispRmsEq.Coefficient * VaValueUtil.COEF_POW_2_31;
			if (!InvalidValue.IsInvalid(d))
			{
				d = 20.0 * Math.Log10(d / this.dispDbReference4[channel]);
			}
			return d;
		}
		/// <summary>
		/// Returns the value-per-bit scaled only by the software range, with neither the RMS
		/// coefficient nor 2^31. Units map to tables as in GetVmAcc.
		/// </summary>
		public double GetFtAccValuePerBit(int channel)
		{
			int value = this.accUnit.Value;
			if (value == 0)
			{
				return this.accValuePerBit1[channel] * this.softwareRangeCoef[channel];
			}
			if (value == 1)
			{
				return this.accValuePerBit2[channel] * this.softwareRangeCoef[channel];
			}
			if (value != 2)
			{
				throw new Exception("Invalid accUnit = " + this.accUnit.Text);
			}
			return this.accValuePerBit3[channel] * this.softwareRangeCoef[channel];
		}
		public double GetFtVelValuePerBit(int channel)
		{
			int value = this.velUnit.Value;
			if (value == 0)
			{
				return this.velValuePerBit2[channel] * this.softwareRangeCoef[channel];
			}
			if (value != 1)
			{
				throw new Exception("Invalid velUnit = " + this.velUnit.Text);
			}
			return this.velValuePerBit3[channel] * this.softwareRangeCoef[channel];
		}
		/// <summary>
		/// Uses the same unit mapping as GetVmDisp: unit 0 reads table 3, unit 1 reads table 4 and
		/// unit 2 reads table 2.
		/// </summary>
		public double GetFtDispValuePerBit(int channel)
		{
			int value = this.dispUnit.Value;
			if (value == 0)
			{
				return this.dispValuePerBit3[channel] * this.softwareRangeCoef[channel];
			}
			if (value == 1)
			{
				return this.dispValuePerBit4[channel] * this.softwareRangeCoef[channel];
			}
			if (value != 2)
			{
				throw new Exception("Invalid dispUnit = " + this.dispUnit.Text);
			}
			return this.dispValuePerBit2[channel] * this.softwareRangeCoef[channel];
		}
		/// <summary>
		/// Volt-per-bit results do not depend on any unit setting, only on the mode and the
		/// channel's software range.
		/// </summary>
		public double GetFtAccVoltPerBit(int channel)
		{
			return this.accVoltPerBit[channel] * this.softwareRangeCoef[channel];
		}
		public double GetFtVelVoltPerBit(int channel)
		{
			return this.velVoltPerBit[channel] * this.softwareRangeCoef[channel];
		}
		public double GetFtDispVoltPerBit(int channel)
		{
			return this.dispVoltPerBit[channel] * this.softwareRangeCoef[channel];
		}
		/// <summary>
		/// Returns the coefficient stored by SetRmsEq, so SetRmsEq must be called before this
		/// method.
		/// </summary>
		public double GetFtAccRmsEqCoefficient()
		{
			return this.accRmsEq.Coefficient;
		}
		public double GetFtVelRmsEqCoefficient()
		{
			return this.velRmsEq.Coefficient;
		}
		public double GetFtDispRmsEqCoefficient()
		{
			return this.dispRmsEq.Coefficient;
		}
		/// <summary>
		/// Returns the reference for the current acceleration unit: units 0, 1 and 2 read
		/// accDbReference1, 2 and 3.
		/// </summary>
		public double GetAccDbReference(int channel)
		{
			int value = this.accUnit.Value;
			if (value == 0)
			{
				return this.accDbReference1[channel];
			}
			if (value == 1)
			{
				return this.accDbReference2[channel];
			}
			if (value != 2)
			{
				throw new Exception("Invalid accUnit = " + this.accUnit.Text);
			}
			return this.accDbReference3[channel];
		}
		/// <summary>
		/// Velocity units 0 and 1 read velDbReference2 and velDbReference3.
		/// </summary>
		public double GetVelDbReference(int channel)
		{
			int value = this.velUnit.Value;
			if (value == 0)
			{
				return this.velDbReference2[channel];
			}
			if (value != 1)
			{
				throw new Exception("Invalid velUnit = " + this.velUnit.Text);
			}
			return this.velDbReference3[channel];
		}
		/// <summary>
		/// Displacement unit 0 reads dispDbReference3, unit 1 reads dispDbReference4 and unit 2
		/// reads dispDbReference2, following the mapping of GetVmDisp rather than that of
		/// GetVmDispDb.
		/// </summary>
		public double GetDispDbReference(int channel)
		{
			int value = this.dispUnit.Value;
			if (value == 0)
			{
				return this.dispDbReference3[channel];
			}
			if (value == 1)
			{
				return this.dispDbReference4[channel];
			}
			if (value != 2)
			{
				throw new Exception("Invalid dispUnit = " + this.dispUnit.Text);
			}
			return this.dispDbReference2[channel];
		}
	}
}
