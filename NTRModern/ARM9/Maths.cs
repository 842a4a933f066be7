using System;

namespace NTRModern.ARM9;

/// <summary>
/// The hardware divider and square-root engines.
/// </summary>
internal static class Maths
{
	#region Registers

	/// <summary>The DIVCNT register: control of and status about the divider.</summary>
	public static uint DIVCNT
	{
		get
		{
			uint value = _divisionControl;
			// The flag tests all 64 bits of the denominator, whichever mode is selected.
			if (_denominator == 0)
				value |= DivisionByZero;
			// The results are final as soon as any operand is written, and only this flag models
			// the delay.
			if (Scheduler.Cycles < _divisionDoneAt)
				value |= Busy;
			return value;
		}
	}

	public static long DIV_NUMER => _numerator;
	public static long DIV_DENOM => _denominator;
	public static long DIV_RESULT => _result;
	public static long DIVREM_RESULT => _remainder;

	/// <summary>The SQRTCNT register: control of and status about the square-root engine.</summary>
	public static uint SQRTCNT =>
		_squareRootControl | (Scheduler.Cycles < _squareRootDoneAt ? Busy : 0u);

	public static uint SQRT_RESULT => _squareRoot;
	public static ulong SQRT_PARAM => _parameter;

	#endregion

	#region Registers

	public static void WriteDIVCNT(uint value)
	{
		_divisionControl = value & DivisionMode;
		// Every write to the control or an operand restarts the division and its busy time.
		Divide();
	}

	public static void WriteDIV_NUMER(long value)
	{
		_numerator = value;
		Divide();
	}

	public static void WriteDIV_DENOM(long value)
	{
		_denominator = value;
		Divide();
	}

	public static void WriteSQRTCNT(uint value)
	{
		_squareRootControl = value & SquareRootMode;
		SquareRoot();
	}

	public static void WriteSQRT_PARAM(ulong value)
	{
		_parameter = value;
		SquareRoot();
	}

	#endregion

	#region Reset

	/// <summary>Returns the divider and the square-root engine to their power-on state.</summary>
	public static void Reset()
	{
		_divisionControl = 0;
		_numerator = 0;
		_denominator = 0;
		_result = 0;
		_remainder = 0;
		_divisionDoneAt = 0;
		_squareRootControl = 0;
		_parameter = 0;
		_squareRoot = 0;
		_squareRootDoneAt = 0;
	}

	#endregion

	#region Division

	private static void Divide()
	{
		// Mode 0 divides 32 by 32 bits; mode 2 divides 64 by 64; modes 1 and 3 divide 64 bits by a
		// sign-extended low 32 bits of the denominator.
		if (_divisionControl == 0)
		{
			_divisionDoneAt = Scheduler.Cycles + DivisionCycles32;
			(int quotient, int remainder, bool edgeCase) =
				Divide32((int)_numerator, (int)_denominator);

			// in the edge cases the result's upper word is the inverse of the quotient's sign
			_result = edgeCase
				? (uint)quotient | ((long)~(quotient >> 31) << 32)
				: quotient;
			// e.g. 5 / 0 gives 0x00000000_FFFFFFFF with remainder 5, while -5 / 0 gives
			// 0xFFFFFFFF_00000001.
			_remainder = remainder;
		}
		else
		{
			_divisionDoneAt = Scheduler.Cycles + DivisionCycles64;
			(long quotient, long remainder) = Divide64(_numerator,
				_divisionControl == 2 ? _denominator : (int)_denominator);

			_result = quotient;
			_remainder = remainder;
		}
	}

	/// <summary>
	/// Divides, giving fixed results when the divisor is 0 (a quotient of 1 or -1 and the
	/// numerator as the remainder) or when the quotient overflows.
	/// </summary>
	private static (int Quotient, int Remainder, bool EdgeCase) Divide32(int numerator,
		int denominator)
	{
		// This must come before the plain division, which throws OverflowException in .NET for
		// MinValue / -1.
		if (denominator == -1 && numerator == int.MinValue)
			return (int.MinValue, 0, true);

		if (denominator == 0)
			return (numerator < 0 ? 1 : -1, numerator, true);

		return (numerator / denominator, numerator % denominator, false);
	}

	/// <inheritdoc cref="Divide32"/>
	private static (long Quotient, long Remainder) Divide64(long numerator, long denominator)
	{
		if (denominator == -1 && numerator == long.MinValue)
			return (long.MinValue, 0);

		if (denominator == 0)
			return (numerator < 0 ? 1 : -1, numerator);

		return (numerator / denominator, numerator % denominator);
	}

	#endregion

	#region Square root

	/// <summary>
	/// Takes the square root of a 32- or 64-bit unsigned integer, rounding down.
	/// </summary>
	private static void SquareRoot()
	{
		_squareRootDoneAt = Scheduler.Cycles + SquareRootCycles;

		ulong parameter = (_squareRootControl & SquareRootMode) == 0
			? (uint)_parameter
			: _parameter;

		// Math.Sqrt works in double and can be off by a few above 2^53, so the loops correct it.
		// The cap at uint.MaxValue keeps result * result from overflowing ulong, and the second
		// loop stops there because (2^32)^2 would wrap to 0.
		ulong result = (ulong)Math.Min(Math.Sqrt(parameter), uint.MaxValue);
		while (result * result > parameter)
			result--;
		while (result < uint.MaxValue && (result + 1) * (result + 1) <= parameter)
			result++;

		_squareRoot = (uint)result;
	}

	#endregion

	#region Bit masks

	private const uint DivisionMode = 3;
	private const uint DivisionByZero = 1 << 14;
	private const uint Busy = 1 << 15;
	private const uint SquareRootMode = 1;

	private const long DivisionCycles32 = 36;
	private const long DivisionCycles64 = 68;
	private const long SquareRootCycles = 26;

	#endregion

	#region State

	private static uint _divisionControl;
	private static long _numerator, _denominator, _result, _remainder;
	private static long _divisionDoneAt;
	private static uint _squareRootControl;
	private static ulong _parameter;
	private static uint _squareRoot;
	private static long _squareRootDoneAt;

	#endregion
}
