/*
 * Chunk layouts for the Va settings block, plus code that turns their raw values into labels and
 * scale factors. The static readers in VaCommonSettings read from a reader the caller positions:
 * an 8-byte common header, then one fixed-size record per enabled channel for the physical and the
 * logical settings. VaPhysicalChSettings turns a channel's per-volt sensitivity and 0 dB reference
 * into per-bit and reference values for a chosen unit, scaled by the InputRange Vrms of a
 * SoftwareRange. VaLogicalChSettings turns stored unit, RMS/EQ and filter codes into text through
 * AccUnit, VelUnit, DispUnit and RmsEq.
 */
using System;
using System.IO;

namespace SA_A1_FileConverter.Converters.Va
{
    public class TachoSettings
    {
        public byte[] ChunkId;
        public uint ChunkSize;
        public ushort PulsePerRotation;
        public short Threshold;
        public short Range;
        public double LpfCoefficientA1;
        public double LpfCoefficientA2;
        public double LpfCoefficientB1;
        public byte[] Reserved;
    }

    public class Padding
    {
        public byte[] ChunkId;
        public uint ChunkSize;
        public byte[] Data;
    }

    /// <summary>
    /// Holds only the 8-byte header that GetVaCommomSettings reads.
    /// </summary>
    public class VaCommomSettings
    {
        public byte[] ChunkId;
        public uint ChunkSize;
    }

    public class VaPhysicalChSettings
    {
        /// <summary>
        /// These readonly coefficients are instance fields, so each VaPhysicalChSettings computes
        /// its own copy when it is created.
        /// </summary>
        private readonly double SQRT2 = Math.Sqrt(2.0);
        private readonly double COEF_POW_2_31 = Math.Pow(2.0, 31.0);
        private readonly double COEF_POW_10_1 = 10.0;
        private readonly double COEF_POW_10_2 = Math.Pow(10.0, 2.0);
        private readonly double COEF_POW_10_3 = Math.Pow(10.0, 3.0);
        private readonly double COEF_POW_10_4 = Math.Pow(10.0, 4.0);
        private readonly double COEF_G = 9.80665;
        private readonly double COEF_IN = 25.4;
        /// <summary>
        /// Equals 0.0254; dividing a metre-based value by it gives inches, so 1 m/s^2 becomes about
        /// 39.37 in/s^2.
        /// </summary>
        private readonly double COEF_IN_PER_S2 = 25.4 * Math.Pow(10.0, -3.0);
        private readonly double COEF_ACC_TO_VEL = 0.047746482927568605;
        private readonly double COEF_VEL_TO_DISP = 0.05305164769729845;
        private readonly double COEF_ACC_TO_VPB_24BIT = 5760000.0;
        private readonly double COEF_VEL_TO_VPB_24BIT = 5487365.0;
        private readonly double COEF_DISP_TO_VPB_24BIT = 5483562.0;

        public double ChxValuePerBitAcc;
        public double ChxValuePerVoltAcc;
        public double ChxZeroDbReferenceAcc;
        public short ChxInputRange;
        public byte[] Reserved;

        #region Method

        /// <summary>
        /// Starts from √2 times ChxValuePerVoltAcc, converts it to the requested unit and divides
        /// by the 24-bit factor 5,760,000, then scales by the range Vrms. Example:
        /// ChxValuePerVoltAcc 1, m/s^2 and the 1 V range give 1.41421/5,760,000 ≈ 2.455e-7; the 10
        /// V range gives ten times that.
        /// </summary>
        public double GetCorrectedValuePerBitAcc(SoftwareRange softwareRange, AccUnit unit)
        {
            double chxVpv = SQRT2 * ChxValuePerVoltAcc;
            double chxVpvG = chxVpv / COEF_G;
            double chxVpvMms2 = chxVpv / COEF_IN_PER_S2;
            double ChxVpb = chxVpv / COEF_ACC_TO_VPB_24BIT;
            double chxVpbG = chxVpvG / COEF_ACC_TO_VPB_24BIT;
            double chxVpbMms2 = chxVpvMms2 / COEF_ACC_TO_VPB_24BIT;

            switch (unit.Value)
            {
                case 0: // m/s^2
                    return ChxVpb * softwareRange.InputRange.Vrms;
                case 1: // G
                    return chxVpbG * softwareRange.InputRange.Vrms;
                case 2: // in/s^2
                    return chxVpbMms2 * softwareRange.InputRange.Vrms;
            }

            // Returned when the unit code matches no case, so callers must test for
            // double.MinValue. A null unit throws NullReferenceException before the switch.
            return double.MinValue;
        }

