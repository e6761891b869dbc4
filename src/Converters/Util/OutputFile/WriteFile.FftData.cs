/*
 * Converts one FFT result into delimited text files in the conversion save folder. It builds the
 * output name from the source file name, then works out the line count and the frequency step.
 * Unit and title strings are chosen from the analysis type, the user's FT settings and the channel
 * weighting or differential-integral flags. FftDataType then decides between one real-data file
 * and an amplitude file plus a phase file. mCreateFileList and the stored overwrite-prompt result
 * are shared across calls, and caught I/O exceptions are recorded in shareChunk.errorCord.
 */
using System;
using System.IO;
using System.Text;
using SA_A1_FileConverter.Converters.Ft;

namespace SA_A1_FileConverter.Converters.Util.OutputFile
{
    partial class WriteFile
    {
        /// <summary>
        /// Returns nothing; the outcome is the files written, the names added to mCreateFileList
        /// and any error code set on shareChunk. shareChunk.fileName must split into at least seven
        /// underscore parts, or the indexing below throws. Note that
        /// shareChunk.fftSettingsChunk.FftDataType may be rewritten during the call, so the caller
        /// sees the changed value afterwards.
        /// </summary>
        public void OutputFftData(ShareChunk shareChunk, FftDataChunk fftData)
        {
            // Splitting on underscore gives the parts that are reordered below; parts past index 6
            // are dropped from the output name.
            string[] nomArray = shareChunk.fileName.Split('_');
            // The last four of the first seven parts move to the front, then the first three
            // follow: for "a_b_c_d_e_f_g" the result is "d_e_f_g_a_b_c". Setting tags and the
            // extension are appended later in the switch.
            string fileName = nomArray[3] + "_" + nomArray[4] + "_" + nomArray[5] + "_" + nomArray[6] + "_" + nomArray[0] + "_" + nomArray[1] + "_" + nomArray[2];

            // Number of spectral lines written per file: AnalysisPoint divided by 2.56, truncated
            // by the int cast, plus one. For AnalysisPoint 1024 the quotient is 400, so 401 lines
            // (indexes 0 to 400) are written, and every data array read below must hold at least
            // that many entries.
            int lineCount = (int)((shareChunk.fftSettingsChunk.AnalysisPoint / 2.56) + 1);
            double deltaTime = shareChunk.commonShareChunk.measreFreqRangeToValue() *
                               shareChunk.commonShareChunk.measureFreqRatioToValue() /
                               shareChunk.fftSettingsChunk.AnalysisPoint;

            // Stays empty unless the switch sets it; it is written as the "Analysis Type" header
            // value, and the phase file later overwrites it with "Phase".
            String analysisType = "";
            // Declared outside every try block so each finally can close whatever was opened. They
            // are reset to null before the phase file is opened.
            FileStream fileStream = null;
            StreamWriter streamWriter = null;
            // Channel numbers index shareChunk.commonChannelChunk. responseNumber keeps 0 and
            // responseUnit stays empty when the series type has only a source channel.
            UInt16 sourceNumber = 0;
            UInt16 responseNumber = 0;
            String sourceUnit = "";
            String responseUnit = "";
            // An empty sourceFre or responseFre means the channel has neither frequency weighting
            // nor differential-integral set. The unit and title selection below branches on that
            // emptiness.
            String sourceFre = "";
            String responseFre = "";

            // Series type 0 reads only the source channel; any other value reads both source and
            // response, and so fills the response strings used by cross-spectrum and
            // transfer-function units.
            if (shareChunk.fftSettingsChunk.SeriesType == 0)
            {
                sourceNumber = shareChunk.fftSettingsChunk.SourceChannel;

                // The channel's measurement-unit text, trimmed, is the engineering unit that
                // replaces "V" when FTSetting_Unit is not 0.
                sourceUnit = shareChunk.commonChannelChunk[sourceNumber].ChxMeasurementUnitToString().Trim();

                // When both weighting and differential-integral are nonzero, only the weighting
                // text is kept, because it is checked first.
                if (shareChunk.fftSettingsChunk.SourceChannelFrequencyWeighting != 0 ||
                    shareChunk.fftSettingsChunk.SourceChannelDifferentialIntegral != 0)
                {
                    if (shareChunk.fftSettingsChunk.SourceChannelFrequencyWeighting != 0)
                        sourceFre = shareChunk.fftSettingsChunk.SourceChannelFrequencyWeightingToStringUnit().Trim();
                    else if (shareChunk.fftSettingsChunk.SourceChannelDifferentialIntegral != 0)
                        sourceFre = shareChunk.fftSettingsChunk.SourceChannelDifferentialIntegralToStringUnit().Trim();
                }
            }
            else
            {
                // Same source handling as the single-channel branch, plus the response channel
                // read the same way.
                sourceNumber = shareChunk.fftSettingsChunk.SourceChannel;
                responseNumber = shareChunk.fftSettingsChunk.ResponseChannel;

                sourceUnit = shareChunk.commonChannelChunk[sourceNumber].ChxMeasurementUnitToString().Trim();
                responseUnit = shareChunk.commonChannelChunk[responseNumber].ChxMeasurementUnitToString().Trim();

                // As for the source, weighting wins over differential-integral when both are set.
                if (shareChunk.fftSettingsChunk.SourceChannelFrequencyWeighting != 0 ||
                    shareChunk.fftSettingsChunk.SourceChannelDifferentialIntegral != 0)
                {
                    if (shareChunk.fftSettingsChunk.SourceChannelFrequencyWeighting != 0)
                        sourceFre = shareChunk.fftSettingsChunk.SourceChannelFrequencyWeightingToStringUnit().Trim();
                    else if (shareChunk.fftSettingsChunk.SourceChannelDifferentialIntegral != 0)
                        sourceFre = shareChunk.fftSettingsChunk.SourceChannelDifferentialIntegralToStringUnit().Trim();
                }

                // Response channel text uses the same precedence, weighting first, then
                // differential-integral.
                if (shareChunk.fftSettingsChunk.ResponseChannelFrequencyWeighting != 0 ||
                    shareChunk.fftSettingsChunk.ResponseChannelDifferentialIntegral != 0)
                {
                    if (shareChunk.fftSettingsChunk.ResponseChannelFrequencyWeighting != 0)
                        responseFre = shareChunk.fftSettingsChunk.ResponseChannelFrequencyWeightingToStringUnit().Trim();
                    else if (shareChunk.fftSettingsChunk.ResponseChannelDifferentialIntegral != 0)
                        responseFre = shareChunk.fftSettingsChunk.ResponseChannelDifferentialIntegralToStringUnit().Trim();
                }
            }

            // dataValueUnit becomes the value-column header after "Frequency(Hz)"; dataValueTitle
            // is written only beside the OA and POA rows, so it matters only for analysis type 0.
            String dataValueUnit = "";
            String dataValueTitle = "";

            // Analysis type 0 decides between dB and linear, then V and engineering units, then no
            // weighting, weighting or differential-integral. Within that it picks power or
            // amplitude, then peak or other dimension, which adds " r". Only power with a nonzero
            // dimension checks PSD, and PSD adds " / Hz" to the unit but never to the title.
            if (shareChunk.fftSettingsChunk.FileFormatAnalysisType == 0)
            {
                if (mSettings.FTSetting_dB)
                {
                    if (mSettings.FTSetting_Unit == 0)
                    {
                        // No weighting or differential-integral text, so the unit and title match,
                        // except for PSD. Example: dB, V, power, dimension 1, PSD on gives unit
                        // "dB(V r / Hz)" and title "dB(V r)".
                        if (String.IsNullOrEmpty(sourceFre))
                        {
                            if (mSettings.FTSetting_AmplitudeType == 0)
                            {
                                if (mSettings.FTSetting_Dimension == 0)
                                {
                                    dataValueUnit = "dB(V)";
                                    dataValueTitle = "dB(V)";
                                }
                                else
                                {
                                    if (mSettings.FTSetting_PSD)
                                    {
                                        dataValueUnit = "dB(V r / Hz)";
                                        dataValueTitle = "dB(V r)";
                                    }
                                    else
                                    {
                                        dataValueUnit = "dB(V r)";
                                        dataValueTitle = "dB(V r)";
                                    }
                                }
                            }
                            else
                            {
                                if (mSettings.FTSetting_Dimension == 0)
                                {
                                    dataValueUnit = "dB(V)";
                                    dataValueTitle = "dB(V)";
                                }
                                else
                                {
                                    dataValueUnit = "dB(V r)";
                                    dataValueTitle = "dB(V r)";
                                }
                            }
                        }
                        else if (shareChunk.fftSettingsChunk.SourceChannelFrequencyWeighting != 0)
                        {
                            if (mSettings.FTSetting_AmplitudeType == 0)
                            {
                                if (mSettings.FTSetting_Dimension == 0)
                                {
                                    dataValueUnit = "dB(V)";
                                    dataValueTitle = sourceFre + " dB(V)";
                                }
                                else
                                {
                                    if (mSettings.FTSetting_PSD)
                                    {
                                        dataValueUnit = "dB(V r / Hz)";
                                        dataValueTitle = sourceFre + " dB(V r)";
                                    }
                                    else
                                    {
                                        dataValueUnit = "dB(V r)";
                                        dataValueTitle = sourceFre + " dB(V r)";
                                    }
                                }
                            }
                            else
                            {
                                if (mSettings.FTSetting_Dimension == 0)
                                {
                                    dataValueUnit = "dB(V)";
                                    dataValueTitle = sourceFre + " dB(V)";
                                }
                                else
                                {
                                    dataValueUnit = "dB(V r)";
                                    dataValueTitle = sourceFre + " dB(V r)";
                                }
                            }
                        }
                        else if (shareChunk.fftSettingsChunk.SourceChannelDifferentialIntegral != 0)
                        {
                            if (mSettings.FTSetting_AmplitudeType == 0)
                            {
                                if (mSettings.FTSetting_Dimension == 0)
                                {
                                    dataValueUnit = sourceFre + " dB(V)";
                                    dataValueTitle = sourceFre + " dB(V)";
                                }
                                else
                                {
                                    if (mSettings.FTSetting_PSD)
                                    {
                                        dataValueUnit = sourceFre + " dB(V r / Hz)";
                                        dataValueTitle = sourceFre + " dB(V r)";
                                    }
                                    else
                                    {
                                        dataValueUnit = sourceFre + " dB(V r)";
                                        dataValueTitle = sourceFre + " dB(V r)";
                                    }
                                }
                            }
                            else
                            {
                                if (mSettings.FTSetting_Dimension == 0)
                                {
                                    dataValueUnit = sourceFre + " dB(V)";
                                    dataValueTitle = sourceFre + " dB(V)";
                                }
                                else
                                {
                                    dataValueUnit = sourceFre + " dB(V r)";
                                    dataValueTitle = sourceFre + " dB(V r)";
                                }
                            }
                        }
                    }
                    else
                    {
                        // Engineering-unit variant of the dB strings: the trimmed channel unit
                        // takes the place of "V". With unit U, power, dimension 1 and PSD off,
                        // both strings are "dB(U r)".
                        if (String.IsNullOrEmpty(sourceFre))
                        {
                            if (mSettings.FTSetting_AmplitudeType == 0)
                            {
                                if (mSettings.FTSetting_Dimension == 0)
                                {
                                    dataValueUnit = "dB(" + sourceUnit + ")";
                                    dataValueTitle = "dB(" + sourceUnit + ")";
                                }
                                else
                                {
                                    if (mSettings.FTSetting_PSD)
                                    {
                                        dataValueUnit = "dB(" + sourceUnit + " r / Hz)";
                                        dataValueTitle = "dB(" + sourceUnit + " r)";
                                    }
                                    else
                                    {
                                        dataValueUnit = "dB(" + sourceUnit + " r)";
                                        dataValueTitle = "dB(" + sourceUnit + " r)";
                                    }
                                }
                            }
                            else
                            {
                                if (mSettings.FTSetting_Dimension == 0)
                                {
                                    dataValueUnit = "dB(" + sourceUnit + ")";
                                    dataValueTitle = "dB(" + sourceUnit + ")";
                                }
                                else
                                {
                                    dataValueUnit = "dB(" + sourceUnit + " r)";
                                    dataValueTitle = "dB(" + sourceUnit + " r)";
                                }
                            }
                        }
                        else if (shareChunk.fftSettingsChunk.SourceChannelFrequencyWeighting != 0)
                        {
                            if (mSettings.FTSetting_AmplitudeType == 0)
                            {
                                if (mSettings.FTSetting_Dimension == 0)
                                {
                                    dataValueUnit = "dB(" + sourceUnit + ")";
                                    dataValueTitle = sourceFre + " dB(" + sourceUnit + ")";
                                }
                                else
                                {
                                    if (mSettings.FTSetting_PSD)
                                    {
                                        dataValueUnit = "dB(" + sourceUnit + " r / Hz)";
                                        dataValueTitle = sourceFre + " dB(" + sourceUnit + " r)";
                                    }
                                    else
                                    {
                                        dataValueUnit = "dB(" + sourceUnit + " r)";
                                        dataValueTitle = sourceFre + " dB(" + sourceUnit + " r)";
                                    }
                                }
                            }
                            else
                            {
                                if (mSettings.FTSetting_Dimension == 0)
                                {
                                    dataValueUnit = "dB(" + sourceUnit + ")";
                                    dataValueTitle = sourceFre + " dB(" + sourceUnit + ")";
                                }
                                else
                                {
                                    dataValueUnit = "dB(" + sourceUnit + " r)";
                                    dataValueTitle = sourceFre + " dB(" + sourceUnit + " r)";
                                }
                            }
                        }
                        else if (shareChunk.fftSettingsChunk.SourceChannelDifferentialIntegral != 0)
                        {
                            if (mSettings.FTSetting_AmplitudeType == 0)
                            {
                                if (mSettings.FTSetting_Dimension == 0)
                                {
                                    dataValueUnit = sourceFre + " dB(" + sourceUnit + ")";
                                    dataValueTitle = sourceFre + " dB(" + sourceUnit + ")";
                                }
                                else
                                {
                                    if (mSettings.FTSetting_PSD)
                                    {
                                        dataValueUnit = sourceFre + " dB(" + sourceUnit + " r / Hz)";
                                        dataValueTitle = sourceFre + " dB(" + sourceUnit + " r)";
                                    }
                                    else
                                    {
                                        dataValueUnit = sourceFre + " dB(" + sourceUnit + " r)";
                                        dataValueTitle = sourceFre + " dB(" + sourceUnit + " r)";
                                    }
                                }
                            }
                            else
                            {
                                if (mSettings.FTSetting_Dimension == 0)
                                {
                                    dataValueUnit = sourceFre + " dB(" + sourceUnit + ")";
                                    dataValueTitle = sourceFre + " dB(" + sourceUnit + ")";
                                }
                                else
                                {
                                    dataValueUnit = sourceFre + " dB(" + sourceUnit + " r)";
                                    dataValueTitle = sourceFre + " dB(" + sourceUnit + " r)";
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Linear (non-dB) strings: power selections are squared with "^2", amplitude
                    // selections are not. The weighted and differential forms wrap the quantity in
                    // parentheses with no space after the prefix, such as "W(V r)^2", unlike the
                    // spaced dB forms.
                    if (mSettings.FTSetting_Unit == 0)
                    {
                        // Plain V strings. For power with dimension 1 and PSD on, the unit is "V
                        // r^2 / Hz" and the title is "V r^2"; for amplitude with dimension 0, both
                        // are "V".
                        if (String.IsNullOrEmpty(sourceFre))
                        {
                            if (mSettings.FTSetting_AmplitudeType == 0)
                            {
                                if (mSettings.FTSetting_Dimension == 0)
                                {
                                    dataValueUnit = "V^2";
                                    dataValueTitle = "V^2";
                                }
                                else
                                {
                                    if (mSettings.FTSetting_PSD)
                                    {
                                        dataValueUnit = "V r^2 / Hz";
                                        dataValueTitle = "V r^2";
                                    }
                                    else
                                    {
                                        dataValueUnit = "V r^2";
                                        dataValueTitle = "V r^2";
                                    }
                                }
                            }
                            else
                            {
                                if (mSettings.FTSetting_Dimension == 0)
                                {
                                    dataValueUnit = "V";
                                    dataValueTitle = "V";
                                }
                                else
                                {
                                    dataValueUnit = "V r";
                                    dataValueTitle = "V r";
                                }
                            }
                        }
                        else if (shareChunk.fftSettingsChunk.SourceChannelFrequencyWeighting != 0)
                        {
                            if (mSettings.FTSetting_AmplitudeType == 0)
                            {
                                if (mSettings.FTSetting_Dimension == 0)
                                {
                                    dataValueUnit = "V^2";
                                    dataValueTitle = sourceFre + "(V)^2";
                                }
                                else
                                {
                                    if (mSettings.FTSetting_PSD)
                                    {
                                        dataValueUnit = "V r^2 / Hz";
                                        dataValueTitle = sourceFre + "(V r)^2";
                                    }
                                    else
                                    {
                                        dataValueUnit = "V r^2";
                                        dataValueTitle = sourceFre + "(V r)^2";
                                    }
                                }
                            }
                            else
                            {
                                if (mSettings.FTSetting_Dimension == 0)
                                {
                                    dataValueUnit = "V";
                                    dataValueTitle = sourceFre + "(V)";
                                }
                                else
                                {
                                    dataValueUnit = "V r";
                                    dataValueTitle = sourceFre + "(V r)";
                                }
                            }
                        }
                        else if (shareChunk.fftSettingsChunk.SourceChannelDifferentialIntegral != 0)
                        {
                            if (mSettings.FTSetting_AmplitudeType == 0)
                            {
                                if (mSettings.FTSetting_Dimension == 0)
                                {
                                    dataValueUnit = sourceFre + "(V)^2";
                                    dataValueTitle = sourceFre + "(V)^2";
                                }
                                else
                                {
                                    if (mSettings.FTSetting_PSD)
                                    {
                                        dataValueUnit = sourceFre + "(V r)^2 / Hz";
                                        dataValueTitle = sourceFre + "(V r)^2";
                                    }
                                    else
                                    {
                                        dataValueUnit = sourceFre + "(V r)^2";
                                        dataValueTitle = sourceFre + "(V r)^2";
                                    }
                                }
                            }
                            else
                            {
                                if (mSettings.FTSetting_Dimension == 0)
                                {
                                    dataValueUnit = sourceFre + "(V)";
                                    dataValueTitle = sourceFre + "(V)";
                                }
                                else
                                {
                                    dataValueUnit = sourceFre + "(V r)";
                                    dataValueTitle = sourceFre + "(V r)";
                                }
                            }
                        }
                    }
                    else
                    {
                        // Linear engineering-unit strings follow the same pattern as the V branch
                        // with the channel unit U in place of V, for example "U r^2 / Hz" for PSD
                        // or plain "U" for amplitude at dimension 0.
                        if (String.IsNullOrEmpty(sourceFre))
                        {
                            if (mSettings.FTSetting_AmplitudeType == 0)
                            {
                                if (mSettings.FTSetting_Dimension == 0)
                                {
                                    dataValueUnit = sourceUnit + "^2";
                                    dataValueTitle = sourceUnit + "^2";
                                }
                                else
                                {
                                    if (mSettings.FTSetting_PSD)
                                    {
                                        dataValueUnit = sourceUnit + " r^2 / Hz";
                                        dataValueTitle = sourceUnit + " r^2";
                                    }
                                    else
                                    {
                                        dataValueUnit = sourceUnit + " r^2";
                                        dataValueTitle = sourceUnit + " r^2";
                                    }
                                }
                            }
                            else
                            {
                                if (mSettings.FTSetting_Dimension == 0)
                                {
                                    dataValueUnit = sourceUnit;
                                    dataValueTitle = sourceUnit;
                                }
                                else
                                {
                                    dataValueUnit = sourceUnit + " r";
                                    dataValueTitle = sourceUnit + " r";
                                }
                            }
                        }
                        else if (shareChunk.fftSettingsChunk.SourceChannelFrequencyWeighting != 0)
                        {
                            if (mSettings.FTSetting_AmplitudeType == 0)
                            {
                                if (mSettings.FTSetting_Dimension == 0)
                                {
                                    dataValueUnit = sourceUnit + "^2";
                                    dataValueTitle = sourceFre + "(" + sourceUnit + ")^2";
                                }
                                else
                                {
                                    if (mSettings.FTSetting_PSD)
                                    {
                                        dataValueUnit = sourceUnit + " r^2 / Hz";
                                        dataValueTitle = sourceFre + "(" + sourceUnit + " r)^2";
                                    }
                                    else
                                    {
                                        dataValueUnit = sourceUnit + " r^2";
                                        dataValueTitle = sourceFre + "(" + sourceUnit + " r)^2";
                                    }
                                }
                            }
                            else
                            {
                                if (mSettings.FTSetting_Dimension == 0)
                                {
                                    dataValueUnit = sourceUnit;
                                    dataValueTitle = sourceFre + "(" + sourceUnit + ")";
                                }
                                else
                                {
                                    dataValueUnit = sourceUnit + " r";
                                    dataValueTitle = sourceFre + "(" + sourceUnit + " r)";
                                }
                            }
                        }
                        else if (shareChunk.fftSettingsChunk.SourceChannelDifferentialIntegral != 0)
                        {
                            if (mSettings.FTSetting_AmplitudeType == 0)
                            {
                                if (mSettings.FTSetting_Dimension == 0)
                                {
                                    dataValueUnit = sourceFre + "(" + sourceUnit + ")^2";
                                    dataValueTitle = sourceFre + "(" + sourceUnit + ")^2";
                                }
                                else
                                {
                                    if (mSettings.FTSetting_PSD)
                                    {
                                        dataValueUnit = sourceFre + "(" + sourceUnit + " r)^2 / Hz";
                                        dataValueTitle = sourceFre + "(" + sourceUnit + " r)^2";
                                    }
                                    else
                                    {
                                        dataValueUnit = sourceFre + "(" + sourceUnit + " r)^2";
                                        dataValueTitle = sourceFre + "(" + sourceUnit + " r)^2";
                                    }
                                }
                            }
                            else
                            {
                                if (mSettings.FTSetting_Dimension == 0)
                                {
                                    dataValueUnit = sourceFre + "(" + sourceUnit + ")";
                                    dataValueTitle = sourceFre + "(" + sourceUnit + ")";
                                }
                                else
                                {
                                    dataValueUnit = sourceFre + "(" + sourceUnit + " r)";
                                    dataValueTitle = sourceFre + "(" + sourceUnit + " r)";
                                }
                            }
                        }
                    }
                }
            }
            else if (shareChunk.fftSettingsChunk.FileFormatAnalysisType == 1)
            {
                // Analysis type 1 sets only dataValueUnit and leaves the title empty. Every dB
                // path yields plain "dB", whatever the other settings or channel texts are.
                if (mSettings.FTSetting_dB)
                {
                    if (mSettings.FTSetting_Unit == 0)
                    {
                        // The split on empty channel texts only matters in the linear branch
                        // below; here both sides assign the same value.
                        if (String.IsNullOrEmpty(sourceFre) && String.IsNullOrEmpty(responseFre))
                        {
                            if (mSettings.FTSetting_Dimension == 0)
                            {
                                dataValueUnit = "dB";
                            }
                            else
                            {
                                dataValueUnit = "dB";
                            }
                        }
                        else
                        {
                            if (mSettings.FTSetting_Dimension == 0)
                            {
                                dataValueUnit = "dB";
                            }
                            else
                            {
                                dataValueUnit = "dB";
                            }
                        }
                    }
                    else
                    {
                        if (String.IsNullOrEmpty(sourceFre) && String.IsNullOrEmpty(responseFre))
                        {
                            if (mSettings.FTSetting_Dimension == 0)
                            {
                                dataValueUnit = "dB";
                            }
                            else
                            {
                                dataValueUnit = "dB";
                            }
                        }
                        else
                        {
                            if (mSettings.FTSetting_Dimension == 0)
                            {
                                dataValueUnit = "dB";
                            }
                            else
                            {
                                dataValueUnit = "dB";
                            }
                        }
                    }
                }
                else
                {
                    if (mSettings.FTSetting_Unit == 0)
                    {
                        // Linear V units are a product of source and response. Dimension 0 gives
                        // "V * V"; any other dimension gives "V r * V r".
                        if (String.IsNullOrEmpty(sourceFre) && String.IsNullOrEmpty(responseFre))
                        {
                            if (mSettings.FTSetting_Dimension == 0)
                            {
                                dataValueUnit = "V * V";
                            }
                            else
                            {
                                dataValueUnit = "V r * V r";
                            }
                        }
                        else
                        {
                            // Only differential-integral adds a prefix; a channel with weighting
                            // alone keeps its plain factor. With source text D and a response with
                            // nothing set at dimension 0, the unit is "D(V) * V".
                            if (mSettings.FTSetting_Dimension == 0)
                            {
                                if (shareChunk.fftSettingsChunk.SourceChannelDifferentialIntegral != 0)
                                    dataValueUnit = sourceFre + "(V) * ";
                                else
                                    dataValueUnit = "V * ";

                                if (shareChunk.fftSettingsChunk.ResponseChannelDifferentialIntegral != 0)
                                    dataValueUnit = dataValueUnit + responseFre + "(V)";
                                else
                                    dataValueUnit = dataValueUnit + "V";
                            }
                            else
                            {
                                if (shareChunk.fftSettingsChunk.SourceChannelDifferentialIntegral != 0)
                                    dataValueUnit = sourceFre + "(V r) * ";
                                else
                                    dataValueUnit = "V r * ";

                                if (shareChunk.fftSettingsChunk.ResponseChannelDifferentialIntegral != 0)
                                    dataValueUnit = dataValueUnit + responseFre + "(V r)";
                                else
                                    dataValueUnit = dataValueUnit + "V r";
                            }
                        }
                    }
                    else
                    {
                        // Engineering-unit product uses each channel's own unit. With source unit
                        // A, response unit B and dimension 1, the unit is "A r * B r".
                        if (String.IsNullOrEmpty(sourceFre) && String.IsNullOrEmpty(responseFre))
                        {
                            if (mSettings.FTSetting_Dimension == 0)
                            {
                                dataValueUnit = sourceUnit + " * " + responseUnit;
                            }
                            else
                            {
                                dataValueUnit = sourceUnit + " r * " + responseUnit + " r";
                            }
                        }
                        else
                        {
                            // Each factor is built independently. With response text D, source
                            // without differential-integral, units A and B and dimension 0, the
                            // unit is "A * D(B)".
                            if (mSettings.FTSetting_Dimension == 0)
                            {
                                if (shareChunk.fftSettingsChunk.SourceChannelDifferentialIntegral != 0)
                                    dataValueUnit = sourceFre + "(" + sourceUnit + ") * ";
                                else
                                    dataValueUnit = sourceUnit + " * ";

                                if (shareChunk.fftSettingsChunk.ResponseChannelDifferentialIntegral != 0)
                                    dataValueUnit = dataValueUnit + responseFre + "(" + responseUnit + ")";
                                else
                                    dataValueUnit = dataValueUnit + responseUnit;
                            }
                            else
                            {
                                if (shareChunk.fftSettingsChunk.SourceChannelDifferentialIntegral != 0)
                                    dataValueUnit = sourceFre + "(" + sourceUnit + " r) * ";
                                else
                                    dataValueUnit = sourceUnit + " r * ";

                                if (shareChunk.fftSettingsChunk.ResponseChannelDifferentialIntegral != 0)
                                    dataValueUnit = dataValueUnit + responseFre + "(" + responseUnit + " r)";
                                else
                                    dataValueUnit = dataValueUnit + responseUnit + " r";
                            }
                        }
                    }
                }
            }
            else if (shareChunk.fftSettingsChunk.FileFormatAnalysisType == 2)
            {
                // Analysis type 2 writes no unit text in the value header.
                dataValueUnit = "";
            }
            else if (shareChunk.fftSettingsChunk.FileFormatAnalysisType == 3)
            {
                // Analysis type 3 ignores dimension. dB gives "dB"; linear V gives an empty unit;
                // engineering units give a ratio with the response unit on top.
                if (mSettings.FTSetting_dB)
                {
                    if (mSettings.FTSetting_Unit == 0)
                    {
                        if (String.IsNullOrEmpty(sourceFre) && String.IsNullOrEmpty(responseFre))
                        {
                            dataValueUnit = "dB";
                        }
                        else
                        {
                            dataValueUnit = "dB";
                        }
                    }
                    else
                    {
                        if (String.IsNullOrEmpty(sourceFre) && String.IsNullOrEmpty(responseFre))
                        {
                            dataValueUnit = "dB";
                        }
                        else
                        {
                            dataValueUnit = "dB";
                        }
                    }
                }
                else
                {
                    if (mSettings.FTSetting_Unit == 0)
                    {
                        if (String.IsNullOrEmpty(sourceFre) && String.IsNullOrEmpty(responseFre))
                        {
                            dataValueUnit = "";
                        }
                        else
                        {
                            dataValueUnit = "";
                        }
                    }
                    else
                    {
                        // Ratio form: response over source. With units A (source) and B
                        // (response), the unit is "B / A".
                        if (String.IsNullOrEmpty(sourceFre) && String.IsNullOrEmpty(responseFre))
                        {
                            dataValueUnit = responseUnit + " / " + sourceUnit;
                        }
                        else
                        {
                            // The response factor is built first because it is the numerator. With
                            // response text D and a plain source, the unit is "D(B) / A".
                            if (shareChunk.fftSettingsChunk.ResponseChannelDifferentialIntegral != 0)
                                dataValueUnit = responseFre + "(" + responseUnit + ") / ";
                            else
                                dataValueUnit = responseUnit + " / ";

                            if (shareChunk.fftSettingsChunk.SourceChannelDifferentialIntegral != 0)
                                dataValueUnit = dataValueUnit + sourceFre + "(" + sourceUnit + ")";
                            else
                                dataValueUnit = dataValueUnit + sourceUnit;
                        }
                    }
                }
            }

            // dB values print with one or two decimals (12.3 becomes "12.3"). Linear values print
            // in scientific form with up to seven decimals and a two-digit exponent, so 0.00012345
            // becomes "1.2345E-04".
            String dataValuePattern = "";
            if (mSettings.FTSetting_dB)
                dataValuePattern = "0.0#";
            else
                dataValuePattern = "0.0######E00";

            // For cross spectrum (1) and transfer function (3), data type 1 is changed to 2 on the
            // shared settings object. That sends both types to the amplitude-and-phase case, and
            // the change stays on shareChunk after this call.
            if (shareChunk.fftSettingsChunk.FileFormatAnalysisType == 1 ||
                shareChunk.fftSettingsChunk.FileFormatAnalysisType == 3)
            {
                if (shareChunk.fftSettingsChunk.FftDataType == 1)
                {
                    shareChunk.fftSettingsChunk.FftDataType = 2;
                }
            }

            // Data type 0 writes nothing, 1 writes one file from the real data, and 2 writes an
            // amplitude file followed by a phase file. Other values match no case and write
            // nothing.
            switch (shareChunk.fftSettingsChunk.FftDataType)
            {
                case 0:
                    {
                        break;
                    }
                case 1:
                    {
                        // Because of the rewrite above, only types 0 and 2 reach here with a
                        // label; other types leave analysisType empty. Coherence switches to the
                        // scientific pattern even when dB is selected.
                        if (shareChunk.fftSettingsChunk.FileFormatAnalysisType == 0)
                        {
                            analysisType = "Power Spectrum";
                        }
                        else if (shareChunk.fftSettingsChunk.FileFormatAnalysisType == 2)
                        {
                            analysisType = "Coherence";
                            dataValuePattern = "0.0######E00";
                        }

                        // Setting tags are appended in a fixed order. Power, dimension 1,
                        // engineering units, dB on, PSD off and extension "csv" append
                        // "_Power_RMS_EU_dB.csv" to the reordered name.
                        fileName += "_" + ((mSettings.FTSetting_AmplitudeType == 0) ? "Power" : "Amplitude");
                        fileName += "_" + ((mSettings.FTSetting_Dimension == 0) ? "Peak" : "RMS");
                        fileName += "_" + ((mSettings.FTSetting_Unit == 0) ? "V" : "EU");
                        fileName += (mSettings.FTSetting_dB == true) ? "_dB" : "";
                        fileName += (mSettings.FTSetting_PSD == true) ? "_PSD" : "";
                        fileName += "." + mSettings.OutputSetting_OutputFileFormatExtension;

                        // An existing file that this converter already created in the run (its
                        // name is in mCreateFileList) is left alone without a prompt. Otherwise
                        // the user is asked, and No or Cancel skips writing it.
                        if (File.Exists(shareChunk.convertSaveFolder + "\\" + fileName))
                        {
                            if (mCreateFileList.IndexOf(fileName) >= 0)
                            {
                                break;
                            }
                            // The prompt stores its answer in
                            // mSettings.MessageBox_ConvertCheckFileExists_Result, which is read
                            // right after, so the call must come before that check.
                            ShowCheckOverWriteMessage(fileName);
                            if (mSettings.MessageBox_ConvertCheckFileExists_Result == CheckFileExistsResultNo ||
                                mSettings.MessageBox_ConvertCheckFileExists_Result == CheckFileExistsResultCancel)
                            {
                                break;
                            }
                        }

                        try
                        {
                            // The name is recorded before the file is opened, so even if opening
                            // fails, later calls treat the name as already produced and skip it.
                            mCreateFileList.Add(fileName);
                            // FileMode.Create replaces an existing file's contents.
                            // UTF8Encoding(true) writes a byte-order mark at the start of the
                            // text.
                            fileStream = new FileStream(shareChunk.convertSaveFolder + "\\" + fileName, FileMode.Create, FileAccess.Write);
                            streamWriter = new StreamWriter(fileStream, new UTF8Encoding(true));

                            streamWriter.WriteLine("[Common Settings]");

                            // The start time is left blank when the trigger mode text is "Repeat".
                            // Otherwise it uses the configured date pattern plus a time with
                            // tenths of a second.
                            if (!shareChunk.commonShareChunk.triggerModeToString().Equals("Repeat"))
                            {
                                String StartTime = GetValues.getDateTime(shareChunk.commonShareChunk.StartTime).ToString(Properties.Settings.Default.OutputSetting_OutputFileDate + " HH:mm:ss.f");
                                // The check reads the default settings store, but the replacement
                                // text comes from mSettings. Replace changes every period in the
                                // string, including any inside the date part.
                                if (!Properties.Settings.Default.OutputSetting_OutputFileFormatDecimalDelimiter.Equals("."))
                                {
                                    StartTime = StartTime.Replace(".", mSettings.OutputSetting_OutputFileFormatDecimalDelimiter);
                                }
                                streamWriter.WriteLine("Start Time" + fileFormatDelimiter + StartTime);
                            }
                            else
                            {
                                streamWriter.WriteLine("Start Time" + fileFormatDelimiter);
                            }

                            streamWriter.WriteLine("");

                            streamWriter.WriteLine("[Output Setting]");
                            streamWriter.WriteLine("Analysis Type" + fileFormatDelimiter + analysisType);
                            streamWriter.WriteLine("Unit" + fileFormatDelimiter + (mSettings.FTSetting_Unit == 0 ? "V" : "EU"));
                            streamWriter.WriteLine("Power/Amplitude" + fileFormatDelimiter + (mSettings.FTSetting_AmplitudeType == 0 ? "Power" : "Amplitude"));
                            streamWriter.WriteLine("Peak/RMS" + fileFormatDelimiter + (mSettings.FTSetting_Dimension == 0 ? "Peak" : "RMS"));
                            streamWriter.WriteLine("");

                            streamWriter.WriteLine("[Data]");
                            // The overload flag comes from the real-data block, the same block
                            // whose lines are written below.
                            streamWriter.WriteLine("Over" + fileFormatDelimiter + fftData.real.OverloadToString());
                            streamWriter.WriteLine("");

                            // OA and POA rows are written only for analysis type 0; coherence
                            // files go straight to the line data.
                            if (shareChunk.fftSettingsChunk.FileFormatAnalysisType == 0)
                            {
                                double valueOA, valuePOA;

                                // Without weighting or differential-integral the line values are
                                // used; otherwise the filtered values are used. Both pass through
                                // convertPoaValue before the band checks below.
                                if (shareChunk.fftSettingsChunk.SourceChannelFrequencyWeighting == 0 &&
                                    shareChunk.fftSettingsChunk.SourceChannelDifferentialIntegral == 0)
                                {
                                    valueOA = convertPoaValue(ref shareChunk, fftData.real.LineOA);
                                    valuePOA = convertPoaValue(ref shareChunk, fftData.real.LinePOA);
                                }
                                else
                                {
                                    valueOA = convertPoaValue(ref shareChunk, fftData.real.FilterOA);
                                    valuePOA = convertPoaValue(ref shareChunk, fftData.real.FilterPOA);
                                }

                                // -1 (0xFFFF) in either POA bound means the band is not set. In
                                // that case neither OA nor POA is reported.
                                if (!Object.Equals(shareChunk.fftSettingsChunk.PoaLowerFrequency, (short)-1) &&
                                    !Object.Equals(shareChunk.fftSettingsChunk.PoaUpperFrequency, (short)-1))
                                {
                                    // When the POA band covers the whole range (lower bound times
                                    // the step equals one step, upper bound times the step equals
                                    // the range value), OA takes the POA value and POA is set to
                                    // Double.MinValue. With step 50 and range 20000, bounds 1 and
                                    // 400 match. The comparisons are exact floating-point
                                    // equality.
                                    if (Object.Equals(shareChunk.fftSettingsChunk.PoaLowerFrequency * deltaTime, deltaTime) &&
                                        Object.Equals(shareChunk.fftSettingsChunk.PoaUpperFrequency * deltaTime, shareChunk.commonShareChunk.measreFreqRangeToValue()))
                                    {
                                        valueOA = valuePOA;
                                        valuePOA = Double.MinValue;
                                    }
                                    else if (valueOA != valuePOA)
                                    {
                                        if (!Object.Equals(shareChunk.fftSettingsChunk.PoaLowerFrequency * deltaTime, deltaTime) ||
                                            !Object.Equals(shareChunk.fftSettingsChunk.PoaUpperFrequency * deltaTime, shareChunk.commonShareChunk.measreFreqRangeToValue()))
                                        {
                                            valueOA = Double.MinValue;
                                        }
                                    }
                                }
                                else
                                {
                                    valueOA = Double.MinValue;
                                    valuePOA = Double.MinValue;
                                }

                                // Each label row carries the title; the value goes on the next row
                                // after a leading delimiter. Values that IsInvalidValue rejects
                                // print as invalidText.
                                streamWriter.WriteLine("OA" + fileFormatDelimiter + dataValueTitle);
                                streamWriter.WriteLine(fileFormatDelimiter + (IsInvalidValue(valueOA) ? invalidText : valueOA.ToString(dataValuePattern, cultureInfo)));

                                streamWriter.WriteLine("POA" + fileFormatDelimiter + dataValueTitle);
                                streamWriter.WriteLine(fileFormatDelimiter + (IsInvalidValue(valuePOA) ? invalidText : valuePOA.ToString(dataValuePattern, cultureInfo)));
                            }

                            // Every data row is a frequency (step times index, up to eight
                            // decimals, using cultureInfo) followed by the converted value, one
                            // row per line from 0 to lineCount - 1.
                            streamWriter.WriteLine("Line Data");
                            streamWriter.WriteLine("Frequency(Hz)" + fileFormatDelimiter + dataValueUnit);

                            if (shareChunk.fftSettingsChunk.FileFormatAnalysisType == 0)
                            {
                                for (int i = 0; i < lineCount; i++)
                                {
                                    // The power-spectrum conversion also receives the line
                                    // frequency, so the written value can depend on both the raw
                                    // data and its frequency.
                                    double valueRe = convertPowerSpectrum(ref shareChunk, fftData.real.FftFrameReData[i], (deltaTime * i));
                                    streamWriter.WriteLine((deltaTime * i).ToString("0.0#######", cultureInfo) + fileFormatDelimiter + (IsInvalidValue(valueRe) ? invalidText : valueRe.ToString(dataValuePattern, cultureInfo)));
                                }
                            }
                            else if (shareChunk.fftSettingsChunk.FileFormatAnalysisType == 2)
                            {
                                for (int i = 0; i < lineCount; i++)
                                {
                                    // Coherence values are converted without a frequency argument.
                                    double valueRe = convertCoherence(ref shareChunk, fftData.real.FftFrameReData[i]);
                                    streamWriter.WriteLine((deltaTime * i).ToString("0.0#######", cultureInfo) + fileFormatDelimiter + (IsInvalidValue(valueRe) ? invalidText : valueRe.ToString(dataValuePattern, cultureInfo)));
                                }
                            }

                            // Flushes the buffered rows before the finally block closes the writer
                            // and stream.
                            streamWriter.Flush();

                        }
                        catch (UnauthorizedAccessException)
                        {
                            shareChunk.errorCord = ErrorManager.FileAccessError;
                        }
                        catch (DriveNotFoundException)
                        {
                            shareChunk.errorCord = ErrorManager.FileAccessError;
                        }
                        catch (FileNotFoundException)
                        {
                            shareChunk.errorCord = ErrorManager.FileNotFound;
                        }
                        catch (IOException e)
                        {
                            // CheckIOExceptionError runs on the exception before the generic I/O
                            // error code is stored.
                            CheckIOExceptionError(e);
                            shareChunk.errorCord = ErrorManager.IOError;
                        }
                        catch (System.IO.IsolatedStorage.IsolatedStorageException)
                        {
                            shareChunk.errorCord = ErrorManager.IOError;
                        }
                        catch (InvalidCastException)
                        {
                            shareChunk.errorCord = ErrorManager.IOError;
                        }
                        finally
                        {
                            // The writer is closed before its underlying stream, so buffered text
                            // reaches the stream first.
                            CloseQuietly(streamWriter);
                            CloseQuietly(fileStream);
                        }

                        break;
                    }
                case 2:
                    {
                        // Cross spectrum and transfer function get an amplitude label here. Other
                        // analysis types reaching case 2 keep an empty label.
                        if (shareChunk.fftSettingsChunk.FileFormatAnalysisType == 1)
                        {
                            analysisType = "Cross Spectrum(Amplitude)";
                        }
                        else if (shareChunk.fftSettingsChunk.FileFormatAnalysisType == 3)
                        {
                            analysisType = "Transfer Function(Amplitude)";
                        }

                        // Same tag suffix as the single-file case. The phase file later reuses
                        // this name with one marker replaced.
                        fileName += "_" + ((mSettings.FTSetting_AmplitudeType == 0) ? "Power" : "Amplitude");
                        fileName += "_" + ((mSettings.FTSetting_Dimension == 0) ? "Peak" : "RMS");
                        fileName += "_" + ((mSettings.FTSetting_Unit == 0) ? "V" : "EU");
                        fileName += (mSettings.FTSetting_dB == true) ? "_dB" : "";
                        fileName += (mSettings.FTSetting_PSD == true) ? "_PSD" : "";
                        fileName += "." + mSettings.OutputSetting_OutputFileFormatExtension;

                        // Unlike the other checks, only Cancel leaves the case here. A No answer
                        // falls through to the guard below, which skips the amplitude file but
                        // still lets the phase file be attempted.
                        if (File.Exists(shareChunk.convertSaveFolder + "\\" + fileName))
                        {
                            if (mCreateFileList.IndexOf(fileName) >= 0)
                            {
                                break;
                            }
                            ShowCheckOverWriteMessage(fileName);
                            if (mSettings.MessageBox_ConvertCheckFileExists_Result == CheckFileExistsResultCancel)
                            {
                                break;
                            }
                        }

                        // Result 2 skips only the existing amplitude file.
                        if (!File.Exists(shareChunk.convertSaveFolder + "\\" + fileName) ||
                            mSettings.MessageBox_ConvertCheckFileExists_Result != CheckFileExistsResultNo)
                        {
                            // Amplitude files have no [Common Settings] section; they start
                            // directly with [Output Setting].
                            try
                            {
                                mCreateFileList.Add(fileName);
                                fileStream = new FileStream(shareChunk.convertSaveFolder + "\\" + fileName, FileMode.Create, FileAccess.Write);
                                streamWriter = new StreamWriter(fileStream, new UTF8Encoding(true));

                                streamWriter.WriteLine("[Output Setting]");
                                streamWriter.WriteLine("Analysis Type" + fileFormatDelimiter + analysisType);
                                streamWriter.WriteLine("Unit" + fileFormatDelimiter + (mSettings.FTSetting_Unit == 0 ? "V" : "EU"));
                                streamWriter.WriteLine("Power/Amplitude" + fileFormatDelimiter + (mSettings.FTSetting_AmplitudeType == 0 ? "Power" : "Amplitude"));
                                streamWriter.WriteLine("Peak/RMS" + fileFormatDelimiter + (mSettings.FTSetting_Dimension == 0 ? "Peak" : "RMS"));
                                streamWriter.WriteLine("");

                                streamWriter.WriteLine("[Data]");
                                // The overload flag comes from the amplitude/phase block, which
                                // supplies both output files of this case.
                                streamWriter.WriteLine("Over" + fileFormatDelimiter + fftData.amplitudePhase.OverloadToString());
                                streamWriter.WriteLine("");

                                streamWriter.WriteLine("Line Data");
                                streamWriter.WriteLine("Frequency(Hz)" + fileFormatDelimiter + dataValueUnit);

                                if (shareChunk.fftSettingsChunk.FileFormatAnalysisType == 1)
                                {
                                    for (int i = 0; i < lineCount; i++)
                                    {
                                        // Cross-spectrum values come from the magnitude array and
                                        // are converted with the line frequency.
                                        double valueRe = convertCrossSpectrum(ref shareChunk, fftData.amplitudePhase.FftFrameMagData[i], (deltaTime * i));
                                        streamWriter.WriteLine((deltaTime * i).ToString("0.0#######", cultureInfo) + fileFormatDelimiter + (IsInvalidValue(valueRe) ? invalidText : valueRe.ToString(dataValuePattern, cultureInfo)));
                                    }
                                }
                                else if (shareChunk.fftSettingsChunk.FileFormatAnalysisType == 3)
                                {
                                    for (int i = 0; i < lineCount; i++)
                                    {
                                        // Transfer-function magnitudes are converted without a
                                        // frequency argument.
                                        double valueRe = convertTransferFunction(ref shareChunk, fftData.amplitudePhase.FftFrameMagData[i]);
                                        streamWriter.WriteLine((deltaTime * i).ToString("0.0#######", cultureInfo) + fileFormatDelimiter + (IsInvalidValue(valueRe) ? invalidText : valueRe.ToString(dataValuePattern, cultureInfo)));
                                    }
                                }

                                streamWriter.Flush();

                            }
                            catch (UnauthorizedAccessException)
                            {
                                shareChunk.errorCord = ErrorManager.FileAccessError;
                            }
                            catch (DriveNotFoundException)
                            {
                                shareChunk.errorCord = ErrorManager.FileAccessError;
                            }
                            catch (FileNotFoundException)
                            {
                                shareChunk.errorCord = ErrorManager.FileNotFound;
                            }
                            catch (IOException e)
                            {
                                CheckIOExceptionError(e);
                                shareChunk.errorCord = ErrorManager.IOError;
                            }
                            catch (System.IO.IsolatedStorage.IsolatedStorageException)
                            {
                                shareChunk.errorCord = ErrorManager.IOError;
                            }
                            catch (InvalidCastException)
                            {
                                shareChunk.errorCord = ErrorManager.IOError;
                            }
                            finally
                            {
                                CloseQuietly(streamWriter);
                                CloseQuietly(fileStream);
                            }
                        }

                        // Cancel stops the case before the phase file. The stored result is
                        // updated in this call only when a prompt was shown; otherwise the earlier
                        // value is what is read.
                        if (mSettings.MessageBox_ConvertCheckFileExists_Result == CheckFileExistsResultCancel)
                        {
                            break;
                        }

                        // Replace changes every occurrence of the marker. If the name has no
                        // marker, the phase name equals the amplitude name, which is now in
                        // mCreateFileList, so the existence check below skips the phase file.
                        if (shareChunk.fftSettingsChunk.FileFormatAnalysisType == 1)
                        {
                            fileName = fileName.Replace("_CRS_", "_PHS_");
                        }
                        else if (shareChunk.fftSettingsChunk.FileFormatAnalysisType == 3)
                        {
                            fileName = fileName.Replace("_TRF_", "_PHS_");
                        }

                        // Phase output ignores the dB and unit settings: the header is "Deg." and
                        // values always use the scientific pattern.
                        analysisType = "Phase";
                        dataValueUnit = "Deg.";
                        dataValuePattern = "0.0######E00";

                        // For the phase file, both No and Cancel skip writing, and a name already
                        // created in this run is skipped silently.
                        if (File.Exists(shareChunk.convertSaveFolder + "\\" + fileName))
                        {
                            if (mCreateFileList.IndexOf(fileName) >= 0)
                            {
                                break;
                            }
                            ShowCheckOverWriteMessage(fileName);
                            if (mSettings.MessageBox_ConvertCheckFileExists_Result == CheckFileExistsResultNo ||
                                mSettings.MessageBox_ConvertCheckFileExists_Result == CheckFileExistsResultCancel)
                            {
                                break;
                            }
                        }

                        // Clearing both references means that if opening the phase file fails, the
                        // finally block does not close the amplitude objects a second time.
                        streamWriter = null;
                        fileStream = null;

                        try
                        {
                            mCreateFileList.Add(fileName);
                            fileStream = new FileStream(shareChunk.convertSaveFolder + "\\" + fileName, FileMode.Create, FileAccess.Write);
                            streamWriter = new StreamWriter(fileStream, new UTF8Encoding(true));

                            streamWriter.WriteLine("[Output Setting]");
                            streamWriter.WriteLine("Analysis Type" + fileFormatDelimiter + analysisType);
                            streamWriter.WriteLine("Unit" + fileFormatDelimiter + (mSettings.FTSetting_Unit == 0 ? "V" : "EU"));
                            streamWriter.WriteLine("Power/Amplitude" + fileFormatDelimiter + (mSettings.FTSetting_AmplitudeType == 0 ? "Power" : "Amplitude"));
                            streamWriter.WriteLine("Peak/RMS" + fileFormatDelimiter + (mSettings.FTSetting_Dimension == 0 ? "Peak" : "RMS"));
                            streamWriter.WriteLine("");

                            streamWriter.WriteLine("[Data]");
                            streamWriter.WriteLine("Over" + fileFormatDelimiter + fftData.amplitudePhase.OverloadToString());
                            streamWriter.WriteLine("");

                            streamWriter.WriteLine("Line Data");
                            streamWriter.WriteLine("Frequency(Hz)" + fileFormatDelimiter + dataValueUnit);

                            for (int i = 0; i < lineCount; i++)
                            {
                                // Phase values are written as stored, with no conversion, on the
                                // same frequency axis as the amplitude file.
                                double valueRe = (double)fftData.amplitudePhase.FftFramePhsData[i];
                                streamWriter.WriteLine((deltaTime * i).ToString("0.0#######", cultureInfo) + fileFormatDelimiter + (IsInvalidValue(valueRe) ? invalidText : valueRe.ToString(dataValuePattern, cultureInfo)));
                            }

                            streamWriter.Flush();
                        }
                        catch (UnauthorizedAccessException)
                        {
                            shareChunk.errorCord = ErrorManager.FileAccessError;
                        }
                        catch (DriveNotFoundException)
                        {
                            shareChunk.errorCord = ErrorManager.FileAccessError;
                        }
                        catch (FileNotFoundException)
                        {
                            shareChunk.errorCord = ErrorManager.FileNotFound;
                        }
                        catch (IOException e)
                        {
                            CheckIOExceptionError(e);
                            shareChunk.errorCord = ErrorManager.IOError;
                        }
                        catch (System.IO.IsolatedStorage.IsolatedStorageException)
                        {
                            shareChunk.errorCord = ErrorManager.IOError;
                        }
                        catch (InvalidCastException)
                        {
                            shareChunk.errorCord = ErrorManager.IOError;
                        }
                        finally
                        {
                            // Closes the phase file's writer and stream in the same order as the
                            // other files.
                            CloseQuietly(streamWriter);
                            CloseQuietly(fileStream);
                        }

                        break;
                    }
            }
        }
    }
}
