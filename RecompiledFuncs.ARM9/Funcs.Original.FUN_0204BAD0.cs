/*
 * Runs one Thumb routine of the emulated ARM9 on the register context ctx, charging its cost to
 * Scheduler.Cycles as it goes. It pushes R4–R6 and LR onto the emulated stack, then works through
 * a chain of checks: calls to FUN_0203C2F8 must return 1, the value from FUN_0203D0AC must differ
 * from that of FUN_0203D8F4, and FUN_02041C18 must give a non-negative index whose 0x70-byte entry
 * has a nonzero byte at offset 0xC and which matches none of four signed bytes at 0x0219F7F4. Each
 * failed check calls FUN_0203C160 or FUN_0203C0D8 with a constant in R0 and returns 0 or 1 in R0.
 * Passing them all hands the entry to FUN_02025A28 and the index to FUN_0203D8C0, then returns 0.
 * Every exit goes through one epilogue that pops the frame and routes control by the popped return
 * address, and each call site has a label so an interrupted run can pick up in the middle.
 */
using System;
using NTRModern;
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // FUN_0204bad0 @ 0204BAD0
            public static void FUN_0204BAD0(
                LibRecomp.RecompContext ctx)
            {
				// Keeps the caller's return address with the Thumb bit cleared, so the epilogue
				// can tell a plain return from a popped address that differs from it.
				Recomp.NoteEntry(0x0204BAD0);
				uint initialLrBits = ctx.R14 & ~1u;
				// Filled from the stack frame in the epilogue; it is the address control actually
				// leaves by.
				uint returnAddress = 0u;
				// Set just before each exit to the address of the last instruction run; it is read
				// only when building the jump error at the end.
				uint faultPc = 0u;

				// With a resume pending, control enters at the label for the matching address and
				// skips the prologue below, so nothing is pushed again and the epilogue later pops
				// whatever frame R13 points at. If no address matches, the routine starts from the
				// top as usual.
				if (Recomp.HasPendingResume)
				{
					if (Recomp.TakePendingResume(0x0204BADC)) goto RESUME_BL_0204BADC;
					if (Recomp.TakePendingResume(0x0204BAE0)) goto RESUME_BL_0204BAE0;
					if (Recomp.TakePendingResume(0x0204BAEA)) goto RESUME_BL_0204BAEA;
					if (Recomp.TakePendingResume(0x0204BAEE)) goto LAB_0204BAEE;
					if (Recomp.TakePendingResume(0x0204BAF4)) goto RESUME_BL_0204BAF4;
					if (Recomp.TakePendingResume(0x0204BAF8)) goto RESUME_BL_0204BAF8;
					if (Recomp.TakePendingResume(0x0204BB02)) goto RESUME_BL_0204BB02;
					if (Recomp.TakePendingResume(0x0204BB06)) goto LAB_0204BB06;
					if (Recomp.TakePendingResume(0x0204BB0A)) goto RESUME_BL_0204BB0A;
					if (Recomp.TakePendingResume(0x0204BB10)) goto RESUME_BL_0204BB10;
					if (Recomp.TakePendingResume(0x0204BB1A)) goto RESUME_BL_0204BB1A;
					if (Recomp.TakePendingResume(0x0204BB1E)) goto LAB_0204BB1E;
					if (Recomp.TakePendingResume(0x0204BB24)) goto RESUME_BL_0204BB24;
					if (Recomp.TakePendingResume(0x0204BB34)) goto RESUME_BL_0204BB34;
					if (Recomp.TakePendingResume(0x0204BB3E)) goto RESUME_BL_0204BB3E;
					if (Recomp.TakePendingResume(0x0204BB42)) goto LAB_0204BB42;
					if (Recomp.TakePendingResume(0x0204BB56)) goto RESUME_BL_0204BB56;
					if (Recomp.TakePendingResume(0x0204BB5A)) goto LAB_0204BB5A;
					if (Recomp.TakePendingResume(0x0204BB68)) goto RESUME_BL_0204BB68;
					if (Recomp.TakePendingResume(0x0204BB6C)) goto LAB_0204BB6C;
					if (Recomp.TakePendingResume(0x0204BB82)) goto LAB_0204BB82;
					if (Recomp.TakePendingResume(0x0204BB88)) goto RESUME_BL_0204BB88;
					if (Recomp.TakePendingResume(0x0204BB8C)) goto LAB_0204BB8C;
					if (Recomp.TakePendingResume(0x0204BB96)) goto RESUME_BL_0204BB96;
					if (Recomp.TakePendingResume(0x0204BB9C)) goto RESUME_BL_0204BB9C;
					if (Recomp.TakePendingResume(0x0204BBA0)) goto RESUME_BL_0204BBA0;
					if (Recomp.TakePendingResume(0x0204BBAA)) goto RESUME_BL_0204BBAA;
					if (Recomp.TakePendingResume(0x0204BBAE)) goto LAB_0204BBAE;
					if (Recomp.TakePendingResume(0x0204BBB4)) goto RESUME_BL_0204BBB4;
					if (Recomp.TakePendingResume(0x0204BBB8)) goto RESUME_BL_0204BBB8;
					if (Recomp.TakePendingResume(0x0204BBC2)) goto RESUME_BL_0204BBC2;
					if (Recomp.TakePendingResume(0x0204BBC6)) goto LAB_0204BBC6;
					if (Recomp.TakePendingResume(0x0204BBCE)) goto RESUME_BL_0204BBCE;
					if (Recomp.TakePendingResume(0x0204BBD4)) goto RESUME_BL_0204BBD4;
				}

				// Every FetchCycles charge in the routine is made against the 32-byte-aligned
				// address of the code it covers, here 0x0204BAC0 for code at 0x0204BAD0.
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BAC0, 3, true);
                Recomp.NoteBlock(ctx, 0x0204BAD0);
                // Pending scheduler events are handled only here at entry, never between the later
                // calls.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0204BAD0);
                }
                // Stores R4, R5, R6 and LR from the lowest address up, as a Thumb PUSH does, and
                // lowers SP by 16 only after the stores. Example: SP 0x02380000 gives a frame at
                // 0x0237FFF0 with LR at 0x0237FFFC.
                var stackPointer = ctx.R13;
                var frame = stackPointer - 0x10;
                Memory.Write32(frame, ctx.R4);
                Memory.Write32(frame + 4, ctx.R5);
                Memory.Write32(frame + 8, ctx.R6);
                Memory.Write32(frame + 12, ctx.R14);
				// The four-word store is charged by subtracting what SequentialSaving returns for
				// it; the epilogue does the same for the pop.
				Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, true);
                ctx.R13 = stackPointer - 0x10;
				// Compares R0 with 1 as CMP does: C is set when no borrow occurs and V on signed
				// overflow. Example: R0 = 0 gives diff 0xFFFFFFFF, so N is set and Z and C are
				// clear.
				unchecked {
				var lhs = ctx.R0;
				var diff = lhs - 1u;
				ctx.N = (int)diff < 0; ctx.Z = diff == 0; ctx.C = lhs >= 1u; ctx.V = (int)((lhs ^ 1u) & (lhs ^ diff)) < 0;
				}
				// Only R0 == 1 runs the first check; any other value goes straight to the second
				// one at 0x0204BAEE.
				if (!ctx.Z)
                {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x0204BAEE, true);
                    goto LAB_0204BAEE; }
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BAC0, 3, true);
				// Each ReadWordCycles charge pays for loading the constant put in R0 from the
				// literal word at that address; the same literal address is always paired with the
				// same constant.
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204BBD8);
				ctx.R0 = 1381000877u;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
				// 33864413 is 0x0204BADD, the address after the call with bit 0 set for Thumb
				// state. Each call site pushes its resume address, pops it after the callee
				// returns, and returns at once if an unwind is under way that does not resume
				// here, leaving the frame on the emulated stack.
				ctx.R14 = 33864413u; Recomp.PushActiveCall(0x0204BADC);
                Funcs.FUN_0203C160(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204BADC)) return;
