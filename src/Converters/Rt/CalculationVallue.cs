/*
 * Lists the kinds of measured value, from Lp to LN5, numbered in declaration order starting at
 * zero.
 */
using System;

namespace SA_A1_FileConverter.Converters.Rt
{
    // 計測値種別
    [Flags]
    internal enum CalculationVallue
    {
      
        Lp,

      
        LE,
       
        Leq,

      
        Lmax,

       
        Lmin,

      
        Lpeak,
      
        LN,
       
        LN1,
      
        LN2,

      
        LN3,
      
        LN4,

       
        LN5
    }
}
