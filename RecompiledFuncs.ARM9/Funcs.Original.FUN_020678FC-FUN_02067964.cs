/*
 * Two routines run as Thumb code on a shared RecompContext: registers and flags live in ctx,
 * memory goes through Memory and Loads, and time is charged to Scheduler.Cycles. FUN_020678FC
 * fills a 60-byte stack frame through a chain of calls, then loops. Each pass hands a counter in
 * R5 to FUN_0205EE98, reads a halfword, passes it to FUN_02063EA8 and stops once FUN_0200FE04
 * returns zero; the counter then goes to FUN_020633DC. FUN_02067964 walks a nine-entry table of
 * 16-byte entries, counting down active entries and, when a count runs out, copying the entry and
 * invoking two function pointers taken from the copy. Both use the same resume scheme, where a
 * pending resume jumps straight to the label after the matching call.
 */
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
#pragma warning disable CS0162 // Unreachable code
#pragma warning disable CS0164 // Unreferenced label

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Saves R4–R7 and the return address in a 20-byte block, then reserves 60 more bytes: the
        /// area at SP+4 goes to FUN_0205EE98, the buffer at SP+28 goes to several calls, and SP+0
        /// carries the fifth argument of the last call.
        /// </summary>
        public static void FUN_020678FC(RecompContext ctx) {
            NoteEntry(0x20678FCu);
            // __entry is the caller's return address with the Thumb bit cleared; at exit the saved
            // return address is compared with it to tell a plain return from a tail jump.
            uint __entry = ctx.R14 & ~1u;
            // When resuming after an unwind, each TakePendingResume checks one return address and
            // jumps to the label after the matching call, skipping the prologue because the frame
            // already exists.
            if (HasPendingResume) {
                if (TakePendingResume(0x2067904u)) goto __0;
                if (TakePendingResume(0x206790Cu)) goto __1;
                if (TakePendingResume(0x2067912u)) goto __2;
                if (TakePendingResume(0x206791Eu)) goto __3;
                if (TakePendingResume(0x2067926u)) goto __4;
                if (TakePendingResume(0x2067928u)) goto __5;
                if (TakePendingResume(0x2067930u)) goto __6;
                if (TakePendingResume(0x206793Au)) goto __7;
                if (TakePendingResume(0x2067942u)) goto __8;
                if (TakePendingResume(0x2067948u)) goto __9;
                if (TakePendingResume(0x206795Au)) goto __10;
            }
            // Each block charges its instruction fetches before it runs; HandleEvents is given the
            // block address so pending events are serviced at a known point.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20678E0u, 2, true) + CPUTiming.FetchCycles(0x2067900u, 2, true);
            NoteBlock(ctx, 0x20678FCu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x20678FCu);
            uint _sp = ctx.R13;
            uint _addr = (_sp - 20u);
            Memory.Write32(_addr + 0u, ctx.R4);
            Memory.Write32(_addr + 4u, ctx.R5);
            Memory.Write32(_addr + 8u, ctx.R6);
            Memory.Write32(_addr + 12u, ctx.R7);
            Memory.Write32(_addr + 16u, ctx.R14);
            // The five stores form one sequential burst, so SequentialSaving takes back the cycles
            // that separate stores would have cost.
            Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)(_sp - 20), 5, true);
            ctx.R13 = (uint)(_sp - 20u);
            ctx.R13 = (uint)(ctx.R13 - 60u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202D23Cu, true);
            // R14 gets the return address with bit 0 set, marking a Thumb return; if the callee
            // starts an unwind, the function returns unless TryResumeAt matches this call site.
            ctx.R14 = 0x2067905u;
            PushActiveCall(0x2067904u);
            Funcs.FUN_0202D23C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2067904u)) return;
        __0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2067900u, 4, true);
            // Adding zero is a flag-setting move: R1 takes FUN_0202D23C's result, N and Z follow
            // that result, and C and V always come out clear.
            uint _lhs = ctx.R0;
            uint _rhs = 0u;
            uint _res = _lhs + _rhs;
            ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.C = _res < _lhs; ctx.V = (int)((_lhs ^ _res) & (_rhs ^ _res)) < 0;
            ctx.R1 = _res;
            // R0 points at the buffer at SP+28, so FUN_0200FD34 receives the buffer together with
            // that result.
            ctx.R0 = (uint)(ctx.R13 + 28u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200FD34u, true);
            ctx.R14 = 0x206790Du;
            PushActiveCall(0x206790Cu);
            Funcs.FUN_0200FD34(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x206790Cu)) return;
        __1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2067900u, 3, true);
            ctx.R0 = (uint)(ctx.R13 + 28u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202D264u, true);
            ctx.R14 = 0x2067913u;
            PushActiveCall(0x2067912u);
            Funcs.FUN_0202D264(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2067912u)) return;
        __2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2067900u, 6, true);
            // R5 is zero here and is stored as a byte at the address FUN_0202D264 returned; the
            // same zero later seeds the loop counter.
            ctx.R5 = 0u;
            Memory.Write8(ctx.R0, (byte)ctx.R5);
            ctx.R0 = (uint)(ctx.R13 + 28u);
            // A flag-setting move of zero: N ends up clear and Z set, while C and V are left as
            // they were.
            uint _lhs_1 = 0;
            ctx.N = (int)_lhs_1 < 0; ctx.Z = _lhs_1 == 0;
            ctx.R1 = _lhs_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202D204u, true);
            ctx.R14 = 0x206791Fu;
            PushActiveCall(0x206791Eu);
            Funcs.FUN_0202D204(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x206791Eu)) return;
        __3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2067900u, 1, true) + CPUTiming.FetchCycles(0x2067920u, 3, true);
            // Loop setup: R7 keeps zero, R6 points at the area at SP+4, and R4 becomes 0xFFFFFFFE,
            // the value compared against the word at SP+24 on each pass.
            ctx.R7 = ctx.R5;
            ctx.R6 = (uint)(ctx.R13 + 4u);
            ctx.R4 = (uint)(ctx.R5 - 2u);
            // The first pass enters at __5, so the counter starts at zero; later passes come
            // through __4, which adds one first.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2067928u, true);
            goto __5;
        __4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2067920u, 1, true);
            // __4 is the loop's back edge, so pending events are checked once on every pass after
            // the first.
            NoteBlock(ctx, 0x2067926u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x2067926u);
            ctx.R5 = (uint)(ctx.R5 + 1u);
        __5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2067920u, 4, true);
            // FUN_0205EE98 gets the area at SP+4 and the current counter; on the third pass, for
            // example, R1 is 2.
            ctx.R0 = ctx.R6;
            uint _lhs_2 = ctx.R5;
            uint _rhs_2 = 0u;
            uint _res_2 = _lhs_2 + _rhs_2;
            ctx.N = (int)_res_2 < 0; ctx.Z = _res_2 == 0; ctx.C = _res_2 < _lhs_2; ctx.V = (int)((_lhs_2 ^ _res_2) & (_rhs_2 ^ _res_2)) < 0;
            ctx.R1 = _res_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205EE98u, true);
            ctx.R14 = 0x2067931u;
            PushActiveCall(0x2067930u);
            Funcs.FUN_0205EE98(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2067930u)) return;
        __6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2067920u, 4, true);
            // SP+24 lies 20 bytes into the area at SP+4. The halfword address is R6 unless that
            // word equals 0xFFFFFFFE, in which case R1 comes from R7, which was set to zero before
            // the loop.
            ctx.R0 = Loads.Word(ctx.R13 + 24u);
            ctx.R1 = ctx.R6;
            uint _lhs_3 = ctx.R0;
            uint _rhs_3 = ctx.R4;
            uint _res_3 = _lhs_3 - _rhs_3;
            ctx.N = (int)_res_3 < 0; ctx.Z = _res_3 == 0; ctx.C = _lhs_3 >= _rhs_3; ctx.V = (int)((_lhs_3 ^ _rhs_3) & (_lhs_3 ^ _res_3)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206793Au, true);
                goto __7;
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2067920u, 1, true);
                uint _lhs_4 = ctx.R7;
                uint _rhs_4 = 0u;
                uint _res_4 = _lhs_4 + _rhs_4;
                ctx.N = (int)_res_4 < 0; ctx.Z = _res_4 == 0; ctx.C = _res_4 < _lhs_4; ctx.V = (int)((_lhs_4 ^ _res_4) & (_rhs_4 ^ _res_4)) < 0;
                ctx.R1 = _res_4;
            }
        __7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2067920u, 3, true) + CPUTiming.FetchCycles(0x2067940u, 1, true);
            // The halfword goes in R1 and the fixed word 0x219EC5C goes in R0 as the two arguments
            // of FUN_02063EA8.
            ctx.R1 = Loads.Halfword(ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2067960u);
            ctx.R0 = 0x219EC5Cu;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2063EA8u, true);
            ctx.R14 = 0x2067943u;
            PushActiveCall(0x2067942u);
            Funcs.FUN_02063EA8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2067942u)) return;
        __8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2067940u, 3, true);
            // FUN_0200FE04 receives FUN_02063EA8's result in R0 and the SP+28 buffer in R1, and
            // its result decides whether the loop goes on.
            ctx.R1 = (uint)(ctx.R13 + 28u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200FE04u, true);
            ctx.R14 = 0x2067949u;
            PushActiveCall(0x2067948u);
            Funcs.FUN_0200FE04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2067948u)) return;
        __9:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2067940u, 2, true);
            // A nonzero result loops back to __4 to try the next counter; zero ends the loop with
            // R5 holding the counter of the last pass.
            uint _test = ctx.R0;
            ctx.Z = _test == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2067926u, true);
                goto __4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2067940u, 7, true);
            // FUN_020633DC gets the counter in R0 and zeros in R1, R2 and R3; the zero written at
            // SP is its fifth argument on the stack.
            ctx.R1 = 0u;
            uint _lhs_5 = ctx.R5;
            uint _rhs_5 = 0u;
            uint _res_5 = _lhs_5 + _rhs_5;
            ctx.C = _res_5 < _lhs_5; ctx.V = (int)((_lhs_5 ^ _res_5) & (_rhs_5 ^ _res_5)) < 0;
            ctx.R0 = _res_5;
            ctx.R2 = 0u;
            uint _imm = 0u;
            ctx.N = (int)_imm < 0; ctx.Z = _imm == 0;
            ctx.R3 = _imm;
            Memory.Write32(ctx.R13, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20633DCu, true);
            ctx.R14 = 0x206795Bu;
            PushActiveCall(0x206795Au);
            Funcs.FUN_020633DC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x206795Au)) return;
        __10:
            Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x2067940u, 2, true));
            // Releases the 60-byte frame and restores R4–R7, then reads the saved return address
            // instead of returning at once, so the address can be checked before control leaves.
            ctx.R13 = (uint)(ctx.R13 + 60u);
            ctx.R4 = Memory.Read32(ctx.R13 + 0u);
            ctx.R5 = Memory.Read32(ctx.R13 + 4u);
            ctx.R6 = Memory.Read32(ctx.R13 + 8u);
            ctx.R7 = Memory.Read32(ctx.R13 + 12u);
            uint __target = Memory.Read32(ctx.R13 + 16u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)(ctx.R13), 5, false);
            ctx.R13 = (uint)(ctx.R13 + 20u);
            Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
            // Tail jump/return
            if ((__target & ~1u) != __entry) {
                // A return address equal to a label inside this function continues there. Any
                // other address within the function's range raises JumpError, and an outside
                // address is reached through IndirectJump and then finished with TailJump.
                if ((__target & ~1u) == 0x2067926u) goto __4;
                if ((__target & ~1u) == 0x2067928u) goto __5;
                if ((__target & ~1u) == 0x206793Au) goto __7;
                if ((__target & ~1u) >= 0x20678FEu && (__target & ~1u) <= 0x2067963u) throw JumpError("FUN_020678FC", 0x206795Cu, __target);
                uint __retaddr = ctx.R14;
                IndirectJump(ctx, __target);
                TailJump(ctx, __retaddr, __entry);
            }
            // Bit 5 of the CPSR is the Thumb state bit. It is set from bit 0 of the return address,
            // and all other bits are kept.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((__target & 1) << 5), 0xFF);
            return;
        }
        /// <summary>
        /// Saves R3–R7 and the return address in 24 bytes and reserves 16 more at SP to hold a copy
        /// of one table entry; R7 holds the table base 0x219C40C and R4 the index, starting at
        /// zero.
        /// </summary>
        public static void FUN_02067964(RecompContext ctx) {
            NoteEntry(0x2067964u);
            uint __entry = ctx.R14 & ~1u;
            if (HasPendingResume) {
                if (TakePendingResume(0x206796Cu)) goto __0;
                if (TakePendingResume(0x2067998u)) goto __1;
                if (TakePendingResume(0x206799Eu)) goto __2;
                if (TakePendingResume(0x20679A4u)) goto __3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2067960u, 4, true);
            NoteBlock(ctx, 0x2067964u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x2067964u);
            uint _sp = ctx.R13;
            uint _addr = (_sp - 24u);
            Memory.Write32(_addr + 0u, ctx.R3);
            Memory.Write32(_addr + 4u, ctx.R4);
            Memory.Write32(_addr + 8u, ctx.R5);
            Memory.Write32(_addr + 12u, ctx.R6);
            Memory.Write32(_addr + 16u, ctx.R7);
            Memory.Write32(_addr + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)(_sp - 24), 6, true);
            ctx.R13 = (uint)(_sp - 24u);
            ctx.R13 = (uint)(ctx.R13 - 16u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20679B0u);
            ctx.R7 = 0x219C40Cu;
            ctx.R4 = 0u;
        __0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2067960u, 5, true);
            NoteBlock(ctx, 0x206796Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x206796Cu);
            // Entries are 16 bytes apart, so index 3 gives R6 = 0x219C40C + 48 = 0x219C43C.
            ctx.R0 = ctx.R4 << 4;
            ctx.R6 = ctx.R7 + ctx.R0;
            // A zero word at entry+8 marks the entry as unused, and the loop skips it.
            ctx.R0 = Loads.Word(ctx.R6 + 8u);
            uint _lhs = ctx.R0;
            ctx.Z = _lhs == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20679A4u, true);
                goto __3;
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2067960u, 5, true);
                // The word at entry+4 is decremented and stored back, and the entry is skipped
                // while the new value is still signed greater than zero. From 5 it becomes 4 and
                // is skipped; from 1 it becomes 0 and the entry fires; from 0 it becomes
                // 0xFFFFFFFF, which is negative, so the entry fires too.
                ctx.R0 = Loads.Word(ctx.R6 + 4u);
                ctx.R0 = (uint)(ctx.R0 - 1u);
                Memory.Write32(ctx.R6 + 4u, ctx.R0);
                uint _lhs_1 = ctx.R0;
                uint _rhs_1 = 0u;
                uint _res_1 = _lhs_1 - _rhs_1;
                ctx.N = (int)_res_1 < 0; ctx.Z = _res_1 == 0; ctx.V = (int)((_lhs_1 ^ _rhs_1) & (_lhs_1 ^ _res_1)) < 0;
                if (!ctx.Z && ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20679A4u, true);
                    goto __3;
                }
            }
            Scheduler.Cycles += (2 + CPUTiming.FetchCycles(0x2067980u, 12, true));
            // Two 8-byte load and store pairs copy the whole entry to SP before FUN_01FF98E8 is
            // handed the original, so the later calls read the fields as they were. R5 keeps the
            // address of the copy.
            ctx.R3 = ctx.R6;
            ctx.R2 = ctx.R13;
            ctx.R5 = ctx.R13;
            uint _src = ctx.R3;
            uint _dst = ctx.R2;
            ctx.R0 = Memory.Read32(_src + 0);
            ctx.R1 = Memory.Read32(_src + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)(_src), 2, false);
            ctx.R3 = (uint)(ctx.R3 + 8u);
            Memory.Write32(_dst + 0, ctx.R0);
            Memory.Write32(_dst + 4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)(_dst), 2, true);
            ctx.R2 = (uint)(ctx.R2 + 8u);
            _src = ctx.R3;
            _dst = ctx.R2;
            ctx.R0 = Memory.Read32(_src + 0);
            ctx.R1 = Memory.Read32(_src + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)(_src), 2, false);
            ctx.R3 = (uint)(ctx.R3 + 8u);
            Memory.Write32(_dst + 0, ctx.R0);
            Memory.Write32(_dst + 4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)(_dst), 2, true);
            ctx.R2 = (uint)(ctx.R2 + 8u);
            // FUN_01FF98E8 gets the entry address, 0, and 16, which is the entry size.
            uint _lhs_2 = ctx.R6;
            uint _rhs_2 = 0u;
            uint _res_2 = _lhs_2 + _rhs_2;
            ctx.C = _res_2 < _lhs_2; ctx.V = (int)((_lhs_2 ^ _res_2) & (_rhs_2 ^ _res_2)) < 0;
            ctx.R0 = _res_2;
            ctx.R1 = 0u;
            uint _imm = 16u;
            ctx.N = (int)_imm < 0; ctx.Z = _imm == 0;
            ctx.R2 = _imm;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x2067999u;
            PushActiveCall(0x2067998u);
            Funcs.FUN_01FF98E8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2067998u)) return;
        __1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2067980u, 3, true);
            // The word at copy+8, the same field that marked the entry active, is called as a
            // function with the copy in R0. LookupFunc resolves it, and its bit 0 selects Thumb
            // timing.
            ctx.R1 = Loads.Word(ctx.R13 + 8u);
            uint _lhs_3 = ctx.R5;
            uint _rhs_3 = 0u;
            uint _res_3 = _lhs_3 + _rhs_3;
            ctx.N = (int)_res_3 < 0; ctx.Z = _res_3 == 0; ctx.C = _res_3 < _lhs_3; ctx.V = (int)((_lhs_3 ^ _res_3) & (_rhs_3 ^ _res_3)) < 0;
            ctx.R0 = _res_3;
            uint _func = ctx.R1;
            ctx.R14 = 0x206799Fu;
            Scheduler.Cycles += CPUTiming.JumpCycles(_func, (_func & 1) != 0);
            LookupFunc(_func)(ctx);
            if (IsUnwinding && !TryResumeAt(0x206799Eu)) return;
        __2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2067980u, 1, true) + CPUTiming.FetchCycles(0x20679A0u, 2, true);
            // The second function pointer comes from copy+12 and is also called with the copy. R0
            // is reloaded from R5 because the first call can leave any value in R0.
            ctx.R1 = Loads.Word(ctx.R13 + 12u);
            uint _lhs_4 = ctx.R5;
            uint _rhs_4 = 0u;
            uint _res_4 = _lhs_4 + _rhs_4;
            ctx.N = (int)_res_4 < 0; ctx.Z = _res_4 == 0; ctx.C = _res_4 < _lhs_4; ctx.V = (int)((_lhs_4 ^ _res_4) & (_rhs_4 ^ _res_4)) < 0;
            ctx.R0 = _res_4;
            uint _func_1 = ctx.R1;
            ctx.R14 = 0x20679A5u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_func_1, (_func_1 & 1) != 0);
            LookupFunc(_func_1)(ctx);
            if (IsUnwinding && !TryResumeAt(0x20679A4u)) return;
        __3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20679A0u, 3, true);
            // The index goes up by one and the loop repeats while it is signed less than 9, so
            // indices 0 through 8 are visited and the table spans 144 bytes.
            ctx.R4 = (uint)(ctx.R4 + 1u);
            uint _lhs_5 = ctx.R4;
            uint _rhs_5 = 9;
            uint _res_5 = _lhs_5 - _rhs_5;
            ctx.N = (int)_res_5 < 0; ctx.Z = _res_5 == 0; ctx.C = _lhs_5 >= _rhs_5; ctx.V = (int)((_lhs_5 ^ _rhs_5) & (_lhs_5 ^ _res_5)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206796Cu, true);
                goto __0;
            }
            Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x20679A0u, 2, true));
            // Drops the 16-byte copy area, then restores R3–R7 and reads the saved return address
            // for the same exit checks as the first routine.
            ctx.R13 = (uint)(ctx.R13 + 16u);
            uint _sp_1 = ctx.R13;
            uint _addr_1 = _sp_1;
            ctx.R3 = Memory.Read32(_addr_1 + 0u);
            ctx.R4 = Memory.Read32(_addr_1 + 4u);
            ctx.R5 = Memory.Read32(_addr_1 + 8u);
            ctx.R6 = Memory.Read32(_addr_1 + 12u);
            ctx.R7 = Memory.Read32(_addr_1 + 16u);
            uint __target = Memory.Read32(_addr_1 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)(_sp_1), 6, false);
            ctx.R13 = (uint)(_sp_1 + 24u);
            Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
            // Same exit rule as the first routine: a saved address matching a label here resumes
            // there, one inside 0x2067966–0x20679B3 raises JumpError, and any other goes through
            // IndirectJump and TailJump.
            if ((__target & ~1u) != __entry) {
                uint __ctgt = __target & ~1u;
                if (__ctgt == 0x206796Cu) goto __0;
                if (__ctgt == 0x206799Eu) goto __2;
                if (__ctgt == 0x20679A4u) goto __3;
                if ((__target & ~1u) >= 0x2067966u && (__target & ~1u) <= 0x20679B3u) throw JumpError("FUN_02067964", 0x20679ACu, __target);
                uint __retaddr = ctx.R14;
                IndirectJump(ctx, __target);
                TailJump(ctx, __retaddr, __entry);
            }
            // Sets the CPSR Thumb bit from bit 0 of the return address before returning, leaving
            // the other bits as they were.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((__target & 1) << 5), 0xFF);
            return;
        }
    }
}