// Entry point for a resume that stopped inside FUN_0203C160; the code after it does not depend on
// that call's result.
RESUME_BL_0204BADC:
;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BAC0, 2, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C2F8, true);
				ctx.R14 = 33864417u; Recomp.PushActiveCall(0x0204BAE0);
                // The result left in R0 by FUN_0203C2F8 is what the comparison below tests.
                Funcs.FUN_0203C2F8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204BAE0)) return;
RESUME_BL_0204BAE0:
;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BAE0, 2, true);
				unchecked {
				var lhs = ctx.R0;
				var diff = lhs - 1u;
				ctx.N = (int)diff < 0; ctx.Z = diff == 0; ctx.C = lhs >= 1u; ctx.V = (int)((lhs ^ 1u) & (lhs ^ diff)) < 0;
				}
				// A result of 1 passes to the second check; anything else is reported through
				// FUN_0203C0D8 and the routine returns 1.
				if (ctx.Z)
                {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x0204BAEE, true);
                    goto LAB_0204BAEE; }
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BAE0, 3, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204BBDC);
				ctx.R0 = 1277596661u;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
				ctx.R14 = 33864427u; Recomp.PushActiveCall(0x0204BAEA);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204BAEA)) return;
RESUME_BL_0204BAEA:
;
				// Each return path adds one extra cycle. R0 = 1 is the result, with N and Z set as
				// a flag-setting move sets them and C and V left as they were.
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0204BAE0, 2, true);
				ctx.R0 = 1u;
				ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0;
				faultPc = 0x0204BAEC;
				// All exits share the epilogue at RETURN_TO_CALLER, so none of them restores
				// registers on its own.
				goto RETURN_TO_CALLER;
