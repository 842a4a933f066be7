/*
 * Runs a guest routine against the ARM9 register state in ctx. It takes an object pointer in R0, a
 * value in R1 that is tested for zero and stored in the object, and an index in R2. It writes
 * words at offsets 0x20, 0x24 and 0x28 of the object, and returns 1 in R0 when every step succeeds
 * and 0 on any early exit. If the word at the chosen table address is nonzero, the work uses a
 * stack area at SP+92; otherwise a base comes from FUN_020099A4, the work uses SP+20, and the
 * result of FUN_02006E7C must equal 32. Each guest call is wrapped in PushActiveCall and
 * PopActiveCall and followed by a CALL_RETURN label, so a pending resume can re-enter just after
 * any call. All exits share one epilogue, which pops the saved registers and then either returns
 * to the caller, jumps to one of this routine's own labels, or passes the popped address to the
 * indirect-jump helpers.
 */
using LibRecomp;
using LibRecomp.ARM9;
using System;
using System.Runtime.CompilerServices;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_02006F60(RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(0x02006f60);
                // The caller's return address with bit 0 cleared. The epilogue compares the popped
                // LR against it to tell a normal return from any other target. Bit 0 only selects
                // the instruction state, so it is masked on both sides of that comparison.
                uint return_target = ctx.R14 & ~1u;
                // Set when execution is being restored into the middle of this routine. Each test
                // takes the pending address only if it matches, then jumps to the label just after
                // that call and skips the prologue. Nothing on that route rebuilds the frame, so
                // ctx.R13 and the saved words in guest memory must already hold this routine's
                // frame.
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02006F76u)) goto CALL_RETURN_02006F76;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02006F88u)) goto CALL_RETURN_02006F88;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02006F94u)) goto CALL_RETURN_02006F94;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02006FA0u)) goto CALL_RETURN_02006FA0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02006FA8u)) goto CALL_RETURN_02006FA8;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02006FB2u)) goto CALL_RETURN_02006FB2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02006FBAu)) goto CALL_RETURN_02006FBA;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02006FC0u)) goto CALL_RETURN_02006FC0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02006FC8u)) goto CALL_RETURN_02006FC8;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02006FCEu)) goto CALL_RETURN_02006FCE;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02006FD2u)) goto CALL_RETURN_02006FD2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02006FD6u)) goto CALL_RETURN_02006FD6;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02006FE2u)) goto CALL_RETURN_02006FE2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02006FF0u)) goto CALL_RETURN_02006FF0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02006FFEu)) goto CALL_RETURN_02006FFE;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02007008u)) goto CALL_RETURN_02007008;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200700Au)) goto CALL_RETURN_0200700A;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200700Eu)) goto CALL_RETURN_0200700E;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200701Au)) goto CALL_RETURN_0200701A;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02007022u)) goto CALL_RETURN_02007022;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200702Cu)) goto CALL_RETURN_0200702C;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02007034u)) goto CALL_RETURN_02007034;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02007038u)) goto CALL_RETURN_02007038;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200703Cu)) goto CALL_RETURN_0200703C;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02007040u)) goto CALL_RETURN_02007040;
                }
                // Charges the fetch cost of the first ten instructions at once. If that brings
                // Cycles to NextEvent or past it, pending events are handled before any register
                // or memory is changed.
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006f60u, 10, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02006f60u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02006f60u);
                }
                // Pushes R4-R7 and LR as five words from SP-20 upward, with the lowest register at
                // the lowest address. Writes use true as the last SequentialSaving argument and
                // reads use false; the saving is subtracted because the transfer is charged as one
                // five-word burst.
                uint r13_t0 = ctx.R13;
                uint addr_02006f60 = r13_t0 - 20;
                Memory.Write32(addr_02006f60 + 0, (uint)(ctx.R4));
                Memory.Write32(addr_02006f60 + 4, (uint)(ctx.R5));
                Memory.Write32(addr_02006f60 + 8, (uint)(ctx.R6));
                Memory.Write32(addr_02006f60 + 12, (uint)(ctx.R7));
                Memory.Write32(addr_02006f60 + 16, (uint)(ctx.R14));
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_02006f60, 5, true);
                ctx.R13 = r13_t0 - 20;
                // Reserves 164 bytes of locals below the saved registers. The layout used below
                // is: [SP] holds the result word, SP+4 and SP+12 hold two-word pairs, and SP+20
                // and SP+92 each start a 72-byte area (92 + 72 = 164).
                ctx.R13 = ctx.R13 - 164;
                // For the whole routine, R4 keeps the object pointer from R0, R7 keeps the entry
                // R1, and R6 is R2 times 32. For example, R2 = 3 gives R6 = 96. The shift drops
                // the top five bits of R2, so very large indexes wrap.
                ctx.R4 = ctx.R0;
                ctx.R0 = 0;
                ctx.R7 = ctx.R1;
                ctx.R6 = ctx.R2 << 5;
                // The result word starts as 0. Only the success tail overwrites it with 1, and the
                // epilogue loads R0 from it on every exit.
                Memory.Write32(ctx.R13, (uint)(ctx.R0));
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02007048u);
                // R5 selects one of two table addresses by the entry R1: 0x02115c00 when R7 is
                // zero, 0x02115c08 otherwise. The zero test sets only Z, which is all the branch
                // reads.
                ctx.R5 = 0x02115c00;
                {
                    uint value = ctx.R7;
                    ctx.Z = (value == 0u);
                }
                if (ctx.Z) {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02006f76u, true);
                }
                else {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006f60u, 1, true);
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0200704cu);
                    ctx.R5 = 0x02115c08;
                }
                CALL_RETURN_02006F76:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006f60u, 3, true);
                // A zero word at [R5] sends control to the second path at 0x02006FC0. R0 is then
                // 0, and that value reaches FUN_020099A4 as its argument there.
                ctx.R0 = Loads.Word(ctx.R5);
                {
                    uint value = ctx.R0;
                    ctx.Z = (value == 0u);
                }
                if (ctx.Z) {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02006fc0u, true);
                    goto CALL_RETURN_02006FC0;
                }
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006f60u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006f80u, 1, true);
                ctx.R0 = Loads.Word(ctx.R5 + 4u);
                {
                    // Unsigned bound check. The subtraction sets C when R6 >= [R5+4], because
                    // ARM's carry means no borrow. For example, R6 = 96 against a limit of 96 sets
                    // C and exits with 0, while a limit of 128 clears C and continues.
                    uint a = ctx.R6;
                    uint b = ctx.R0;
                    uint value = unchecked(a - b);
                    ctx.N = (value & 0x80000000u) != 0u;
                    ctx.Z = (value == 0u);
                    ctx.C = a >= b;
                    ctx.V = ((a ^ b) & (a ^ value) & 0x80000000u) != 0u;
                }
                if (ctx.C) {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02007040u, true);
                    goto CALL_RETURN_02007040;
                }
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006f80u, 3, true);
                // On the first path, FUN_02006C5C receives the 72-byte area at SP+92 in R0. Each
                // later call on this path that needs that area gets the same pointer again.
                ctx.R0 = ctx.R13 + 92u;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02006c5cu, true);
                // The stored LR has bit 0 set, so the return resumes in Thumb state at 0x02006F88.
                // PushActiveCall and TryResumeAt use the even address, which matches the
                // CALL_RETURN label.
                ctx.R14 = 0x02006f89;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02006f88);
                Funcs.FUN_02006C5C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If an unwind is in progress and cannot resume at this call site, the routine
                // returns at once without the epilogue. The pushed registers and locals stay in
                // guest memory for a later resume.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02006F88u)) return;
                CALL_RETURN_02006F88:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006f80u, 6, true);
                // Sets up FUN_01FF9A60 with R0 = [R5] + R6, R1 = the object pointer and R2 = 32.
                // For example, [R5] = 0x02200000 and R6 = 96 give R0 = 0x02200060. C and V come
                // from the add, and N and Z come from the move of 32; nothing reads them before
                // the call.
                ctx.R0 = Loads.Word(ctx.R5);
                ctx.R1 = ctx.R4;
                {
                    uint a = ctx.R0;
                    uint b = ctx.R6;
                    uint value = unchecked(a + b);
                    ctx.C = value < a;
                    ctx.V = ((a ^ value) & (b ^ value) & 0x80000000u) != 0u;
                    ctx.R0 = value;
                }
                {
                    uint value = 0x00000020u;
                    ctx.N = (value & 0x80000000u) != 0u;
                    ctx.Z = (value == 0u);
                    ctx.R2 = value;
                }
                // This call is charged a flat 2 cycles instead of going through JumpCycles.
                Scheduler.Cycles += 2;
                ctx.R14 = 0x02006f95;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02006f94);
                Funcs.FUN_01FF9A60(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02006F94u)) return;
                CALL_RETURN_02006F94:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006f80u, 6, true);
                // R5 and R0 point at the pair at SP+12, and R1 is the object pointer. The entry R1
                // is written to [R4+0x20] before FUN_02006F48 runs. The flags from the add of zero
                // are not read.
                ctx.R5 = ctx.R13 + 12u;
                ctx.R0 = ctx.R5;
                {
                    uint a = ctx.R4;
                    uint b = 0u;
                    uint value = unchecked(a + b);
                    ctx.N = (value & 0x80000000u) != 0u;
                    ctx.Z = (value == 0u);
                    ctx.C = value < a;
                    ctx.V = ((a ^ value) & (b ^ value) & 0x80000000u) != 0u;
                    ctx.R1 = value;
                }
                Memory.Write32((ctx).R4 + 0x00000020u, (uint)(ctx.R7));
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02006f48u, true);
                ctx.R14 = 0x02006fa1;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02006fa0);
                Funcs.FUN_02006F48(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02006FA0u)) return;
                CALL_RETURN_02006FA0:
                Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006fa0u, 4, true);
                // Loads the two words at SP+12 into R1 and R2 as a two-word burst and advances R5
                // by 8. R0 is again the SP+92 area for FUN_02006D5C.
                ctx.R0 = ctx.R13 + 92u;
                uint t6_t4 = ctx.R5;
                uint addr_02006fec = t6_t4;
                ctx.R1 = Memory.Read32(addr_02006fec);
                ctx.R2 = Memory.Read32(addr_02006fec + 4u);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_02006fec, 2, false);
                ctx.R5 = t6_t4 + 8;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02006d5cu, true);
                ctx.R14 = 0x02006fa9;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02006fa8);
                Funcs.FUN_02006D5C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02006FA8u)) return;
                CALL_RETURN_02006FA8:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006fa0u, 2, true);
                {
                    // A zero R0 from FUN_02006D5C ends the routine with result 0. Offsets 0x24 and
                    // 0x28 of the object are then left unwritten.
                    uint a = ctx.R0;
                    uint b = 0u;
                    uint value = unchecked(a - b);
                    ctx.N = (value & 0x80000000u) != 0u;
                    ctx.Z = (value == 0u);
                    ctx.C = a >= b;
                    ctx.V = ((a ^ b) & (a ^ value) & 0x80000000u) != 0u;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02007040u, true);
                    goto CALL_RETURN_02007040;
                }
                // The R0 result of FUN_02007F48 goes to [R4+0x24]. After that, the result of
                // FUN_02006DFC goes to [R4+0x28]. Both calls are given the SP+92 area.
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006fa0u, 3, true);
                ctx.R0 = ctx.R13 + 92u;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02007f48u, true);
                ctx.R14 = 0x02006fb3;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02006fb2);
                Funcs.FUN_02007F48(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02006FB2u)) return;
                CALL_RETURN_02006FB2:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006fa0u, 4, true);
                Memory.Write32((ctx).R4 + 0x00000024u, (uint)(ctx.R0));
                ctx.R0 = ctx.R13 + 92u;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02006dfcu, true);
                ctx.R14 = 0x02006fbb;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02006fba);
                Funcs.FUN_02006DFC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02006FBAu)) return;
                CALL_RETURN_02006FBA:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006fa0u, 3, true);
                Memory.Write32((ctx).R4 + 0x00000028u, (uint)(ctx.R0));
                // With R0 = SP+92, the first path joins the shared success tail at 0x02007038.
                ctx.R0 = ctx.R13 + 92u;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02007038u, true);
                goto CALL_RETURN_02007038;
                CALL_RETURN_02006FC0:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006fc0u, 2, true);
                {
                    // This is the second path. Both branches call FUN_020099A4 with R0 = 0 and
                    // then offset the returned R0: by 80 when the entry R1 was zero, by 88
                    // otherwise. The result replaces the table address in R5 for the rest of this
                    // path.
                    uint a = ctx.R7;
                    uint b = 0u;
                    uint value = unchecked(a - b);
                    ctx.N = (value & 0x80000000u) != 0u;
                    ctx.Z = (value == 0u);
                    ctx.C = a >= b;
                    ctx.V = ((a ^ b) & (a ^ value) & 0x80000000u) != 0u;
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02006fceu, true);
                    goto CALL_RETURN_02006FCE;
                }
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006fc0u, 2, true);
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020099a4u, true);
                ctx.R14 = 0x02006fc9;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02006fc8);
                Funcs.FUN_020099A4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02006FC8u)) return;
                CALL_RETURN_02006FC8:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006fc0u, 3, true);
                // For example, a returned R0 of 0x02300000 gives R5 = 0x02300050 on this branch.
                // The other branch would give 0x02300058.
                ctx.R5 = ctx.R0;
                ctx.R5 = ctx.R5 + 80;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02006fd6u, true);
                goto CALL_RETURN_02006FD6;
                CALL_RETURN_02006FCE:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006fc0u, 2, true);
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020099a4u, true);
                ctx.R14 = 0x02006fd3;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02006fd2);
                Funcs.FUN_020099A4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02006FD2u)) return;
                CALL_RETURN_02006FD2:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006fc0u, 2, true);
                ctx.R5 = ctx.R0;
                ctx.R5 = ctx.R5 + 88;
                CALL_RETURN_02006FD6:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006fc0u, 3, true);
                // This is the same unsigned bound test as on the first path, now against the word
                // at R5+4. If R6 is greater than or equal to that word, the routine exits with
                // result 0.
                ctx.R0 = Loads.Word(ctx.R5 + 4u);
                {
                    uint a = ctx.R6;
                    uint b = ctx.R0;
                    uint value = unchecked(a - b);
                    ctx.N = (value & 0x80000000u) != 0u;
                    ctx.Z = (value == 0u);
                    ctx.C = a >= b;
                    ctx.V = ((a ^ b) & (a ^ value) & 0x80000000u) != 0u;
                }
                if (ctx.C) {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02007040u, true);
                    goto CALL_RETURN_02007040;
                }
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006fc0u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006fe0u, 1, true);
                // This path uses the 72-byte area at SP+20 instead of SP+92.
                ctx.R0 = ctx.R13 + 20u;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02006c5cu, true);
                ctx.R14 = 0x02006fe3;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02006fe2);
                Funcs.FUN_02006C5C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02006FE2u)) return;
                CALL_RETURN_02006FE2:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006fe0u, 7, true);
                // Sets up FUN_020080F0 with R0 = SP+20, R1 = [R5] + R6, R2 = [R5] + [R5+4], and R3
                // = [R5+4]. For example, [R5] = 0x1000, [R5+4] = 0x200 and R6 = 96 give R1 =
                // 0x1060 and R2 = 0x1200. The earlier check keeps R1 below R2 unless the add
                // wraps.
                ctx.R2 = Loads.Word(ctx.R5 + 0u);
                ctx.R3 = Loads.Word(ctx.R5 + 4u);
                ctx.R1 = ctx.R2 + ctx.R6;
                ctx.R0 = ctx.R13 + 20u;
                {
                    uint a = ctx.R2;
                    uint b = ctx.R3;
                    uint value = unchecked(a + b);
                    ctx.N = (value & 0x80000000u) != 0u;
                    ctx.Z = (value == 0u);
                    ctx.C = value < a;
                    ctx.V = ((a ^ value) & (b ^ value) & 0x80000000u) != 0u;
                    ctx.R2 = value;
                }
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020080f0u, true);
                ctx.R14 = 0x02006ff1;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02006ff0);
                Funcs.FUN_020080F0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02006FF0u)) return;
                CALL_RETURN_02006FF0:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006fe0u, 2, true);
                {
                    // A zero R0 from FUN_020080F0 exits with result 0. FUN_02006DD8 is not called
                    // on the SP+20 area in that case.
                    uint a = ctx.R0;
                    uint b = 0u;
                    uint value = unchecked(a - b);
                    ctx.N = (value & 0x80000000u) != 0u;
                    ctx.Z = (value == 0u);
                    ctx.C = a >= b;
                    ctx.V = ((a ^ b) & (a ^ value) & 0x80000000u) != 0u;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02007040u, true);
                    goto CALL_RETURN_02007040;
                }
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006fe0u, 5, true);
                // FUN_02006E7C receives R0 = SP+20, R1 = the object pointer and R2 = 32. Its R0
                // result is compared with 32 next.
                ctx.R0 = ctx.R13 + 20u;
                {
                    uint a = ctx.R4;
                    uint b = 0u;
                    uint value = unchecked(a + b);
                    ctx.C = value < a;
                    ctx.V = ((a ^ value) & (b ^ value) & 0x80000000u) != 0u;
                    ctx.R1 = value;
                }
                {
                    uint value = 0x00000020u;
                    ctx.N = (value & 0x80000000u) != 0u;
                    ctx.Z = (value == 0u);
                    ctx.R2 = value;
                }
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02006e7cu, true);
                ctx.R14 = 0x02006fff;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02006ffe);
                Funcs.FUN_02006E7C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02006FFEu)) return;
                CALL_RETURN_02006FFE:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006fe0u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02007000u, 2, true);
                {
                    // Only a result of exactly 32 continues at 0x0200700A. Any other value calls
                    // FUN_02006DD8 on SP+20 and exits with result 0. R0 is reset to SP+20 between
                    // the compare and the branch; that does not change Z.
                    uint a = ctx.R0;
                    uint b = 0x00000020u;
                    uint value = unchecked(a - b);
                    ctx.N = (value & 0x80000000u) != 0u;
                    ctx.Z = (value == 0u);
                    ctx.C = a >= b;
                    ctx.V = ((a ^ b) & (a ^ value) & 0x80000000u) != 0u;
                }
                ctx.R0 = ctx.R13 + 20u;
                if (ctx.Z) {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200700au, true);
                    goto CALL_RETURN_0200700A;
                }
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02007000u, 2, true);
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02006dd8u, true);
                ctx.R14 = 0x02007009;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02007008);
                Funcs.FUN_02006DD8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02007008u)) return;
                CALL_RETURN_02007008:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02007000u, 1, true);
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02007040u, true);
                goto CALL_RETURN_02007040;
                // When the result is 32, FUN_02006DD8 runs here on SP+20. The success tail at
                // 0x02007038 later calls it with SP+20 again.
                CALL_RETURN_0200700A:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02007000u, 2, true);
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02006dd8u, true);
                ctx.R14 = 0x0200700f;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0200700e);
                Funcs.FUN_02006DD8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0200700Eu)) return;
                CALL_RETURN_0200700E:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02007000u, 6, true);
                // This follows the same steps as the first path from 0x02006F94 on, but uses the
                // pair at SP+4: [R4+0x20] gets the entry R1, and FUN_02006F48 receives R0 = SP+4
                // and R1 = the object pointer.
                ctx.R5 = ctx.R13 + 4u;
                ctx.R0 = ctx.R5;
                {
                    uint a = ctx.R4;
                    uint b = 0u;
                    uint value = unchecked(a + b);
                    ctx.N = (value & 0x80000000u) != 0u;
                    ctx.Z = (value == 0u);
                    ctx.C = value < a;
                    ctx.V = ((a ^ value) & (b ^ value) & 0x80000000u) != 0u;
                    ctx.R1 = value;
                }
                Memory.Write32((ctx).R4 + 0x00000020u, (uint)(ctx.R7));
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02006f48u, true);
                ctx.R14 = 0x0200701b;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0200701a);
                Funcs.FUN_02006F48(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0200701Au)) return;
                CALL_RETURN_0200701A:
                Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02007000u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02007020u, 1, true);
                // Passes the two words at SP+4 in R1 and R2, with R0 = SP+20, to FUN_02006D5C. R5
                // advances by 8.
                ctx.R0 = ctx.R13 + 20u;
                uint t7_t5 = ctx.R5;
                uint addr_02007004 = t7_t5;
                ctx.R1 = Memory.Read32(addr_02007004);
                ctx.R2 = Memory.Read32(addr_02007004 + 4u);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_02007004, 2, false);
                ctx.R5 = t7_t5 + 8;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02006d5cu, true);
                ctx.R14 = 0x02007023;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02007022);
                Funcs.FUN_02006D5C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02007022u)) return;
                CALL_RETURN_02007022:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02007020u, 2, true);
                {
                    // A zero result ends with 0. Otherwise the results of FUN_02007F48 and
                    // FUN_02006DFC go to offsets 0x24 and 0x28, exactly as on the first path.
                    uint a = ctx.R0;
                    uint b = 0u;
                    uint value = unchecked(a - b);
                    ctx.N = (value & 0x80000000u) != 0u;
                    ctx.Z = (value == 0u);
                    ctx.C = a >= b;
                    ctx.V = ((a ^ b) & (a ^ value) & 0x80000000u) != 0u;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02007040u, true);
                    goto CALL_RETURN_02007040;
                }
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02007020u, 3, true);
                ctx.R0 = ctx.R13 + 20u;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02007f48u, true);
                ctx.R14 = 0x0200702d;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0200702c);
                Funcs.FUN_02007F48(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0200702Cu)) return;
                CALL_RETURN_0200702C:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02007020u, 4, true);
                Memory.Write32((ctx).R4 + 0x00000024u, (uint)(ctx.R0));
                ctx.R0 = ctx.R13 + 20u;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02006dfcu, true);
                ctx.R14 = 0x02007035;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02007034);
                Funcs.FUN_02006DFC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02007034u)) return;
                CALL_RETURN_02007034:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02007020u, 2, true);
                Memory.Write32((ctx).R4 + 0x00000028u, (uint)(ctx.R0));
                ctx.R0 = ctx.R13 + 20u;
                // Shared success tail. Each path arrives with R0 pointing at its own stack area,
                // SP+92 or SP+20, which FUN_02006DD8 receives. Only after that call is the result
                // word at [SP] set to 1.
                CALL_RETURN_02007038:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02007020u, 2, true);
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02006dd8u, true);
                ctx.R14 = 0x0200703d;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0200703c);
                Funcs.FUN_02006DD8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0200703Cu)) return;
                CALL_RETURN_0200703C:
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02007020u, 2, true);
                {
                    // The move of 1 also sets N and Z from the value; nothing before the epilogue
                    // reads them.
                    uint value = 0x00000001u;
                    ctx.N = (value & 0x80000000u) != 0u;
                    ctx.Z = (value == 0u);
                    ctx.R0 = value;
                }
                Memory.Write32((ctx).R13 + 0x00000000u, (uint)(ctx.R0));
                // Shared epilogue for every exit. It loads the result word into R0, frees the 164
                // bytes of locals, and pops R4-R7 and the saved LR, leaving SP 184 bytes higher.
                // The loop body runs only once; the gotos inside can re-enter this routine's
                // labels instead.
                CALL_RETURN_02007040:
                uint t11_t6;
                do {
                    Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02007040u, 3, true);
                    ctx.R0 = Loads.Word(ctx.R13 + 0u);
                    ctx.R13 = ctx.R13 + 164;
                    uint t8_t0 = ctx.R13;
                    uint addr_0206e354 = t8_t0;
                    ctx.R4 = Memory.Read32(addr_0206e354);
                    ctx.R5 = Memory.Read32(addr_0206e354 + 4u);
                    ctx.R6 = Memory.Read32(addr_0206e354 + 8u);
                    ctx.R7 = Memory.Read32(addr_0206e354 + 12u);
                    t11_t6 = Memory.Read32(addr_0206e354 + 16u);
                    Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_0206e354, 5, false);
                    ctx.R13 = t8_t0 + 20;
                    // The branch cost is charged for the popped address before deciding where to
                    // go. Bit 0 of that address selects the state used for the charge.
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(t11_t6, (t11_t6 & 1u) != 0u);
                    // A popped LR equal to the entry return address is the normal return, and the
                    // code leaves the loop.
                    if ((uint)(t11_t6 & ~1u) == return_target) break;
                    // Otherwise, a popped address that matches one of this routine's own branch
                    // targets continues there as a local jump.
                    switch (t11_t6 & ~1u) {
                        case 0x02006f76: goto CALL_RETURN_02006F76;
                        case 0x02006fc0: goto CALL_RETURN_02006FC0;
                        case 0x02006fce: goto CALL_RETURN_02006FCE;
                        case 0x02006fd6: goto CALL_RETURN_02006FD6;
                        case 0x0200700a: goto CALL_RETURN_0200700A;
                        case 0x02007038: goto CALL_RETURN_02007038;
                        case 0x02007040: goto CALL_RETURN_02007040;
                        default: break;
                    }
                    // Any other address from 0x02006F62 to 0x0200704F is inside this routine but
                    // is not a known target, so it throws. The unsigned subtraction wraps lower
                    // addresses to huge values, so one comparison covers both ends. For example,
                    // 0x02007044 - 0x02006F62 = 226, which is below 238.
                    if ((uint)(t11_t6 & ~1u) - 0x02006f62u < 238) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_02006F60", 0x02007044u, t11_t6);
                    }
                    // Addresses outside the routine go to IndirectJump. R14 is read before that
                    // call and passed with return_target to TailJump.
                    uint return_link = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, t11_t6);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, return_link, return_target);
                } while (false);
                // Bit 5 (the T bit) of CPSR is cleared and then set from bit 0 of the return
                // address, so the state after return follows the low bit of the return address.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((t11_t6 & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