        /// <summary>
        /// The per-volt value times COEF_ACC_TO_VEL and 1000 gives the mm/s value, and dividing
        /// that by 25.4 gives in/s. Example: ChxValuePerVoltAcc 1 gives about 67.52, so on the 1 V
        /// range 67.52/5,487,365 ≈ 1.231e-5 per bit.
        /// </summary>
        public double GetCorrectedValuePerBitVel(SoftwareRange softwareRange, VelUnit unit)
        {
            double chxVpvMms = SQRT2 * ChxValuePerVoltAcc * COEF_ACC_TO_VEL * COEF_POW_10_3;
            double chxVpvIn = chxVpvMms / COEF_IN;
            double chxVpbMms = chxVpvMms / COEF_VEL_TO_VPB_24BIT;
            double chxVpbIn = chxVpvIn / COEF_VEL_TO_VPB_24BIT;

            switch (unit.Value)
            {
                case 0: // mm/s
                    return chxVpbMms * softwareRange.InputRange.Vrms;
                case 1: // in/s
                    return chxVpbIn * softwareRange.InputRange.Vrms;
            }

            return double.MinValue;
        }

        public double GetCorrectedValuePerBitDisp(SoftwareRange softwareRange, DispUnit unit)
        {
            double chxVpvMms = SQRT2 * ChxValuePerVoltAcc * COEF_ACC_TO_VEL * COEF_VEL_TO_DISP * COEF_POW_10_3;
            // The µm value is the mm value times 1000, and the mil value is the µm value divided
            // by 25.4, since 1 mil is 25.4 µm.
            double chxVpvUm = chxVpvMms * COEF_POW_10_3;
            double chxVpvMil = chxVpvUm / COEF_IN;
            double chxVpbMms = chxVpvMms / COEF_DISP_TO_VPB_24BIT;
            double chxVpbUm = chxVpvUm / COEF_DISP_TO_VPB_24BIT;
            double chxVpbMil = chxVpvMil / COEF_DISP_TO_VPB_24BIT;

            switch (unit.Value)
            {
                case 0: // µm
                    return chxVpbUm * softwareRange.InputRange.Vrms;
                case 1: // mil
                    return chxVpbMil * softwareRange.InputRange.Vrms;
                case 2: // mm
                    return chxVpbMms * softwareRange.InputRange.Vrms;
            }

            return double.MinValue;
        }

        /// <summary>
        /// These three methods follow the same chains as the value-per-bit methods but leave out
        /// ChxValuePerVoltAcc and any unit conversion, giving volts per bit. Example: acceleration
        /// on the 1 V range gives √2/5,760,000 ≈ 2.455e-7.
        /// </summary>
        public double GetCorrectedVoltPerBitAcc(SoftwareRange softwareRange)
        {
            return SQRT2 / COEF_ACC_TO_VPB_24BIT * softwareRange.InputRange.Vrms;
        }

        public double GetCorrectedVoltPerBitVel(SoftwareRange softwareRange)
        {
            return SQRT2 * COEF_ACC_TO_VEL / COEF_VEL_TO_VPB_24BIT * softwareRange.InputRange.Vrms;
        }