LAB_0204BAEE:
;
				// Second check, reached either from R0 != 1 at entry or after the first check
				// passed; it repeats the same pattern with a different constant for FUN_0203C160.
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BAE0, 3, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204BBE0);
				ctx.R0 = 626480699u;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
				ctx.R14 = 33864437u; Recomp.PushActiveCall(0x0204BAF4);
                Funcs.FUN_0203C160(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204BAF4)) return;
RESUME_BL_0204BAF4:
;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BAE0, 2, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C2F8, true);
				ctx.R14 = 33864441u; Recomp.PushActiveCall(0x0204BAF8);
                Funcs.FUN_0203C2F8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204BAF8)) return;
RESUME_BL_0204BAF8:
;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BAE0, 2, true);
				unchecked {
				var lhs = ctx.R0;
				var diff = lhs - 1u;
				ctx.N = (int)diff < 0; ctx.Z = diff == 0; ctx.C = lhs >= 1u; ctx.V = (int)((lhs ^ 1u) & (lhs ^ diff)) < 0;
				}
				// A result of 1 moves on to 0x0204BB06; otherwise FUN_0203C0D8 gets the same
				// literal as before and the routine returns 1.
				if (ctx.Z)
                {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x0204BB06, true);
                    goto LAB_0204BB06; }
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BAE0, 2, true) + CPUTiming.FetchCycles(0x0204BB00, 1, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204BBDC);
				ctx.R0 = 1277596661u;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
				ctx.R14 = 33864451u; Recomp.PushActiveCall(0x0204BB02);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204BB02)) return;
RESUME_BL_0204BB02:
;
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0204BB00, 2, true);
				ctx.R0 = 1u;
				ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0;
				faultPc = 0x0204BB04;
				goto RETURN_TO_CALLER;
LAB_0204BB06:
;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BB00, 2, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D0AC, true);
				ctx.R14 = 33864459u; Recomp.PushActiveCall(0x0204BB0A);
                // The result of FUN_0203D0AC is needed after the next call, so it is copied into
                // R4, which is callee-saved under the ARM calling convention.
                Funcs.FUN_0203D0AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204BB0A)) return;
RESUME_BL_0204BB0A:
;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BB00, 3, true);
				unchecked {
				var lhs = ctx.R0;
				var rhs = 0u;
				var sum = lhs + rhs;
				// Adding 0 works as a flag-setting move: C and V always end clear and only N and Z
				// follow the value.
				ctx.N = (int)sum < 0; ctx.Z = sum == 0; ctx.C = sum < lhs; ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
				ctx.R4 = sum; }
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D8F4, true);
				ctx.R14 = 33864465u; Recomp.PushActiveCall(0x0204BB10);
                Funcs.FUN_0203D8F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204BB10)) return;
RESUME_BL_0204BB10:
;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BB00, 2, true);
				// Equal results fail: FUN_0203C160 is called and 0 is returned. Example: both
				// calls return 5, diff is 0, Z is set and the branch to 0x0204BB1E is not taken.
				unchecked {
				var lhs = ctx.R4;
				var rhs = ctx.R0;
				var diff = lhs - rhs;
				ctx.N = (int)diff < 0; ctx.Z = diff == 0; ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
				}
				if (!ctx.Z)
                {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x0204BB1E, true);
                    goto LAB_0204BB1E; }
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BB00, 3, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204BBE4);
				ctx.R0 = 3527542358u;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
				ctx.R14 = 33864475u; Recomp.PushActiveCall(0x0204BB1A);
                Funcs.FUN_0203C160(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204BB1A)) return;
