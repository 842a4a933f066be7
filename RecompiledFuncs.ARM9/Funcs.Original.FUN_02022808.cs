/*
 * Runs the Thumb routine at guest address 0x02022808 on the ARM9 register file in ctx, with guest
 * memory accessed through Memory and Loads and the cost of each step added to Scheduler.Cycles.
 * The routine takes an object pointer in R0 and two more arguments in R1 and R2, and keeps the
 * pointer in R5 throughout. It first sets up header words and a sub-object at R5+0x18 through
 * FUN_02023900, FUN_0202DFD4, FUN_0202D984 and FUN_0202D9E8. It then fills a run of word fields
 * from 0xD0 to 0xE8, on one of two branches chosen by whether R2 is zero. Every guest call is
 * bracketed by PushActiveCall and PopActiveCall and followed by an unwinding check. A matching set
 * of resume labels lets a later entry continue in the middle of the body, and the same labels
 * serve as targets when the popped return address points back inside the routine.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Register contract as the body uses it: R0 is the object pointer (kept in R5), R1 is
        /// passed on to FUN_0202DFD4, and R2 selects the branch at 0x0202285E. On a normal return
        /// R0 holds the same object pointer, and R3 to R7 are restored from the stack.
        /// </summary>
        public static void FUN_02022808(RecompContext ctx)
        {
            // Records entry to this routine with the runtime before any resume handling or cycle
            // charging takes place.
            Recomp.NoteEntry(0x02022808u);
            // Link register at entry with bit 0 cleared. The epilogue compares the popped return
            // address against this to decide whether the return is an ordinary one.
            var thumbEntry = ctx.R14 & ~1u;
            // Chooses between a fresh start and re-entry at a saved point.
            switch (Recomp.HasPendingResume ? true : false)
            {
                // Nothing is pending, so the body runs from its first instruction.
                case false:
                    break;
                default:
                    // A pending-resume address exists; check whether this thread is on it.
                    if (Recomp.TakePendingResume(0x02022820u)) goto resume_L02022820;
                    // Candidates are tried in ascending address order, and the first that
                    // TakePendingResume accepts decides the label, which skips the prologue and
                    // the earlier blocks.
                    if (Recomp.TakePendingResume(0x0202282Au)) goto resume_L0202282a;
                    if (Recomp.TakePendingResume(0x02022842u)) goto resume_L02022842;
                    if (Recomp.TakePendingResume(0x0202284Eu)) goto resume_L0202284e;
                    if (Recomp.TakePendingResume(0x02022862u)) goto resume_L02022862;
                    if (Recomp.TakePendingResume(0x02022882u)) goto resume_L02022882;
                    if (Recomp.TakePendingResume(0x0202288Au)) goto resume_L0202288a;
                    if (Recomp.TakePendingResume(0x020228AEu)) goto resume_L020228ae;
                    if (Recomp.TakePendingResume(0x020228D6u)) goto resume_L020228d6;
                    if (Recomp.TakePendingResume(0x020228D8u)) goto resume_L020228d8;
                    if (Recomp.TakePendingResume(0x020228F8u)) goto resume_L020228f8;
                    if (Recomp.TakePendingResume(0x020228FEu)) goto resume_L020228fe;
                    if (Recomp.TakePendingResume(0x0202290Cu)) goto resume_L0202290c;
                    if (Recomp.TakePendingResume(0x02022914u)) goto resume_L02022914;
                    if (Recomp.TakePendingResume(0x02022922u)) goto resume_L02022922;
                    if (Recomp.TakePendingResume(0x0202292Au)) goto resume_L0202292a;
                    if (Recomp.TakePendingResume(0x02022940u)) goto resume_L02022940;
                    if (Recomp.TakePendingResume(0x02022948u)) goto resume_L02022948;
                    if (Recomp.TakePendingResume(0x0202295Eu)) goto resume_L0202295e;
                    if (Recomp.TakePendingResume(0x02022966u)) goto resume_L02022966;
                    if (Recomp.TakePendingResume(0x02022968u)) goto resume_L02022968;
                    if (Recomp.TakePendingResume(0x02022970u)) goto resume_L02022970;
                    if (Recomp.TakePendingResume(0x02022986u)) goto resume_L02022986;
                    if (Recomp.TakePendingResume(0x0202298Eu)) goto resume_L0202298e;
                    if (Recomp.TakePendingResume(0x020229ACu)) goto resume_L020229ac;
                    if (Recomp.TakePendingResume(0x020229B4u)) goto resume_L020229b4;
                    if (Recomp.TakePendingResume(0x020229B6u)) goto resume_L020229b6;
                    if (Recomp.TakePendingResume(0x020229BEu)) goto resume_L020229be;
                    if (Recomp.TakePendingResume(0x020229D8u)) goto resume_L020229d8;
                    if (Recomp.TakePendingResume(0x020229ECu)) goto resume_L020229ec;
                    if (Recomp.TakePendingResume(0x020229FAu)) goto resume_L020229fa;
                    if (Recomp.TakePendingResume(0x02022A18u)) goto resume_L02022a18;
                    if (Recomp.TakePendingResume(0x02022A2Eu)) goto resume_L02022a2e;
                    if (Recomp.TakePendingResume(0x02022A36u)) goto resume_L02022a36;
                    if (Recomp.TakePendingResume(0x02022A40u)) goto resume_L02022a40;
                    if (Recomp.TakePendingResume(0x02022A46u)) goto resume_L02022a46;
                    if (Recomp.TakePendingResume(0x02022A54u)) goto resume_L02022a54;
                    if (Recomp.TakePendingResume(0x02022A60u)) goto resume_L02022a60;
                    if (Recomp.TakePendingResume(0x02022A6Au)) goto resume_L02022a6a;
                    if (Recomp.TakePendingResume(0x02022A82u)) goto resume_L02022a82;
                    if (Recomp.TakePendingResume(0x02022A8Eu)) goto resume_L02022a8e;
                    if (Recomp.TakePendingResume(0x02022AA0u)) goto resume_L02022aa0;
                    if (Recomp.TakePendingResume(0x02022AA2u)) goto resume_L02022aa2;
                    if (Recomp.TakePendingResume(0x02022AB8u)) goto resume_L02022ab8;
                    if (Recomp.TakePendingResume(0x02022AC0u)) goto resume_L02022ac0;
                    if (Recomp.TakePendingResume(0x02022AC8u)) goto resume_L02022ac8;
                    // If none of the addresses is accepted, execution leaves the switch and starts
                    // from the top, just as on a fresh call.
                    break;
            }
            // Fetch cost for the first block, charged against the 32-byte line at 0x02022800
            // (33695744) that holds the entry point.
            Scheduler.Cycles += CPUTiming.FetchCycles(33695744, 12, true);
            Recomp.NoteBlock(ctx, 0x02022808);
            // Lets scheduled events run before the body once the cycle count has reached the next
            // event time.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02022808);

            var r13 = ctx.R13;
            // Pushes R3 to R7 and the link register as six words below the stack pointer, with the
            // lowest register at the lowest address. The epilogue reads them back in the same
            // layout.
            var addr = r13 - 0x18u;
            Memory.Write32(addr, ctx.R3);
            Memory.Write32(addr + 0x4u, ctx.R4);
            Memory.Write32(addr + 0x8u, ctx.R5);
            Memory.Write32(addr + 0xcu, ctx.R6);
            Memory.Write32(addr + 0x10u, ctx.R7);
            Memory.Write32(addr + 0x14u, ctx.R14);
            // Subtracts the saving for a six-word sequential store, so the push is not charged at
            // full per-word cost.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
            ctx.R13 = r13 - 0x18u;
            // R5 keeps the object pointer for the whole routine, and every field offset below is
            // taken from it.
            ctx.R5 = ctx.R0;
            // Charges for reading the pool word at 0x02022ACC (33696460), which lies just past the
            // routine's last instruction. The loaded value is already fixed as the next constant.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33696460);
            ctx.R0 = 34580812u;
            // R7 stays 1 and is later passed as the third argument to FUN_0202D984 on several
            // paths.
            ctx.R7 = 1u;
            // Puts a constant at offset 0 of the object. The word is overwritten again at
            // 0x0202282C, after the first two calls.
            Memory.Write32(ctx.R5, ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x8u;
            // Keeps the second argument in R4 until FUN_0202DFD4 receives it.
            ctx.R4 = ctx.R1;
            {
                // Copies the third argument into R6. Adding zero sets N and Z from the value and
                // always leaves C and V clear, because the result equals a.
                var a = ctx.R2;
                var b = 0u;
                var res = a + b;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < a;
                ctx.V = (((int)((a ^ res) & (b ^ res))) < 0);
                ctx.R6 = res;
            }
            // Offset 4 gets the value 1 from R7.
            Memory.Write32(ctx.R5 + 0x4u, ctx.R7);
            // Jump cost is charged with the callee's address, 0x02023900 (33700096).
            Scheduler.Cycles += CPUTiming.JumpCycles(33700096, true);
            // Return address 0x02022821 (33695777) is the resume point 0x02022820 with bit 0 set,
            // which marks a Thumb return.
            ctx.R14 = 33695777u;
            // The active-call marker brackets the callee, so it is present only while FUN_02023900
            // runs.
            Recomp.PushActiveCall(0x02022820);
            Funcs.FUN_02023900(ctx);
            Recomp.PopActiveCall();
            // When the callee leaves the runtime unwinding and TryResumeAt does not accept
            // 0x02022820, the routine returns at once and runs none of the code that follows.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022820)) return;
            // Re-entry point after FUN_02023900, also used by a pending resume.
            resume_L02022820:
            Scheduler.Cycles += CPUTiming.FetchCycles(33695776, 5, true);
            // First argument to FUN_0202DFD4 is the sub-object at R5+0x18, and the second is R4,
            // which still holds the routine's second argument.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x18u;
            {
                var a = ctx.R4;
                var b = 0u;
                var res = a + b;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < a;
                ctx.V = (((int)((a ^ res) & (b ^ res))) < 0);
                ctx.R1 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33742804, true);
            ctx.R14 = 33695787u;
            Recomp.PushActiveCall(0x0202282A);
            Funcs.FUN_0202DFD4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202282A)) return;
            // The fetch charge is split at the 32-byte line boundary: 11 for the line at
            // 0x02022820 (33695776) and 1 for the line at 0x02022840 (33695808).
            resume_L0202282a:
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(33695776, 11, true)
                + CPUTiming.FetchCycles(33695808, 1, true);
            // Three pool words are loaded here, for offsets 0, 8 and 0x18, and a fourth becomes
            // the R1 argument.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33696464);
            ctx.R0 = 34580932u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33696468);
            ctx.R1 = 34580640u;
            // Replaces the constant written to offset 0 before the two calls.
            Memory.Write32(ctx.R5, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33696472);
            ctx.R0 = 34580956u;
            // Third argument to FUN_0202D984 is 1.
            ctx.R2 = 1u;
            Memory.Write32(ctx.R5 + 0x8u, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33696476);
            ctx.R0 = 34580972u;
            Memory.Write32(ctx.R5 + 0x18u, ctx.R0);
            ctx.R0 = ctx.R5;
            {
                // First argument is R5+0x18, computed with flags in the same way as the other
                // argument setups.
                var a = ctx.R0;
                var b = 0x18u;
                var res = a + b;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < a;
                ctx.V = (((int)((a ^ res) & (b ^ res))) < 0);
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33741188, true);
            ctx.R14 = 33695811u;
            Recomp.PushActiveCall(0x02022842);
            Funcs.FUN_0202D984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022842)) return;
            resume_L02022842:
            Scheduler.Cycles += CPUTiming.FetchCycles(33695808, 6, true);
            // FUN_0202D9E8 receives the sub-object at R5+0x18 together with a pointer to offset
            // 0xB8 of the same object.
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x18u;
            {
                var a = ctx.R1;
                var b = 0xb8u;
                var res = a + b;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < a;
                ctx.V = (((int)((a ^ res) & (b ^ res))) < 0);
                ctx.R1 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33741288, true);
            ctx.R14 = 33695823u;
            Recomp.PushActiveCall(0x0202284E);
            Funcs.FUN_0202D9E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202284E)) return;
            resume_L0202284e:
            Scheduler.Cycles += CPUTiming.FetchCycles(33695808, 9, true);
            ctx.R0 = ctx.R5;
            // R4 is now 0. Both branches rely on this: the field stores at 0x020228D8 and
            // 0x02022A82 write R4 as zero, and the loop at 0x02022A54 starts counting from it.
            ctx.R4 = 0u;
            ctx.R0 = ctx.R0 + 0xe4u;
            // Clears offsets 0xE4 and 0xE8 before either branch, so they stay zero unless a later
            // step writes them.
            Memory.Write32(ctx.R0, ctx.R4);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xe8u;
            Memory.Write32(ctx.R0, ctx.R4);
            {
                // Tests the third argument saved in R6 at entry.
                var n = ctx.R6;
                ctx.Z = n == 0u;
                if (!ctx.Z)
                {
                    // A nonzero argument goes on at 0x02022862 (33695842).
                    Scheduler.Cycles += CPUTiming.JumpCycles(33695842, true);
                }
                else
                {
                    // A zero argument branches to 0x020229BE (33696190).
                    Scheduler.Cycles += CPUTiming.FetchCycles(33695840, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33696190, true);
                    goto resume_L020229be;
                }
            }
            // Branch for a nonzero third argument. Its first step replaces R6 with the word at
            // offset 0xBC.
            resume_L02022862:
            Scheduler.Cycles += CPUTiming.FetchCycles(33695840, 10, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xbcu;
            ctx.R6 = Loads.Word(ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xb8u;
            ctx.R0 = Loads.Word(ctx.R0);
            // Shifting left by 17 and then logically right by 27 keeps bits 10 to 14 as a 5-bit
            // number. For example, 0x00000400 becomes 0x08000000 and then 1.
            ctx.R0 = ctx.R0 << 0x11;
            ctx.R0 = ctx.R0 >> 0x1b;
            {
                var a = ctx.R0;
                var b = 0x1u;
                var res = a - b;
                ctx.Z = res == 0u;
            }
            // Any field value other than 1 goes to 0x020228D8.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33695960, true);
                goto resume_L020228d8;
            }
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(33695840, 5, true)
                + CPUTiming.FetchCycles(33695872, 1, true);
            ctx.R0 = ctx.R5;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33696480);
            // Calls FUN_0202D984 with a pool constant, and with R2 copied from R7, which holds 1.
            ctx.R1 = 34580656u;
            ctx.R0 = ctx.R0 + 0x18u;
            {
                var a = ctx.R7;
                var b = 0x0u;
                var res = a + b;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < a;
                ctx.V = (((int)((a ^ res) & (b ^ res))) < 0);
                ctx.R2 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33741188, true);
            ctx.R14 = 33695875u;
            Recomp.PushActiveCall(0x02022882);
            Funcs.FUN_0202D984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022882)) return;
            resume_L02022882:
            Scheduler.Cycles += CPUTiming.FetchCycles(33695872, 4, true);
            ctx.R0 = ctx.R5;
            {
                var a = ctx.R0;
                var b = 0x18u;
                var res = a + b;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < a;
                ctx.V = (((int)((a ^ res) & (b ^ res))) < 0);
                ctx.R0 = res;
            }
            // FUN_0202E0AC takes only the sub-object. Its result in R0 is kept in R4 at
            // 0x0202288A.
            Scheduler.Cycles += CPUTiming.JumpCycles(33743020, true);
            ctx.R14 = 33695883u;
            Recomp.PushActiveCall(0x0202288A);
            Funcs.FUN_0202E0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202288A)) return;
            resume_L0202288a:
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(33695872, 11, true)
                + CPUTiming.FetchCycles(33695904, 7, true);
            ctx.R4 = ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xccu;
            ctx.R2 = ctx.R5;
            ctx.R2 = ctx.R2 + 0xc0u;
            // Halfword at 0xCC times the word from 0xBC. For example, 2 × 0x40 = 0x80. The product
            // is also kept in R6 for the later sums at 0xDC and 0xE0.
            ctx.R0 = Loads.Halfword(ctx.R0);
            ctx.R1 = ctx.R6;
            ctx.R2 = Loads.Word(ctx.R2);
            {
                var a = ctx.R0;
                var b = ctx.R1;
                var res = a * b;
                ctx.R1 = res;
            }
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xc4u;
            ctx.R6 = ctx.R1;
            {
                // Forms [0xC4] + ([0xC0] + (R4 + product)). For example, with R4 = 0x100, product
                // 0x80, [0xC0] = 0x20 and [0xC4] = 0x10, the result is 0x1B0. All additions wrap
                // at 32 bits.
                var a = ctx.R4;
                var b = ctx.R1;
                var res = a + b;
                ctx.R1 = res;
            }
            ctx.R0 = Loads.Word(ctx.R0);
            {
                var a = ctx.R2;
                var b = ctx.R1;
                var res = a + b;
                ctx.R1 = res;
            }
            {
                var a = ctx.R0;
                var b = ctx.R1;
                var res = a + b;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < a;
                ctx.V = (((int)((a ^ res) & (b ^ res))) < 0);
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33712536, true);
            ctx.R14 = 33695919u;
            Recomp.PushActiveCall(0x020228AE);
            // FUN_02026998 receives that sum in R0, and its result becomes the base for offsets
            // 0xD0 to 0xD8.
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020228AE)) return;
            resume_L020228ae:
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(33695904, 9, true)
                + CPUTiming.FetchCycles(33695936, 11, true);
            // Stores the base at 0xD0, the base plus four times the halfword at 0xCE at 0xD4, and
            // the base plus R4 at 0xD8. For example, base 0x1000 with [0xCE] = 3 and R4 = 0x100
            // gives 0x100C and 0x1100.
            ctx.R1 = ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xd0u;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xceu;
            ctx.R0 = Loads.Halfword(ctx.R0);
            ctx.R0 = ctx.R0 << 0x2;
            ctx.R2 = ctx.R1 + ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xd4u;
            Memory.Write32(ctx.R0, ctx.R2);
            ctx.R0 = ctx.R5;
            ctx.R2 = ctx.R1 + ctx.R4;
            ctx.R0 = ctx.R0 + 0xd8u;
            Memory.Write32(ctx.R0, ctx.R2);
            // R1 still holds the base, so FUN_0202D9E8 receives the sub-object and the base.
            ctx.R0 = ctx.R5;
            {
                var a = ctx.R0;
                var b = 0x18u;
                var res = a + b;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < a;
                ctx.V = (((int)((a ^ res) & (b ^ res))) < 0);
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33741288, true);
            ctx.R14 = 33695959u;
            Recomp.PushActiveCall(0x020228D6);
            Funcs.FUN_0202D9E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020228D6)) return;
            resume_L020228d6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33695936, 1, true);
            // This branch skips the 0x020228D8 block and rejoins at 0x020228FE (33695998).
            Scheduler.Cycles += CPUTiming.JumpCycles(33695998, true);
            goto resume_L020228fe;
            // Field value not 1. R4 is still 0 here, so offsets 0xD0 and 0xD4 are cleared.
            resume_L020228d8:
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(33695936, 4, true)
                + CPUTiming.FetchCycles(33695968, 12, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xd0u;
            Memory.Write32(ctx.R0, ctx.R4);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xd4u;
            Memory.Write32(ctx.R0, ctx.R4);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xc4u;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xc0u;
            ctx.R0 = Loads.Word(ctx.R0);
            {
                // Without the multiply, the sum is [0xC4] + (R6 + [0xC0]), where R6 is the raw
                // word from 0xBC.
                var a = ctx.R6;
                var b = ctx.R0;
                var res = a + b;
                ctx.R0 = res;
            }
            {
                var a = ctx.R1;
                var b = ctx.R0;
                var res = a + b;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < a;
                ctx.V = (((int)((a ^ res) & (b ^ res))) < 0);
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33712536, true);
            ctx.R14 = 33695993u;
            Recomp.PushActiveCall(0x020228F8);
            // The result returned in R0 is stored at offset 0xD8.
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020228F8)) return;
            resume_L020228f8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33695968, 3, true);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 0xd8u;
            Memory.Write32(ctx.R1, ctx.R0);
            // Join point for both field cases of the nonzero-argument branch.
            resume_L020228fe:
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(33695968, 1, true)
                + CPUTiming.FetchCycles(33696000, 6, true);
            ctx.R0 = ctx.R5;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33696484);
            // Calls FUN_0202D984 with a pool constant and R2 = 1.
            ctx.R1 = 34580644u;
            {
                // This add sets only C and V. N and Z come from the move of 1 into R4 just below.
                var a = ctx.R0;
                var b = 0x18u;
                var res = a + b;
                ctx.C = res < a;
                ctx.V = (((int)((a ^ res) & (b ^ res))) < 0);
                ctx.R0 = res;
            }
            ctx.R2 = 1u;
            {
                var n = 0x1u;
                ctx.N = (int)n < 0;
                ctx.Z = n == 0u;
                // R4 becomes 1 and is reused as the R2 argument at 0x02022938.
                ctx.R4 = n;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33741188, true);
            ctx.R14 = 33696013u;
            Recomp.PushActiveCall(0x0202290C);
            Funcs.FUN_0202D984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202290C)) return;
            resume_L0202290c:
            Scheduler.Cycles += CPUTiming.FetchCycles(33696000, 4, true);
            ctx.R0 = ctx.R5;
            {
                var a = ctx.R0;
                var b = 0x18u;
                var res = a + b;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < a;
                ctx.V = (((int)((a ^ res) & (b ^ res))) < 0);
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33743020, true);
            ctx.R14 = 33696021u;
            Recomp.PushActiveCall(0x02022914);
            // Calls FUN_0202E0AC on the sub-object. R0 is overwritten right after the call while
            // the next arguments are set up.
            Funcs.FUN_0202E0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022914)) return;
            resume_L02022914:
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(33696000, 6, true)
                + CPUTiming.FetchCycles(33696032, 1, true);
            // FUN_0202DB60 receives the sub-object and the word at 0xD8.
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 0xd8u;
            ctx.R0 = ctx.R5;
            ctx.R1 = Loads.Word(ctx.R1);
            {
                var a = ctx.R0;
                var b = 0x18u;
                var res = a + b;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < a;
                ctx.V = (((int)((a ^ res) & (b ^ res))) < 0);
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33741664, true);
            ctx.R14 = 33696035u;
            Recomp.PushActiveCall(0x02022922);
            Funcs.FUN_0202DB60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022922)) return;
            resume_L02022922:
            Scheduler.Cycles += CPUTiming.FetchCycles(33696032, 4, true);
            ctx.R0 = ctx.R5;
            {
                var a = ctx.R0;
                var b = 0x18u;
                var res = a + b;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < a;
                ctx.V = (((int)((a ^ res) & (b ^ res))) < 0);
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33742372, true);
            ctx.R14 = 33696043u;
            Recomp.PushActiveCall(0x0202292A);
            // FUN_0202DE24 takes only the sub-object.
            Funcs.FUN_0202DE24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202292A)) return;
            resume_L0202292a:
            Scheduler.Cycles += CPUTiming.FetchCycles(33696032, 5, true);
            ctx.R0 = ctx.R5;
            // When the word at 0xC0 is zero, the 0xDC calls are skipped and offset 0xDC is cleared
            // at 0x02022968.
            ctx.R0 = ctx.R0 + 0xc0u;
            ctx.R0 = Loads.Word(ctx.R0);
            {
                var n = ctx.R0;
                ctx.Z = n == 0u;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33696104, true);
                goto resume_L02022968;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33696032, 6, true);
            ctx.R0 = ctx.R5;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33696488);
            ctx.R1 = 34580648u;
            ctx.R0 = ctx.R0 + 0x18u;
            {
                // R2 = R4, which is 1 on this path.
                var a = ctx.R4;
                var b = 0x0u;
                var res = a + b;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < a;
                ctx.V = (((int)((a ^ res) & (b ^ res))) < 0);
                ctx.R2 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33741188, true);
            ctx.R14 = 33696065u;
            Recomp.PushActiveCall(0x02022940);
            Funcs.FUN_0202D984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022940)) return;
            resume_L02022940:
            Scheduler.Cycles += CPUTiming.FetchCycles(33696064, 4, true);
            ctx.R0 = ctx.R5;
            {
                var a = ctx.R0;
                var b = 0x18u;
                var res = a + b;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < a;
                ctx.V = (((int)((a ^ res) & (b ^ res))) < 0);
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33743020, true);
            ctx.R14 = 33696073u;
            Recomp.PushActiveCall(0x02022948);
            Funcs.FUN_0202E0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022948)) return;
            resume_L02022948:
            Scheduler.Cycles += CPUTiming.FetchCycles(33696064, 11, true);
            // Offset 0xDC = [0xD8] + R6. With the earlier example values, 0x1100 + 0x80 = 0x1180.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xd8u;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = ctx.R0 + ctx.R6;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xdcu;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = ctx.R5;
            {
                var a = ctx.R0;
                var b = 0x18u;
                var res = a + b;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < a;
                ctx.V = (((int)((a ^ res) & (b ^ res))) < 0);
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33741664, true);
            ctx.R14 = 33696095u;
            Recomp.PushActiveCall(0x0202295E);
            // R1 still holds the value just stored at 0xDC, so it is passed to FUN_0202DB60.
            Funcs.FUN_0202DB60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202295E)) return;
            resume_L0202295e:
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(33696064, 1, true)
                + CPUTiming.FetchCycles(33696096, 3, true);
            ctx.R0 = ctx.R5;
            {
                var a = ctx.R0;
                var b = 0x18u;
                var res = a + b;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < a;
                ctx.V = (((int)((a ^ res) & (b ^ res))) < 0);
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33742372, true);
            ctx.R14 = 33696103u;
            Recomp.PushActiveCall(0x02022966);
            Funcs.FUN_0202DE24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022966)) return;
            resume_L02022966:
            Scheduler.Cycles += CPUTiming.FetchCycles(33696096, 1, true);
            // Skips the clearing block and joins at 0x02022970 (33696112).
            Scheduler.Cycles += CPUTiming.JumpCycles(33696112, true);
            goto resume_L02022970;
            // Zero at 0xC0 leaves offset 0xDC at 0.
            resume_L02022968:
            Scheduler.Cycles += CPUTiming.FetchCycles(33696096, 4, true);
            ctx.R0 = ctx.R5;
            ctx.R1 = 0u;
            ctx.R0 = ctx.R0 + 0xdcu;
            Memory.Write32(ctx.R0, ctx.R1);
            // Tests the word at 0xC4 to decide whether offset 0xE0 gets a value or is cleared.
            resume_L02022970:
            Scheduler.Cycles += CPUTiming.FetchCycles(33696096, 5, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xc4u;
            ctx.R0 = Loads.Word(ctx.R0);
            {
                var n = ctx.R0;
                ctx.Z = n == 0u;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33696182, true);
                // Zero goes to 0x020229B6, which clears 0xE0 only.
                goto resume_L020229b6;
            }
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(33696096, 3, true)
                + CPUTiming.FetchCycles(33696128, 3, true);
            ctx.R0 = ctx.R5;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33696492);
            // Calls FUN_0202D984 with a pool constant and R2 = 1, followed by FUN_0202E0AC, whose
            // result is not used here.
            ctx.R1 = 34580628u;
            {
                var a = ctx.R0;
                var b = 0x18u;
                var res = a + b;
                ctx.C = res < a;
                ctx.V = (((int)((a ^ res) & (b ^ res))) < 0);
                ctx.R0 = res;
            }
            {
                var n = 0x1u;
                ctx.N = (int)n < 0;
                ctx.Z = n == 0u;
                ctx.R2 = n;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33741188, true);
            ctx.R14 = 33696135u;
            Recomp.PushActiveCall(0x02022986);
            Funcs.FUN_0202D984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022986)) return;
            resume_L02022986:
            Scheduler.Cycles += CPUTiming.FetchCycles(33696128, 4, true);
            ctx.R0 = ctx.R5;
            {
                var a = ctx.R0;
                var b = 0x18u;
                var res = a + b;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < a;
                ctx.V = (((int)((a ^ res) & (b ^ res))) < 0);
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33743020, true);
            ctx.R14 = 33696143u;
            Recomp.PushActiveCall(0x0202298E);
            Funcs.FUN_0202E0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202298E)) return;
            resume_L0202298e:
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(33696128, 9, true)
                + CPUTiming.FetchCycles(33696160, 6, true);
            // Offset 0xE0 = [0xD8] + R6 + [0xC0]. For example, 0x1100 + 0x80 + 0x20 = 0x11A0.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xd8u;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = ctx.R0 + ctx.R6;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xc0u;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xe0u;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = ctx.R5;
            {
                var a = ctx.R0;
                var b = 0x18u;
                var res = a + b;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < a;
                ctx.V = (((int)((a ^ res) & (b ^ res))) < 0);
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33741664, true);
            ctx.R14 = 33696173u;
            Recomp.PushActiveCall(0x020229AC);
            // FUN_0202DB60 gets the 0xE0 value in R1.
            Funcs.FUN_0202DB60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020229AC)) return;
            resume_L020229ac:
            Scheduler.Cycles += CPUTiming.FetchCycles(33696160, 4, true);
            ctx.R0 = ctx.R5;
            {
                var a = ctx.R0;
                var b = 0x18u;
                var res = a + b;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < a;
                ctx.V = (((int)((a ^ res) & (b ^ res))) < 0);
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33742372, true);
            ctx.R14 = 33696181u;
            Recomp.PushActiveCall(0x020229B4);
            Funcs.FUN_0202DE24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020229B4)) return;
            resume_L020229b4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33696160, 1, true);
            // Goes to 0x02022AA2 (33696418), past the shared store, so nothing set on this branch
            // is cleared.
            Scheduler.Cycles += CPUTiming.JumpCycles(33696418, true);
            goto resume_L02022aa2;
            // Sets R0 = R5+0xE0 and R1 = 0, then jumps to the one store instruction at 0x02022AA0.
            // The effect is that only offset 0xE0 is cleared, and the 0xDC and 0xD8 clears before
            // that label are skipped.
            resume_L020229b6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33696160, 4, true);
            ctx.R0 = ctx.R5;
            ctx.R1 = 0u;
            ctx.R0 = ctx.R0 + 0xe0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33696416, true);
            goto resume_L02022aa0;
            // Branch for a zero third argument. Here R4 is 0, R6 is 0 and R7 is 1.
            resume_L020229be:
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(33696160, 1, true)
                + CPUTiming.FetchCycles(33696192, 6, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xb8u;
            ctx.R0 = Loads.Word(ctx.R0);
            // Same test on bits 10 to 14 of the word at 0xB8 as at 0x02022862.
            ctx.R0 = ctx.R0 << 0x11;
            ctx.R0 = ctx.R0 >> 0x1b;
            {
                var a = ctx.R0;
                var b = 0x1u;
                var res = a - b;
                ctx.Z = res == 0u;
            }
            // Any value other than 1 goes to 0x02022A82, which clears 0xD0 and 0xD4.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33696386, true);
                goto resume_L02022a82;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33696192, 6, true);
            ctx.R0 = ctx.R5;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33696496);
            // Calls FUN_0202D984 with a pool constant and R2 copied from R7, which holds 1.
            ctx.R1 = 34580632u;
            ctx.R0 = ctx.R0 + 0x18u;
            {
                var a = ctx.R7;
                var b = 0x0u;
                var res = a + b;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < a;
                ctx.V = (((int)((a ^ res) & (b ^ res))) < 0);
                ctx.R2 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33741188, true);
            ctx.R14 = 33696217u;
            Recomp.PushActiveCall(0x020229D8);
            Funcs.FUN_0202D984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020229D8)) return;
            resume_L020229d8:
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(33696192, 4, true)
                + CPUTiming.FetchCycles(33696224, 2, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xb8u;
            ctx.R0 = Loads.Word(ctx.R0);
            // Shifting left by 16 and taking bit 31 isolates bit 15 of the word at 0xB8. For
            // example, 0x8000 gives 1 and 0x7FFF gives 0.
            ctx.R0 = ctx.R0 << 0x10;
            {
                var n = (ctx.R0 >> 0x1f);
                ctx.Z = n == 0u;
                ctx.R0 = n;
            }
            // When bit 15 is clear, the path goes to 0x02022A60, which gets the 0xD0 base from
            // FUN_0202DD10.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33696352, true);
                goto resume_L02022a60;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33696224, 4, true);
            ctx.R0 = ctx.R5;
            {
                var a = ctx.R0;
                var b = 0x18u;
                var res = a + b;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < a;
                ctx.V = (((int)((a ^ res) & (b ^ res))) < 0);
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33743020, true);
            ctx.R14 = 33696237u;
            Recomp.PushActiveCall(0x020229EC);
            // FUN_0202E0AC on the sub-object returns a value in R0 for the following sum.
            Funcs.FUN_0202E0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020229EC)) return;
            resume_L020229ec:
            Scheduler.Cycles += CPUTiming.FetchCycles(33696224, 7, true);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 0xccu;
            ctx.R1 = Loads.Halfword(ctx.R1);
            // R0 = four times the halfword at 0xCC plus the returned value. For example, [0xCC] =
            // 3 and a return of 0x40 give 0x4C.
            ctx.R1 = ctx.R1 << 0x2;
            {
                var a = ctx.R1;
                var b = ctx.R0;
                var res = a + b;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < a;
                ctx.V = (((int)((a ^ res) & (b ^ res))) < 0);
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33712536, true);
            ctx.R14 = 33696251u;
            Recomp.PushActiveCall(0x020229FA);
            // The result from FUN_02026998 becomes the base written to 0xD0.
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020229FA)) return;
            resume_L020229fa:
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(33696224, 3, true)
                + CPUTiming.FetchCycles(33696256, 12, true);
            // Offset 0xD0 = base and 0xD4 = base + 4 × halfword at 0xCE, using the same layout as
            // the nonzero-argument branch.
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 0xd0u;
            Memory.Write32(ctx.R1, ctx.R0);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 0xceu;
            ctx.R1 = Loads.Halfword(ctx.R1);
            ctx.R1 = ctx.R1 << 0x2;
            {
                var a = ctx.R0;
                var b = ctx.R1;
                var res = a + b;
                ctx.R1 = res;
            }
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xd4u;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = ctx.R5;
            {
                var a = ctx.R0;
                var b = 0x18u;
                var res = a + b;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < a;
                ctx.V = (((int)((a ^ res) & (b ^ res))) < 0);
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33743020, true);
            ctx.R14 = 33696281u;
            Recomp.PushActiveCall(0x02022A18);
            // A second FUN_0202E0AC call. Its result is added to the base below.
            Funcs.FUN_0202E0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022A18)) return;
            resume_L02022a18:
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(33696256, 4, true)
                + CPUTiming.FetchCycles(33696288, 7, true);
            // Offset 0xE4 = [0xD0] + R0. R1 keeps the base, and that base becomes the second
            // argument to FUN_0202D9E8.
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 0xd0u;
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R2 = ctx.R1 + ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xe4u;
            Memory.Write32(ctx.R0, ctx.R2);
            ctx.R0 = ctx.R5;
            {
                var a = ctx.R0;
                var b = 0x18u;
                var res = a + b;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < a;
                ctx.V = (((int)((a ^ res) & (b ^ res))) < 0);
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33741288, true);
            ctx.R14 = 33696303u;
            Recomp.PushActiveCall(0x02022A2E);
            Funcs.FUN_0202D9E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022A2E)) return;
            resume_L02022a2e:
            Scheduler.Cycles += CPUTiming.FetchCycles(33696288, 4, true);
            // Before the loop, R6 holds the sub-object address, R7 a pool constant and R4 the
            // counter, which starts at 0 from the store at 0x0202284E.
            ctx.R6 = ctx.R5;
            ctx.R6 = ctx.R6 + 0x18u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33696500);
            ctx.R7 = 34580620u;
            // Enters the loop at its test, so a zero count runs no iterations.
            Scheduler.Cycles += CPUTiming.JumpCycles(33696340, true);
            goto resume_L02022a54;
            // Loop body, run once per index below the halfword at 0xCC.
            resume_L02022a36:
            Scheduler.Cycles += CPUTiming.FetchCycles(33696288, 5, true);
            // Event polling happens once per iteration, so a long loop still lets scheduled events
            // run.
            Recomp.NoteBlock(ctx, 0x02022A36);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02022A36);
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R7;
            {
                // Passes R4 + 1 as the third argument, which numbers the calls from 1. Index 0 is
                // called with 1.
                var a = ctx.R4;
                var b = 0x1u;
                var res = a + b;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < a;
                ctx.V = (((int)((a ^ res) & (b ^ res))) < 0);
                ctx.R2 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33741188, true);
            ctx.R14 = 33696321u;
            Recomp.PushActiveCall(0x02022A40);
            Funcs.FUN_0202D984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022A40)) return;
            resume_L02022a40:
            Scheduler.Cycles += CPUTiming.FetchCycles(33696320, 3, true);
            {
                var a = ctx.R6;
                var b = 0x0u;
                var res = a + b;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < a;
                ctx.V = (((int)((a ^ res) & (b ^ res))) < 0);
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33743116, true);
            ctx.R14 = 33696327u;
            Recomp.PushActiveCall(0x02022A46);
            // FUN_0202E10C receives the sub-object, and its result comes back in R0.
            Funcs.FUN_0202E10C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022A46)) return;
            resume_L02022a46:
            Scheduler.Cycles += CPUTiming.FetchCycles(33696320, 7, true);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 0xe4u;
            // Writes R0 − 0x10 into word R4 of the table whose address is at 0xE4, then advances
            // R4. For example, with a table at 0x2000, index 1 writes to 0x2004.
            ctx.R2 = Loads.Word(ctx.R1);
            ctx.R1 = ctx.R4 << 0x2;
            ctx.R0 = ctx.R0 - 0x10u;
            Memory.Write32(ctx.R2 + ctx.R1, ctx.R0);
            ctx.R4 = ctx.R4 + 0x1u;
            // Loop test: compares R4 with the zero-extended halfword at 0xCC.
            resume_L02022a54:
            Scheduler.Cycles += CPUTiming.FetchCycles(33696320, 5, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xccu;
            ctx.R0 = Loads.Halfword(ctx.R0);
            {
                // N != V means R4 < count, compared as signed values. With a count of 2, the body
                // runs for R4 = 0 and R4 = 1. At R4 = 2 the difference is 0, N equals V, and the
                // loop ends.
                var a = ctx.R4;
                var b = ctx.R0;
                var res = a - b;
                ctx.N = (int)res < 0;
                ctx.V = (((int)((a ^ b) & (a ^ res))) < 0);
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33696310, true);
                goto resume_L02022a36;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33696320, 1, true);
            // After the loop, goes to 0x02022A8E (33696398).
            Scheduler.Cycles += CPUTiming.JumpCycles(33696398, true);
            goto resume_L02022a8e;
            // Bit 15 is clear. FUN_0202DD10 receives the sub-object and R1 = R7, which is 1.
            resume_L02022a60:
            Scheduler.Cycles += CPUTiming.FetchCycles(33696352, 5, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x18u;
            {
                var a = ctx.R7;
                var b = 0x0u;
                var res = a + b;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < a;
                ctx.V = (((int)((a ^ res) & (b ^ res))) < 0);
                ctx.R1 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33742096, true);
            ctx.R14 = 33696363u;
            Recomp.PushActiveCall(0x02022A6A);
            Funcs.FUN_0202DD10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022A6A)) return;
            resume_L02022a6a:
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(33696352, 11, true)
                + CPUTiming.FetchCycles(33696384, 1, true);
            // Offset 0xD0 = returned base and 0xD4 = base + 4 × halfword at 0xCE.
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 0xd0u;
            Memory.Write32(ctx.R1, ctx.R0);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 0xceu;
            ctx.R1 = Loads.Halfword(ctx.R1);
            ctx.R1 = ctx.R1 << 0x2;
            {
                var a = ctx.R0;
                var b = ctx.R1;
                var res = a + b;
                ctx.R1 = res;
            }
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xd4u;
            Memory.Write32(ctx.R0, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(33696398, true);
            goto resume_L02022a8e;
            // Field value not 1 on the zero-argument branch. R4 is 0, so offsets 0xD0 and 0xD4 are
            // cleared.
            resume_L02022a82:
            Scheduler.Cycles += CPUTiming.FetchCycles(33696384, 6, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xd0u;
            Memory.Write32(ctx.R0, ctx.R4);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xd4u;
            Memory.Write32(ctx.R0, ctx.R4);
            resume_L02022a8e:
            Scheduler.Cycles += CPUTiming.FetchCycles(33696384, 9, true);
            // Clears 0xE0 and 0xDC, then leaves R0 = R5+0xD8 so that the store at 0x02022AA0
            // clears 0xD8 as well.
            ctx.R0 = ctx.R5;
            ctx.R1 = 0u;
            ctx.R0 = ctx.R0 + 0xe0u;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xdcu;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xd8u;
            // Shared store: 0xD8 when reached in order, and 0xE0 when entered from 0x020229B6. R1
            // is 0 on both routes.
            resume_L02022aa0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33696416, 1, true);
            Memory.Write32(ctx.R0, ctx.R1);
            // Final test on the word at 0xC4, reached by every branch.
            resume_L02022aa2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33696416, 5, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xc4u;
            ctx.R0 = Loads.Word(ctx.R0);
            {
                var n = ctx.R0;
                ctx.Z = n == 0u;
            }
            // Zero skips the last two calls and leaves offset 0xE8 at the 0 stored at 0x0202285A.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33696456, true);
                goto resume_L02022ac8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33696416, 6, true);
            ctx.R0 = ctx.R5;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33696504);
            // Calls FUN_0202D984 with a pool constant and R2 = 1.
            ctx.R1 = 34580660u;
            {
                var a = ctx.R0;
                var b = 0x18u;
                var res = a + b;
                ctx.C = res < a;
                ctx.V = (((int)((a ^ res) & (b ^ res))) < 0);
                ctx.R0 = res;
            }
            {
                var n = 0x1u;
                ctx.N = (int)n < 0;
                ctx.Z = n == 0u;
                ctx.R2 = n;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33741188, true);
            ctx.R14 = 33696441u;
            Recomp.PushActiveCall(0x02022AB8);
            Funcs.FUN_0202D984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022AB8)) return;
            resume_L02022ab8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33696416, 4, true);
            ctx.R0 = ctx.R5;
            {
                var a = ctx.R0;
                var b = 0x18u;
                var res = a + b;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < a;
                ctx.V = (((int)((a ^ res) & (b ^ res))) < 0);
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33743116, true);
            ctx.R14 = 33696449u;
            Recomp.PushActiveCall(0x02022AC0);
            // FUN_0202E10C on the sub-object returns a value in R0.
            Funcs.FUN_0202E10C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022AC0)) return;
            resume_L02022ac0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33696448, 4, true);
            // Offset 0xE8 = returned value − 0x10, the same adjustment the loop applies to its
            // table entries.
            ctx.R1 = ctx.R5;
            ctx.R0 = ctx.R0 - 0x10u;
            ctx.R1 = ctx.R1 + 0xe8u;
            Memory.Write32(ctx.R1, ctx.R0);
            // Exit block: R0 is set to the object pointer, which serves as the return value. The
            // added 1 cycle is charged on top of the fetch.
            resume_L02022ac8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33696448, 2, true) + 1;
            {
                var a = ctx.R5;
                var b = 0x0u;
                var res = a + b;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < a;
                ctx.V = (((int)((a ^ res) & (b ^ res))) < 0);
                ctx.R0 = res;
            }
            // Pops the six words pushed at entry. R3 to R7 get their saved values, and the saved
            // link register becomes the return address.
            addr = ctx.R13;
            ctx.R3 = Memory.Read32(addr);
            ctx.R4 = Memory.Read32(addr + 0x4u);
            ctx.R5 = Memory.Read32(addr + 0x8u);
            ctx.R6 = Memory.Read32(addr + 0xcu);
            ctx.R7 = Memory.Read32(addr + 0x10u);
            var ra = Memory.Read32(addr + 0x14u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, false);
            ctx.R13 = addr + 0x18u;
            // The return jump is charged as Thumb or ARM according to bit 0 of the return address.
            Scheduler.Cycles += CPUTiming.JumpCycles(ra, (ra & 1u) != 0);
            // A return address equal to the entry link register is an ordinary return and skips
            // the dispatch.
            if ((ra & ~1u) != thumbEntry)
            {
                // A return address inside the routine resumes at the matching label. For example,
                // 33695842 is 0x02022862.
                switch (ra & ~1u)
                {
                    case 33695842: goto resume_L02022862;
                    case 33695960: goto resume_L020228d8;
                    case 33695998: goto resume_L020228fe;
                    case 33696104: goto resume_L02022968;
                    case 33696112: goto resume_L02022970;
                    case 33696182: goto resume_L020229b6;
                    case 33696190: goto resume_L020229be;
                    case 33696310: goto resume_L02022a36;
                    case 33696340: goto resume_L02022a54;
                    case 33696352: goto resume_L02022a60;
                    case 33696386: goto resume_L02022a82;
                    case 33696398: goto resume_L02022a8e;
                    case 33696416: goto resume_L02022aa0;
                    case 33696418: goto resume_L02022aa2;
                    case 33696456: goto resume_L02022ac8;
                    default:
                        // Any other address between 0x0202280A and 0x02022AFB has no label here,
                        // so the routine raises a jump error that cites 0x02022ACA.
                        if ((ra & ~1u) is >= 0x0202280Au and <= 0x02022AFBu)
                            throw Recomp.JumpError("FUN_02022808", 0x02022ACAu, ra);
                        // An address outside the routine is handed to IndirectJump, and then
                        // TailJump runs with the current R14 and the entry address.
                        var retAddr = ctx.R14;
                        Recomp.IndirectJump(ctx, ra);
                        Recomp.TailJump(ctx, retAddr, thumbEntry);
                        break;
                }
            }
            // CPSR bit 5, the Thumb state bit, is set from bit 0 of the current the return address,
            // and every other CPSR bit is kept.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ra & 1u) << 5), 255);
        }
    }
}