        public double GetCorrectedVoltPerBitDisp(SoftwareRange softwareRange)
        {
            return SQRT2 * COEF_ACC_TO_VEL * COEF_VEL_TO_DISP / COEF_DISP_TO_VPB_24BIT * softwareRange.InputRange.Vrms;
        }

        /// <summary>
        /// The stored reference is used as m/s^2: G divides it by 9.80665 and in/s^2 divides it by
        /// 0.0254. An unknown code returns double.MinValue.
        /// </summary>
        public double GetCorrectedZeroDbReferenceAcc(AccUnit unit)
        {
            switch (unit.Value)
            {
                case 0: // m/s^2
                    return ChxZeroDbReferenceAcc;
                case 1: // G
                    return ChxZeroDbReferenceAcc / COEF_G;
                case 2: // in/s^2
                    return ChxZeroDbReferenceAcc / COEF_IN_PER_S2;
            }

            return double.MinValue;
        }

        /// <summary>
        /// mm/s returns the stored value unchanged, while in/s divides it by 0.0254 and then by
        /// 1000, which amounts to dividing by 25.4.
        /// </summary>
        public double GetCorrectedZeroDbReferenceVel(VelUnit unit)
        {
            switch (unit.Value)
            {
                case 0: // mm/s
                    return ChxZeroDbReferenceAcc;
                case 1: // in/s
                    return ChxZeroDbReferenceAcc / COEF_IN_PER_S2 / COEF_POW_10_3;
            }

            return double.MinValue;
        }

        /// <summary>
        /// Example with a stored value of 1.0: µm gives 100, mm gives 0.1 and mil gives 0.1/0.0254
        /// ≈ 3.937, which all agree because 0.1 mm = 100 µm ≈ 3.937 mil.
        /// </summary>
        public double GetCorrectedZeroDbReferenceDisp(DispUnit unit)
        {
            switch (unit.Value)
            {
                case 0: // µm
                    return ChxZeroDbReferenceAcc * COEF_POW_10_2;
                case 1: // mil
                    return ChxZeroDbReferenceAcc / COEF_POW_10_1 / COEF_IN_PER_S2;
                case 2: // mm
                    return ChxZeroDbReferenceAcc / COEF_POW_10_1;
            }

            return double.MinValue;
        }
        #endregion
    }

    /// <summary>
    /// Holds one channel's raw codes as read from the file. The methods below turn each code into
    /// display text.
    /// </summary>
    public class VaLogicalChSettings
    {
        public short ChxEnabled;
        public short PhysicalChNumber;
        public short ChxAccUnit;
        public short ChxAccRmsEq;
        public short ChxVelUnit;
        public short ChxVelRmsEq;
        public short ChxDispUnit;
        public short ChxDispRmsEq;
        public ushort ChxAccOverload;
        public ushort ChxVelOverload;
        public ushort ChxDispOverload;
        public ushort ChxAccEnvOverload;
        public short ChxAccHpfCutoffFrequency;
        public short ChxAccLpfCutoffFrequency;
        public short ChxVelHpfCutoffFrequency;
        public short ChxVelLpfCutoffFrequency;
        public short ChxDispHpfCutoffFrequency;
        public short ChxDispLpfCutoffFrequency;
        public byte[] Reserved;

        #region Method

        /// <summary>
        /// The six unit and RMS/EQ text methods do no null check. A code that ValueOf does not know
        /// makes .Text throw NullReferenceException.
        /// </summary>
        public string ChxAccUnitToString()
        {
            return AccUnit.ValueOf(ChxAccUnit).Text;
        }

        public string ChxAccRmsEqToString()
        {
            return RmsEq.ValueOf(ChxAccRmsEq).Text;
        }

        public string ChxVelUnitToString()
        {
            return VelUnit.ValueOf(ChxVelUnit).Text;
        }

        public string ChxVelRmsEqToString()
        {
            return RmsEq.ValueOf(ChxVelRmsEq).Text;
        }