RESUME_BL_0204BB1A:
;
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0204BB00, 2, true);
				ctx.R0 = 0u;
				ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0;
				faultPc = 0x0204BB1C;
				goto RETURN_TO_CALLER;
LAB_0204BB1E:
;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BB00, 1, true) + CPUTiming.FetchCycles(0x0204BB20, 2, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204BBE8);
				ctx.R0 = 3270474556u;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
				ctx.R14 = 33864485u; Recomp.PushActiveCall(0x0204BB24);
                Funcs.FUN_0203C160(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204BB24)) return;
RESUME_BL_0204BB24:
;
				// Sets R0–R3 to 0, 1, 0, 0 as the arguments of FUN_02041C18, and fixes R5 = 0 and
				// R6 = 1, which later code uses both as return values and as byte offsets into the
				// table at 0x0219F7F4.
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BB20, 8, true);
				ctx.R0 = 0x00000000u;
				ctx.R1 = 0x00000001u;
				ctx.R2 = 0x00000000u;
				ctx.R3 = 0x00000000u;
				ctx.R5 = 0x00000000u;
				ctx.R6 = 0x00000001u;
				ctx.N = (int)ctx.R6 < 0; ctx.Z = ctx.R6 == 0;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02041C18, true);
				ctx.R14 = 33864501u; Recomp.PushActiveCall(0x0204BB34);
                Funcs.FUN_02041C18(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204BB34)) return;
RESUME_BL_0204BB34:
;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BB20, 2, true);
				// The result becomes the index kept in R4. A non-negative value (N clear)
				// continues; a negative one is reported via FUN_0203C0D8 and the routine returns
				// R6, set to 1 before FUN_02041C18.
				unchecked {
				var lhs = ctx.R0;
				var rhs = 0u;
				var sum = lhs + rhs;
				ctx.N = (int)sum < 0; ctx.Z = sum == 0; ctx.C = sum < lhs; ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
				ctx.R4 = sum; }
				if (!ctx.N)
                {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x0204BB42, true);
                    goto LAB_0204BB42; }
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BB20, 3, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204BBDC);
				ctx.R0 = 1277596661u;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
				ctx.R14 = 33864511u; Recomp.PushActiveCall(0x0204BB3E);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204BB3E)) return;
RESUME_BL_0204BB3E:
;
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0204BB20, 1, true) + CPUTiming.FetchCycles(0x0204BB40, 1, true);
				unchecked {
				var lhs = ctx.R6;
				var rhs = 0u;
				var sum = lhs + rhs;
				ctx.N = (int)sum < 0; ctx.Z = sum == 0; ctx.C = sum < lhs; ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
				ctx.R0 = sum; }
				faultPc = 0x0204BB40;
				goto RETURN_TO_CALLER;
LAB_0204BB42:
;
				// Scales the index by 0x70 into an entry offset, kept in R1 for later, and reads
				// the unsigned byte at 0x021A0BD8 plus that offset; the product wraps in 32 bits
				// as MUL does. Example: R4 = 2 gives R1 = 0xE0 and a read at 0x021A0CB8. Since
				// 0x021A0BD8 is 0x021A0BCC + 0xC, this is the byte at offset 0xC of the entry that
				// starts at 0x021A0BCC.
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BB40, 7, true);
				ctx.R0 = 0x00000070u;
				ctx.R1 = ctx.R4;
				ctx.R1 = unchecked(ctx.R0 * ctx.R1);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204BBEC);
				ctx.R0 = 0x021A0BD8u;
				ctx.R0 = Memory.Read8(ctx.R0 + ctx.R1);
				unchecked {
				var lhs = ctx.R0;
				var rhs = 0u;
				var diff = lhs - rhs;
				ctx.N = (int)diff < 0; ctx.Z = diff == 0; ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
				}
				// A zero byte fails: FUN_0203C160 is called and R5, which is 0, is returned.
				if (!ctx.Z)
                {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x0204BB5A, true);
                    goto LAB_0204BB5A; }
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BB40, 3, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204BBF0);
				ctx.R0 = 2087087500u;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
				ctx.R14 = 33864535u; Recomp.PushActiveCall(0x0204BB56);
                Funcs.FUN_0203C160(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204BB56)) return;
