// Stand-in for MathNet.Numerics.BigRational, which ships only in the F# package of Math.NET
// Numerics that no registry here serves. Only the members that FeetInches calls: a fraction kept
// reduced, written as "n/d", or "n" when whole.
using System;

namespace MathNet.Numerics
{
    public struct BigRational
    {
        private BigRational(int numerator, int denominator)
        {
            if (denominator == 0) throw new DivideByZeroException();
            int divisor = GreatestCommonDivisor(Math.Abs(numerator), Math.Abs(denominator));
            int sign = denominator < 0 ? -1 : 1;
            Numerator = sign * numerator / divisor;
            Denominator = sign * denominator / divisor;
        }

        public int Numerator { get; }
        public int Denominator { get; }

        public static BigRational Zero => new BigRational(0, 1);

        public bool IsOne => Numerator == 1 && Denominator == 1;

        public bool IsZero => Numerator == 0;

        public static BigRational FromIntFraction(int numerator, int denominator) => new BigRational(numerator, denominator);

        private static int GreatestCommonDivisor(int a, int b) => b == 0 ? Math.Max(a, 1) : GreatestCommonDivisor(b, a % b);

        public override string ToString() => Denominator == 1 ? $"{Numerator}" : $"{Numerator}/{Denominator}";
    }
}