        public string ChxDispUnitToString()
        {
            return DispUnit.ValueOf(ChxDispUnit).Text;
        }

        public string ChxDispRmsEqToString()
        {
            return RmsEq.ValueOf(ChxDispRmsEq).Text;
        }

        /// <summary>
        /// Codes missing from this table, such as 2 or 5, return null. The velocity and
        /// displacement high-pass methods use the same table.
        /// </summary>
        public string ChxAccHpfCutoffFrequencyToString()
        {
            switch (ChxAccHpfCutoffFrequency)
            {
                case 0:
                    return "OFF";
                case 1:
                    return "0.07 Hz";
                case 4:
                    return "1 Hz";
                case 6:
                    return "3 Hz";
                case 8:
                    return "5 Hz";
                case 12:
                    return "10 Hz";
                case 22:
                    return "1 kHz";
                case 100:
                    return "User Filter";
            }

            return null;
        }

        /// <summary>
        /// Low-pass code table; unlisted codes such as 1 or 10 return null. The velocity and
        /// displacement low-pass methods repeat it.
        /// </summary>
        public string ChxAccLpfCutoffFrequencyToString()
        {
            switch (ChxAccLpfCutoffFrequency)
            {
                case 0:
                    return "OFF";
                case 4:
                    return "200 Hz";
                case 6:
                    return "500 Hz";
                case 8:
                    return "1 kHz";
                case 12:
                    return "2 kHz";
                case 14:
                    return "5 kHz";
                case 18:
                    return "10 kHz";
                case 28:
                    return "20 kHz";
                case 100:
                    return "User Filter";
            }

            return null;
        }

        /// <summary>
        /// Same code table as ChxAccHpfCutoffFrequencyToString.
        /// </summary>
        public string ChxVelHpfCutoffFrequencyToString()
        {
            switch (ChxVelHpfCutoffFrequency)
            {
                case 0:
                    return "OFF";
                case 1:
                    return "0.07 Hz";
                case 4:
                    return "1 Hz";
                case 6:
                    return "3 Hz";
                case 8:
                    return "5 Hz";
                case 12:
                    return "10 Hz";
                case 22:
                    return "1 kHz";
                case 100:
                    return "User Filter";
            }

            return null;
        }

        /// <summary>
        /// Same code table as ChxAccLpfCutoffFrequencyToString.
        /// </summary>
        public string ChxVelLpfCutoffFrequencyToString()
        {
            switch (ChxVelLpfCutoffFrequency)
            {
                case 0:
                    return "OFF";
                case 4:
                    return "200 Hz";
                case 6:
                    return "500 Hz";
                case 8:
                    return "1 kHz";
                case 12:
                    return "2 kHz";
                case 14:
                    return "5 kHz";
                case 18:
                    return "10 kHz";
                case 28:
                    return "20 kHz";
                case 100:
                    return "User Filter";
            }

            return null;
        }

        /// <summary>
        /// Same code table as ChxAccHpfCutoffFrequencyToString.
        /// </summary>
        public string ChxDispHpfCutoffFrequencyToString()
        {
            switch (ChxDispHpfCutoffFrequency)
            {
                case 0:
                    return "OFF";
                case 1:
                    return "0.07 Hz";
                case 4:
                    return "1 Hz";
                case 6:
                    return "3 Hz";
                case 8:
                    return "5 Hz";
                case 12:
                    return "10 Hz";
                case 22:
                    return "1 kHz";
                case 100:
                    return "User Filter";
            }

            return null;
        }

        /// <summary>
        /// Same code table as ChxAccLpfCutoffFrequencyToString.
        /// </summary>
        public string ChxDispLpfCutoffFrequencyToString()
        {
            switch (ChxDispLpfCutoffFrequency)
            {
                case 0:
                    return "OFF";
                case 4:
                    return "200 Hz";
                case 6:
                    return "500 Hz";
                case 8:
                    return "1 kHz";
                case 12:
                    return "2 kHz";
                case 14:
                    return "5 kHz";
                case 18:
                    return "10 kHz";
                case 28:
                    return "20 kHz";
                case 100:
                    return "User Filter";
            }

            return null;
        }
        #endregion
    }