RESUME_BL_0204BB56:
;
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0204BB40, 2, true);
				unchecked {
				var lhs = ctx.R5;
				var rhs = 0u;
				var sum = lhs + rhs;
				ctx.N = (int)sum < 0; ctx.Z = sum == 0; ctx.C = sum < lhs; ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
				ctx.R0 = sum; }
				faultPc = 0x0204BB58;
				goto RETURN_TO_CALLER;
LAB_0204BB5A:
;
				// R2 is set to 0x0219F7F4 and stays there through the next three reads. Each byte
				// is sign-extended, so 0xFF becomes 0xFFFFFFFF; since R4 is non-negative here, a
				// negative byte can never match it.
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BB40, 3, true) + CPUTiming.FetchCycles(0x0204BB60, 1, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204BBF4);
				ctx.R2 = 0x0219F7F4u;
				ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R5);
				unchecked {
				var lhs = ctx.R0;
				var rhs = ctx.R4;
				var diff = lhs - rhs;
				ctx.N = (int)diff < 0; ctx.Z = diff == 0; ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
				}
				// The bytes at offsets 0 (through R5), 1 (through R6), 2 and 3 are compared with
				// R4 in turn, and a match at any of them ends in the same report through
				// FUN_0203C160 with the same constant and a return of 0. Offset 0 has its own copy
				// of that failure block; the other three share LAB_0204BB82.
				if (!ctx.Z)
                {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x0204BB6C, true);
                    goto LAB_0204BB6C; }
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BB60, 3, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204BBF8);
				ctx.R0 = 3849272374u;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
				ctx.R14 = 33864553u; Recomp.PushActiveCall(0x0204BB68);
                Funcs.FUN_0203C160(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204BB68)) return;
RESUME_BL_0204BB68:
;
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0204BB60, 2, true);
				unchecked {
				var lhs = ctx.R5;
				var rhs = 0u;
				var sum = lhs + rhs;
				ctx.N = (int)sum < 0; ctx.Z = sum == 0; ctx.C = sum < lhs; ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
				ctx.R0 = sum; }
				faultPc = 0x0204BB6A;
				goto RETURN_TO_CALLER;
LAB_0204BB6C:
;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BB60, 3, true);
				ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R6);
				unchecked {
				var lhs = ctx.R0;
				var rhs = ctx.R4;
				var diff = lhs - rhs;
				ctx.N = (int)diff < 0; ctx.Z = diff == 0; ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
				}
				// Matches at offsets 1 and 2 jump forward to the shared failure block.
				if (ctx.Z)
                {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x0204BB82, true);
                    goto LAB_0204BB82; }
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BB60, 4, true);
				ctx.R0 = 0x00000002u;
				ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R0);
				unchecked {
				var lhs = ctx.R0;
				var rhs = ctx.R4;
				var diff = lhs - rhs;
				ctx.N = (int)diff < 0; ctx.Z = diff == 0; ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
				}
				if (ctx.Z)
                {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x0204BB82, true);
                    goto LAB_0204BB82; }
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BB60, 3, true) + CPUTiming.FetchCycles(0x0204BB80, 1, true);
				ctx.R0 = 0x00000003u;
				ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R0);
				unchecked {
				var lhs = ctx.R0;
				var rhs = ctx.R4;
				var diff = lhs - rhs;
				ctx.N = (int)diff < 0; ctx.Z = diff == 0; ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
				}
				// At offset 3 the test is inverted: a mismatch jumps past the failure block, while
				// a match falls straight into it.
				if (!ctx.Z)
                {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x0204BB8C, true);
                    goto LAB_0204BB8C; }
LAB_0204BB82:
;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BB80, 3, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204BBF8);
				ctx.R0 = 3849272374u;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
				ctx.R14 = 33864585u; Recomp.PushActiveCall(0x0204BB88);
                Funcs.FUN_0203C160(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204BB88)) return;
RESUME_BL_0204BB88:
;
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0204BB80, 2, true);
				ctx.R0 = 0u;
				ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0;
				faultPc = 0x0204BB8A;
				goto RETURN_TO_CALLER;
