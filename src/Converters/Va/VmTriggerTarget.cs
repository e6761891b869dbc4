/*
 * Defines five trigger targets with codes 0 to 4 and display texts, and maps a stored code back to
 * its shared instance.
 */
using System;

namespace SA_A1_FileConverter.Converters.Va
{
    #region VmTriggerTarget

    /// <summary>
    /// トリガターゲット
    /// </summary>
    /// <remarks>
    /// 使用可能な値は次のとおりです。
    /// AccRms 加速度実効値
    /// VelRms 速度実効値
    /// DispRms シールド変位実効値
    /// AccPeak 加速度ピーク
    /// AccCrestFactor 加速度ピーク率
    /// </remarks>
    public class VmTriggerTarget
    {
        /// <summary>
        /// 加速度実効値
        /// </summary>
        public static readonly VmTriggerTarget AccRms
            = new VmTriggerTarget(0, "Acceleration");

        /// <summary>
        /// 速度実効値
        /// </summary>
        public static readonly VmTriggerTarget VelRms
            = new VmTriggerTarget(1, "Velocity");

        /// <summary>
        /// シールド変位実効値
        /// </summary>
        public static readonly VmTriggerTarget DispRms
            = new VmTriggerTarget(2, "Displacement");

        /// <summary>
        /// 加速度ピーク
        /// </summary>
        public static readonly VmTriggerTarget AccPeak
            = new VmTriggerTarget(3, "Acceleration Peak");

        /// <summary>
        /// 加速度ピーク率
        /// </summary>
        public static readonly VmTriggerTarget AccCrestFactor
            = new VmTriggerTarget(4, "Acceleration Crest Factor");

        /// <summary>
        /// 値
        /// </summary>
        public int Value { get; private set; }

        /// <summary>
        /// テキスト
        /// </summary>
        public string Text { get; private set; }

        /// <summary>
        /// Protected, so outside subclasses the five static fields are the only instances, and
        /// callers can compare them by reference.
        /// </summary>
        protected VmTriggerTarget(int value, string text)
        {
            this.Value = value;
            this.Text = text;
        }

        /// <summary>
        /// Builds a new array on each read, in ascending code order, so Array[i].Value equals i for
        /// every entry.
        /// </summary>
        public static VmTriggerTarget[] Array
        {
            get
            {
                return new VmTriggerTarget[] {
						AccRms,
						VelRms,
						DispRms,
						AccPeak,
						AccCrestFactor,
					};
            }
        }

        /// <summary>
        /// Returns the instance whose Value matches, or null for codes outside 0 to 4. Each loop
        /// step builds Array twice, but always gets back the same shared instances.
        /// </summary>
        public static VmTriggerTarget ValueOf(int value)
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
    }

    #endregion
}
