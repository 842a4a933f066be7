/*
 * Runs the ARM Thumb routine at 0x020B1C18 as a block-dispatch loop over one shared context: ctx
 * holds the registers and flags, Read32/Write32/Word reach the stack in emulated memory, and every
 * callee gets the incoming R0 as its first argument. A check call runs first, and if its result
 * differs from a fixed literal-pool word, FUN_020A5B64 is called and its R0 is returned. Otherwise
 * a fixed chain of setup calls runs, then two zero-terminated tables of 16-byte entries, addressed
 * by the caller's first two stack words, are walked with five calls per entry, then a teardown
 * chain runs and 0 is returned. If FUN_020A5858 returns a negative value, both tables are skipped
 * and 0xFFFFFFFF is returned instead. Cycle costs are added to Scheduler.Cycles as each block
 * runs, and any call can unwind the chain and later resume at the block after it.
 */
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;
using Scheduler = NTRModern.ARM9.Scheduler;
using CPUTiming = LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            // Address: 0x020B1C18
            public static void FUN_020B1C18(RecompContext ctx) {
                // 34282520 is 0x020B1C18 written in decimal, the same address as the one this
                // method stands for.
                NoteEntry(34282520u);
                // This is the address the caller expects control back at, with bit 0 (the Thumb
                // flag in the link register) cleared so it can be compared with the popped return
                // address in the epilogue block; for example, an R14 of 0x020B2001 becomes
                // 0x020B2000.
                uint __returnTarget = ctx.R14 & ~1U;
                // __block names the next block to run and doubles as the switch key; a fresh call
                // starts at the entry block.
                uint __block = 0x020B1C18U;
                // When a resume is pending, the candidates are offered to TakePendingResume in
                // this fixed order, and the first one accepted replaces the entry block. Execution
                // then continues mid-routine with whatever registers and stack ctx already holds.
                // The list covers every block except the entry one. If none is accepted, the
                // routine starts from the entry block as usual.
                if (HasPendingResume) {
                    // Resume targets
                    if (TakePendingResume(0x020B1C32U)) __block = 0x020B1C32U;
                    else if (TakePendingResume(0x020B1C40U)) __block = 0x020B1C40U;
                    else if (TakePendingResume(0x020B1C42U)) __block = 0x020B1C42U;
                    else if (TakePendingResume(0x020B1C48U)) __block = 0x020B1C48U;
                    else if (TakePendingResume(0x020B1C50U)) __block = 0x020B1C50U;
                    else if (TakePendingResume(0x020B1C56U)) __block = 0x020B1C56U;
                    else if (TakePendingResume(0x020B1C62U)) __block = 0x020B1C62U;
                    else if (TakePendingResume(0x020B1C6EU)) __block = 0x020B1C6EU;
                    else if (TakePendingResume(0x020B1C7CU)) __block = 0x020B1C7CU;
                    else if (TakePendingResume(0x020B1C88U)) __block = 0x020B1C88U;
                    else if (TakePendingResume(0x020B1C94U)) __block = 0x020B1C94U;
                    else if (TakePendingResume(0x020B1C98U)) __block = 0x020B1C98U;
                    else if (TakePendingResume(0x020B1CA4U)) __block = 0x020B1CA4U;
                    else if (TakePendingResume(0x020B1CAEU)) __block = 0x020B1CAEU;
                    else if (TakePendingResume(0x020B1CB8U)) __block = 0x020B1CB8U;
                    else if (TakePendingResume(0x020B1CC4U)) __block = 0x020B1CC4U;
                    else if (TakePendingResume(0x020B1CCEU)) __block = 0x020B1CCEU;
                    else if (TakePendingResume(0x020B1CD0U)) __block = 0x020B1CD0U;
                    else if (TakePendingResume(0x020B1CEAU)) __block = 0x020B1CEAU;
                    else if (TakePendingResume(0x020B1CF2U)) __block = 0x020B1CF2U;
                    else if (TakePendingResume(0x020B1CF4U)) __block = 0x020B1CF4U;
                    else if (TakePendingResume(0x020B1CFEU)) __block = 0x020B1CFEU;
                    else if (TakePendingResume(0x020B1D08U)) __block = 0x020B1D08U;
                    else if (TakePendingResume(0x020B1D12U)) __block = 0x020B1D12U;
                    else if (TakePendingResume(0x020B1D1CU)) __block = 0x020B1D1CU;
                    else if (TakePendingResume(0x020B1D26U)) __block = 0x020B1D26U;
                    else if (TakePendingResume(0x020B1D28U)) __block = 0x020B1D28U;
                    else if (TakePendingResume(0x020B1D42U)) __block = 0x020B1D42U;
                    else if (TakePendingResume(0x020B1D48U)) __block = 0x020B1D48U;
                    else if (TakePendingResume(0x020B1D52U)) __block = 0x020B1D52U;
                    else if (TakePendingResume(0x020B1D5CU)) __block = 0x020B1D5CU;
                    else if (TakePendingResume(0x020B1D64U)) __block = 0x020B1D64U;
                    else if (TakePendingResume(0x020B1D6EU)) __block = 0x020B1D6EU;
                    else if (TakePendingResume(0x020B1D76U)) __block = 0x020B1D76U;
                    else if (TakePendingResume(0x020B1D7AU)) __block = 0x020B1D7AU;
                    else if (TakePendingResume(0x020B1D82U)) __block = 0x020B1D82U;
                    else if (TakePendingResume(0x020B1D86U)) __block = 0x020B1D86U;
                }
                // Each pass runs one block. A block either sets __block and breaks out of the
                // switch to come back here, or leaves the method: by return after the epilogue, by
                // return when an unwind is not resumed here, or by the JumpError throw.
                while (true) {
                    switch (__block) {
                        // Entry block: saves registers, builds the local frame, sets up the first
                        // call's arguments and calls FUN_020A5024.
                        case 0x020B1C18U: {
                            // The fetch cost is split at 32-byte-aligned stretches. The four
                            // halfword instructions from 0x020B1C18 to 0x020B1C1E lie in the
                            // stretch starting at 0x020B1C00. The nine from 0x020B1C20 through the
                            // call at 0x020B1C2E–0x020B1C30 lie in the one starting at 0x020B1C20.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1C00U, 4, true);
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1C20U, 9, true);
                            NoteBlock(ctx, 0x020B1C18U);
                            // Events due at or before the current cycle count are handled before
                            // the block's own work. The same check sits at the head of each
                            // table-loop body, so a long table does not hold events back.
                            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                                HandleEvents(ctx, 0x020B1C18U);
                            }
                            // push {r3, r4, r5, r6, r7, lr}
                            uint sp = ctx.R13;
                            // Six words are stored below the entry SP with the link register
                            // highest. The epilogue block reads them back at the same offsets from
                            // the same base.
                            uint sp2 = sp - 24u;
                            Write32(sp2, ctx.R3);
                            Write32(sp2 + 4u, ctx.R4);
                            Write32(sp2 + 8u, ctx.R5);
                            Write32(sp2 + 12u, ctx.R6);
                            Write32(sp2 + 16u, ctx.R7);
                            Write32(sp2 + 20u, ctx.R14);
                            // Takes off the cycle count whatever SequentialSaving reports for six
                            // consecutive word stores starting at sp2.
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp2, 6, true);
                            ctx.R13 = (sp - 24u);
                            // Reserves 16 more bytes. The frame is then: [sp] incoming R1, [sp+4]
                            // incoming R3, [sp+8] FUN_020A532C's result, [sp+12] 0xFFFFFFFD,
                            // [sp+16..sp+36] the saved registers, and [sp+40] and [sp+44] the
                            // caller's first two stack words. 16 + 24 = 40 bytes in all.
                            ctx.R13 = (ctx.R13 - 16u);
                            // Incoming R1 is parked because R1 is overwritten before the first
                            // call. It is read back only once, as an argument after the second
                            // table loop.
                            Write32(ctx.R13, ctx.R1);
                            // sp+44 is the caller's second stack word, the base of the second
                            // table. It is loaded and stored back to the same slot before R1 is
                            // reused; the loop test at 0x020B1D28 reads the slot again.
                            ctx.R1 = Word(ctx.R13 + 44u);
                            // R5 keeps the incoming R0 for the whole routine and is copied into R0
                            // before each later call. It is never reloaded from the stack, so the
                            // code relies on callees leaving R5, like R4, R6 and R7, as they found
                            // it.
                            ctx.R5 = ctx.R0;
                            Write32(ctx.R13 + 44u, ctx.R1);
                            // R1 = ~0 = 0xFFFFFFFF, the second argument to FUN_020A5024.
                            ctx.R1 = 0u;
                            ctx.R1 = ~ctx.R1;
                            // adds r4, r2, #0
                            {
                                // With a zero addend the sum equals R2, so C and V always come out
                                // false and only N and Z reflect the value. R4 keeps the incoming
                                // R2 until it is handed to FUN_020A5214 in block 0x020B1C88.
                                uint __s0 = ctx.R2;
                                uint __s1 = 0u;
                                uint __r0 = __s0 + __s1;
                                ctx.N = ((__r0 & 0x80000000u) != 0);
                                ctx.Z = (__r0 == 0);
                                ctx.C = (__r0 < __s0);
                                ctx.V = (((__s0 ^ __r0) & (__s1 ^ __r0) & 0x80000000u) != 0);
                                ctx.R4 = __r0;
                            }
                            // Incoming R3 goes to sp+4. It is passed as R1 to FUN_020A4458 once
                            // before the tables and once after them.
                            Write32(ctx.R13 + 4u, ctx.R3);
                            // sp+40 is the SP at entry, so R7 takes the caller's first stack word,
                            // which serves as the base address of the first table.
                            ctx.R7 = Word(ctx.R13 + 40u);
                            // Every call follows one pattern. The jump is charged, and R14 is set
                            // to the return point with bit 0 set (0x020B1C33 for block
                            // 0x020B1C32). The call is registered, run and unregistered. If an
                            // unwind is under way and TryResumeAt does not claim this return
                            // point, the method returns at once; otherwise the next block runs.
                            // Here FUN_020A5024 sees R0 = incoming R0, R1 = 0xFFFFFFFF, R2 =
                            // incoming R2 and R3 = incoming R3.
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5024U, true);
                            ctx.R14 = 0x020B1C33u;
                            PushActiveCall(0x020B1C32U);
                            Funcs.FUN_020A5024(ctx);
                            PopActiveCall();
                            if (IsUnwinding && !TryResumeAt(0x020B1C32U)) {
                                return;
                            }
                            __block = 0x020B1C32U;
                            break;
                        }
                        // Decides between the short path and the main sequence from FUN_020A5024's
                        // result in R0.
                        case 0x020B1C32U: {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1C20U, 3, true);
                            // Charges the literal-pool read at 0x020B1D8C that supplies the
                            // constant compared against below.
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B1D8CU);
                            ctx.R1 = 167772192u;
                            {
                                // Only Z is derived from R0 - R1. Wrapping subtraction gives
                                // exactly 0 only for equal values, so the branch that follows is a
                                // plain equality test.
                                uint __r = ctx.R0 - ctx.R1;
                                ctx.Z = (__r == 0);
                            }
                            // An equal result enters the main sequence at 0x020B1C42; any other
                            // result takes the short path below.
                            if (ctx.Z) {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B1C42U, true);
                                __block = 0x020B1C42U;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1C20U, 4, true);
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B1D90U);
                            // Short path: FUN_020A5B64 receives the incoming R0 and a second
                            // constant from the literal pool at 0x020B1D90.
                            ctx.R1 = 34647452u;
                            // adds r0, r5, #0
                            {
                                uint __s0 = ctx.R5;
                                uint __s1 = 0u;
                                uint __r0 = __s0 + __s1;
                                ctx.N = ((__r0 & 0x80000000u) != 0);
                                ctx.Z = (__r0 == 0);
                                ctx.C = (__r0 < __s0);
                                ctx.V = (((__s0 ^ __r0) & (__s1 ^ __r0) & 0x80000000u) != 0);
                                ctx.R0 = __r0;
                            }
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5B64U, true);
                            ctx.R14 = 0x020B1C41u;
                            PushActiveCall(0x020B1C40U);
                            Funcs.FUN_020A5B64(ctx);
                            PopActiveCall();
                            if (IsUnwinding && !TryResumeAt(0x020B1C40U)) {
                                return;
                            }
                            __block = 0x020B1C40U;
                            break;
                        }
                        // R0 from FUN_020A5B64 is left untouched, so it becomes this routine's
                        // return value once the epilogue block runs.
                        case 0x020B1C40U: {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1C40U, 1, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B1D86U, true);
                            __block = 0x020B1D86U;
                            break;
                        }
                        // Main sequence, first step: FUN_020A532C is called with only R0 set from
                        // R5.
                        case 0x020B1C42U: {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1C40U, 3, true);
                            // adds r0, r5, #0
                            {
                                uint __s0 = ctx.R5;
                                uint __s1 = 0u;
                                uint __r0 = __s0 + __s1;
                                ctx.N = ((__r0 & 0x80000000u) != 0);
                                ctx.Z = (__r0 == 0);
                                ctx.C = (__r0 < __s0);
                                ctx.V = (((__s0 ^ __r0) & (__s1 ^ __r0) & 0x80000000u) != 0);
                                ctx.R0 = __r0;
                            }
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532CU, true);
                            ctx.R14 = 0x020B1C49u;
                            PushActiveCall(0x020B1C48U);
                            Funcs.FUN_020A532C(ctx);
                            PopActiveCall();
                            if (IsUnwinding && !TryResumeAt(0x020B1C48U)) {
                                return;
                            }
                            __block = 0x020B1C48U;
                            break;
                        }
                        case 0x020B1C48U: {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1C40U, 4, true);
                            // FUN_020A532C's result is kept at sp+8. It is passed as R1 to
                            // FUN_020A5334 on both the success exit (0x020B1D6E) and the failure
                            // exit (0x020B1D7A).
                            Write32(ctx.R13 + 8u, ctx.R0);
                            // adds r0, r5, #0
                            {
                                uint __s0 = ctx.R5;
                                uint __s1 = 0u;
                                uint __r0 = __s0 + __s1;
                                ctx.N = ((__r0 & 0x80000000u) != 0);
                                ctx.Z = (__r0 == 0);
                                ctx.C = (__r0 < __s0);
                                ctx.V = (((__s0 ^ __r0) & (__s1 ^ __r0) & 0x80000000u) != 0);
                                ctx.R0 = __r0;
                            }
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B1B34U, true);
                            ctx.R14 = 0x020B1C51u;
                            PushActiveCall(0x020B1C50U);
                            // FUN_020B1B34 receives R0 = R5; R1 to R3 still hold whatever the
                            // earlier steps left.
                            Funcs.FUN_020B1B34(ctx);
                            PopActiveCall();
                            if (IsUnwinding && !TryResumeAt(0x020B1C50U)) {
                                return;
                            }
                            __block = 0x020B1C50U;
                            break;
                        }
                        case 0x020B1C50U: {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1C40U, 3, true);
                            // adds r0, r5, #0
                            {
                                uint __s0 = ctx.R5;
                                uint __s1 = 0u;
                                uint __r0 = __s0 + __s1;
                                ctx.N = ((__r0 & 0x80000000u) != 0);
                                ctx.Z = (__r0 == 0);
                                ctx.C = (__r0 < __s0);
                                ctx.V = (((__s0 ^ __r0) & (__s1 ^ __r0) & 0x80000000u) != 0);
                                ctx.R0 = __r0;
                            }
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4F60U, true);
                            ctx.R14 = 0x020B1C57u;
                            PushActiveCall(0x020B1C56U);
                            // FUN_020A4F60 is called here and again at the start of the teardown,
                            // both times with R0 = R5.
                            Funcs.FUN_020A4F60(ctx);
                            PopActiveCall();
                            if (IsUnwinding && !TryResumeAt(0x020B1C56U)) {
                                return;
                            }
                            __block = 0x020B1C56U;
                            break;
                        }
                        case 0x020B1C56U: {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1C40U, 5, true);
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1C60U, 1, true);
                            // R2 is zeroed here and inverted below to 0xFFFFFFFF. R1 is the
                            // incoming R3 from sp+4. The call is FUN_020A4458(R5, incoming R3,
                            // 0xFFFFFFFF), and the teardown block 0x020B1D48 repeats it.
                            ctx.R2 = 0u;
                            ctx.R1 = Word(ctx.R13 + 4u);
                            // add r0, r5, #0
                            {
                                uint __s0 = ctx.R5;
                                uint __s1 = 0u;
                                uint __r0 = __s0 + __s1;
                                // This form updates C and V only; the mvn that follows sets N and
                                // Z.
                                ctx.C = (__r0 < __s0);
                                ctx.V = (((__s0 ^ __r0) & (__s1 ^ __r0) & 0x80000000u) != 0);
                                ctx.R0 = __r0;
                            }
                            // mvn r2, r2
                            {
                                uint __r = ~ctx.R2;
                                ctx.N = ((__r & 0x80000000u) != 0);
                                ctx.Z = (__r == 0);
                                ctx.R2 = __r;
                            }
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4458U, true);
                            ctx.R14 = 0x020B1C63u;
                            PushActiveCall(0x020B1C62U);
                            Funcs.FUN_020A4458(ctx);
                            PopActiveCall();
                            if (IsUnwinding && !TryResumeAt(0x020B1C62U)) {
                                return;
                            }
                            __block = 0x020B1C62U;
                            break;
                        }
                        case 0x020B1C62U: {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1C60U, 6, true);
                            // Same call shape as the previous block, but R1 is a constant read
                            // from the literal pool at 0x020B1D94 instead of the incoming R3.
                            ctx.R2 = 0u;
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B1D94U);
                            ctx.R1 = 34647434u;
                            // add r0, r5, #0
                            {
                                uint __s0 = ctx.R5;
                                uint __s1 = 0u;
                                uint __r0 = __s0 + __s1;
                                ctx.C = (__r0 < __s0);
                                ctx.V = (((__s0 ^ __r0) & (__s1 ^ __r0) & 0x80000000u) != 0);
                                ctx.R0 = __r0;
                            }
                            // mvn r2, r2
                            {
                                uint __r = ~ctx.R2;
                                ctx.N = ((__r & 0x80000000u) != 0);
                                ctx.Z = (__r == 0);
                                ctx.R2 = __r;
                            }
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4458U, true);
                            ctx.R14 = 0x020B1C6Fu;
                            PushActiveCall(0x020B1C6EU);
                            Funcs.FUN_020A4458(ctx);
                            PopActiveCall();
                            if (IsUnwinding && !TryResumeAt(0x020B1C6EU)) {
                                return;
                            }
                            __block = 0x020B1C6EU;
                            break;
                        }
                        case 0x020B1C6EU: {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1C60U, 7, true);
                            // R1 = ~0 - 2 = 0xFFFFFFFD. It is stored at sp+12 for the first loop's
                            // FUN_020A53D4 calls. The second loop gets the same value from R7, and
                            // the teardown derives it from R6.
                            ctx.R1 = 0u;
                            ctx.R1 = ~ctx.R1;
                            // sub r1, r1, #2
                            ctx.R1 = (ctx.R1 - 2u);
                            // adds r0, r5, #0
                            {
                                uint __s0 = ctx.R5;
                                uint __s1 = 0u;
                                uint __r0 = __s0 + __s1;
                                ctx.N = ((__r0 & 0x80000000u) != 0);
                                ctx.Z = (__r0 == 0);
                                ctx.C = (__r0 < __s0);
                                ctx.V = (((__s0 ^ __r0) & (__s1 ^ __r0) & 0x80000000u) != 0);
                                ctx.R0 = __r0;
                            }
                            // The store happens before the call so the value survives in the frame
                            // whatever the callee does with R1.
                            Write32(ctx.R13 + 12u, ctx.R1);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5858U, true);
                            ctx.R14 = 0x020B1C7Du;
                            PushActiveCall(0x020B1C7CU);
                            // FUN_020A5858(R5, 0xFFFFFFFD). Its R0 decides at 0x020B1C7C whether
                            // the tables are processed at all.
                            Funcs.FUN_020A5858(ctx);
                            PopActiveCall();
                            if (IsUnwinding && !TryResumeAt(0x020B1C7CU)) {
                                return;
                            }
                            __block = 0x020B1C7CU;
                            break;
                        }
                        case 0x020B1C7CU: {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1C60U, 2, true);
                            // cmp r0, #0
                            {
                                // V is always false here, because (R0 ^ 0) & (R0 ^ R0) is 0. So N
                                // != V reduces to R0's sign bit: results from 0x80000000 to
                                // 0xFFFFFFFF take the failure path, while 0 and positive values
                                // continue. Z and C are left as they were.
                                uint __a = ctx.R0;
                                uint __b = 0u;
                                uint __r = __a - __b;
                                ctx.N = ((__r & 0x80000000u) != 0);
                                ctx.V = (((__a ^ __b) & (__a ^ __r) & 0x80000000u) != 0);
                            }
                            // A negative result skips both tables and the teardown chain; only
                            // FUN_020A5334 runs before returning 0xFFFFFFFF.
                            if (ctx.N != ctx.V) {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B1D7AU, true);
                                __block = 0x020B1D7AU;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1C80U, 4, true);
                            // add r0, r5, #0
                            {
                                uint __s0 = ctx.R5;
                                uint __s1 = 0u;
                                uint __r0 = __s0 + __s1;
                                ctx.C = (__r0 < __s0);
                                ctx.V = (((__s0 ^ __r0) & (__s1 ^ __r0) & 0x80000000u) != 0);
                                ctx.R0 = __r0;
                            }
                            // movs r1, #1
                            {
                                uint __r = 1u;
                                ctx.N = ((__r & 0x80000000u) != 0);
                                ctx.Z = (__r == 0);
                                ctx.R1 = __r;
                            }
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A46FCU, true);
                            ctx.R14 = 0x020B1C89u;
                            PushActiveCall(0x020B1C88U);
                            Funcs.FUN_020A46FC(ctx);
                            PopActiveCall();
                            if (IsUnwinding && !TryResumeAt(0x020B1C88U)) {
                                return;
                            }
                            __block = 0x020B1C88U;
                            break;
                        }
                        case 0x020B1C88U: {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1C80U, 6, true);
                            ctx.R1 = 0u;
                            // The call is FUN_020A5214(R5, 0xFFFFFFFF, incoming R2). This is the
                            // last use of the incoming R2, which frees R4 to become the table
                            // entry pointer.
                            ctx.R0 = ctx.R5;
                            ctx.R1 = ~ctx.R1;
                            // adds r2, r4, #0
                            {
                                uint __s0 = ctx.R4;
                                uint __s1 = 0u;
                                uint __r0 = __s0 + __s1;
                                ctx.N = ((__r0 & 0x80000000u) != 0);
                                ctx.Z = (__r0 == 0);
                                ctx.C = (__r0 < __s0);
                                ctx.V = (((__s0 ^ __r0) & (__s1 ^ __r0) & 0x80000000u) != 0);
                                ctx.R2 = __r0;
                            }
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5214U, true);
                            ctx.R14 = 0x020B1C95u;
                            PushActiveCall(0x020B1C94U);
                            Funcs.FUN_020A5214(ctx);
                            PopActiveCall();
                            if (IsUnwinding && !TryResumeAt(0x020B1C94U)) {
                                return;
                            }
                            __block = 0x020B1C94U;
                            break;
                        }
                        case 0x020B1C94U: {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1C80U, 2, true);
                            // R6 is the first table's entry index, starting at 0. Control goes to
                            // the loop test before any body runs, so a table whose first word is 0
                            // runs no iterations.
                            ctx.R6 = 0u;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B1CD0U, true);
                            __block = 0x020B1CD0U;
                            break;
                        }
                        // First table loop body. R4 holds the address of the current 16-byte
                        // entry, set by the loop test. Events are serviced here because this block
                        // is the target of the backward branch from 0x020B1CD0.
                        case 0x020B1C98U: {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1C80U, 4, true);
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1CA0U, 2, true);
                            NoteBlock(ctx, 0x020B1C98U);
                            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                                HandleEvents(ctx, 0x020B1C98U);
                            }
                            ctx.R2 = 0u;
                            // FUN_020A4458(R5, entry word 0, 0xFFFFFFFF); R2 is zeroed here and
                            // inverted below.
                            ctx.R1 = Word(ctx.R4);
                            // add r0, r5, #0
                            {
                                uint __s0 = ctx.R5;
                                uint __s1 = 0u;
                                uint __r0 = __s0 + __s1;
                                ctx.C = (__r0 < __s0);
                                ctx.V = (((__s0 ^ __r0) & (__s1 ^ __r0) & 0x80000000u) != 0);
                                ctx.R0 = __r0;
                            }
                            // mvn r2, r2
                            {
                                uint __r = ~ctx.R2;
                                ctx.N = ((__r & 0x80000000u) != 0);
                                ctx.Z = (__r == 0);
                                ctx.R2 = __r;
                            }
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4458U, true);
                            ctx.R14 = 0x020B1CA5u;
                            PushActiveCall(0x020B1CA4U);
                            Funcs.FUN_020A4458(ctx);
                            PopActiveCall();
                            if (IsUnwinding && !TryResumeAt(0x020B1CA4U)) {
                                return;
                            }
                            __block = 0x020B1CA4U;
                            break;
                        }
                        case 0x020B1CA4U: {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1CA0U, 5, true);
                            // FUN_020A4980(R5, entry word 1, 0).
                            ctx.R1 = Word(ctx.R4 + 4u);
                            // add r0, r5, #0
                            {
                                uint __s0 = ctx.R5;
                                uint __s1 = 0u;
                                uint __r0 = __s0 + __s1;
                                ctx.C = (__r0 < __s0);
                                ctx.V = (((__s0 ^ __r0) & (__s1 ^ __r0) & 0x80000000u) != 0);
                                ctx.R0 = __r0;
                            }
                            // movs r2, #0
                            {
                                uint __r = 0u;
                                ctx.N = ((__r & 0x80000000u) != 0);
                                ctx.Z = (__r == 0);
                                ctx.R2 = __r;
                            }
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4980U, true);
                            ctx.R14 = 0x020B1CAFu;
                            PushActiveCall(0x020B1CAEU);
                            Funcs.FUN_020A4980(ctx);
                            PopActiveCall();
                            if (IsUnwinding && !TryResumeAt(0x020B1CAEU)) {
                                return;
                            }
                            __block = 0x020B1CAEU;
                            break;
                        }
                        case 0x020B1CAEU: {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1CA0U, 5, true);
                            // FUN_020A4AF4(R5, entry word 2, entry word 3). The word reads use R4,
                            // so they depend on callees leaving R4 intact.
                            ctx.R1 = Word(ctx.R4 + 8u);
                            ctx.R2 = Word(ctx.R4 + 12u);
                            // adds r0, r5, #0
                            {
                                uint __s0 = ctx.R5;
                                uint __s1 = 0u;
                                uint __r0 = __s0 + __s1;
                                ctx.N = ((__r0 & 0x80000000u) != 0);
                                ctx.Z = (__r0 == 0);
                                ctx.C = (__r0 < __s0);
                                ctx.V = (((__s0 ^ __r0) & (__s1 ^ __r0) & 0x80000000u) != 0);
                                ctx.R0 = __r0;
                            }
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4AF4U, true);
                            ctx.R14 = 0x020B1CB9u;
                            PushActiveCall(0x020B1CB8U);
                            Funcs.FUN_020A4AF4(ctx);
                            PopActiveCall();
                            if (IsUnwinding && !TryResumeAt(0x020B1CB8U)) {
                                return;
                            }
                            __block = 0x020B1CB8U;
                            break;
                        }
                        case 0x020B1CB8U: {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1CA0U, 4, true);
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1CC0U, 2, true);
                            // FUN_020A4A88(R5, 0xFFFFFFFF, entry word 0): the same first word as
                            // in the first call, but in the third argument position, with the
                            // constant now second.
                            ctx.R1 = 0u;
                            ctx.R2 = Word(ctx.R4);
                            // add r0, r5, #0
                            {
                                uint __s0 = ctx.R5;
                                uint __s1 = 0u;
                                uint __r0 = __s0 + __s1;
                                ctx.C = (__r0 < __s0);
                                ctx.V = (((__s0 ^ __r0) & (__s1 ^ __r0) & 0x80000000u) != 0);
                                ctx.R0 = __r0;
                            }
                            // mvn r1, r1
                            {
                                uint __r = ~ctx.R1;
                                ctx.N = ((__r & 0x80000000u) != 0);
                                ctx.Z = (__r == 0);
                                ctx.R1 = __r;
                            }
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4A88U, true);
                            ctx.R14 = 0x020B1CC5u;
                            PushActiveCall(0x020B1CC4U);
                            Funcs.FUN_020A4A88(ctx);
                            PopActiveCall();
                            if (IsUnwinding && !TryResumeAt(0x020B1CC4U)) {
                                return;
                            }
                            __block = 0x020B1CC4U;
                            break;
                        }
                        case 0x020B1CC4U: {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1CC0U, 5, true);
                            // FUN_020A53D4(R5, 0xFFFFFFFD, 0), reading the 0xFFFFFFFD stored at
                            // sp+12 in block 0x020B1C6E.
                            ctx.R1 = Word(ctx.R13 + 12u);
                            // add r0, r5, #0
                            {
                                uint __s0 = ctx.R5;
                                uint __s1 = 0u;
                                uint __r0 = __s0 + __s1;
                                ctx.C = (__r0 < __s0);
                                ctx.V = (((__s0 ^ __r0) & (__s1 ^ __r0) & 0x80000000u) != 0);
                                ctx.R0 = __r0;
                            }
                            // movs r2, #0
                            {
                                uint __r = 0u;
                                ctx.N = ((__r & 0x80000000u) != 0);
                                ctx.Z = (__r == 0);
                                ctx.R2 = __r;
                            }
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A53D4U, true);
                            ctx.R14 = 0x020B1CCFu;
                            PushActiveCall(0x020B1CCEU);
                            Funcs.FUN_020A53D4(ctx);
                            PopActiveCall();
                            if (IsUnwinding && !TryResumeAt(0x020B1CCEU)) {
                                return;
                            }
                            __block = 0x020B1CCEU;
                            break;
                        }
                        case 0x020B1CCEU: {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1CC0U, 1, true);
                            // Moves to the next entry. Nothing but a zero first word bounds R6.
                            ctx.R6 = ctx.R6 + 1u;
                            __block = 0x020B1CD0U;
                            break;
                        }
                        case 0x020B1CD0U: {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1CC0U, 5, true);
                            // Entries are 16 bytes, so index 3 gives offset 48 and the entry at R7
                            // + 48. R4 gets the entry address before the first word is tested, so
                            // the body finds it in R4. Only the terminator's first word is read.
                            ctx.R0 = ctx.R6 << 4;
                            ctx.R4 = ctx.R7 + ctx.R0;
                            ctx.R0 = Word(ctx.R7 + ctx.R0);
                            {
                                uint __v = ctx.R0;
                                ctx.Z = (__v == 0);
                            }
                            // A nonzero first word runs the body; zero ends the loop and falls
                            // into the step between the tables.
                            if (!ctx.Z) {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B1C98U, true);
                                __block = 0x020B1C98U;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1CC0U, 3, true);
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1CE0U, 5, true);
                            // R7 becomes ~2 = 0xFFFFFFFD, since the first table base is no longer
                            // needed; R7 + 2 = 0xFFFFFFFF supplies the other constant in the
                            // second loop. R6 is reset to 0 to index the second table.
                            ctx.R7 = 2u;
                            ctx.R7 = ~ctx.R7;
                            ctx.R0 = ctx.R5;
                            // add r1, r7, #0
                            {
                                uint __s0 = ctx.R7;
                                uint __s1 = 0u;
                                uint __r0 = __s0 + __s1;
                                ctx.C = (__r0 < __s0);
                                ctx.V = (((__s0 ^ __r0) & (__s1 ^ __r0) & 0x80000000u) != 0);
                                ctx.R1 = __r0;
                            }
                            ctx.R2 = 0u;
                            // movs r6, #0
                            {
                                uint __r = 0u;
                                ctx.N = ((__r & 0x80000000u) != 0);
                                ctx.Z = (__r == 0);
                                ctx.R6 = __r;
                            }
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A53D4U, true);
                            ctx.R14 = 0x020B1CEBu;
                            PushActiveCall(0x020B1CEAU);
                            // FUN_020A53D4(R5, 0xFFFFFFFD, 0), the same arguments as the per-entry
                            // call of the first loop.
                            Funcs.FUN_020A53D4(ctx);
                            PopActiveCall();
                            if (IsUnwinding && !TryResumeAt(0x020B1CEAU)) {
                                return;
                            }
                            __block = 0x020B1CEAU;
                            break;
                        }
                        case 0x020B1CEAU: {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1CE0U, 4, true);
                            // add r0, r5, #0
                            {
                                uint __s0 = ctx.R5;
                                uint __s1 = 0u;
                                uint __r0 = __s0 + __s1;
                                ctx.C = (__r0 < __s0);
                                ctx.V = (((__s0 ^ __r0) & (__s1 ^ __r0) & 0x80000000u) != 0);
                                ctx.R0 = __r0;
                            }
                            // movs r1, #1
                            {
                                uint __r = 1u;
                                ctx.N = ((__r & 0x80000000u) != 0);
                                ctx.Z = (__r == 0);
                                ctx.R1 = __r;
                            }
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5368U, true);
                            ctx.R14 = 0x020B1CF3u;
                            PushActiveCall(0x020B1CF2U);
                            // FUN_020A5368(R5, 1). Afterwards control goes straight to the second
                            // loop's test, so an empty second table is handled like an empty first
                            // one.
                            Funcs.FUN_020A5368(ctx);
                            PopActiveCall();
                            if (IsUnwinding && !TryResumeAt(0x020B1CF2U)) {
                                return;
                            }
                            __block = 0x020B1CF2U;
                            break;
                        }
                        case 0x020B1CF2U: {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1CE0U, 1, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B1D28U, true);
                            __block = 0x020B1D28U;
                            break;
                        }
                        // Second table loop body. It makes the same five calls per entry as the
                        // first loop, with R7 = 0xFFFFFFFD and R7 + 2 = 0xFFFFFFFF standing in for
                        // the constants used there. Events are serviced here as the target of the
                        // backward branch from 0x020B1D28.
                        case 0x020B1CF4U: {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1CE0U, 5, true);
                            NoteBlock(ctx, 0x020B1CF4U);
                            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                                HandleEvents(ctx, 0x020B1CF4U);
                            }
                            ctx.R1 = Word(ctx.R4);
                            ctx.R0 = ctx.R5;
                            // adds r2, r7, #2
                            {
                                // 0xFFFFFFFD + 2 = 0xFFFFFFFF does not wrap, so C comes out false;
                                // R2 receives 0xFFFFFFFF for FUN_020A4458(R5, entry word 0,
                                // 0xFFFFFFFF).
                                uint __s0 = ctx.R7;
                                uint __s1 = 2u;
                                uint __r0 = __s0 + __s1;
                                ctx.N = ((__r0 & 0x80000000u) != 0);
                                ctx.Z = (__r0 == 0);
                                ctx.C = (__r0 < __s0);
                                ctx.V = (((__s0 ^ __r0) & (__s1 ^ __r0) & 0x80000000u) != 0);
                                ctx.R2 = __r0;
                            }
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4458U, true);
                            ctx.R14 = 0x020B1CFFu;
                            PushActiveCall(0x020B1CFEU);
                            Funcs.FUN_020A4458(ctx);
                            PopActiveCall();
                            if (IsUnwinding && !TryResumeAt(0x020B1CFEU)) {
                                return;
                            }
                            __block = 0x020B1CFEU;
                            break;
                        }
                        case 0x020B1CFEU: {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1CE0U, 1, true);
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1D00U, 4, true);
                            // FUN_020A4980(R5, entry word 1, 0).
                            ctx.R1 = Word(ctx.R4 + 4u);
                            // add r0, r5, #0
                            {
                                uint __s0 = ctx.R5;
                                uint __s1 = 0u;
                                uint __r0 = __s0 + __s1;
                                ctx.C = (__r0 < __s0);
                                ctx.V = (((__s0 ^ __r0) & (__s1 ^ __r0) & 0x80000000u) != 0);
                                ctx.R0 = __r0;
                            }
                            // movs r2, #0
                            {
                                uint __r = 0u;
                                ctx.N = ((__r & 0x80000000u) != 0);
                                ctx.Z = (__r == 0);
                                ctx.R2 = __r;
                            }
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4980U, true);
                            ctx.R14 = 0x020B1D09u;
                            PushActiveCall(0x020B1D08U);
                            Funcs.FUN_020A4980(ctx);
                            PopActiveCall();
                            if (IsUnwinding && !TryResumeAt(0x020B1D08U)) {
                                return;
                            }
                            __block = 0x020B1D08U;
                            break;
                        }
                        case 0x020B1D08U: {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1D00U, 5, true);
                            // FUN_020A4AF4(R5, entry word 2, entry word 3).
                            ctx.R1 = Word(ctx.R4 + 8u);
                            ctx.R2 = Word(ctx.R4 + 12u);
                            // adds r0, r5, #0
                            {
                                uint __s0 = ctx.R5;
                                uint __s1 = 0u;
                                uint __r0 = __s0 + __s1;
                                ctx.N = ((__r0 & 0x80000000u) != 0);
                                ctx.Z = (__r0 == 0);
                                ctx.C = (__r0 < __s0);
                                ctx.V = (((__s0 ^ __r0) & (__s1 ^ __r0) & 0x80000000u) != 0);
                                ctx.R0 = __r0;
                            }
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4AF4U, true);
                            ctx.R14 = 0x020B1D13u;
                            PushActiveCall(0x020B1D12U);
                            Funcs.FUN_020A4AF4(ctx);
                            PopActiveCall();
                            if (IsUnwinding && !TryResumeAt(0x020B1D12U)) {
                                return;
                            }
                            __block = 0x020B1D12U;
                            break;
                        }
                        case 0x020B1D12U: {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1D00U, 5, true);
                            // FUN_020A4A88(R5, 0xFFFFFFFF, entry word 0), with R1 computed as R7 +
                            // 2.
                            ctx.R2 = Word(ctx.R4);
                            ctx.R0 = ctx.R5;
                            // adds r1, r7, #2
                            {
                                uint __s0 = ctx.R7;
                                uint __s1 = 2u;
                                uint __r0 = __s0 + __s1;
                                ctx.N = ((__r0 & 0x80000000u) != 0);
                                ctx.Z = (__r0 == 0);
                                ctx.C = (__r0 < __s0);
                                ctx.V = (((__s0 ^ __r0) & (__s1 ^ __r0) & 0x80000000u) != 0);
                                ctx.R1 = __r0;
                            }
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4A88U, true);
                            ctx.R14 = 0x020B1D1Du;
                            PushActiveCall(0x020B1D1CU);
                            Funcs.FUN_020A4A88(ctx);
                            PopActiveCall();
                            if (IsUnwinding && !TryResumeAt(0x020B1D1CU)) {
                                return;
                            }
                            __block = 0x020B1D1CU;
                            break;
                        }
                        case 0x020B1D1CU: {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1D00U, 2, true);
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1D20U, 3, true);
                            // FUN_020A53D4(R5, 0xFFFFFFFD, 0), with R1 copied from R7.
                            ctx.R0 = ctx.R5;
                            // add r1, r7, #0
                            {
                                uint __s0 = ctx.R7;
                                uint __s1 = 0u;
                                uint __r0 = __s0 + __s1;
                                ctx.C = (__r0 < __s0);
                                ctx.V = (((__s0 ^ __r0) & (__s1 ^ __r0) & 0x80000000u) != 0);
                                ctx.R1 = __r0;
                            }
                            // movs r2, #0
                            {
                                uint __r = 0u;
                                ctx.N = ((__r & 0x80000000u) != 0);
                                ctx.Z = (__r == 0);
                                ctx.R2 = __r;
                            }
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A53D4U, true);
                            ctx.R14 = 0x020B1D27u;
                            PushActiveCall(0x020B1D26U);
                            Funcs.FUN_020A53D4(ctx);
                            PopActiveCall();
                            if (IsUnwinding && !TryResumeAt(0x020B1D26U)) {
                                return;
                            }
                            __block = 0x020B1D26U;
                            break;
                        }
                        case 0x020B1D26U: {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1D20U, 1, true);
                            // Moves to the next entry of the second table.
                            ctx.R6 = ctx.R6 + 1u;
                            __block = 0x020B1D28U;
                            break;
                        }
                        case 0x020B1D28U: {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1D20U, 6, true);
                            // The second table base is reloaded from sp+44 on every test, because
                            // R0 and R1 are overwritten by the calls. The caller's second stack
                            // word must therefore address a table that ends in an entry whose
                            // first word is 0.
                            ctx.R0 = Word(ctx.R13 + 44u);
                            ctx.R1 = ctx.R6 << 4;
                            ctx.R4 = ctx.R0 + ctx.R1;
                            ctx.R0 = Word(ctx.R0 + ctx.R1);
                            {
                                uint __v = ctx.R0;
                                ctx.Z = (__v == 0);
                            }
                            // A nonzero first word runs the body again; zero starts the teardown
                            // chain below.
                            if (!ctx.Z) {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B1CF4U, true);
                                __block = 0x020B1CF4U;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1D20U, 6, true);
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1D40U, 1, true);
                            // Teardown: R6 = 0xFFFFFFFF. From it come R2 here, R4 = R6 - 1 =
                            // 0xFFFFFFFE, and R6 - 2 = 0xFFFFFFFD further on.
                            ctx.R6 = 0u;
                            ctx.R6 = ~ctx.R6;
                            // R1 is the incoming R1 parked at sp in the prologue. The call is
                            // FUN_020A4458(R5, incoming R1, 0xFFFFFFFF).
                            ctx.R1 = Word(ctx.R13);
                            ctx.R0 = ctx.R5;
                            // adds r2, r6, #0
                            {
                                uint __s0 = ctx.R6;
                                uint __s1 = 0u;
                                uint __r0 = __s0 + __s1;
                                ctx.N = ((__r0 & 0x80000000u) != 0);
                                ctx.Z = (__r0 == 0);
                                ctx.C = (__r0 < __s0);
                                ctx.V = (((__s0 ^ __r0) & (__s1 ^ __r0) & 0x80000000u) != 0);
                                ctx.R2 = __r0;
                            }
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4458U, true);
                            ctx.R14 = 0x020B1D43u;
                            PushActiveCall(0x020B1D42U);
                            Funcs.FUN_020A4458(ctx);
                            PopActiveCall();
                            if (IsUnwinding && !TryResumeAt(0x020B1D42U)) {
                                return;
                            }
                            __block = 0x020B1D42U;
                            break;
                        }
                        case 0x020B1D42U: {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1D40U, 3, true);
                            // adds r0, r5, #0
                            {
                                uint __s0 = ctx.R5;
                                uint __s1 = 0u;
                                uint __r0 = __s0 + __s1;
                                ctx.N = ((__r0 & 0x80000000u) != 0);
                                ctx.Z = (__r0 == 0);
                                ctx.C = (__r0 < __s0);
                                ctx.V = (((__s0 ^ __r0) & (__s1 ^ __r0) & 0x80000000u) != 0);
                                ctx.R0 = __r0;
                            }
                            // Second FUN_020A4F60 call, again with R0 = R5.
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4F60U, true);
                            ctx.R14 = 0x020B1D49u;
                            PushActiveCall(0x020B1D48U);
                            Funcs.FUN_020A4F60(ctx);
                            PopActiveCall();
                            if (IsUnwinding && !TryResumeAt(0x020B1D48U)) {
                                return;
                            }
                            __block = 0x020B1D48U;
                            break;
                        }
                        case 0x020B1D48U: {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1D40U, 5, true);
                            // FUN_020A4458(R5, incoming R3, 0xFFFFFFFF), the same call as in block
                            // 0x020B1C56.
                            ctx.R1 = Word(ctx.R13 + 4u);
                            ctx.R0 = ctx.R5;
                            // adds r2, r6, #0
                            {
                                uint __s0 = ctx.R6;
                                uint __s1 = 0u;
                                uint __r0 = __s0 + __s1;
                                ctx.N = ((__r0 & 0x80000000u) != 0);
                                ctx.Z = (__r0 == 0);
                                ctx.C = (__r0 < __s0);
                                ctx.V = (((__s0 ^ __r0) & (__s1 ^ __r0) & 0x80000000u) != 0);
                                ctx.R2 = __r0;
                            }
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4458U, true);
                            ctx.R14 = 0x020B1D53u;
                            PushActiveCall(0x020B1D52U);
                            Funcs.FUN_020A4458(ctx);
                            PopActiveCall();
                            if (IsUnwinding && !TryResumeAt(0x020B1D52U)) {
                                return;
                            }
                            __block = 0x020B1D52U;
                            break;
                        }
                        case 0x020B1D52U: {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1D40U, 5, true);
                            // R4 = 0xFFFFFFFE is kept in a register because both FUN_020A5858 and
                            // FUN_020A53CC receive it as R1.
                            ctx.R4 = ctx.R6 - 1u;
                            ctx.R0 = ctx.R5;
                            // adds r1, r4, #0
                            {
                                uint __s0 = ctx.R4;
                                uint __s1 = 0u;
                                uint __r0 = __s0 + __s1;
                                ctx.N = ((__r0 & 0x80000000u) != 0);
                                ctx.Z = (__r0 == 0);
                                ctx.C = (__r0 < __s0);
                                ctx.V = (((__s0 ^ __r0) & (__s1 ^ __r0) & 0x80000000u) != 0);
                                ctx.R1 = __r0;
                            }
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5858U, true);
                            ctx.R14 = 0x020B1D5Du;
                            PushActiveCall(0x020B1D5CU);
                            Funcs.FUN_020A5858(ctx);
                            PopActiveCall();
                            if (IsUnwinding && !TryResumeAt(0x020B1D5CU)) {
                                return;
                            }
                            __block = 0x020B1D5CU;
                            break;
                        }
                        case 0x020B1D5CU: {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1D40U, 2, true);
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1D60U, 2, true);
                            ctx.R0 = ctx.R5;
                            // adds r1, r4, #0
                            {
                                uint __s0 = ctx.R4;
                                uint __s1 = 0u;
                                uint __r0 = __s0 + __s1;
                                ctx.N = ((__r0 & 0x80000000u) != 0);
                                ctx.Z = (__r0 == 0);
                                ctx.C = (__r0 < __s0);
                                ctx.V = (((__s0 ^ __r0) & (__s1 ^ __r0) & 0x80000000u) != 0);
                                ctx.R1 = __r0;
                            }
                            // FUN_020A53CC(R5, 0xFFFFFFFE).
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A53CCU, true);
                            ctx.R14 = 0x020B1D65u;
                            PushActiveCall(0x020B1D64U);
                            Funcs.FUN_020A53CC(ctx);
                            PopActiveCall();
                            if (IsUnwinding && !TryResumeAt(0x020B1D64U)) {
                                return;
                            }
                            __block = 0x020B1D64U;
                            break;
                        }
                        case 0x020B1D64U: {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1D60U, 5, true);
                            ctx.R0 = ctx.R5;
                            // sub r1, r6, #2
                            {
                                // 0xFFFFFFFF - 2 = 0xFFFFFFFD with no borrow, so C comes out true;
                                // the call is FUN_020A53D4(R5, 0xFFFFFFFD, 0).
                                uint __s0 = ctx.R6;
                                uint __s1 = 2u;
                                uint __r0 = __s0 - __s1;
                                ctx.C = (__s0 >= __s1);
                                ctx.V = (((__s0 ^ __s1) & (__s0 ^ __r0) & 0x80000000u) != 0);
                                ctx.R1 = __r0;
                            }
                            // movs r2, #0
                            {
                                uint __r = 0u;
                                ctx.N = ((__r & 0x80000000u) != 0);
                                ctx.Z = (__r == 0);
                                ctx.R2 = __r;
                            }
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A53D4U, true);
                            ctx.R14 = 0x020B1D6Fu;
                            PushActiveCall(0x020B1D6EU);
                            Funcs.FUN_020A53D4(ctx);
                            PopActiveCall();
                            if (IsUnwinding && !TryResumeAt(0x020B1D6EU)) {
                                return;
                            }
                            __block = 0x020B1D6EU;
                            break;
                        }
                        case 0x020B1D6EU: {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1D60U, 4, true);
                            // FUN_020A5334 receives the FUN_020A532C result saved at sp+8, as on
                            // the failure path.
                            ctx.R1 = Word(ctx.R13 + 8u);
                            // adds r0, r5, #0
                            {
                                uint __s0 = ctx.R5;
                                uint __s1 = 0u;
                                uint __r0 = __s0 + __s1;
                                ctx.N = ((__r0 & 0x80000000u) != 0);
                                ctx.Z = (__r0 == 0);
                                ctx.C = (__r0 < __s0);
                                ctx.V = (((__s0 ^ __r0) & (__s1 ^ __r0) & 0x80000000u) != 0);
                                ctx.R0 = __r0;
                            }
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5334U, true);
                            ctx.R14 = 0x020B1D77u;
                            PushActiveCall(0x020B1D76U);
                            Funcs.FUN_020A5334(ctx);
                            PopActiveCall();
                            if (IsUnwinding && !TryResumeAt(0x020B1D76U)) {
                                return;
                            }
                            __block = 0x020B1D76U;
                            break;
                        }
                        case 0x020B1D76U: {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1D60U, 2, true);
                            // movs r0, #0
                            {
                                uint __r = 0u;
                                ctx.N = ((__r & 0x80000000u) != 0);
                                ctx.Z = (__r == 0);
                                ctx.R0 = __r;
                            }
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B1D86U, true);
                            __block = 0x020B1D86U;
                            break;
                        }
                        // Failure path from 0x020B1C7C, taken when FUN_020A5858 returned a
                        // negative value. Only FUN_020A5334 with the saved sp+8 value runs before
                        // the return.
                        case 0x020B1D7AU: {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1D60U, 3, true);
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1D80U, 1, true);
                            ctx.R1 = Word(ctx.R13 + 8u);
                            // adds r0, r5, #0
                            {
                                uint __s0 = ctx.R5;
                                uint __s1 = 0u;
                                uint __r0 = __s0 + __s1;
                                ctx.N = ((__r0 & 0x80000000u) != 0);
                                ctx.Z = (__r0 == 0);
                                ctx.C = (__r0 < __s0);
                                ctx.V = (((__s0 ^ __r0) & (__s1 ^ __r0) & 0x80000000u) != 0);
                                ctx.R0 = __r0;
                            }
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5334U, true);
                            ctx.R14 = 0x020B1D83u;
                            PushActiveCall(0x020B1D82U);
                            Funcs.FUN_020A5334(ctx);
                            PopActiveCall();
                            if (IsUnwinding && !TryResumeAt(0x020B1D82U)) {
                                return;
                            }
                            __block = 0x020B1D82U;
                            break;
                        }
                        case 0x020B1D82U: {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1D80U, 2, true);
                            // The failure path returns ~0 = 0xFFFFFFFF.
                            ctx.R0 = 0u;
                            // mvn r0, r0
                            {
                                uint __r = ~ctx.R0;
                                ctx.N = ((__r & 0x80000000u) != 0);
                                ctx.Z = (__r == 0);
                                ctx.R0 = __r;
                            }
                            __block = 0x020B1D86U;
                            break;
                        }
                        // Epilogue shared by all three exits. R0 already holds the return value
                        // and is not changed here.
                        case 0x020B1D86U: {
                            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B1D80U, 2, true);
                            // Drops the 16 bytes of locals so SP points at the saved registers
                            // again.
                            ctx.R13 = ctx.R13 + 16u;
                            // pop {r3, r4, r5, r6, r7, pc}
                            uint sp2 = ctx.R13;
                            // Registers come back from the same offsets they were stored at in the
                            // entry block.
                            ctx.R3 = Read32(sp2);
                            ctx.R4 = Read32(sp2 + 4u);
                            ctx.R5 = Read32(sp2 + 8u);
                            ctx.R6 = Read32(sp2 + 12u);
                            ctx.R7 = Read32(sp2 + 16u);
                            // The jump target is whatever is in the saved-LR slot now, which is
                            // compared below with the R14 the caller passed in.
                            uint __returnAddressExpr = Read32(sp2 + 20u);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp2, 6, false);
                            // SP returns to its value at entry, since 24 + 16 = 40 bytes were
                            // taken in the prologue.
                            ctx.R13 = (sp2 + 24u);

                            // JumpCycles is told whether bit 0 of the target is set.
                            Scheduler.Cycles += CPUTiming.JumpCycles(__returnAddressExpr, (__returnAddressExpr & 1) != 0);
                            uint __tailRetBase = __returnAddressExpr & ~1U;
                            // A popped address equal to the caller's return target is the ordinary
                            // return and goes straight to the CPSR update below; anything else is
                            // dispatched here.
                            if (__tailRetBase != __returnTarget) {
                                uint __next = 0u;
                                // Targets that are blocks of this routine restart the dispatch
                                // loop at that block instead of leaving the method.
                                switch (__tailRetBase) {
                                    case 0x020B1C42U: __next = 0x020B1C42U; break;
                                    case 0x020B1C98U: __next = 0x020B1C98U; break;
                                    case 0x020B1CD0U: __next = 0x020B1CD0U; break;
                                    case 0x020B1CF4U: __next = 0x020B1CF4U; break;
                                    case 0x020B1D28U: __next = 0x020B1D28U; break;
                                    case 0x020B1D7AU: __next = 0x020B1D7AU; break;
                                    case 0x020B1D86U: __next = 0x020B1D86U; break;
                                }
                                if (__next != 0u) {
                                    __block = __next;
                                    break;
                                }
                                // Unsigned subtraction folds two bounds into one compare.
                                // Addresses from 0x020B1C1A to 0x020B1D97 give 0 to 0x17D and
                                // throw JumpError, as they fall inside this routine but on no
                                // listed block. An address below 0x020B1C1A wraps to a large value
                                // and is not caught; for example, 0x020B1C00 - 0x020B1C1A =
                                // 0xFFFFFFE6.
                                if (__tailRetBase - 0x020B1C1AU < 0x17EU) {
                                    throw JumpError("FUN_020B1C18", 0x020B1D88U, __returnAddressExpr);
                                }
                                // Any other target: R14 is captured before IndirectJump runs the
                                // code at that address, then TailJump is given it together with
                                // the caller's return target. After both, control still reaches
                                // the CPSR write and return below.
                                uint __linkRegister = ctx.R14;
                                IndirectJump(ctx, __returnAddressExpr);
                                TailJump(ctx, __linkRegister, __returnTarget);
                            }
                            // 0xFFFFFFDF clears CPSR bit 5, the T bit, which is then set from bit 0
                            // of the return address.
                            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((__returnAddressExpr & 1U) << 5), 255);
                            return;
                        }
                    }
                }
            }
        }
    }
}