LAB_0204BB8C:
;
				// Builds the entry pointer: R1 still holds 0x70 × index from 0x0204BB42, since no
				// step since then writes R1, so adding 0x021A0BCC gives the start of the entry.
				// Example: index 2 gives 0x021A0CAC. R0 = 13 is passed with it to FUN_02025A28.
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BB80, 5, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204BBFC);
				ctx.R2 = 0x021A0BCCu;
				ctx.R0 = 0x0000000Du;
				unchecked {
				var lhs = ctx.R2;
				var rhs = ctx.R1;
				var sum = lhs + rhs;
				ctx.N = (int)sum < 0; ctx.Z = sum == 0; ctx.C = sum < lhs; ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
				ctx.R1 = sum; }
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A28, true);
				ctx.R14 = 33864599u; Recomp.PushActiveCall(0x0204BB96);
                Funcs.FUN_02025A28(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204BB96)) return;
RESUME_BL_0204BB96:
;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BB80, 3, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204BC00);
				ctx.R0 = 3576676943u;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
				ctx.R14 = 33864605u; Recomp.PushActiveCall(0x0204BB9C);
                Funcs.FUN_0203C160(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204BB9C)) return;
RESUME_BL_0204BB9C:
;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BB80, 2, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C2F8, true);
				ctx.R14 = 33864609u; Recomp.PushActiveCall(0x0204BBA0);
                Funcs.FUN_0203C2F8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204BBA0)) return;
RESUME_BL_0204BBA0:
;
				// Third check: after another FUN_0203C160 and FUN_0203C2F8 pair, a result of 1
				// moves on to 0x0204BBAE.
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BBA0, 2, true);
				unchecked {
				var lhs = ctx.R0;
				var diff = lhs - 1u;
				ctx.N = (int)diff < 0; ctx.Z = diff == 0; ctx.C = lhs >= 1u; ctx.V = (int)((lhs ^ 1u) & (lhs ^ diff)) < 0;
				}
				if (ctx.Z)
                {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x0204BBAE, true);
                    goto LAB_0204BBAE; }
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BBA0, 3, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204BBDC);
				ctx.R0 = 1277596661u;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
				ctx.R14 = 33864619u; Recomp.PushActiveCall(0x0204BBAA);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204BBAA)) return;
RESUME_BL_0204BBAA:
;
				// Failing here returns R6, which is 1, after the report through FUN_0203C0D8.
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0204BBA0, 2, true);
				unchecked {
				var lhs = ctx.R6;
				var rhs = 0u;
				var sum = lhs + rhs;
				ctx.N = (int)sum < 0; ctx.Z = sum == 0; ctx.C = sum < lhs; ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
				ctx.R0 = sum; }
				faultPc = 0x0204BBAC;
				goto RETURN_TO_CALLER;
LAB_0204BBAE:
;
				// Fourth check, the same pattern with its own constant; passing leads to the final
				// call at 0x0204BBC6.
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BBA0, 3, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204BC04);
				ctx.R0 = 2720592601u;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
				ctx.R14 = 33864629u; Recomp.PushActiveCall(0x0204BBB4);
                Funcs.FUN_0203C160(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204BBB4)) return;
RESUME_BL_0204BBB4:
;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BBA0, 2, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C2F8, true);
				ctx.R14 = 33864633u; Recomp.PushActiveCall(0x0204BBB8);
                Funcs.FUN_0203C2F8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204BBB8)) return;
RESUME_BL_0204BBB8:
;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BBA0, 2, true);
				unchecked {
				var lhs = ctx.R0;
				var diff = lhs - 1u;
				ctx.N = (int)diff < 0; ctx.Z = diff == 0; ctx.C = lhs >= 1u; ctx.V = (int)((lhs ^ 1u) & (lhs ^ diff)) < 0;
				}
				if (ctx.Z)
                {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x0204BBC6, true);
                    goto LAB_0204BBC6; }
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BBA0, 2, true) + CPUTiming.FetchCycles(0x0204BBC0, 1, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204BBDC);
				ctx.R0 = 1277596661u;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
				ctx.R14 = 33864643u; Recomp.PushActiveCall(0x0204BBC2);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204BBC2)) return;
