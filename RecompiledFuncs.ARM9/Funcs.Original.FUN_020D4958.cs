/*
 * Runs an ARM Thumb routine against an emulated register context and memory, charging instruction
 * fetch, literal load and branch costs to the scheduler as it goes. R0 carries an object pointer.
 * The routine uses the object's word at +52 to pick a signed index from one of two byte tables. A
 * negative index stores 0 at +48 and 10 at +44 and returns. Otherwise it sets up the word at +40
 * from a 598-byte table entry, loops five times over that entry's 20-byte sub-entries, polls until
 * a call returns nonzero, adjusts fields and makes a call through a pointer read from memory, then
 * stores 0 at +48 and 1 at +44. Each call site checks for unwinding afterwards, and the entry
 * dispatch on TakePendingResume can re-enter at a later block, so everything that must survive
 * lives in the guest stack frame and in R4–R7, never in C# locals.
 */
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Expects R0 to hold the object pointer and R13 a stack pointer with at least 104
            /// bytes free below it (20 for saved registers plus an 84-byte frame). R14 must hold
            /// the return address with bit 0 set for a Thumb caller.
            /// </summary>
            public static void FUN_020D4958(LibRecomp.RecompContext ctx) {
                uint __target;
                Recomp.NoteEntry(0x020D4958U);
                // Holds the caller's return address with bit 0 cleared, not a status register. For
                // example, R14 = 0x02001235 gives 0x02001234, and the epilogue treats a popped
                // target equal to this as an ordinary return to the C# caller.
                uint __savedCPSR = ctx.R14 & 0xFFFFFFFEU;
                // When a resume is pending, each listed address maps to the block that begins
                // there, so execution continues mid-routine without re-running the prologue. If no
                // address matches, execution falls through to the prologue.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020D496CU)) goto block_1;
                    if (Recomp.TakePendingResume(0x020D4976U)) goto block_2;
                    if (Recomp.TakePendingResume(0x020D497CU)) goto block_3;
                    if (Recomp.TakePendingResume(0x020D4982U)) goto block_4;
                    if (Recomp.TakePendingResume(0x020D4994U)) goto block_5;
                    if (Recomp.TakePendingResume(0x020D499AU)) goto block_6;
                    if (Recomp.TakePendingResume(0x020D49A4U)) goto block_7;
                    if (Recomp.TakePendingResume(0x020D49B2U)) goto block_8;
                    if (Recomp.TakePendingResume(0x020D49B8U)) goto block_9;
                    if (Recomp.TakePendingResume(0x020D49DCU)) goto block_10;
                    if (Recomp.TakePendingResume(0x020D49E8U)) goto block_11;
                    if (Recomp.TakePendingResume(0x020D49F0U)) goto block_12;
                    if (Recomp.TakePendingResume(0x020D49F4U)) goto block_13;
                    if (Recomp.TakePendingResume(0x020D4A02U)) goto block_14;
                    if (Recomp.TakePendingResume(0x020D4A0CU)) goto block_15;
                    if (Recomp.TakePendingResume(0x020D4A1EU)) goto block_16;
                    if (Recomp.TakePendingResume(0x020D4A28U)) goto block_17;
                    if (Recomp.TakePendingResume(0x020D4A2AU)) goto block_18;
                    if (Recomp.TakePendingResume(0x020D4A2EU)) goto block_19;
                    if (Recomp.TakePendingResume(0x020D4A36U)) goto block_20;
                    if (Recomp.TakePendingResume(0x020D4A52U)) goto block_21;
                    if (Recomp.TakePendingResume(0x020D4A5CU)) goto block_22;
                    if (Recomp.TakePendingResume(0x020D4A88U)) goto block_23;
                    if (Recomp.TakePendingResume(0x020D4A9CU)) goto block_24;
                    if (Recomp.TakePendingResume(0x020D4AA0U)) goto block_25;
                    if (Recomp.TakePendingResume(0x020D4AA8U)) goto block_26;
                    if (Recomp.TakePendingResume(0x020D4AB0U)) goto block_27;
                    if (Recomp.TakePendingResume(0x020D4AB8U)) goto block_28;
                    if (Recomp.TakePendingResume(0x020D4ABEU)) goto block_29;
                    if (Recomp.TakePendingResume(0x020D4AC4U)) goto block_30;
                }
                // Charges the fetch cost of the opening instructions before any state changes, so
                // the event check below sees the cost of entering the routine.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4940U, 4, true) + CPUTiming.FetchCycles(0x020D4960U, 4, true);
                Recomp.NoteBlock(ctx, 0x020D4958U);
                // Lets scheduler events that are due run before the routine touches memory.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D4958U);
                uint __sp = ctx.R13;
                // R4, R5, R6, R7 and LR are written to ascending words from sp-20. The epilogue
                // reads them back at the same offsets, so the two layouts must stay in step.
                uint __addr = __sp - 20;
                Memory.Write32(__addr + 0, ctx.R4);
                Memory.Write32(__addr + 4, ctx.R5);
                Memory.Write32(__addr + 8, ctx.R6);
                Memory.Write32(__addr + 12, ctx.R7);
                Memory.Write32(__addr + 16, ctx.R14);
                // Credits back the difference that SequentialSaving reports for storing five
                // consecutive words instead of charging each separately.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 5, true);
                ctx.R13 = __sp - 20;
                // Reserves the 84-byte local frame. The code uses the word at [sp], a buffer from
                // sp+4 (read at sp+8, sp+10 and sp+25) and a buffer from sp+30 whose halfwords the
                // loop reads at sp+34 through sp+58.
                ctx.R13 = ctx.R13 - 84;
                // R5 holds the object pointer for the whole routine. R4–R7 are callee-saved in the
                // ARM calling convention, so the called routines leave them intact.
                ctx.R5 = ctx.R0;
                ctx.R1 = Loads.Word(ctx.R5 + 52);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D4ACCU);
                ctx.R0 = 35256324;
                // The byte is sign-extended. A stored 0xFE becomes 0xFFFFFFFE, which is -2, and
                // counts as negative in the tests below.
                ctx.R4 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R1);
                {
                    uint lhs = ctx.R4;
                    uint rhs = 0;
                    uint res = lhs - rhs;
                    ctx.N = (int)res < 0;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                    // Subtracting 0 never overflows, so V is false and N==V holds exactly when R4
                    // is signed nonnegative. For example, R4 = 5 skips the second table, while R4
                    // = -1 falls through to it.
                    if (ctx.N == ctx.V) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020D496CU, true);
                        goto block_1;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4960U, 2, true) + CPUTiming.ReadWordCycles(0x020D4AD0U);
                ctx.R0 = 35256316;
                // Second lookup with the same index into a table 8 bytes lower. Its result can
                // also be negative, which the test after the next two calls catches.
                ctx.R4 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R1);
            block_1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4960U, 5, true);
                ctx.R0 = 1;
                ctx.R1 = unchecked(8);
                {
                    uint value = 1;
                    ctx.N = (int)value < 0;
                    ctx.Z = value == 0;
                    // R7 = 1 is kept in a callee-saved register and later passed as R0 to
                    // FUN_0205A6C4.
                    ctx.R7 = value;
                }
                // Calls FUN_020D16B0 with R0 = 1 and R1 = 8. The success path later calls it again
                // with R0 = 0 and R1 = 8, and the failure path skips that second call.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D16B0U, true);
                ctx.R14 = 0x020D4977U;
                Recomp.PushActiveCall(0x020D4976U);
                Funcs.FUN_020D16B0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D4976U)) return;
            block_2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4960U, 3, true);
                {
                    uint value = 1;
                    ctx.N = (int)value < 0;
                    ctx.Z = value == 0;
                    ctx.R0 = value;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D3AC8U, true);
                ctx.R14 = 0x020D497DU;
                Recomp.PushActiveCall(0x020D497CU);
                Funcs.FUN_020D3AC8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D497CU)) return;
            block_3:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4960U, 2, true);
                {
                    uint lhs = ctx.R4;
                    uint rhs = 0;
                    uint res = lhs - rhs;
                    ctx.N = (int)res < 0;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                    // A negative index, from either table, goes to block_29, which writes the
                    // failure values. A nonnegative index falls into block_4.
                    if (ctx.N == ctx.V) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4982U, true);
                    } else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4980U, 1, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4ABEU, true);
                        goto block_29;
                    }
                }
            block_4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4980U, 9, true) + CPUTiming.ReadWordCycles(0x020D4AD4U);
                ctx.R0 = 598;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D4AD8U);
                ctx.R1 = 35265420;
                ctx.R0 = unchecked(ctx.R4 * ctx.R0);
                // R6 = table base + index × 598. For example, index 3 gives base + 1794. R6
                // survives the following calls and is used as the entry pointer until the loop
                // rebases it.
                ctx.R6 = ctx.R1 + ctx.R0;
                ctx.R1 = Loads.Halfword(ctx.R6 + 20);
                // R0 ends up as sp+30, passed with the entry's halfword at +20 to FUN_0205B030.
                // The loop later reads halfwords from this same stack area.
                ctx.R0 = ctx.R13 + 28;
                {
                    uint lhs = ctx.R0;
                    uint rhs = 2;
                    uint res = lhs + rhs;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.C = res < lhs;
                    ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                    ctx.R0 = res;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B030U, true);
                ctx.R14 = 0x020D4995U;
                Recomp.PushActiveCall(0x020D4994U);
                Funcs.FUN_0205B030(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D4994U)) return;
            block_5:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4980U, 3, true);
                {
                    uint lhs = ctx.R7;
                    uint rhs = 0;
                    uint res = lhs + rhs;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.C = res < lhs;
                    ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                    ctx.R0 = res;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A6C4U, true);
                ctx.R14 = 0x020D499BU;
                Recomp.PushActiveCall(0x020D499AU);
                // R0 is the value 1 set into R7 before the first call.
                Funcs.FUN_0205A6C4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D499AU)) return;
            block_6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4980U, 3, true) + CPUTiming.FetchCycles(0x020D49A0U, 2, true);
                ctx.R0 = 0;
                ctx.R1 = 0;
                {
                    uint value = 0;
                    ctx.N = (int)value < 0;
                    ctx.Z = value == 0;
                    // R4 is cleared here, and the nonzero branch below passes it as R3 = 0.
                    ctx.R4 = value;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207B34CU, true);
                ctx.R14 = 0x020D49A5U;
                Recomp.PushActiveCall(0x020D49A4U);
                Funcs.FUN_0207B34C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D49A4U)) return;
            block_7:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D49A0U, 2, true);
                ctx.Z = ctx.R0 == 0;
                // If FUN_0207B34C returns zero, FUN_0205AA14 is skipped and that zero is what gets
                // stored at +40. Otherwise FUN_0205AA14 receives R0 as returned, the entry
                // halfword at +20, the entry byte at +27 and R3 = 0, and its result is stored
                // instead.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D49B2U, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020D49A0U, 5, true);
                    ctx.R1 = Loads.Halfword(ctx.R6 + 20);
                    ctx.R2 = Memory.Read8(ctx.R6 + 27);
                    {
                        uint lhs = ctx.R4;
                        uint rhs = 0;
                        uint res = lhs + rhs;
                        ctx.N = (int)res < 0;
                        ctx.Z = res == 0;
                        ctx.C = res < lhs;
                        ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                        ctx.R3 = res;
                    }
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205AA14U, true);
                    ctx.R14 = 0x020D49B3U;
                    Recomp.PushActiveCall(0x020D49B2U);
                    Funcs.FUN_0205AA14(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D49B2U)) return;
                }
            block_8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D49A0U, 3, true);
                // The word at +40 is reloaded from memory before each later use, because R0–R3 do
                // not survive calls.
                Memory.Write32(ctx.R5 + 40, ctx.R0);
                ctx.R4 = 0;
                // R4 becomes the loop counter i. R6 moves to entry+100, where five 20-byte
                // sub-entries occupy entry+100 through entry+199.
                ctx.R6 = ctx.R6 + 100;
            block_9:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D49A0U, 4, true) + CPUTiming.FetchCycles(0x020D49C0U, 10, true);
                // The loop head has its own scheduler check, so events that come due during the
                // five passes still run.
                Recomp.NoteBlock(ctx, 0x020D49B8U);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D49B8U);
                ctx.R0 = 6;
                ctx.R1 = ctx.R4;
                ctx.R1 = unchecked(ctx.R0 * ctx.R1);
                ctx.R0 = ctx.R13 + 28;
                ctx.R0 = ctx.R0 + 2;
                // The address is sp+30 + 6i + 4. For example, i = 0 reads sp+34 and i = 4 reads
                // sp+58. The halfword is parked in the frame word at [sp] because the call inside
                // the loop may overwrite R0–R3.
                ctx.R0 = ctx.R0 + ctx.R1;
                ctx.R0 = Loads.Halfword(ctx.R0 + 4);
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = 20;
                ctx.R0 = unchecked(ctx.R4 * ctx.R0);
                ctx.R1 = Loads.Halfword(ctx.R6 + ctx.R0);
                // R7 points at sub-entry i (entry+100+20i). For example, i = 2 is entry+140. Its
                // first halfword decides which branch builds R2 and R3.
                ctx.R7 = ctx.R6 + ctx.R0;
                {
                    uint lhs = ctx.R1;
                    uint rhs = 0;
                    uint res = lhs - rhs;
                    ctx.Z = res == 0;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                    // A zero halfword skips FUN_0205B094 and passes R2 = R3 = 0. A nonzero
                    // halfword is passed as R1 to FUN_0205B094, with R0 = sp+10.
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020D49E8U, true);
                        goto block_11;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D49C0U, 4, true);
                ctx.R0 = ctx.R13 + 8;
                {
                    uint lhs = ctx.R0;
                    uint rhs = 2;
                    uint res = lhs + rhs;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.C = res < lhs;
                    ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                    ctx.R0 = res;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B094U, true);
                ctx.R14 = 0x020D49DDU;
                Recomp.PushActiveCall(0x020D49DCU);
                Funcs.FUN_0205B094(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D49DCU)) return;
            block_10:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D49C0U, 2, true) + CPUTiming.FetchCycles(0x020D49E0U, 4, true);
                // After FUN_0205B094, R2 takes the byte at sp+25 (sp+4+21) and R3 the sub-entry's
                // byte at +7.
                ctx.R2 = ctx.R13 + 4;
                ctx.R0 = Loads.Word(ctx.R5 + 40);
                ctx.R1 = Loads.Word(ctx.R13);
                ctx.R2 = Memory.Read8(ctx.R2 + 21);
                ctx.R3 = Memory.Read8(ctx.R7 + 7);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D49F0U, true);
                goto block_12;
            block_11:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D49E0U, 4, true);
                ctx.R0 = Loads.Word(ctx.R5 + 40);
                ctx.R1 = Loads.Word(ctx.R13);
                ctx.R2 = 0;
                {
                    uint value = 0;
                    ctx.N = (int)value < 0;
                    ctx.Z = value == 0;
                    ctx.R3 = value;
                }
            block_12:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D49E0U, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B0F8U, true);
                ctx.R14 = 0x020D49F5U;
                Recomp.PushActiveCall(0x020D49F4U);
                // Both branches arrive here with R0 = the word at +40 and R1 = the halfword saved
                // at [sp].
                Funcs.FUN_0205B0F8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D49F4U)) return;
            block_13:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D49E0U, 3, true);
                ctx.R4 = ctx.R4 + 1;
                {
                    uint lhs = ctx.R4;
                    uint rhs = 5;
                    uint res = lhs - rhs;
                    ctx.N = (int)res < 0;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                    // Signed less-than against 5. After the increment, i = 1 through 4 loop back
                    // and i = 5 exits, giving exactly five passes for i = 0..4.
                    if (ctx.N != ctx.V) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020D49B8U, true);
                        goto block_9;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D49E0U, 3, true) + CPUTiming.FetchCycles(0x020D4A00U, 1, true);
                ctx.R0 = Loads.Word(ctx.R5 + 40);
                {
                    uint value = 0;
                    ctx.N = (int)value < 0;
                    ctx.Z = value == 0;
                    ctx.R1 = value;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A93CU, true);
                ctx.R14 = 0x020D4A03U;
                Recomp.PushActiveCall(0x020D4A02U);
                // First of two FUN_0205A93C calls on the word at +40, this one with R1 = 0. The
                // later one passes the sp+4 buffer after FUN_0205A8EC has filled it and the buffer
                // has been masked.
                Funcs.FUN_0205A93C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D4A02U)) return;
            block_14:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4A00U, 5, true);
                // sp+4 is kept in callee-saved R4 so the same buffer address can be passed to
                // FUN_0205A8EC and then to FUN_0205A93C.
                ctx.R4 = ctx.R13 + 4;
                ctx.R0 = Loads.Word(ctx.R5 + 40);
                {
                    uint lhs = ctx.R4;
                    uint rhs = 0;
                    uint res = lhs + rhs;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.C = res < lhs;
                    ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                    ctx.R1 = res;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A8ECU, true);
                ctx.R14 = 0x020D4A0DU;
                Recomp.PushActiveCall(0x020D4A0CU);
                Funcs.FUN_0205A8EC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D4A0CU)) return;
            block_15:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4A00U, 9, true) + CPUTiming.ReadWordCycles(0x020D4ADCU);
                ctx.R1 = ctx.R13 + 4;
                ctx.R2 = Loads.Halfword(ctx.R1 + 4);
                ctx.R0 = 4095;
                // The mask 4095 (0xFFF) keeps the low 12 bits of the halfword at sp+8 and clears
                // the top four. For example, 0xA345 becomes 0x0345.
                ctx.R0 = ctx.R0 & ctx.R2;
                Memory.Write16(ctx.R1 + 4, (ushort)(ctx.R0 & 0xFFFF));
                ctx.R0 = Loads.Word(ctx.R5 + 40);
                {
                    uint lhs = ctx.R4;
                    uint rhs = 0;
                    uint res = lhs + rhs;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.C = res < lhs;
                    ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                    ctx.R1 = res;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A93CU, true);
                ctx.R14 = 0x020D4A1FU;
                Recomp.PushActiveCall(0x020D4A1EU);
                Funcs.FUN_0205A93C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D4A1EU)) return;
            block_16:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4A00U, 1, true) + CPUTiming.FetchCycles(0x020D4A20U, 4, true);
                ctx.R0 = Loads.Word(ctx.R5 + 40);
                ctx.R1 = 1;
                {
                    uint lhs = ctx.R0;
                    uint rhs = 32;
                    uint res = lhs + rhs;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.C = res < lhs;
                    ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                    ctx.R0 = res;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020339F4U, true);
                ctx.R14 = 0x020D4A29U;
                Recomp.PushActiveCall(0x020D4A28U);
                // Called with R0 = the word at +40 plus 32 and R1 = 1. The polling loop below then
                // passes that same address to FUN_020623F4.
                Funcs.FUN_020339F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D4A28U)) return;
            block_17:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4A20U, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4A2EU, true);
                // Jumps over block_18, so the first poll happens before any call to FUN_020249A8.
                goto block_19;
            block_18:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4A20U, 2, true);
                Recomp.NoteBlock(ctx, 0x020D4A2AU);
                // Each retry of the wait loop goes through this scheduler check, so due events run
                // between polls.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D4A2AU);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8U, true);
                ctx.R14 = 0x020D4A2FU;
                Recomp.PushActiveCall(0x020D4A2EU);
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D4A2EU)) return;
            block_19:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4A20U, 4, true);
                ctx.R0 = Loads.Word(ctx.R5 + 40);
                {
                    uint lhs = ctx.R0;
                    uint rhs = 32;
                    uint res = lhs + rhs;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.C = res < lhs;
                    ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                    ctx.R0 = res;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020623F4U, true);
                ctx.R14 = 0x020D4A37U;
                Recomp.PushActiveCall(0x020D4A36U);
                Funcs.FUN_020623F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D4A36U)) return;
            block_20:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4A20U, 2, true);
                {
                    uint lhs = ctx.R0;
                    uint rhs = 0;
                    uint res = lhs - rhs;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                    // A zero result calls FUN_020249A8 and polls again. The loop leaves only when
                    // FUN_020623F4 returns nonzero, and has no retry limit.
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4A2AU, true);
                        goto block_18;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4A20U, 3, true) + CPUTiming.FetchCycles(0x020D4A40U, 9, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D4AE0U);
                ctx.R0 = 4294958080;
                ctx.R1 = 0;
                // The literal constant goes to +32, and +28 and +36 are zeroed. The address R5+28
                // is later passed as R1 to FUN_02029164.
                Memory.Write32(ctx.R5 + 32, ctx.R0);
                ctx.R0 = 119;
                Memory.Write32(ctx.R5 + 28, ctx.R1);
                Memory.Write32(ctx.R5 + 36, ctx.R1);
                ctx.R1 = Loads.Word(ctx.R5 + 40);
                // 119 << 2 = 476, so FUN_02033A48 receives the word at +40 plus 476 with R1 = 3.
                ctx.R0 = ctx.R0 << 2;
                {
                    uint lhs = ctx.R1;
                    uint rhs = ctx.R0;
                    uint res = lhs + rhs;
                    ctx.C = res < lhs;
                    ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                    ctx.R0 = res;
                }
                {
                    uint value = 3;
                    ctx.N = (int)value < 0;
                    ctx.Z = value == 0;
                    ctx.R1 = value;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02033A48U, true);
                ctx.R14 = 0x020D4A53U;
                Recomp.PushActiveCall(0x020D4A52U);
                Funcs.FUN_02033A48(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D4A52U)) return;
            block_21:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4A40U, 5, true);
                ctx.R0 = Loads.Word(ctx.R5 + 40);
                ctx.R1 = 1;
                {
                    uint value = 1;
                    ctx.N = (int)value < 0;
                    ctx.Z = value == 0;
                    // R6 = 1 is held across the call and ORed into the halfword at +24 twice
                    // afterwards.
                    ctx.R6 = value;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B278U, true);
                ctx.R14 = 0x020D4A5DU;
                Recomp.PushActiveCall(0x020D4A5CU);
                Funcs.FUN_0205B278(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D4A5CU)) return;
            block_22:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4A40U, 2, true) + CPUTiming.FetchCycles(0x020D4A60U, 16, true) + CPUTiming.FetchCycles(0x020D4A80U, 4, true);
                ctx.R1 = 210;
                ctx.R0 = Loads.Word(ctx.R5 + 40);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D4AE4U);
                ctx.R2 = 966;
                ctx.R1 = unchecked(ctx.R1 << 8);
                // 210 << 8 = 53760 (0xD200), written as a halfword at offset 966 of the structure
                // pointed to by the word at +40.
                Memory.Write16(ctx.R0 + ctx.R2, (ushort)(ctx.R1 & 0xFFFF));
                ctx.R3 = Loads.Halfword(ctx.R0 + 24);
                ctx.R1 = 1;
                ctx.R3 = unchecked((uint)~ctx.R1) & ctx.R3;
                ctx.R1 = ctx.R3;
                // Clearing bit 0 and then ORing R6 (1) leaves bit 0 set and the other bits
                // unchanged. For example, 0x0004 becomes 0x0005.
                ctx.R1 = ctx.R1 | ctx.R6;
                Memory.Write16(ctx.R0 + 24, (ushort)(ctx.R1 & 0xFFFF));
                ctx.R0 = ctx.R2 + 2;
                ctx.R1 = Loads.Word(ctx.R5 + 40);
                ctx.R3 = 128;
                // Offset 966 + 2 = 968 receives the halfword 128.
                Memory.Write16(ctx.R1 + ctx.R0, (ushort)(ctx.R3 & 0xFFFF));
                ctx.R1 = ctx.R5 + 0;
                ctx.R4 = Loads.Word(ctx.R5 + 40);
                ctx.R2 = ctx.R2 + 22;
                // R4 keeps the pointer for use after the call. Offset 966 + 22 = 988, so R0 =
                // pointer+988 and R1 = R5+28 go to FUN_02029164.
                ctx.R0 = ctx.R4 + ctx.R2;
                {
                    uint lhs = ctx.R1;
                    uint rhs = 28;
                    uint res = lhs + rhs;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.C = res < lhs;
                    ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                    ctx.R1 = res;
                }
                // The branch cost is taken with the Thumb flag false, unlike the other direct
                // calls in this routine.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02029164U, false);
                ctx.R14 = 0x020D4A89U;
                Recomp.PushActiveCall(0x020D4A88U);
                Funcs.FUN_02029164(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D4A88U)) return;
            block_23:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4A80U, 10, true);
                // Sets bit 0 of the halfword at +24 again after FUN_02029164, reading through R4,
                // which still holds the pointer loaded before that call.
                ctx.R1 = Loads.Halfword(ctx.R4 + 24);
                ctx.R0 = 1;
                ctx.R1 = unchecked((uint)~ctx.R0) & ctx.R1;
                {
                    uint lhs = ctx.R1;
                    uint rhs = 0;
                    uint res = lhs + rhs;
                    ctx.C = res < lhs;
                    ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                    ctx.R0 = res;
                }
                ctx.R0 = ctx.R0 | ctx.R6;
                {
                    uint value = ctx.R0;
                    ctx.N = (int)value < 0;
                    ctx.Z = value == 0;
                    ctx.R0 = value;
                }
                Memory.Write16(ctx.R4 + 24, (ushort)(ctx.R0 & 0xFFFF));
                ctx.R0 = Loads.Word(ctx.R5 + 40);
                ctx.R1 = Loads.Word(ctx.R0 + 0);
                // Two-level load: the word at offset 0 of the structure, then the word at +8 of
                // what that points to, gives the call target. R0 is still the structure pointer
                // and serves as the argument.
                ctx.R1 = Loads.Word(ctx.R1 + 8);
                {
                    __target = ctx.R1;
                    ctx.R14 = 0x020D4A9DU;
                    // Bit 0 of the loaded target selects Thumb or ARM branch timing. The target is
                    // resolved at run time through LookupFunc, and unlike the direct calls this
                    // one is not wrapped in PushActiveCall/PopActiveCall.
                    Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1U) != 0);
                    ctx.R14 = 0x020D4A9DU;
                    Recomp.LookupFunc(__target)(ctx);
                }
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D4A9CU)) return;
            block_24:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4A80U, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026F4CU, true);
                ctx.R14 = 0x020D4AA1U;
                Recomp.PushActiveCall(0x020D4AA0U);
                Funcs.FUN_02026F4C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D4AA0U)) return;
            block_25:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4AA0U, 2, true);
                {
                    uint lhs = ctx.R0;
                    uint rhs = 0;
                    uint res = lhs - rhs;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                }
                // A nonzero result from FUN_02026F4C skips the extra FUN_020249A8 call, while zero
                // runs it once before continuing.
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4AA8U, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4AA0U, 2, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8U, true);
                    ctx.R14 = 0x020D4AA9U;
                    Recomp.PushActiveCall(0x020D4AA8U);
                    Funcs.FUN_020249A8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D4AA8U)) return;
                }
            block_26:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4AA0U, 4, true);
                ctx.R0 = 0;
                {
                    uint value = 0;
                    ctx.N = (int)value < 0;
                    ctx.Z = value == 0;
                    // R4 = 0 survives the next two calls and becomes the value stored at +48.
                    ctx.R4 = value;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026F38U, true);
                ctx.R14 = 0x020D4AB1U;
                Recomp.PushActiveCall(0x020D4AB0U);
                Funcs.FUN_02026F38(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D4AB0U)) return;
            block_27:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4AA0U, 4, true);
                ctx.R0 = 0;
                {
                    uint value = 8;
                    ctx.N = (int)value < 0;
                    ctx.Z = value == 0;
                    ctx.R1 = value;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D16B0U, true);
                ctx.R14 = 0x020D4AB9U;
                Recomp.PushActiveCall(0x020D4AB8U);
                // Second FUN_020D16B0 call, with R0 = 0 and R1 = 8, matching the one at entry that
                // used R0 = 1.
                Funcs.FUN_020D16B0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D4AB8U)) return;
            block_28:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4AA0U, 3, true);
                // Success result: +48 gets 0, and R0 = 1 is stored at +44 by the shared exit.
                Memory.Write32(ctx.R5 + 48, ctx.R4);
                {
                    uint value = 1;
                    ctx.N = (int)value < 0;
                    ctx.Z = value == 0;
                    ctx.R0 = value;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4AC4U, true);
                goto block_30;
            block_29:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4AA0U, 1, true) + CPUTiming.FetchCycles(0x020D4AC0U, 2, true);
                ctx.R0 = 0;
                // Failure result for a negative index: +48 gets 0, and R0 = 10 is stored at +44 by
                // the shared exit. R0 also stays 10 on return.
                Memory.Write32(ctx.R5 + 48, ctx.R0);
                {
                    uint value = 10;
                    ctx.N = (int)value < 0;
                    ctx.Z = value == 0;
                    ctx.R0 = value;
                }
            block_30:
                for (;;) {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D4AC0U, 3, true);
                    // The +44 store is shared, so both outcomes write their status value through
                    // this one line.
                    Memory.Write32(ctx.R5 + 44, ctx.R0);
                    ctx.R13 = ctx.R13 + 84;
                    uint __epilogue_sp = ctx.R13;
                    uint __epilogue_addr = __epilogue_sp;
                    ctx.R4 = Memory.Read32(__epilogue_addr + 0);
                    ctx.R5 = Memory.Read32(__epilogue_addr + 4);
                    ctx.R6 = Memory.Read32(__epilogue_addr + 8);
                    ctx.R7 = Memory.Read32(__epilogue_addr + 12);
                    // Reads back the five words in the prologue's layout. The fifth word is the
                    // saved LR, used here as the return target.
                    __target = Memory.Read32(__epilogue_addr + 16);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__epilogue_addr, 5, false);
                    ctx.R13 = __epilogue_sp + 20;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1U) != 0);
                    // A popped target matching the entry return address, ignoring bit 0, is the
                    // normal return path.
                    if ((__target & ~1u) == __savedCPSR) break;
                    uint __dest = __target & ~1U;
                    // A popped target that is the start of one of these blocks resumes execution
                    // inside this routine instead of returning.
                    switch (__dest) {
                        case 0x020D496CU: goto block_1;
                        case 0x020D4982U: goto block_4;
                        case 0x020D49B2U: goto block_8;
                        case 0x020D49B8U: goto block_9;
                        case 0x020D49E8U: goto block_11;
                        case 0x020D49F0U: goto block_12;
                        case 0x020D4A2AU: goto block_18;
                        case 0x020D4A2EU: goto block_19;
                        case 0x020D4A9CU: goto block_24;
                        case 0x020D4AA8U: goto block_26;
                        case 0x020D4ABEU: goto block_29;
                        case 0x020D4AC4U: goto block_30;
                        default: break;
                    }
                    // Unsigned subtraction makes targets below 0x020D495A wrap to large values, so
                    // only addresses from 0x020D495A up to 0x020D4AE8 (0x020D495A + 0x18E) throw.
                    // For example, 0x020D4990 gives 0x36 and throws because it is inside the
                    // routine but not a listed block start.
                    if ((__target & ~1u) - 0x020D495AU < 0x18E) throw Recomp.JumpError("FUN_020D4958", 0x020D4AC8U, __target);
                    // R14 is captured before IndirectJump runs, and TailJump then receives it
                    // together with the entry return address.
                    uint __stored_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, __target);
                    Recomp.TailJump(ctx, __stored_lr, __savedCPSR);
                    break;
                }
                // Copies bit 0 of the return address into CPSR bit 5, which is the Thumb state bit.
                ctx.WriteCPSR((ctx.CPSR & ~(1U<<5)) | ((__target & 1U)<<5), 0xFF);
            }
        }
    }
}