    internal class VaCommonSettings
    {
        #region Method

        /// <summary>
        /// Reads exactly 8 bytes with no check of the id.
        /// </summary>
        public static VaCommomSettings GetVaCommomSettings(ref BinaryReader binaryReader)
        {
            return new VaCommomSettings
            {
                ChunkId = binaryReader.ReadBytes(4),
                ChunkSize = binaryReader.ReadUInt32()
            };
        }

        /// <summary>
        /// Each record takes 50 bytes: three doubles, one short and 24 reserved bytes. Four
        /// channels therefore take 200 bytes. A count of 0 reads nothing and returns an empty
        /// array.
        /// </summary>
        public static VaPhysicalChSettings[] GetVaPhysicalChSettings(ref BinaryReader binaryReader, int totalEnabledChannels)
        {
            VaPhysicalChSettings[] settings = new VaPhysicalChSettings[totalEnabledChannels];

            // Running out of data throws EndOfStreamException from the BinaryReader, and the
            // partly filled array never reaches the caller.
            for (int i = 0; i < totalEnabledChannels; i++)
            {
                settings[i] = new VaPhysicalChSettings();
                settings[i].ChxValuePerBitAcc = binaryReader.ReadDouble();
                settings[i].ChxValuePerVoltAcc = binaryReader.ReadDouble();
                settings[i].ChxZeroDbReferenceAcc = binaryReader.ReadDouble();
                settings[i].ChxInputRange = binaryReader.ReadInt16();
                settings[i].Reserved = binaryReader.ReadBytes(24);
            }

            return settings;
        }

        /// <summary>
        /// Each record takes 48 bytes: eighteen two-byte fields and 12 reserved bytes. Four
        /// channels therefore take 192 bytes.
        /// </summary>
        public static VaLogicalChSettings[] GetVaLogicalChSettings(ref BinaryReader binaryReader, int totalEnabledChannels)
        {
            VaLogicalChSettings[] settings = new VaLogicalChSettings[totalEnabledChannels];

            for (int i = 0; i < totalEnabledChannels; i++)
            {
                settings[i] = new VaLogicalChSettings();
                settings[i].ChxEnabled = binaryReader.ReadInt16();
                settings[i].PhysicalChNumber = binaryReader.ReadInt16();
                settings[i].ChxAccUnit = binaryReader.ReadInt16();
                settings[i].ChxAccRmsEq = binaryReader.ReadInt16();
                settings[i].ChxVelUnit = binaryReader.ReadInt16();
                settings[i].ChxVelRmsEq = binaryReader.ReadInt16();
                settings[i].ChxDispUnit = binaryReader.ReadInt16();
                settings[i].ChxDispRmsEq = binaryReader.ReadInt16();
                settings[i].ChxAccOverload = binaryReader.ReadUInt16();
                settings[i].ChxVelOverload = binaryReader.ReadUInt16();
                settings[i].ChxDispOverload = binaryReader.ReadUInt16();
                settings[i].ChxAccEnvOverload = binaryReader.ReadUInt16();
                settings[i].ChxAccHpfCutoffFrequency = binaryReader.ReadInt16();
                settings[i].ChxAccLpfCutoffFrequency = binaryReader.ReadInt16();
                settings[i].ChxVelHpfCutoffFrequency = binaryReader.ReadInt16();
                settings[i].ChxVelLpfCutoffFrequency = binaryReader.ReadInt16();
                settings[i].ChxDispHpfCutoffFrequency = binaryReader.ReadInt16();
                settings[i].ChxDispLpfCutoffFrequency = binaryReader.ReadInt16();
                settings[i].Reserved = binaryReader.ReadBytes(12);
            }

            return settings;
        }
        #endregion
    }
}