RESUME_BL_0204BBC2:
;
				// Failing the fourth check also returns R6, which is 1.
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0204BBC0, 2, true);
				unchecked {
				var lhs = ctx.R6;
				var rhs = 0u;
				var sum = lhs + rhs;
				ctx.N = (int)sum < 0; ctx.Z = sum == 0; ctx.C = sum < lhs; ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
				ctx.R0 = sum; }
				faultPc = 0x0204BBC4;
				goto RETURN_TO_CALLER;
LAB_0204BBC6:
;
				// Passes the index in R0 and R6, which is 1, in R1 to FUN_0203D8C0.
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BBC0, 4, true);
				ctx.R0 = ctx.R4;
				unchecked {
				var lhs = ctx.R6;
				var rhs = 0u;
				var sum = lhs + rhs;
				ctx.N = (int)sum < 0; ctx.Z = sum == 0; ctx.C = sum < lhs; ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
				ctx.R1 = sum; }
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D8C0, true);
				ctx.R14 = 33864655u; Recomp.PushActiveCall(0x0204BBCE);
                Funcs.FUN_0203D8C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204BBCE)) return;
RESUME_BL_0204BBCE:
;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0204BBC0, 3, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204BC08);
				ctx.R0 = 992060259u;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
				ctx.R14 = 33864661u; Recomp.PushActiveCall(0x0204BBD4);
                Funcs.FUN_0203C160(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204BBD4)) return;
RESUME_BL_0204BBD4:
;
				// The path that passed every check returns R5, which is 0, after one last
				// FUN_0203C160 call.
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0204BBC0, 2, true);
				unchecked {
				var lhs = ctx.R5;
				var rhs = 0u;
				var sum = lhs + rhs;
				ctx.N = (int)sum < 0; ctx.Z = sum == 0; ctx.C = sum < lhs; ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
				ctx.R0 = sum; }
				faultPc = 0x0204BBD6;
RETURN_TO_CALLER:
;
				// Pops R4–R6 and the return address in the order they were pushed and releases 16
				// bytes of stack.
				var frameTop = ctx.R13;
				ctx.R4 = Memory.Read32(frameTop);
				ctx.R5 = Memory.Read32(frameTop + 4);
				ctx.R6 = Memory.Read32(frameTop + 8);
				returnAddress = Memory.Read32(frameTop + 12);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(frameTop, 4, false);
				ctx.R13 = frameTop + 16;
				// The jump charge uses bit 0 of the popped address to choose Thumb or ARM timing.
				Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
				var lrBits = returnAddress & ~1u;
				// A popped address equal to the entry LR, ignoring bit 0, is a plain return and
				// goes straight to the CPSR update; any other value decides where control goes
				// next.
				if (lrBits != initialLrBits)
				{
					// Branch targets inside this routine re-enter at their label, with R13 already
					// past the popped frame.
					switch (lrBits)
					{
						case 0x0204BAEE: goto LAB_0204BAEE;
						case 0x0204BB06: goto LAB_0204BB06;
						case 0x0204BB1E: goto LAB_0204BB1E;
						case 0x0204BB42: goto LAB_0204BB42;
						case 0x0204BB5A: goto LAB_0204BB5A;
						case 0x0204BB6C: goto LAB_0204BB6C;
						case 0x0204BB82: goto LAB_0204BB82;
						case 0x0204BB8C: goto LAB_0204BB8C;
						case 0x0204BBAE: goto LAB_0204BBAE;
						case 0x0204BBC6: goto LAB_0204BBC6;
						default: break;
					}
					// Any other address from 0x0204BAD2 up to, but not including, 0x0204BC0C has
					// no label here and raises a jump error carrying faultPc. The unsigned
					// subtraction makes addresses below 0x0204BAD2 wrap to large values and fail
					// the test; for example 0x0204BAD0 gives 0xFFFFFFFE and goes to the indirect
					// jump.
					if (unchecked(lrBits - 0x0204BAD2u) < 0x13Au) { throw Recomp.JumpError("FUN_0204BAD0", faultPc, returnAddress); }
					// R14 is read before Recomp.IndirectJump runs, and Recomp.TailJump then
					// continues at that value with the entry LR bits.
					var jumpTarget = ctx.R14;
					Recomp.IndirectJump(ctx, returnAddress);
					Recomp.TailJump(ctx, jumpTarget, initialLrBits);
				}
				// Bit 5 (0x20) of CPSR is the Thumb state bit, and here it follows bit 0 of the popped address.
				ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnAddress & 1u) << 5), 0xFF);
            }
        }
    }
}
