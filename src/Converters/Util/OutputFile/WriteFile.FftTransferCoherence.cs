/*
 * Rescales FFT transfer-function values for output by the ratio of the response channel's
 * correction factor to the source channel's, and optionally converts the result to decibels.
 * Coherence values are returned unchanged.
 */
using SA_A1_FileConverter.Properties;
using System;

namespace SA_A1_FileConverter.Converters.Util.OutputFile
{
    partial class WriteFile
    {
        public double convertTransferFunction(ref ShareChunk shareChunk, double value)
        {
            // Invalid values are returned as they are, before any channel lookup.
            if (IsInvalidValue(value))
            {
                return value;
            }

            ushort sourceChannel = shareChunk.fftSettingsChunk.SourceChannel;
            ushort responseChannel = shareChunk.fftSettingsChunk.ResponseChannel;

            // ASA-Rで設定したポル補正率の取得
            double corSourceChannel = shareChunk.commonChannelChunk[sourceChannel].ChxValuePerBit / shareChunk.commonChannelChunk[sourceChannel].ChxValuePerVolt;
            double corResponseChannel = shareChunk.commonChannelChunk[responseChannel].ChxValuePerBit / shareChunk.commonChannelChunk[responseChannel].ChxValuePerVolt;

            double result = 0;                 
            double valueFmcFree = shareChunk.commonShareChunk.measreFreqRangeToValue() * shareChunk.commonShareChunk.measureFreqRatioToValue() / shareChunk.fftSettingsChunk.AnalysisPoint;

            // For unit 0, a response factor of 2 and a source factor of 4 give value × 0.5. Any
            // unit other than 0 or 1 leaves result at 0.
            if (mSettings.FTSetting_Unit == 0)
            {
                result = value * (corResponseChannel / corSourceChannel);
            }
            else if (mSettings.FTSetting_Unit == 1)
            {
                // Multiplying back by ChxValuePerVolt cancels the division, so this is the ratio
                // of the two channels' ChxValuePerBit.
                result = value * (corResponseChannel * shareChunk.commonChannelChunk[responseChannel].ChxValuePerVolt) / (corSourceChannel * shareChunk.commonChannelChunk[sourceChannel].ChxValuePerVolt);
            }

            if (mSettings.FTSetting_dB == true)
            {
                result = 20 * Math.Log10(result);
                // A zero or negative result gives -Infinity or NaN, which is stored as
                // double.MinValue.
                if (double.IsInfinity(result) || double.IsNaN(result))
                {
                    result = double.MinValue;
                }
            }

            return result;
        }

        public double convertCoherence(ref ShareChunk shareChunk, double value)
        {
            // The check's result is ignored, and the value is returned as given.
            IsInvalidValue(value);
            return value;
        }
    }
}
