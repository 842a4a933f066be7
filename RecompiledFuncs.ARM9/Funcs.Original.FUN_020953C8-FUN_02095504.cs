/*
 * Two entry points operate on a CPU context and its emulated memory. FUN_020953C8 takes an index
 * in R0 and forms a pointer to a record in an array whose base is the word at 0x021A752C+20, with
 * records spaced 288 bytes apart. It then passes that record through a sequence of calls, building
 * arguments between them from the record and from tables selected by the record's byte at +109.
 * FUN_02095504 only returns to its caller. Each direct call is wrapped in cycle accounting, an
 * active-call push/pop and a resume check, so a pending resume re-enters at the label just after
 * the matching call.
 */
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using LibRecomp.ARM9;
using LibRecomp;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Expects the index in R0 and uses R13 as a descending stack. On return R4–R7 and R13 are
        /// restored from the frame, while R0–R3 hold whatever the last call left.
        /// </summary>
        public static void FUN_020953C8(RecompContext ctx)
        {
            NoteEntry(0x020953C8);
            // Records the caller's return address so the epilogue can tell a normal return from
            // any other popped target.
            uint _resumeEntry = ctx.R14 & ~1u;
            // When a resume is pending, the first address TakePendingResume accepts picks the
            // label after that call. This skips the prologue and every step before that call.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020953E2)) goto ret_020953E2;
                if (TakePendingResume(0x020953F6)) goto ret_020953F6;
                if (TakePendingResume(0x02095432)) goto ret_02095432;
                if (TakePendingResume(0x02095436)) goto ret_02095436;
                if (TakePendingResume(0x02095460)) goto ret_02095460;
                if (TakePendingResume(0x0209546C)) goto ret_0209546C;
                if (TakePendingResume(0x02095474)) goto ret_02095474;
                if (TakePendingResume(0x02095478)) goto ret_02095478;
                if (TakePendingResume(0x02095488)) goto ret_02095488;
                if (TakePendingResume(0x0209549C)) goto ret_0209549C;
                if (TakePendingResume(0x020954B4)) goto ret_020954B4;
                if (TakePendingResume(0x020954BC)) goto ret_020954BC;
                if (TakePendingResume(0x020954D2)) goto ret_020954D2;
                if (TakePendingResume(0x020954DE)) goto ret_020954DE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020953C0, 12, true) + CPUTiming.FetchCycles(0x020953E0, 1, true);
            NoteBlock(ctx, 0x020953C8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020953C8);
            // Pushes R4–R7 and R14 (20 bytes) below R13, then reserves 36 more bytes. In that area
            // sp+0..+24 hold stack arguments, sp+28 the saved index, and sp+32..+35 two copied
            // halfwords.
            uint R13_old = ctx.R13;
            uint addr = R13_old - 20;
            Write32(addr, ctx.R4);
            Write32(addr + 4, ctx.R5);
            Write32(addr + 8, ctx.R6);
            Write32(addr + 12, ctx.R7);
            Write32(addr + 16, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 5, true);
		ctx.R13 = R13_old - 20;
		ctx.R13 = ctx.R13 - 36;
		// The index is parked at sp+28 because calls clobber R0. It is read back as R2 for
		// FUN_0209AFB0.
		Write32(ctx.R13 + 28, ctx.R0);
		ctx.R0 = Loads.Word(ctx.R13 + 28);
		ctx.R6 = 18;
		Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020954E4);
		ctx.R4 = 0x021A752C;
		ctx.R5 = ctx.R0; 
		// R6 = 18 << 4 = 288, so R5 becomes index * 288. For example, index 3 gives byte offset
		// 864 from the array base.
		ctx.R6 = ctx.R6 << 4;
		ctx.R0 = Loads.Word(ctx.R4 + 20);
		{ 
		uint _tmp = ctx.R6 * ctx.R5;
		ctx.R5 = _tmp;
		 }
		uint _op_0 = ctx.R0;
		uint _op_1 = ctx.R5;
		uint _res_00000248 = unchecked(_op_0 + _op_1);
		// Sets N, Z, C and V as an ARM ADDS would: C on unsigned carry-out, V when both operands
		// share a sign the result lacks.
		ctx.N = (int)_res_00000248 < 0; ctx.Z = _res_00000248 == 0; ctx.C = _res_00000248 < _op_0; ctx.V = (int)((_op_0 ^ _res_00000248) & (_op_1 ^ _res_00000248)) < 0;
		ctx.R0 = _res_00000248;
		Scheduler.Cycles += CPUTiming.JumpCycles(0x0209B524, true);
		// Return addresses carry bit 0 set, marking a Thumb return address.
		ctx.R14 = 0x020953E3;
		PushActiveCall(0x020953E2);
		Funcs.FUN_0209B524(ctx);
		PopActiveCall();
		// If a call is unwinding and this frame cannot resume at the address after it, the
		// function returns at once, skipping the epilogue and leaving R4–R7 and R13 as they are.
		if (IsUnwinding && !TryResumeAt(0x020953E2)) return;
		ret_020953E2:
		Scheduler.Cycles += CPUTiming.FetchCycles(0x020953E0, 10, true);
		ctx.R0 = Loads.Word(ctx.R4 + 20);
		ctx.R2 = ctx.R0 + ctx.R5;
		ctx.R1 = Loads.Word(ctx.R2 + 104);
		ctx.R0 = 1;
		// Clears only bit 0 of the record's word at offset 104; for example, 0x00000005 becomes
		// 0x00000004.
		ctx.R1 = ctx.R1 & ~ctx.R0;
		Write32(ctx.R2 + 104, ctx.R1);
		ctx.R0 = Loads.Word(ctx.R4 + 20);
		uint _op_2 = ctx.R0;
		uint _op_3 = ctx.R5;
		uint _res_00000856 = unchecked(_op_2 + _op_3);
		ctx.N = (int)_res_00000856 < 0; ctx.Z = _res_00000856 == 0; ctx.C = _res_00000856 < _op_2; ctx.V = (int)((_op_2 ^ _res_00000856) & (_op_3 ^ _res_00000856)) < 0;
		ctx.R0 = _res_00000856;
		Scheduler.Cycles += CPUTiming.JumpCycles(0x020A1FA0, true);
		ctx.R14 = 0x020953F7;
		PushActiveCall(0x020953F6);
		Funcs.FUN_020A1FA0(ctx);
		PopActiveCall();
		if (IsUnwinding && !TryResumeAt(0x020953F6)) return;
		ret_020953F6:
		Scheduler.Cycles += CPUTiming.FetchCycles(0x020953E0, 5, true) + CPUTiming.FetchCycles(0x02095400, 16, true) + CPUTiming.FetchCycles(0x02095420, 6, true);
		ctx.R0 = Loads.Word(ctx.R4 + 20);
		ctx.R2 = ctx.R13 + 32;
		ctx.R0 = ctx.R0 + ctx.R5;
		ctx.R1 = ctx.R0; 
		ctx.R1 = ctx.R1 + 109;
		// R7 is the record's byte at offset 109. R6 = R7 * 176 then selects a 176-byte entry in
		// the tables based at 0x021A5EE8, read at offsets 2, 13 and 14.
		ctx.R7 = Read8(ctx.R1);
		ctx.R1 = ctx.R6; 
		ctx.R1 = ctx.R1 - 8;
		// Copies the halfwords at record offsets 280 and 282 (288-8 and 288-6) to sp+32 and sp+34.
		// Their address is later passed as a stack argument.
		ctx.R1 = Loads.Halfword(ctx.R0 + ctx.R1);
		Write16(ctx.R2, (ushort)ctx.R1);
		ctx.R1 = ctx.R6 - 6;
		ctx.R1 = Loads.Halfword(ctx.R0 + ctx.R1);
		ctx.R6 = ctx.R7;
		Write16(ctx.R2 + 2, (ushort)ctx.R1);
		ctx.R1 = 176;
		{ 
		uint _tmp = ctx.R1 * ctx.R6;
		ctx.R6 = _tmp;
		 }
		Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020954E8);
		ctx.R1 = 0x021A5EEA;
		ctx.R2 = Loads.SignedHalfword(ctx.R1 + ctx.R6);
		ctx.R1 = 112;
		ctx.R3 = ctx.R2; 
		Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020954EC);
		ctx.R2 = 0x021A5EF5;
		{ 
		// The signed halfword at entry offset 2, times 112, indexes the table read at 0x021A0BD9.
		// A negative halfword wraps the unsigned product; for example, -1 gives 0xFFFFFF90.
		uint _tmp = ctx.R1 * ctx.R3;
		ctx.R3 = _tmp;
		 }
		ctx.R2 = Read8(ctx.R2 + ctx.R6);
		Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020954F0);
		ctx.R1 = 0x021A0BD9;
		ctx.R1 = Read8(ctx.R1 + ctx.R3); 
		{
 uint _cmp_0 = ctx.R2; 
uint _cmp_1 = 4; 
uint _res_00001398 = unchecked(_cmp_0 - _cmp_1); 
ctx.N = (int)_res_00001398 < 0; ctx.Z = _res_00001398 == 0; ctx.C = _cmp_0 >= _cmp_1; ctx.V = (int)((_cmp_0 ^ _cmp_1) & (_cmp_0 ^ _res_00001398)) < 0;
}
		// R1 is zeroed only when the entry byte at offset 13 equals 4 and the looked-up byte
		// equals 7. Otherwise it reaches FUN_020C478C unchanged, with R0 still the record pointer.
		if ((!ctx.Z))
		{
		Scheduler.Cycles += CPUTiming.JumpCycles(0x02095432, true);
		goto ret_02095432;
		}
		Scheduler.Cycles += CPUTiming.FetchCycles(0x02095420, 2, true);
		{
 uint _cmp_2 = ctx.R1; 
uint _cmp_3 = 7; 
uint _res_000001F8 = unchecked(_cmp_2 - _cmp_3); 
ctx.N = (int)_res_000001F8 < 0; ctx.Z = _res_000001F8 == 0; ctx.C = _cmp_2 >= _cmp_3; ctx.V = (int)((_cmp_2 ^ _cmp_3) & (_cmp_2 ^ _res_000001F8)) < 0;
}
		if ((!ctx.Z))
		{
		Scheduler.Cycles += CPUTiming.JumpCycles(0x02095432, true);
		goto ret_02095432;
		}
		Scheduler.Cycles += CPUTiming.FetchCycles(0x02095420, 1, true); 
{
 uint _res_000015E0 = 0; 
ctx.N = (int)_res_000015E0 < 0; ctx.Z = _res_000015E0 == 0;
ctx.R1 = _res_000015E0;
}
		ret_02095432:
		Scheduler.Cycles += CPUTiming.FetchCycles(0x02095420, 2, true);
		Scheduler.Cycles += CPUTiming.JumpCycles(0x020C478C, true);
		ctx.R14 = 0x02095437;
		PushActiveCall(0x02095436);
		Funcs.FUN_020C478C(ctx);
		PopActiveCall();
		if (IsUnwinding && !TryResumeAt(0x02095436)) return;
		ret_02095436:
		Scheduler.Cycles += CPUTiming.FetchCycles(0x02095420, 5, true) + CPUTiming.FetchCycles(0x02095440, 16, true);
		// Builds seven stack arguments for FUN_0209AFB0: 0, -1, -1, the address of the copied
		// halfword pair, 0x1000, 65535 and 0. R4 = 0 also starts the search loop below.
		ctx.R4 = 0;
		Write32(ctx.R13, ctx.R4);
		ctx.R0 = ctx.R4 - 1;
		Write32(ctx.R13 + 4, ctx.R0);
		Write32(ctx.R13 + 8, ctx.R0);
		ctx.R0 = ctx.R13 + 32;
		Write32(ctx.R13 + 12, ctx.R0);
		ctx.R0 = 1;
		ctx.R0 = ctx.R0 << 12;
		Write32(ctx.R13 + 16, ctx.R0);
		Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020954F4);
		ctx.R0 = 65535;
		ctx.R1 = ctx.R7; 
		Write32(ctx.R13 + 20, ctx.R0);
		Write32(ctx.R13 + 24, ctx.R4);
		Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020954E4);
		ctx.R0 = 0x021A752C;
		// Register arguments are R0 = record, R1 = record byte +109, R2 = original index and R3 =
		// 0.
		ctx.R2 = Loads.Word(ctx.R13 + 28);
		ctx.R0 = Loads.Word(ctx.R0 + 20);
		ctx.R3 = 0; 
		uint _op_4 = ctx.R0;
		uint _op_5 = ctx.R5;
		uint _res_00000FFC = unchecked(_op_4 + _op_5);
		ctx.N = (int)_res_00000FFC < 0; ctx.Z = _res_00000FFC == 0; ctx.C = _res_00000FFC < _op_4; ctx.V = (int)((_op_4 ^ _res_00000FFC) & (_op_5 ^ _res_00000FFC)) < 0;
		ctx.R0 = _res_00000FFC;
		Scheduler.Cycles += CPUTiming.JumpCycles(0x0209AFB0, true);
		ctx.R14 = 0x02095461;
		PushActiveCall(0x02095460);
		Funcs.FUN_0209AFB0(ctx);
		PopActiveCall();
		if (IsUnwinding && !TryResumeAt(0x02095460)) return;
		ret_02095460:
		Scheduler.Cycles += CPUTiming.FetchCycles(0x02095460, 6, true);
		Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020954F8);
		ctx.R0 = 0x021A5EE8;
		Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020954FC);
		ctx.R2 = 0x0219F7F4;
		ctx.R1 = ctx.R0 + ctx.R6;
		ctx.R0 = 2;
		// R0 is the signed halfword at entry offset 2, the same value scaled earlier. R2 is the
		// base of the signed bytes it is searched against, at indices 0 to 7.
		ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
		Scheduler.Cycles += CPUTiming.JumpCycles(0x02095474, true);
		goto ret_02095474;
		ret_0209546C:
		Scheduler.Cycles += CPUTiming.FetchCycles(0x02095460, 3, true);
		NoteBlock(ctx, 0x0209546C);
		if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0209546C);
		// Sign-extends the table byte, so an entry of 0xFF compares equal to a halfword of -1.
		ctx.R1 = (uint)(sbyte)Read8(ctx.R2 + ctx.R4); 
{
 uint _res_00000878 = unchecked(ctx.R1 - ctx.R0); 
ctx.Z = _res_00000878 == 0;
}
		if ((ctx.Z))
		{
		Scheduler.Cycles += CPUTiming.JumpCycles(0x02095478, true);
		goto ret_02095478;
		}
		Scheduler.Cycles += CPUTiming.FetchCycles(0x02095460, 1, true);
		ctx.R4 = ctx.R4 + 1;
		// The loop test is a signed R4 < 8, using N != V after R4 - 8. It exits with R4 at the
		// first matching index, or 8 if none matches; for example, a match at index 3 leaves R4 =
		// 3.
		ret_02095474:
		Scheduler.Cycles += CPUTiming.FetchCycles(0x02095460, 2, true);
		uint _op_6 = ctx.R4;
		uint _op_7 = 8;
		uint _res_000001E8 = unchecked(_op_6 - _op_7);
		ctx.N = (int)_res_000001E8 < 0; ctx.V = (int)((_op_6 ^ _op_7) & (_op_6 ^ _res_000001E8)) < 0;
		if ((ctx.N != ctx.V))
		{
		Scheduler.Cycles += CPUTiming.JumpCycles(0x0209546C, true);
		goto ret_0209546C;
		}
		ret_02095478:
		Scheduler.Cycles += CPUTiming.FetchCycles(0x02095460, 4, true) + CPUTiming.FetchCycles(0x02095480, 4, true);
		Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020954E4);
		ctx.R7 = 0x021A752C;
		// Shifting left then right by 24 on an unsigned value keeps R4's low byte, zero-extended,
		// as R1 for FUN_0209B46C; R2 = 0.
		ctx.R1 = ctx.R4 << 24;
		ctx.R0 = Loads.Word(ctx.R7 + 20);
		ctx.R1 = ctx.R1 >> 24;
		uint _op_8 = ctx.R0;
		uint _op_9 = ctx.R5;
		uint _res_00000D18 = unchecked(_op_8 + _op_9);
		ctx.C = _res_00000D18 < _op_8; ctx.V = (int)((_op_8 ^ _res_00000D18) & (_op_9 ^ _res_00000D18)) < 0;
		ctx.R0 = _res_00000D18;
		{ 
		uint _tmp = 0;
		ctx.N = (int)_tmp < 0; ctx.Z = _tmp == 0;
		ctx.R2 = _tmp;
		 }
		Scheduler.Cycles += CPUTiming.JumpCycles(0x0209B46C, true);
		ctx.R14 = 0x02095489;
		PushActiveCall(0x02095488);
		Funcs.FUN_0209B46C(ctx);
		PopActiveCall();
		if (IsUnwinding && !TryResumeAt(0x02095488)) return;
		ret_02095488:
		Scheduler.Cycles += CPUTiming.FetchCycles(0x02095480, 4, true);
		Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02095500);
		ctx.R0 = 0x021A5EF6;
		ctx.R0 = Read8(ctx.R0 + ctx.R6);
		ctx.Z = ctx.R0 == 0;
		// The call through a pointer runs only when the entry byte at offset 14 is non-zero.
		if ((ctx.Z))
		{
		Scheduler.Cycles += CPUTiming.JumpCycles(0x0209549C, true);
		goto ret_0209549C;
		}
		Scheduler.Cycles += CPUTiming.FetchCycles(0x02095480, 6, true);
		ctx.R0 = Loads.Word(ctx.R7 + 20);
		ctx.R1 = 1;
		uint _op_10 = ctx.R0;
		uint _op_11 = ctx.R5;
		uint _res_00000CB8 = unchecked(_op_10 + _op_11);
		ctx.N = (int)_res_00000CB8 < 0; ctx.Z = _res_00000CB8 == 0; ctx.C = _res_00000CB8 < _op_10; ctx.V = (int)((_op_10 ^ _res_00000CB8) & (_op_11 ^ _res_00000CB8)) < 0;
		ctx.R0 = _res_00000CB8;
		// Calls the function pointer at offset 28 of the table addressed by the record's first
		// word, with R0 = record and R1 = 1. Unlike the direct calls, no active-call entry is
		// pushed around it.
		ctx.R2 = Loads.Word(ctx.R0);
		ctx.R2 = Loads.Word(ctx.R2 + 28);
		uint _dyn_target = ctx.R2;
		ctx.R14 = 0x0209549D;
		Scheduler.Cycles += CPUTiming.JumpCycles(_dyn_target, (_dyn_target & 1) != 0);
		ctx.R14 = 0x0209549D;
		LookupFunc(_dyn_target)(ctx);
		if (IsUnwinding && !TryResumeAt(0x0209549C)) return;
		ret_0209549C:
		Scheduler.Cycles += CPUTiming.FetchCycles(0x02095480, 2, true) + CPUTiming.FetchCycles(0x020954A0, 10, true);
		// FUN_020A3B2C gets R0 = record, R1 = 6, R2 = 0, R3 = 0x1000 and stack words 0 and 1.
		ctx.R0 = 0;
		Write32(ctx.R13, ctx.R0);
		ctx.R3 = 1;
		Write32(ctx.R13 + 4, ctx.R3);
		Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020954E4);
		ctx.R6 = 0x021A752C;
		ctx.R1 = 6;
		ctx.R0 = Loads.Word(ctx.R6 + 20);
		ctx.R2 = 0; 
		uint _op_12 = ctx.R0;
		uint _op_13 = ctx.R5;
		uint _res_000002C8 = unchecked(_op_12 + _op_13);
		ctx.V = (int)((_op_12 ^ _res_000002C8) & (_op_13 ^ _res_000002C8)) < 0;
		ctx.R0 = _res_000002C8;
		uint _shifted = ctx.R3 << 12;
		// C takes bit 20 of R3 before the shift, the last bit shifted out by << 12.
		ctx.N = (int)_shifted < 0; ctx.Z = _shifted == 0; ctx.C = (ctx.R3 & (1u << 20)) != 0;
		ctx.R3 = _shifted;
		Scheduler.Cycles += CPUTiming.JumpCycles(0x020A3B2C, true);
		ctx.R14 = 0x020954B5;
		PushActiveCall(0x020954B4);
		Funcs.FUN_020A3B2C(ctx);
		PopActiveCall();
		if (IsUnwinding && !TryResumeAt(0x020954B4)) return;
		ret_020954B4:
		Scheduler.Cycles += CPUTiming.FetchCycles(0x020954A0, 4, true);
		// R4 holds the array base across the call and rebuilds the record pointer afterwards. R0
		// returned by FUN_020C41EC becomes the store destination.
		ctx.R4 = Loads.Word(ctx.R6 + 20);
		uint _op_14 = ctx.R4;
		uint _op_15 = ctx.R5;
		uint _res_000006D8 = unchecked(_op_14 + _op_15);
		ctx.N = (int)_res_000006D8 < 0; ctx.Z = _res_000006D8 == 0; ctx.C = _res_000006D8 < _op_14; ctx.V = (int)((_op_14 ^ _res_000006D8) & (_op_15 ^ _res_000006D8)) < 0;
		ctx.R0 = _res_000006D8;
		Scheduler.Cycles += CPUTiming.JumpCycles(0x020C41EC, true);
		ctx.R14 = 0x020954BD;
		PushActiveCall(0x020954BC);
		Funcs.FUN_020C41EC(ctx);
		PopActiveCall();
		if (IsUnwinding && !TryResumeAt(0x020954BC)) return;
		ret_020954BC:
		Scheduler.Cycles += CPUTiming.FetchCycles(0x020954A0, 2, true) + CPUTiming.FetchCycles(0x020954C0, 9, true);
		ctx.R1 = 70;
		ctx.R2 = ctx.R4 + ctx.R5;
		// Offset 280 (70 << 2) is the halfword also copied to sp+32. Its signed value times 4096
		// goes to offset 36 of the returned pointer; for example, 5 becomes 20480 and -2 becomes
		// 0xFFFFE000.
		ctx.R1 = ctx.R1 << 2;
		ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
		ctx.R1 = ctx.R1 << 12;
		Write32(ctx.R0 + 36, ctx.R1);
		ctx.R0 = Loads.Word(ctx.R6 + 20);
		// FUN_020C4B80 gets (record, 1) and FUN_020247D8 gets (record, 2, 0).
		ctx.R1 = 1; 
		uint _op_16 = ctx.R0;
		uint _op_17 = ctx.R5;
		uint _res_000009F0 = unchecked(_op_16 + _op_17);
		ctx.N = (int)_res_000009F0 < 0; ctx.Z = _res_000009F0 == 0; ctx.C = _res_000009F0 < _op_16; ctx.V = (int)((_op_16 ^ _res_000009F0) & (_op_17 ^ _res_000009F0)) < 0;
		ctx.R0 = _res_000009F0;
		Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4B80, true);
		ctx.R14 = 0x020954D3;
		PushActiveCall(0x020954D2);
		Funcs.FUN_020C4B80(ctx);
		PopActiveCall();
		if (IsUnwinding && !TryResumeAt(0x020954D2)) return;
		ret_020954D2:
		Scheduler.Cycles += CPUTiming.FetchCycles(0x020954C0, 6, true);
		ctx.R0 = Loads.Word(ctx.R6 + 20);
		ctx.R1 = 2; 
		uint _op_18 = ctx.R0;
		uint _op_19 = ctx.R5;
		uint _res_00000A90 = unchecked(_op_18 + _op_19);
		ctx.C = _res_00000A90 < _op_18; ctx.V = (int)((_op_18 ^ _res_00000A90) & (_op_19 ^ _res_00000A90)) < 0;
		ctx.R0 = _res_00000A90;
		{ 
		uint _tmp = 0;
		ctx.N = (int)_tmp < 0; ctx.Z = _tmp == 0;
		ctx.R2 = _tmp;
		 }
		Scheduler.Cycles += CPUTiming.JumpCycles(0x020247D8, true);
		ctx.R14 = 0x020954DF;
		PushActiveCall(0x020954DE);
		Funcs.FUN_020247D8(ctx);
		PopActiveCall();
		if (IsUnwinding && !TryResumeAt(0x020954DE)) return;
		ret_020954DE:
		Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020954C0, 1, true) + CPUTiming.FetchCycles(0x020954E0, 1, true);
		// Frees the 36-byte area, reloads R4–R7 and the saved return target, and lifts R13 by 20,
		// restoring its entry value.
		ctx.R13 = ctx.R13 + 36;
		uint _sp_base = ctx.R13;
		uint _sp_addr = _sp_base + 0;
		ctx.R4 = Read32(_sp_addr);
		ctx.R5 = Read32(_sp_addr + 4);
		ctx.R6 = Read32(_sp_addr + 8);
		ctx.R7 = Read32(_sp_addr + 12);
		uint _sp_target = Read32(_sp_addr + 16);
		Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_addr, 5, false);
		ctx.R13 = _sp_base + 20;
		Scheduler.Cycles += CPUTiming.JumpCycles(_sp_target, (_sp_target & 1) != 0);
		// Popped targets equal to the entry return address return normally. Local labels continue
		// in place, other addresses from 0x020953CA to 0x02095503 raise JumpError, and anything
		// else goes through IndirectJump then TailJump with the current R14.
		if ((_sp_target & ~1u) != _resumeEntry) {
		switch (_sp_target & ~1u)
		{
		case 0x02095432u: goto ret_02095432;
		case 0x0209546Cu: goto ret_0209546C;
		case 0x02095474u: goto ret_02095474;
		case 0x02095478u: goto ret_02095478;
		case 0x0209549Cu: goto ret_0209549C;
		}
		if ((_sp_target & ~1u) - 0x020953CAu < 314u) throw JumpError("FUN_020953C8", 0x020954E0, _sp_target);
{
uint _ret_tgt = ctx.R14;
IndirectJump(ctx, _sp_target);
TailJump(ctx, _ret_tgt, _resumeEntry);
}
		}
		// Sets CPSR bit 5, the Thumb state bit, from bit 0 of the return target and keeps every
		// other bit.
		ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_sp_target & 1u) << 5), 255);
		}
        /// <summary>
        /// Only returns: after cycle accounting and event handling it jumps back to R14. It uses
        /// IndirectJump and TailJump only if R14 with bit 0 cleared no longer equals its entry
        /// value, then copies R14 bit 0 into the CPSR Thumb bit.
        /// </summary>
        public static void FUN_02095504(RecompContext ctx)
        {
            NoteEntry(0x02095504);
            uint _resumeEntry = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02095500, 1, true);
            NoteBlock(ctx, 0x02095504);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02095504);
		uint _lr = ctx.R14;
		Scheduler.Cycles += CPUTiming.JumpCycles(_lr, (_lr & 1) != 0);
		if ((_lr & ~1u) != _resumeEntry) {
		uint _ret_tgt = ctx.R14;
		IndirectJump(ctx, _lr);
		TailJump(ctx, _ret_tgt, _resumeEntry);
		}
		ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
		}
	}
}
